using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.IO.Ports;
using System.Linq;
using System.Resources;
using System.Threading;
using System.Windows.Forms;
using FEDM.Core.TagHandler;

namespace Config
{
    public partial class Window_LED_Programer : Form
    {
        String filePath_language = Directory.GetCurrentDirectory();//获取可执行文件路径,语言配置文件路径

        /// <summary>
        /// The culture is set before InitializeComponent, because every caption and combo item is
        /// read there, and the texts that the code compares must be in the same culture as MfRs.
        /// </summary>
        public Window_LED_Programer()
        {
            get_language();
            Thread.CurrentThread.CurrentUICulture = CultureInfo.GetCultureInfo(flag_language == 0 ? "en-US" : "zh-CN");
            MfRs = new ResourceManager(typeof(Window_LED_Programer));
            InitializeComponent();
            bgTransWorker.DoWork += bgTransWorker_DoWork;
            bgTransWorker.ProgressChanged += bgTransWorker_ProgressChanged;
            // Index 0 is the origin of the schedule and is the same picker as step 1.
            Lth.AddRange(new object[] { dateTimePicker1, dateTimePicker1, dateTimePicker2, dateTimePicker3, dateTimePicker4, dateTimePicker5, dateTimePicker6, dateTimePicker7 });
            Ltr.AddRange(new object[] { numericUpDown_time_ctr_P1, numericUpDown_time_ctr_P1, numericUpDown_time_ctr_P2, numericUpDown_time_ctr_P3, numericUpDown_time_ctr_P4, numericUpDown_time_ctr_P5, numericUpDown_time_ctr_P6, numericUpDown_time_ctr_P7 });
            MyTiming.iUI = this;
            iTiming.Lth = Lth;
            iTiming.Ltr = Ltr;
            iTiming.rmin = textBox_min_value;
            iTiming.poth = tb_ontime;
            iTiming.ptma = tb_ptma;
            iTiming.cb_timingtype = cbox_timingtype;
            iTiming.midnight = dt_midnight;
            iTiming.Iset1 = Iset1;
            iTiming.dimCurve = cbox_dimtype;
            iTiming.MfRs = MfRs;
        }

        private void Window_LED_Programer_Load(object sender, EventArgs e)
        {
            time_now = DateTime.Now.ToString("HH:mm:ss");
            str_file_default_param = Application.StartupPath + File_Driver_Param;
            if (bProduceOrUser != 1)
            {
                tabControl2.TabPages.Remove(tp_adjustU);
                tabControl2.TabPages.Remove(tp_adjustI);
                tabControl2.TabPages.Remove(tp_adjustDimLine);
            }
            tabControl2.TabPages.Remove(tp_switch);
            // The HID tool is looked for first: vUSBInit clears the interface that vInitNFC sets.
            try { vUSBInit(); } catch { }
            try { vInitNFC(); } catch { }
            load_models();
            cb_fadetime.SelectedIndex = 0;
            comboBox_dimming_vol.SelectedIndex = 0;
            cbox_timingtype.SelectedIndex = 0;
            cbox_dimtype.SelectedIndex = 0;
            DIM_defaults_Click();
            comboBox_model.SelectedIndex = 0;
            I_set = (float)Iset1.Value;
            DrawGSBC();
            iTiming.init();
            draw_chart(null, null);
        }

