/*
 * Sends a firmware file to a device over the serial port, and can also send a framed request over
 * HID. The open button stores the chosen file path and remembers its folder. The start button runs
 * bgTransWorker, whose DoWork opens the last listed COM port and may send a boot request. It then
 * sends a header carrying the file size and streams the file in 128-byte chunks, each byte
 * followed by 0xFF. Progress goes through ReportProgress to the bar, and reaching 100 clears
 * bOnupd; the reader is kept in the brFile field so the stop button can close it mid-transfer.
 */
using System;
using System.IO;
using System.IO.Ports;
using System.Threading;
using System.Windows.Forms;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Timers;
namespace Config
{
    public partial class Window_LED_Programer : System.Windows.Forms.Form
    {

        /// <summary>
        /// Byte values for the serial update stream: the three tag bytes open the header packet
        /// built in DoWork, and EUPD_PRE is the command byte that follows them.
        /// </summary>
        private enum COMMAND : byte
        {
            EUPD_TAG0 = 0xA5,
            EUPD_TAG1 = 0x5A,
            EUPD_TAG2 = 0xAA,
            EUPD_IDLE = 0,
            EUPD_PRE = 1,
            EUPD_RUN = 2,
            EUPD_CANCEL = 3,
            EUPD_EXIT = 4,
        };

        /// <summary>
        /// Bytes read from the file per packet. vPackTxData doubles each chunk, so 128 bytes become
        /// 256, which exactly fills the tdata buffer in DoWork.
        /// </summary>
        static readonly int CHUNK_SIZE = 128;

        /// <summary>
        /// Selects the active link; bHIDReadDatum sends only when cfgINTERFACE is INT_HID. Members
        /// after INT_NONE number on from 0, so INT_GIANT is 5.
        /// </summary>
        private enum COMMINTERFACE : byte
        {
            INT_NONE = 0,
            INT_COM,
            INT_HID,
            INT_NFC,
            INT_BT,
            INT_GIANT,
        };

        #region--hid fns--
        public enum cfgCMD : byte
        {
            NFCCONN = 0x4c,    /*同时提供HID or NFC功能*/
            NFCWR = 0x57,    /*NFC提供写功能*/
            NFCRD = 0x52,    /*NFC提供读功能*/
            NFCRD1 = 0x41,	 /*NFC 读 with AUTHENTICATE Block 00/01/02*/
            NFCRD2 = 0x43,   /*NFC 读 with AUTHENTICATE Block 04/05/06*/
            NFCRD3 = 0x45,	 /*NFC 读 with AUTHENTICATE Block 08/09/10*/
            NFCWR1 = 0x42,	 /*NFC 写 with AUTHENTICATE Block 01/02*/
            NFCWR2 = 0x44,	 /*NFC 写 with AUTHENTICATE Block 05/06*/
            NFCWR3 = 0x46,	 /*NFC 写 with AUTHENTICATE Block 09/10*/
            NFCRDSYS = 0x54,   /*NFC 读取系统相关参数区*/
        }

