/*
 * Finds serial-port and NFC reader devices, lets the user pick one, checks the device on it over
 * the serial line, and then starts one of two external utility programs, while also storing a
 * language choice in a marker file. timer2 drives a scan state machine (timer2_Tick → doFindPort →
 * findPort) that fills comboBox_com, and choosing an entry calls Connect_port. The read button
 * sends handshake frames through serialPort1, first at 2400 baud and then at 9600.
 * serialPort1_DataReceived checks the replies and uses BeginInvoke to write com.txt or call
 * openUI. scanSta, nport, lnfc, lcom, brivovikNfc_comName and Connect_Success are shared between
 * the button, timer and serial event handlers.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.IO.Ports;
using System.Linq;
using System.Resources;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Multi123.Properties;

namespace Config
{
    public partial class Multi : Form
    {
        /// <summary>
        /// Shared command object, passed to iFeig and to every PortNfc and PortCom that findPort
        /// creates.
        /// </summary>
        private MyCmd iCmd;
        private MyFeig iFeig;
        /// <summary>
        /// Scan state read and advanced by timer2_Tick: 0 and 1 run the scan stages, 2 decides
        /// whether to finish or repeat, and 3 stops the timer.
        /// </summary>
        public int scanSta = 0;
        /// <summary>
        /// Running count of devices found in the current scan, used as the starting scan index for
        /// each newly found device.
        /// </summary>
        public int nport = 0;
        public bool gbdebug = false;
        public bool gbfinddrv = false;
        /// <summary>
        /// Port names of SP-type NFC readers, stored from position 0 in findPort stage 0 and used
        /// in stage 1 to keep those ports out of the COM list; bt_scanport_Click does not clear it,
        /// so names from earlier scans still filter.
        /// </summary>
        public String[] brivovikNfc_comName = new String[10];
        /// <summary>
        /// Passed to every getLdev call; nothing in this file changes it from 0.
        /// </summary>
        public int maxnp = 0;
        List<PortNfc> lnfc = new List<PortNfc>();
        List<PortCom> lcom = new List<PortCom>();
        Parts ipart = new Parts();
        /// <summary>
        /// Working directory captured once at construction; the Language folder is resolved under
        /// it.
        /// </summary>
        String filePath_language = Directory.GetCurrentDirectory();//获取可执行文件路径,语言配置文件路径
        public byte flag_language = 0;//0:en_US,1:zh_CN
        /// <summary>
        /// Set to true only by the 9600-baud reply branch of serialPort1_DataReceived, and read by
        /// checkNew after its wait; nothing in this file sets it back to false.
        /// </summary>
        bool Connect_Success = false;

        public String Folder_LED_programming_Utility = "LED_programming_Utility";
        /// <summary>
        /// GetString results depend on the thread's CurrentUICulture, which show_language sets.
        /// </summary>
        private ResourceManager MfRs = new ResourceManager(typeof(Multi));
        #region
        public Multi()
        {           
            // iCmd must exist before iFeig, which takes it as an argument.
            iCmd = new MyCmd(false);            
            iFeig = new MyFeig(iCmd, MyStr.nfcIn, MyStr.nfcOut, false);
            // Designer controls are created here, after the device helpers.
            InitializeComponent();
        }
        #endregion

        private void Multi_Load(object sender, EventArgs e)
        {
            lb_log.Text = "";
            // get_language must run first so that show_language applies the culture read from the
            // marker file.
            get_language();//获取txt
            show_language();//展示语言
        }
        /// <summary>
        /// Picks a mode from the selected entry's text: an NFC entry starts the NFC utility
        /// directly, and a COM entry runs the two-baud handshake on that port.
        /// </summary>
        private void bt_read_driver_Click(object sender, EventArgs e)
        {
            byte[] buf = new byte[30];
            byte bCrc = 0, ii;
            byte len = 0x0f;
            //清空日志
            ClearLog();

            //NFC访问模式
            if (comboBox_com.Text.Contains("NFC"))
            {
                // BeginInvoke delays openUI(1), which closes the form, until this click handler
                // has returned.
                this.BeginInvoke((MethodInvoker)(() =>
                {                   
                        openUI(1);
                }));
                
                 
            }
            //COM口访问模式
            else if (comboBox_com.Text.Contains("COM"))
            {
                // The first handshake frame goes out at 2400 baud; serialPort1_DataReceived looks
                // at BaudRate to tell which reply it expects.
                serialPort1.BaudRate = 2400;
                try
                {
                    if (serialPort1.IsOpen)
                    {
                        // SerialPort does not allow PortName to change while the port is open, so
                        // it is closed first.
                        serialPort1.Close();
                    }
                    serialPort1.PortName = comboBox_com.Text;
                    serialPort1.Open();
                    if (serialPort1.IsOpen)
                    {
                        // Builds 14 bytes that alternate a data byte with 0xFF, then puts their
                        // 8-bit sum in buf[14], with overflow wrapping modulo 256.
                        bCrc = 0;
                        buf[0] = (byte)0X4D; buf[1] = (byte)0XFF;
                        buf[2] = (byte)0X4F; buf[3] = (byte)0XFF;
                        buf[4] = (byte)0X53; buf[5] = (byte)0XFF;
                        buf[6] = (byte)0X4F; buf[7] = (byte)0XFF;
                        buf[8] = (byte)0X4C; buf[9] = (byte)0XFF;
                        buf[10] = (byte)0XFF; buf[11] = (byte)0XFF;
                        buf[12] = (byte)0X00; buf[13] = (byte)0XFF;
                        bCrc = 0;
                        for (ii = 0; ii <= 13; ii++)
                        {
                            bCrc = (byte)(bCrc + buf[ii]);
                        }
                        buf[14] = bCrc;
                        //清除接收缓存
                        if (serialPort1.BytesToRead > 0)
                        {
                            // Clears leftover input so the reply check in serialPort1_DataReceived
                            // reads only bytes that arrive after this frame.
                            serialPort1.DiscardInBuffer();
                        }
                        // len is 15, so bytes 0 to 13 and the checksum byte at 14 are sent.
                        serialPort1.Write(buf, 0, len);
                    }

                }
                catch (System.Exception ex)
                {
                    MessageBox.Show(ex.Message + "  读取驱动失败");

                }
                // Blocks the UI thread for 3 s. Any 2400-baud reply is handled in
                // serialPort1_DataReceived, but the UI work it queues with BeginInvoke runs only
                // after this handler returns.
                Thread.Sleep(3000);
                serialPort1.BaudRate = 9600;
                // Runs whether or not the 2400-baud step succeeded; checkNew's own catch absorbs
                // write errors.
                checkNew();               
            }
            else
            {
                // The entry text contains neither NFC nor COM, including an empty list.
                showLog((byte)2,MfRs.GetString("NoCom"));
            }

        }

        /// <summary>
        /// Sends an 8-byte frame at 9600 baud with no checksum, waits 5 s on the calling thread,
        /// and reports ConnectFailed unless the reply handler has set Connect_Success in the
        /// meantime.
        /// </summary>
        void checkNew()
        {
            byte[] buf = new byte[30];
            byte len = 0x08;
            try
            {
                buf[0] = 0x5A; buf[1] = 0xFF;
                buf[2] = 0x01; buf[3] = 0xFF;
                buf[4] = 0x00; buf[5] = 0xFF;
                buf[6] = 0x00; buf[7] = 0xFF;
                serialPort1.DiscardInBuffer();
                serialPort1.Write(buf, 0, len);
                // Because this is the UI thread, openUI(1) queued by the reply handler runs only
                // after this wait and the failure check.
                Thread.Sleep(5 * 1000);
                if (Connect_Success)
                {
                }
                else
                {
                    showLog((byte)2,MfRs.GetString("ConnectFailed"));
                }

            }
            catch (System.Exception)
            {
            }
        }
        /// <summary>
        /// Starts the non-NFC utility through openUI(0).
        /// </summary>
        private void bt_openUI_Click(object sender, EventArgs e)
        {
            openUI(0);
        }

        /// <summary>
        /// flag 0 chooses the LED_programming_Utility folder and flag 1 the _NFC folder; both are
        /// relative to the working directory. It starts the executable with that folder as its
        /// working directory and closes this form only if the start succeeds. A missing folder or
        /// an exception from Process.Start shows NoUI.
        /// </summary>
        private async void openUI(byte flag)
        {
            String folder_oldX6 = "LED_programming_Utility";
            String folder_newX6 = "LED_programming_Utility_NFC";
            String path_oldX6 = "LED_programming_Utility.exe";
            String path_newX6 = "LED_programming_Utility_NFC.exe";

            if (flag == 0)
            {
                if (Directory.Exists(folder_oldX6))
                {
                    try
                    {
                        //开启新的UI
                        ProcessStartInfo startInfo = new ProcessStartInfo();
                        startInfo.FileName = path_oldX6;
                        startInfo.WorkingDirectory = folder_oldX6;

                        Process.Start(startInfo);
                        Close();
                    }
                    catch
                    {                       
                        showLog((byte)2,MfRs.GetString("NoUI"));
                    }
                }
                else
                {
                    showLog((byte)2,MfRs.GetString("NoUI"));
                }
            }
            else
            {
                if (Directory.Exists(folder_newX6))
                {
                    try
                    {
                        //开启新的UI
                        ProcessStartInfo startInfo = new ProcessStartInfo();
                        startInfo.FileName = path_newX6;
                        startInfo.WorkingDirectory = folder_newX6;

                        Process.Start(startInfo);
                        Close();
                    }
                    catch
                    {                        
                        showLog((byte)2,MfRs.GetString("NoUI"));
                    }
                }
                else
                {
                    showLog((byte)2,MfRs.GetString("NoUI"));
                }
            }

        }

        /// <summary>
        /// Close_port must run before lnfc is cleared, because it looks up the selected entry in
        /// lnfc. The counters and list are then reset, and re-enabling timer2 with scanSta 0 starts
        /// a new scan.
        /// </summary>
        private void bt_scanport_Click(object sender, EventArgs e)
        {
            Close_port();
            lnfc.Clear();
            lcom.Clear();
            serialPort2.Close();
            nport = 0;
            comboBox_com.Items.Clear();

            timer2.Enabled = true;
            scanSta = 0;

        }
        /// <summary>
        /// Turns the selected text into a number by removing "NFC", so "NFC12" gives 12. Text
        /// without NFC, or text that does not parse, gives 0.
        /// </summary>
        private int getPortNo()
        {
            int port = 0;
            try
            {
                if (comboBox_com.Text.Contains("NFC"))
                {
                    port = int.Parse(comboBox_com.Text.Replace("NFC", ""));
                }
            }
            catch (Exception)
            {
            }
            return port;
        }

        /// <summary>
        /// An index outside lnfc, or a device error, shows ConnectFailed.
        /// </summary>
        public void Connect_port()
        {
            // The number in the selected entry is used directly as a position in lnfc. COM entries
            // are not handled here, so selecting one opens nothing.
            int port = getPortNo();
            if (comboBox_com.Text.Contains("NFC"))//NFC
            {
                try
                {
                    // A FEIG reader only needs serialPort2 released; an SP reader has its device
                    // closed, and serialPort2 is then reopened on the reader's port name.
                    if (lnfc[port].dstr == "FEIG")
                    {
                        if (serialPort2.IsOpen)
                        {
                            serialPort2.Close();
                        }
                    }
                    else if (lnfc[port].dstr == "SP")
                    {
                        lnfc[port].CloseDev();
                        if (serialPort2.IsOpen)
                        {
                            serialPort2.Close();
                        }
                        serialPort2.PortName = lnfc[port].ReaderName;
                        serialPort2.Open();
                    }
                }
                catch
                {
                    showLog((byte)2, MfRs.GetString("ConnectFailed"));
                }
            }
        }

        /// <summary>
        /// Releases whatever the selected entry holds. For SP readers it calls CloseObj, CloseDev
        /// and then Close, and then closes serialPort1; for COM entries it closes serialPort1. All
        /// exceptions are ignored so that a rescan can go on.
        /// </summary>
        public void Close_port()
        {
            int port = getPortNo();
            if (comboBox_com.Text.Contains("NFC"))//NFC
            {
                try
                {
                    if (lnfc[port].dstr == "FEIG")
                    {
                    }
                    else if (lnfc[port].dstr == "SP")
                    {
                        lnfc[port].CloseObj();
                        lnfc[port].CloseDev();
                        lnfc[port].Close();
                        if (serialPort1.IsOpen)
                        {
                            serialPort1.Close();
                        }
                    }
                }
                catch
                {

                }
            }
            else if (comboBox_com.Text.Contains("COM"))//COM
            {
                try
                {
                    if (serialPort1.IsOpen)
                    {
                        serialPort1.Close();
                    }
                }
                catch
                {

                }
            }
        }

        /// <summary>
        /// Runs every 500 ms while enabled. At state 3 it stops scanning and selects the first
        /// entry, which raises SelectedIndexChanged and so calls Connect_port; an empty list makes
        /// that assignment throw, and the catch ignores it.
        /// </summary>
        private void timer2_Tick(object sender, EventArgs e)
        {
            if (scanSta == 3)
            {
                timer2.Enabled = false;
                try
                {
                    comboBox_com.SelectedIndex = 0;
                }
                catch
                {

                }
            }
            else
            {
                scanSta = doFindPort(scanSta);
            }

        }

        /// <summary>
        /// With state 0, findPort(0) runs and gives 1; with 1, findPort(1) runs and gives 2; with
        /// 2, the result is 3 if any device was counted, otherwise 0. With nothing found the scan
        /// repeats every three ticks, about 1.5 s. Negative values count as 0.
        /// </summary>
        private int doFindPort(int sta)
        {
            int nextSta = sta;
            if (sta <= 0)
            {
                findPort(0);
                nextSta = 1;
            }
            else if (sta <= 1)
            {
                findPort(1);
                nextSta = 2;
            }
            else
            {
                if (nport != 0)
                {
                    nextSta = 3;

                }
                else
                {
                    nextSta = 0;
                }
            }
            return nextSta;
        }

        /// <summary>
        /// Returns true once name is in the combo box, adding it only if it is not already listed.
        /// A flag that is already true is returned unchanged, and a null name leaves it false.
        /// </summary>
        private bool updatePC(bool bfind, string name)
        {
            if (bfind)
            {
                ;
            }
            else
            {
                if (name == null)
                {
                    ;
                }
                else
                {
                    if (!comboBox_com.Items.Contains(name))
                    {
                        comboBox_com.Items.Add(name);
                    }
                    else
                    {

                    }
                    bfind = true;
                }

            }
            return bfind;
        }

        /// <summary>
        /// Stage 0 enumerates FEIG readers and then SP readers in two blocks that run one after the
        /// other; stage 1 enumerates COM ports. Each device gets scan index i + nport, so if two
        /// FEIG readers are found, the first SP reader gets index 2.
        /// </summary>
        private int findPort(byte stage)
        {
            if (stage == 0)
            {
                PortNfc nfc;
                List<String> ldev = iFeig.getLdev(maxnp);
                for (int i = 0; i < ldev.Count; i++)
                {
                    nfc = new PortNfc(iCmd, MfRs, ipart, gbdebug, "FEIG", gbfinddrv);
                    nfc.StartScan(i + nport, ldev[i]);
                    lnfc.Add(nfc);
                    nfc.bFormfind = updatePC(nfc.bFormfind, nfc.portName);
                }
                nport += ldev.Count;
            }
            if (stage == 0)
            {
                PortNfc nfc;
                MyComR ldosMR = new MyComR(iCmd, MyStr.nfcIn, MyStr.nfcOut, false);
                List<String> ldev = ldosMR.getLdev(maxnp);
                for (int i = 0; i < ldev.Count; i++)
                {
                    nfc = new PortNfc(iCmd, MfRs, ipart, gbdebug, "SP", gbfinddrv);
                    nfc.StartScan(i + nport, ldev[i]);
                    lnfc.Add(nfc);
                    // Uses i rather than i + nport, so SP names always start at position 0 of the
                    // array.
                    brivovikNfc_comName[i] = ldev[i];
                    nfc.bFormfind = updatePC(nfc.bFormfind, nfc.portName);
                }
                nport += ldev.Count;

            }
            if (stage == 1)
            {
                PortCom com;
                // com1 is used only to enumerate port names; each port gets its own PortCom for
                // scanning.
                PortCom com1 = new PortCom(iCmd, MfRs, ipart, gbdebug, gbfinddrv);
                com1.lcom = com1.getlcom();
                for (int i = 0; i < com1.lcom.Count; i++)
                {
                    com = new PortCom(iCmd, MfRs, ipart, gbdebug, gbfinddrv);
                    com.StartScan(i + nport, com1.lcom[i]);
                    lcom.Add(com);
                    // The name is added and then removed again if it matches an SP NFC reader
                    // port, so such a port appears only once, as its NFC entry.
                    comboBox_com.Items.Add(com1.lcom[i]);
                    //下面的代码解决NFC连接上二代读卡器出现两个相同端口号的BUG
                    for (int ii = 0; ii < brivovikNfc_comName.Length; ii++)
                    {
                        if (brivovikNfc_comName[ii] == com1.lcom[i])
                        {
                            comboBox_com.Items.Remove(com1.lcom[i]);
                        }
                    }

                    // Closes position i of lcom, which is the com just added when lcom began this
                    // stage empty.
                    lcom[i].Close();
                }
                nport += com1.lcom.Count;

            }
            return nport;
        }
        #region

        /// <summary>
        /// Each new selection, including the automatic one after a scan, tries to connect.
        /// </summary>
        private void comboBox_com_SelectedIndexChanged(object sender, EventArgs e)
        {
            Connect_port();
        }

        private void timer1_Tick(object sender, EventArgs e)
        {

        }
        #endregion
        #region:日志
        /// <summary>
        /// Status 0 shows black, 1 green and 2 red; any other value keeps the current color and
        /// changes only the text.
        /// </summary>
        private void showLog(byte status, String log)
        {
            if (status == 0)
            {
                lb_log.ForeColor = Color.Black;
            }
            else if (status == 1)
            {
                lb_log.ForeColor = Color.Green;
            }
            else if (status == 2)
            {
                lb_log.ForeColor = Color.Red;
            }
            lb_log.Text = log;
        }

        private void ClearLog()
        {
            lb_log.Text = "";
        }
        #endregion

        /// <summary>
        /// SerialPort raises this event on a secondary thread, so all UI work goes through
        /// BeginInvoke. The current BaudRate decides which reply layout is checked. The count is
        /// cast to byte, so 260 waiting bytes would read as 4.
        /// </summary>
        private void serialPort1_DataReceived(object sender, SerialDataReceivedEventArgs e)
        {
            byte dCount = 0;
            byte offset = 15;
            byte offset_1 = 8;
            byte[] Rvalue = new byte[256];
            try
            {
                dCount = (byte)serialPort1.BytesToRead;
            }
            catch
            {

            }
            if (serialPort1.BaudRate == 2400)
            {
                // Fewer than 24 bytes are left in the buffer for a later event. Once enough have
                // arrived, the reply is accepted only if it holds 0x4C and 0xFF at positions 15
                // and 16.
                if (dCount > 23)
                {
                    serialPort1.Read(Rvalue, 0, dCount);
                    if ((Rvalue[offset] == (byte)0x4C) && (Rvalue[offset + 1] == (byte)0xFF))  //新值
                    {
                        try
                        {
                            this.BeginInvoke((MethodInvoker)(() =>
                            {
                                // com.txt is written with the port name before openUI(0) starts
                                // the utility and closes this form.
                                createComTxt(serialPort1.PortName);
                                openUI(0);
                            }));

                        }
                        catch (Exception)
                        {

                        }
                    }
                }
            }
            else if (serialPort1.BaudRate == 9600)
            {
                try
                {
                    dCount = (byte)serialPort1.BytesToRead;
                }
                catch
                {

                }
                // Needs at least 33 bytes, and bytes 8 to 11 must equal the first four bytes of
                // the frame sent by checkNew.
                if (dCount > 32)
                {
                    serialPort1.Read(Rvalue, 0, dCount);
                    if ((Rvalue[offset_1] == (byte)0x5A) && (Rvalue[offset_1 + 1] == (byte)0xFF)
                                    && (Rvalue[offset_1 + 2] == (byte)0x01) && (Rvalue[offset_1 + 3] == (byte)0xFF))  //新值
                    {
                        try
                        {
                            // Set before the port closes, so checkNew sees success when its 5 s
                            // wait ends.
                            Connect_Success = true;
                            //读取数据成功
                            serialPort1.Close();

                            this.BeginInvoke((MethodInvoker)(() =>
                            {
                                openUI(1);
                            }));
                        }
                        catch (Exception)
                        {
                            showLog(2, MfRs.GetString("ConnectFailed"));
                        }
                    }
                    else
                    {
                        // This sleep blocks the serial event thread for 1 s, not the UI, before
                        // the failure message is queued.
                        System.Threading.Thread.Sleep(1000);
                        this.BeginInvoke((MethodInvoker)(() =>
                        {
                            showLog(2, MfRs.GetString("ConnectFailed"));
                        }));
                    }
                }
            }

        }

        private void Multi_FormClosing(object sender, FormClosingEventArgs e)
        {
        }

        /// <summary>
        /// Toggles between 0 and 1, applies the culture to the controls, and then rewrites the
        /// marker file so the choice is used at the next start.
        /// </summary>
        private void bt_language_Click(object sender, EventArgs e)//change language
        {
            if (flag_language == 1)
            {
                flag_language = 0;
            }
            else
            {
                flag_language = 1;
            }
            show_language();
            update_language();

        }
        /// <summary>
        /// Reapplies the localized resources of each direct child control under the current UI
        /// culture; the form's own "$this" resources are not reapplied.
        /// </summary>
        private void ApplyResource()
        {
            var resourceManager = new ComponentResourceManager(typeof(Multi));
            foreach (Control item in this.Controls)
            {
                resourceManager.ApplyResources(item, item.Name);
            }
        }
        public void show_language()
        {
            if (flag_language == 0)
            {
                Thread.CurrentThread.CurrentUICulture = System.Globalization.CultureInfo.GetCultureInfo("en-US");
            }
            else
            {
                Thread.CurrentThread.CurrentUICulture = System.Globalization.CultureInfo.GetCultureInfo("zh-CN");
            }
            ApplyResource();
        }
        /// <summary>
        /// 首次检查语言记录
        /// </summary>
        public void get_language()
        {
            // en_US.txt gives 0 and zh_ZN.txt gives 1, and the first match in GetFiles order wins.
            // If neither file exists, the flag keeps its value; if the folder is missing, GetFiles
            // throws and the catch sets 0.
            String folder_language = Path.Combine(filePath_language, "Language");
            try
            {
                string fileName;
                String[] txtFiles = Directory.GetFiles(folder_language, "*.txt");
                foreach (string txtFile in txtFiles)
                {
                    fileName = Path.GetFileName(txtFile);
                    if (fileName == "en_US.txt")
                    {
                        flag_language = 0;
                        return;
                    }
                    else if (fileName == "zh_ZN.txt")
                    {
                        flag_language = 1;
                        return;
                    }
                }
            }
            catch
            {
                flag_language = 0;
                return;
            }
        }
        /// <summary>
        /// 更新语言记录
        /// </summary>
        public void update_language()
        {
            String folder_language = Path.Combine(filePath_language, "Language");

            // Without a Language folder the choice is not saved.
            if (!Directory.Exists(folder_language))
            {
                return;
            }
            String[] txtFiles = Directory.GetFiles(folder_language, "*.txt");
            string filePath;
            foreach (string txtFile in txtFiles)
            {
                // File.Delete fails on read-only files, so attributes are reset first; every .txt
                // file in the folder is removed, not only the markers.
                File.SetAttributes(txtFile, FileAttributes.Normal);
                File.Delete(txtFile);
            }
            if (flag_language == 0)
            {
                filePath = folder_language + "\\en_US.txt";
                // The marker is an empty file, and disposing the stream closes it at once.
                using (File.Create(filePath))
                {
                }
            }
            else
            {
                filePath = folder_language + "\\zh_ZN.txt";
                using (File.Create(filePath))
                {
                }
            }
        }

        /// <summary>
        /// Overwrites com.txt in the utility folder with the port name. UTF8Encoding.GetBytes
        /// writes no byte-order mark, so the file holds only the name's bytes. A missing folder
        /// means no file is written, and write errors are ignored.
        /// </summary>
        private void createComTxt(string com)
        {
            String file_path = Path.Combine(Folder_LED_programming_Utility, "com.txt");
            //在新建的文件里创建文件
            try
            {
                if (Directory.Exists(Folder_LED_programming_Utility))
                {
                    using (FileStream fs = File.Create(file_path))
                    {
                        byte[] info = new System.Text.UTF8Encoding(true).GetBytes(com);
                        fs.Write(info, 0, info.Length);
                    }
                }



            }
            catch
            {
            }
        }
    }
}