        /// <summary>
        /// Driver_param.bin holds one model a line: name, then max P, max U, max I, min U, default
        /// I, min, off, on, OTP, output-off, outputs, jobs, UI jobs and the protection word, split
        /// by ';'. Without the file the "User-defined" model stands alone.
        /// </summary>
        private void load_models()
        {
            List<string> lines = new List<string> { "User-defined;100;50;2000;20;700;10;5;7;90;0;1;4;0;0" };
            try
            {
                lines = File.ReadAllLines(str_file_default_param).Where(l => l.Contains(";")).ToList();
            }
            catch
            {
            }
            comboBox_model.Items.Clear();
            for (int m = 0; m < lines.Count; m++)
            {
                string[] v = lines[m].Split(';');
                comboBox_model.Items.Add(v[0]);
                max_P_buf[1, m] = Convert.ToSingle(v[1], CultureInfo.InvariantCulture);
                max_U_buf[1, m] = Convert.ToSingle(v[2], CultureInfo.InvariantCulture);
                max_I_buf[1, m] = Convert.ToSingle(v[3], CultureInfo.InvariantCulture);
                min_U_buf[1, m] = Convert.ToSingle(v[4], CultureInfo.InvariantCulture);
                def_I_buf[1, m] = Convert.ToSingle(v[5], CultureInfo.InvariantCulture);
                min_I_out_buf[1, m] = Convert.ToByte(v[6]);
                off_I_buf[1, m] = Convert.ToByte(v[7]);
                on_I_buf[1, m] = Convert.ToByte(v[8]);
                otp_buf[1, m] = Convert.ToByte(v[9]);
                off_or_no[1, m] = Convert.ToByte(v[10]);
                nout_buf[1, m] = Convert.ToByte(v[11]);
                jobs_buf[1, m] = Convert.ToUInt64(v[12]);
                jobs_UI_buf[1, m] = Convert.ToUInt64(v[13]);
                protectpara_buf[1, m] = Convert.ToUInt16(v[14], 16);
            }
            model_count[0] = (ushort)lines.Count;
            series_count = 1;
        }

        /// <summary>
        /// 首次检查语言记录, as the launcher does it.
        /// </summary>
        public void get_language()
        {
            if (File.Exists(Path.Combine(filePath_language, "Language", "zh_ZN.txt")))
            {
                flag_language = 1;
            }
        }

        /// <summary>
        /// 更新语言记录. Without a Language folder, the choice is not saved.
        /// </summary>
        public void update_language()
        {
            String languageDir = Path.Combine(filePath_language, "Language");
            if (!Directory.Exists(languageDir))
            {
                return;
            }
            foreach (string txtFile in Directory.GetFiles(languageDir, "*.txt"))
            {
                File.Delete(txtFile);
            }
            using (File.Create(Path.Combine(languageDir, flag_language == 0 ? "en_US.txt" : "zh_ZN.txt")))
            {
            }
        }

        private void ApplyResource(ComponentResourceManager resources, Control parent)
        {
            foreach (Control item in parent.Controls)
            {
                // The boxes keep what the user entered.
                if (!(item is TextBoxBase))
                {
                    resources.ApplyResources(item, item.Name);
                }
                ApplyResource(resources, item);
            }
        }

        /// <summary>
        /// Every control is re-localised, the combo items too, because the code compares their
        /// text with MfRs in the current culture. The connection caption keeps its state.
        /// </summary>
        private void button_language_Click(object sender, EventArgs e)
        {
            bool open = button_reconnect.Text == "Close" || button_reconnect.Text == "关闭";
            flag_language = (byte)(flag_language == 0 ? 1 : 0);
            Thread.CurrentThread.CurrentUICulture = CultureInfo.GetCultureInfo(flag_language == 0 ? "en-US" : "zh-CN");
            ComponentResourceManager resources = new ComponentResourceManager(typeof(Window_LED_Programer));
            resources.ApplyResources(this, "$this");
            ApplyResource(resources, this);
            foreach (ComboBox cb in new ComboBox[] { cbox_dimtype, comboBox_dimming_vol, cb_time, cb_fadetime, cbox_timingtype, comboBox_resistance_gear, comboBox_PWM_rate, comboBox_DIM_gear })
            {
                for (int k = 0; k < cb.Items.Count; k++)
                {
                    cb.Items[k] = resources.GetString(cb.Name + ".Items" + (k == 0 ? "" : k.ToString()));
                }
            }
            if (open)
            {
                button_reconnect.Text = flag_language == 0 ? "Close" : "关闭";
            }
            update_language();
        }