        /// <summary>
        /// Sends a 15-byte command over HID and arms a timed read of the reply. The first len bytes
        /// of CMD go into a zeroed frame, and their sum, kept to 8 bits, goes in byte 14; bytes 4C
        /// 01 02 give checksum 4F. Returns false without sending when the interface is not HID, and
        /// true once the frame has gone out.
        /// </summary>
        public bool bHIDReadDatum(byte[] CMD, int len, byte view)
        {
            bool sent = false;
            byte[] frame = new byte[32];
            int j;
            byte checksum = 0;
            int desiredLen = 15;

            if (cfgINTERFACE == COMMINTERFACE.INT_HID)
            {
                Array.Copy(CMD, frame, len);
                checksum = 0;
                for (j = 0; j < len; j++) checksum = (byte)(checksum + frame[j]);
                frame[14] = checksum;

                string displayString = "";
                for (j = 0; j < desiredLen; j++) displayString += frame[j].ToString("X2") + " ";
                richTBINFO.Text = displayString;

                // A header packet goes first: the three tag bytes, four zero bytes, then the frame
                // length 15 in byte 7, with zeros up to HIDPACKSIZE.
                Array.Clear(GBUF, 0, GBUF.Length);
                GBUF[0] = 0xA5;
                GBUF[1] = 0x5A;
                GBUF[2] = 0xAA;
                GBUF[3] = 0;
                GBUF[4] = 0x00;
                GBUF[5] = 0x00;
                GBUF[6] = 0x00;
                GBUF[7] = (byte)desiredLen;

                bUSBSendData(GBUF, HIDPACKSIZE);
                Thread.Sleep(50);

                // One input report is read after the 50 ms pause; its result does not change what
                // happens next.
                if (myHidDevice.GetInput((int)myHidDevice.Inputs.ID))
                {
                }

                // The same GBUF then carries the frame itself, cleared first so every byte past
                // the 15 frame bytes is zero.
                Array.Clear(GBUF, 0, HIDPACKSIZE);
                for (j = 0; j < desiredLen; j++)
                {
                    GBUF[j] = frame[j];
                }
                bUSBSendData(GBUF, HIDPACKSIZE);
                richTBINFO.ResetText();
                Thread.Sleep(100);
                richTBINFO.Text = ("##Wait...Log");
                time1_count = 0;
                // These fields arm a timed read of the reply: 15 bytes with a timeout of 80.
                // vFetchDriverParam runs after them, so they must be set first. view is the
                // flag_read_ok of the same read over COM, the view that shows its reply.
                flag_send = 16;
                send_long = 15;
                read_time_out = 80;
                vFetchDriverParam(view);
                sent = true;
            }
            return sent;
        }
        #endregion

        #region--O Press fns--
        private void OPEN_Click(object sender, System.EventArgs e)
        {
            System.Windows.Forms.OpenFileDialog openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            openFileDialog1.InitialDirectory = @"c:\";
            openFileDialog1.Filter = "程序文件|*.bin|C#文件|*.cs|所有文件|*.*";
            openFileDialog1.RestoreDirectory = true;
            openFileDialog1.FilterIndex = 1;
            if (System.IO.File.Exists(".path"))
            {
                // The folder of the last chosen file is kept in ".path" in the working directory
                // and reused as the dialog's starting folder.
                lastPath = System.IO.File.ReadAllText(".path");
            }
            if (!string.IsNullOrEmpty(lastPath))
            {
                openFileDialog1.InitialDirectory = lastPath;
            }
            // Only a confirmed choice updates fName and the saved folder; cancelling keeps the
            // previous file and leaves the start button as it was.
            if (openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                fName = openFileDialog1.FileName;
                lastPath = System.IO.Path.GetDirectoryName(fName);
                System.IO.File.WriteAllText(".path", lastPath);
                isFileHaveName = true;
                if (isFileHaveName)
                {
                    FilePath.Clear();
                    FilePath.AppendText(fName);
                }
                btSTARTUpd.Enabled = true;
                btSTARTUpd.BackColor = Color.IndianRed;
            }
        }
        #endregion