        /// <summary>
        /// The twin of the launcher's scan: FEIG readers, then serial "SP" readers, as NFC&lt;n&gt;,
        /// then the COM ports that are not readers. The first entry is then selected, which
        /// connects it.
        /// </summary>
        private void timer2_Tick(object sender, EventArgs e)
        {
            timer2.Enabled = false;
            List<string> lsp = new MyComR(iCmd, MyStr.nfcIn, MyStr.nfcOut, false).getLdev(10);
            foreach (string dev in iFeig.getLdev(10))
            {
                add_nfc("FEIG", dev);
            }
            foreach (string dev in lsp)
            {
                add_nfc("SP", dev);
            }
            List<string> coms = new List<string>();
            getComs(ref coms);
            foreach (string com in coms.Where(p => !lsp.Contains(p)))
            {
                comboBox_com.Items.Add(com);
            }
            if (comboBox_com.Items.Count > 0)
            {
                comboBox_com.SelectedIndex = 0;
            }
        }

        private void add_nfc(string dstr, string dev)
        {
            PortNfc nfc = new PortNfc(iCmd, MfRs, new Parts(), false, dstr, false);
            nfc.StartScan(lnfc.Count, dev);
            lnfc.Add(nfc);
            if (nfc.portName != null)
            {
                comboBox_com.Items.Add(nfc.portName);
            }
        }

        private void bt_scanport_Click(object sender, EventArgs e)
        {
            Close_port();
            lnfc.Clear();
            serialPort2.Close();
            comboBox_com.Items.Clear();
            timer2.Enabled = true;
        }

        /// <summary>
        /// serialPort2 is read by tx2rx itself, so nothing is taken here.
        /// </summary>
        private void serialPort2_DataReceived(object sender, SerialDataReceivedEventArgs e)
        {
        }

        /// <summary>
        /// Counts the reply time-out of the pending request and hands each result to getpara.
        /// The result is cleared first, so a result that getpara does not handle shows once.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            time_now = DateTime.Now.ToString("HH:mm:ss");
            click_form_count++;
            time1_name_count++;
            if (click_form_flag == 3 && bProduceOrUser != 1)
            {
                bProduceOrUser = 1;
                comboBox_model_SelectedValueChanged(null, null);
            }
            if (flag_send != 0)
            {
                time1_count++;
                if (time1_count > read_time_out)
                {
                    flag_send = 0;
                    flag_read_ok = 6;
                    flag_configure_all = false;
                }
            }
            byte flag = flag_read_ok;
            if (flag != 0)
            {
                flag_read_ok = 0;
                if (cfgINTERFACE == COMMINTERFACE.INT_HID && new byte[] { 3, 9, 15, 17, 19, 20, 22, 24 }.Contains(flag))
                {
                    // vFetchDriverParam leaves the reply frame after the request in read_byte, as
                    // the serial line has it; its data goes to read_buf as serialPort_DataReceived
                    // puts it there.
                    Clear_Buf(read_buf);
                    buff_removeFF(read_byte.Skip(send_long + frame_long).ToArray(), read_buf);
                }
                getpara(flag);
                if (flag == 2 || flag == 5)
                {
                    configure_count = 0;    // a failed step fails "configure all", though its reply may have been counted
                }
            }
            // "Configure all" over COM ends once its last command is sent and its result shown, or
            // at once when nothing went out (the parameters refused); every reply counted means
            // success. A time-out ends it above with "Disconnected".
            if (flag_configure_all && cfgINTERFACE == COMMINTERFACE.INT_COM && flag_send == 0 && cmd_count == configure_jobs() && (flag != 0 || configure_count == 0))
            {
                flag_configure_all = false;
                ShowLog(MfRs.GetString("Configure"), (byte)(configure_count == cmd_count ? 1 : 2));
            }
            if (flag_count_paint_tabPage1 > 0 && --flag_count_paint_tabPage1 == 0)
            {
                try { paint_tabPage1_curve(); } catch { }
            }
            if (flag_count_paint_time_curve > 0 && --flag_count_paint_time_curve == 0)
            {
                draw_chart(null, null);
            }
            if (flag_GSBC_change != 0)
            {
                flag_GSBC_change = 0;
                DrawGSBC();
            }
        }