        #region--Start Update fns--
        /// <summary>
        /// Toggles between starting and stopping the transfer, with bOnupd holding the state.
        /// Starting disables the open button so the file cannot change during a transfer; if the
        /// worker is still busy, only the flags and texts change.
        /// </summary>
        private void btStartUpd_Click(object sender, System.EventArgs e)
        {
            if (bOnupd == false)//not update
            {
                bOnupd = true;
                btSTARTUpd.Text = "Stop Update";
                bgTransWorker.WorkerReportsProgress = true;
                bgTransWorker.WorkerSupportsCancellation = true;
                if (!bgTransWorker.IsBusy)
                {
                    bgTransWorker.RunWorkerAsync();
                }
                btOPEN.ForeColor = Color.LightGray;
                btOPEN.Enabled = false;
            }
            else
            {
                // Stopping only requests cancellation; the worker tests it at the top of each loop
                // pass, so a write already in progress runs to its end.
                bOnupd = false;
                btSTARTUpd.Text = "Start Update";
                btOPEN.ForeColor = Color.DimGray;
                btOPEN.Enabled = true;
                if (bgTransWorker.WorkerSupportsCancellation)
                {
                    bgTransWorker.CancelAsync();
                    // Closing the reader makes the worker's next ReadBytes throw, which also stops
                    // the transfer. Before the worker's first reader there is none to close.
                    if (brFile != null)
                    {
                        brFile.Close();//property close
                    }
                }
            }
        }
        /// <summary>
        /// Opens the last port returned by getComs and returns true only when this call opened it.
        /// Any open port is closed first, and errors while closing or renaming are ignored. If the
        /// port is still open afterwards, only a console message is written and the result stays
        /// false. An open failure shows the exception text and also returns false.
        /// </summary>
        private bool vProbeComm()
        {
            bool bret = false;
            List<string> sList = new List<string>();
            if (!getComs(ref sList))
            {
                dis_noCom();
            }
            else
            {
                try
                {
                    if (serialPort.IsOpen)
                    {
                        serialPort.Close();
                    }
                    serialPort.PortName = sList[sList.Count - 1];
                }
                catch
                {

                }

                if (serialPort.IsOpen)
                {
                    Console.WriteLine("###COM's open");
                }
                else
                {
                    try
                    {
                        serialPort.Open();
                    }
                    catch (Exception Ex)
                    {
                        MessageBox.Show(Ex.Message);
                    }
                    if (serialPort.IsOpen)
                    {
                        bret = true;
                    }
                }
            }
            return bret;
        }
        /// <summary>
        /// Sends the boot request at 9600 baud: the four bytes 5A 53 00 00, each followed by 0xFF,
        /// give the eight bytes 5A FF 53 FF 00 FF 00 FF, and only those eight of the 15-byte buffer
        /// are written. The 500 ms pause comes before the caller sends anything else.
        /// </summary>
        private void vGotoBoot()
        {
            byte[] gotaBoot = new byte[15];
            byte[] rsd = new byte[] { 0x5A, 0x53, 0, 0 };
            byte i = 0;
            byte j = 0;
            serialPort.BaudRate = 9600;
            for (i = 0; i < 4; i++)
            {
                gotaBoot[j++] = rsd[i];
                gotaBoot[j++] = 0xff;
            }
            serialPort.Write(gotaBoot, 0, j);
            Thread.Sleep(500);
        }
        /// <summary>
        /// Interleaves each data byte with 0xFF into txdata and returns the packed length, twice
        /// the input length: a 128-byte chunk gives 256, an empty chunk gives 0. txdata must hold
        /// at least twice bindata.Length.
        /// </summary>
        ushort vPackTxData(byte[] bindata, ref byte[] txdata)
        {
            byte len = (byte)bindata.Length;
            byte i;
            ushort j = 0;
            for (i = 0; i < len; i++)
            {
                txdata[j++] = bindata[i];
                txdata[j++] = 0xff;
            }
            return j;
        }
        /// <summary>
        /// Runs on the worker thread. If no port opens it writes to the console, and if the file
        /// cannot be opened it shows a message; both return before anything is sent. Each loop pass
        /// does one step: the boot request once, then the header once, then one chunk per pass,
        /// with 200 or 300 ms pauses plus 50 ms between passes.
        /// </summary>
        private void bgTransWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            BackgroundWorker worker = sender as BackgroundWorker;
            long length = 0;
            long count = 0;
            bool bpack = false;
            bool fpass = false;//is unlock?
            ushort length2 = 0;
            byte[] tdata = new byte[256];