        /// <summary>
        /// The number of commands that setall sends, with the same tests.
        /// </summary>
        private int configure_jobs()
        {
            int n = 1 + (Check_jobs(Jobs, 0x80) ? 1 : 0);
            foreach (ulong job in new ulong[] { 0x08, 0x20, 0x02, 0x40 })
            {
                n += (Check_jobs(Jobs, job) && bProduceOrUser == 1) ? 1 : 0;
            }
            return n;
        }

        /// <summary>
        /// Auto-programming: each tag whose UID differs from the last one written is configured
        /// once.
        /// </summary>
        private void timer3_Tick(object sender, EventArgs e)
        {
            byte[] uidbuf;
            if (getuid(out uidbuf) && !uidbuf.SequenceEqual(reserveUid))
            {
                setall();
            }
        }

        private void autoSet_CheckedChanged(object sender, EventArgs e)
        {
            clearResereveUid();
            timer3.Enabled = autoSet.Checked;
        }

        /// <summary>
        /// Writes the tag image: 0x5A and the big-endian record length in the header, the tag
        /// cleared, then the records from address 4. The result is left in flag_read_ok.
        /// </summary>
        private void vNFCWrite(byte[] buf, uint len, byte nfcType, int port)
        {
            byte[] uidbuf;
            buf[0] = 0x5A;
            buf[1] = (byte)((len - 4) >> 8);
            buf[2] = (byte)(len - 4);
            buf[3] = 0;
            flag_read_ok = 2;
            if (!getuid(out uidbuf))
            {
                return;
            }
            TH_Base tag = nfcType == 0 ? listTagHandler.First() : null;
            bool cleared = nfcType == 0 ? ClearNfc(tag, uidbuf) : ClearNfc_BRIVOVIK(tag, uidbuf);
            if (cleared && writenfc((TH_ISO15693_STM)tag, len, buf, uidbuf))
            {
                Array.Copy(uidbuf, reserveUid, 8);
                flag_read_ok = 4;
            }
        }

        private void buf2buf(byte[] dst, byte[] src, uint len, uint offset)
        {
            Array.Copy(src, 0, dst, offset, Math.Min(len, dst.Length - offset));
        }

        /// <summary>
        /// Copies the even positions of a frame, dropping its 0xFF fillers.
        /// </summary>
        private void buf2buf_removeff(byte[] dst, byte[] src, byte len, uint offset)
        {
            for (uint i = 0; i < len; i += 2)
            {
                dst[offset + i / 2] = src[i];
            }
        }

        /// <summary>
        /// A model index that this build does not list ends the read.
        /// </summary>
        private bool contuneGo(uint model)
        {
            return model < MAXMODEL;
        }

        /// <summary>
        /// The dimming type code is the cbox_dimtype index.
        /// </summary>
        private void setDimtype(byte t)
        {
            if (t < cbox_dimtype.Items.Count)
            {
                cbox_dimtype.SelectedIndex = t;
            }
        }

        private uint getDimtype()
        {
            return (uint)Math.Max(cbox_dimtype.SelectedIndex, 0);
        }

        /// <summary>
        /// Timing dimming is offered only to models with the timing job bit.
        /// </summary>
        private void updateDimtype()
        {
            if (!Check_jobs(Jobs, 4ul) && cbox_dimtype.SelectedIndex == 1)
            {
                cbox_dimtype.SelectedIndex = 0;
            }
            DisableTimeOrNot();
        }