            float Pc = 0;
            //open COM port
            if (!vProbeComm())
            {
                Console.WriteLine("##COMM Error");
                return;
            }
            try
            {
                binStr = File.Open(fName, FileMode.Open);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                return;
            }
            BinaryReader brFile = new BinaryReader(binStr);
            // Kept in the field so btStartUpd_Click can close it while this method runs.
            this.brFile = brFile;
            length = binStr.Length;
            // count is the number of chunks, rounded up: a 300-byte file gives 300 / 128 = 2, plus
            // 1 for the 44-byte remainder, so 3.
            count = length / CHUNK_SIZE;
            if ((length % CHUNK_SIZE) != 0)
            {
                count++;
            }
            ACC = 0;
            while (!worker.CancellationPending)
            {
                e.Result = e.Argument;
                if (fpass == false)
                {
                    // The boot request is skipped when cB_gotoboot is checked; fpass makes this
                    // step happen once per transfer either way.
                    if (!cB_gotoboot.Checked)
                        vGotoBoot();
                    fpass = true;
                }
                // The header goes out once, before any chunk: tags A5 5A AA and the command
                // EUPD_PRE, each byte followed by 0xFF as in vPackTxData, 16 bytes in all.
                if (bpack == false)
                {
                    //unlock data package
                    length2 = 0;
                    GBUF[length2++] = (byte)COMMAND.EUPD_TAG0;
                    GBUF[length2++] = 0xff;
                    GBUF[length2++] = (byte)COMMAND.EUPD_TAG1;
                    GBUF[length2++] = 0xff;
                    GBUF[length2++] = (byte)COMMAND.EUPD_TAG2;
                    GBUF[length2++] = 0xff;
                    GBUF[length2++] = (byte)COMMAND.EUPD_PRE;
                    GBUF[length2++] = 0xff;

                    // A zero byte, then the size in three big-endian bytes; a 300-byte file
                    // (0x00012C) sends 00 01 2C. Only the low 24 bits of the length are sent.
                    GBUF[length2++] = 0x00;
                    GBUF[length2++] = 0xff;
                    //3bytes binary data sizeS
                    GBUF[length2++] = (byte)((binStr.Length >> 16));
                    GBUF[length2++] = 0xff;
                    GBUF[length2++] = (byte)((binStr.Length >> 8));
                    GBUF[length2++] = 0xff;
                    GBUF[length2++] = (byte)((binStr.Length));
                    GBUF[length2++] = 0xff;
                    //
                    serialPort.Write(GBUF, 0, length2);
                    Thread.Sleep(200);
                    bpack = true;
                }
                else
                {
                    // ReadBytes returns fewer than 128 bytes only at the end of the file, and that
                    // short array is how the last packet is recognized below.
                    try
                    {
                        //load a binary file
                        CHUNKBUF = brFile.ReadBytes(CHUNK_SIZE);
                        //add Start code format data to transmit
                        length2 = vPackTxData(CHUNKBUF, ref tdata);
                    }
                    catch (EndOfStreamException ex)
                    {
                    }
                    // A file whose size is a multiple of 128 ends with an empty read: for 256
                    // bytes, two full chunks, then a third read of 0 bytes. Its packed length is
                    // 0, so the last-packet branch writes nothing but still completes the
                    // progress.
                    if (CHUNKBUF.Length >= CHUNK_SIZE)
                    {
                        //TX Data
                        serialPort.Write(tdata, 0, length2);
                        Thread.Sleep(300);
                        // ACC changes on the UI thread through BeginInvoke, so the percentage
                        // below may still use the value from before this increment.
                        this.BeginInvoke(new MethodInvoker(delegate
                        {
                            ACC++;
                        }));
                    }
                    else
                    {
                        //Last data packet,trans
                        serialPort.Write(tdata, 0, length2);
                        Thread.Sleep(300);
                        // The counter is set to count, so the percentage reaches exactly 100. The
                        // BeginInvoke increments for full chunks run later on the UI thread, so ACC
                        // may still lag here, or already be count when the size is a multiple of 128.
                        ACC = (int)count;//fixed  progress is not till 100%
                        brFile.Close();
                        this.BeginInvoke(new MethodInvoker(() =>
                        {
                            btOPEN.ForeColor = Color.DimGray;
                            btOPEN.Enabled = true;
                        }));//UI
                    }
                    // With count 3 and ACC 1 this gives 33.33, reported as 33; only ACC equal to
                    // count gives 100.
                    Pc = ((float)ACC / (float)count * 100);
                    worker.ReportProgress((int)Pc);
                    // At 100 the port goes back to 9600 baud and cancellation is requested, so the
                    // while test ends the loop after the 50 ms pause.
                    if ((int)Pc == 100)
                    {
                        serialPort.BaudRate = 9600;
                        bgTransWorker.CancelAsync();
                    }
                }
                Thread.Sleep(50);
            }
        }

        /// <summary>
        /// Runs on the UI thread for each ReportProgress. At 100 the start button returns to its
        /// idle state; the open button was already re-enabled from DoWork.
        /// </summary>
        private void bgTransWorker_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            this.progressBar.Value = e.ProgressPercentage;
            this.updSTATUS.Text = e.ProgressPercentage.ToString() + "%";
            if (this.progressBar.Value == 100)
            {
                this.bOnupd = false;//Update succeed,button unlock
                this.btSTARTUpd.Text = "Start Update";
            }
        }
        #endregion

        #region--enum fns--
        /// <summary>
        /// Frame marker bytes: 0x3A is the ASCII colon, and 0x0D, 0x0A are carriage return and line
        /// feed.
        /// </summary>
        public enum enum_frame : byte
        {
            FRAME_END2_0A = 0x0A,
            FRAME_END1_0D = 0x0D,
            FRAME_HEAD_3A = 0x3A,
        };
        /// <summary>
        /// Members take the values 0 to 14 in declaration order, so inserting one shifts every
        /// later value.
        /// </summary>
        public enum enum_cmd : UInt64
        {
            wr_basicpara,
            rd_basicpara,
            wr_adjustvolt,
            rd_adjustvolt,
            wr_adjustcurrent,
            rd_adjustcurrent,
            rd_datarecord,
            wr_adjust_pwm,
            rd_adjust_pwm,
            rd_inputpara,
            out_thousandratio,
            wr_adjustdimLine,
            rd_adjustdimLine,
            wr_switch,
            rd_switch
        }
        /// <summary>
        /// Single-bit values starting at bit 1, so states can be combined and tested with bitwise
        /// operators.
        /// </summary>
        public enum enum_state : uint
        {
            STA_SET_ALL_WAIT = 0x0000_0002,
            STA_SET_ALL_START = 0x0000_0004,
            STA_SET_ALL_END = 0x0000_0008,
            STA_SET_ALL_READBACK = 0x0000_0010,//解析返回包
        };

        /// <summary>
        /// Each member is one bit from 0x01 to 0x80, so a set of jobs fits in the low byte and each
        /// job is tested by masking.
        /// </summary>
        public enum enum_jobs : UInt64
        {
            Soft_Start = (UInt64)0x00_01,
            adjust_PWM = (UInt64)0x00_02,
            Timing_Delay = (UInt64)0x00_04,
            adjust_volt = (UInt64)0x00_08,
            OtpLock = (UInt64)0x00_10,
            iok = (UInt64)0x00_20,//Bit_5
            adjust_DimLine = (UInt64)0x00_40,
            Dip_Switch = (UInt64)0x00_80,
        };

        public enum enum_dimtype : int
        {
            SIG_DIM = 0x00000000,
            TIMING_DIM = 0x00000001,
        };

        /// <summary>
        /// Bit flags in the same style as enum_jobs, using bits 0 to 2.
        /// </summary>
        public enum enum_jobs_UI : UInt64
        {
            Constant_Power = (UInt64)0x00_01,//Bit_0
            Reverse_Dim = (UInt64)0x00_02,
            Up_Pull = (UInt64)0x00_04,
        };
        #endregion
    }
}