        /// <summary>
        /// Shows the channel 2 and 3 controls only for the outputs the model has.
        /// </summary>
        private void updateNout(byte n)
        {
            foreach (Control c in new Control[] { Iset2, maxpo2, lb_setIo2, lb_setpo2, label6, label7 })
            {
                c.Visible = n >= 2;
            }
            foreach (Control c in new Control[] { Iset3, maxpo3, lb_setIo3, lb_setpo3, label17, label18 })
            {
                c.Visible = n >= 3;
            }
        }

        private void init_switch()
        {
            cb_enable_switch_CheckedChanged(null, null);
        }

        /// <summary>
        /// Draws the output level over the dimming voltage: below off the output is off (or at
        /// min), between off and on it stays at min, above on it follows the input, never below
        /// min. "Opposite" mirrors the input.
        /// </summary>
        private void Update_dim_curve()
        {
            int w = Math.Max(pictureBox_dim_curve.Width, 10), h = Math.Max(pictureBox_dim_curve.Height, 10);
            double vmax = 10;
            try
            {
                vmax = double.Parse(comboBox_dimming_vol.Text.Split('-').Last().TrimEnd('V'), CultureInfo.InvariantCulture);
            }
            catch
            {
            }
            for (int k = 1; k <= 10; k++)
            {
                ((Label)panel_dim_curve.Controls.Find("label_dim_curve" + k, true).First()).Text = (vmax * k / 10).ToString("0.#") + "V";
            }
            Bitmap bmp = new Bitmap(w, h);
            using (Graphics g = Graphics.FromImage(bmp))
            {
                g.Clear(Color.White);
                g.DrawRectangle(Pens.Gray, 0, 0, w - 1, h - 1);
                try
                {
                    double min = Convert.ToDouble(textBox_min_value.Text), off = Convert.ToDouble(textBox_off_value.Text), on = Convert.ToDouble(textBox_on_value.Text);
                    List<PointF> pts = new List<PointF>();
                    for (int x = 0; x <= 100; x++)
                    {
                        double v = checkBox_enable_opposite.Checked ? 100 - x : x;
                        double y = v < off ? (checkBox_output_off_enable.Checked ? 0 : min) : v < on ? min : Math.Max(min, v);
                        pts.Add(new PointF((float)(x * (w - 1) / 100.0), (float)((h - 1) * (1 - y / 100))));
                    }
                    g.DrawLines(new Pen(Color.DodgerBlue, 2), pts.ToArray());
                }
                catch
                {
                }
            }
            pictureBox_dim_curve.Image = bmp;
        }

        private void DrawGSBC()
        {
            check_GSBC_curve(false);
            paint_GSBC_curve();
        }

        /// <summary>
        /// The schedule can be edited only for timing dimming.
        /// </summary>
        private void DisableTimeOrNot()
        {
            if (cbox_dimtype.Text != MfRs.GetString("Timing_Dim"))
            {
                iTiming.disable();
                groupBox_midnight.Enabled = false;
                return;
            }
            for (int k = 1; k < Lth.Count; k++)
            {
                ((Control)Lth[k]).Enabled = true;
                ((Control)Ltr[k]).Enabled = true;
            }
            groupBox_midnight.Enabled = true;
        }

        private bool getComs(ref List<string> l)
        {
            l.AddRange(SerialPort.GetPortNames().Where(p => p.Contains("COM")).OrderBy(p => p));
            return l.Count > 0;
        }

        /// <summary>
        /// Runs on the update worker's thread.
        /// </summary>
        private void dis_noCom()
        {
            BeginInvoke((MethodInvoker)(() => ShowLog(MfRs.GetString("COM Error"), 3)));
        }

        private void draw_chart(object sender, EventArgs e)
        {
            try
            {
                iTiming.ed_I = ed_I;
                iTiming.draw(chart_timing);
            }
            catch
            {
            }
        }
    }
}
