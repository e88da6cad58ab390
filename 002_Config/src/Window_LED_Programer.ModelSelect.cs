/*
 * Loads the selected LED driver model's settings into the programmer form, and handles the connect
 * button and two byte-buffer helpers. When a model is picked, the handler reads that model's
 * ratings, defaults and flags from row 1 of the per-model buffers and pushes them into text boxes,
 * numeric controls and check boxes. It then shows or hides groups and calibration tab pages
 * according to the model's Jobs and Jobs_UI values and bProduceOrUser. Each calibration table
 * comes from its stored array when that array's first entry is nonzero, and otherwise from a
 * built-in ladder. Any exception resets the main fields to fixed values, and the dim curve is
 * refreshed on either path.
 */
namespace Config
{
    using System;
    using System.Windows.Forms;

    public partial class Window_LED_Programer : Form
    {
        /// <summary>
        /// Every per-model buffer read uses selected_model % MAXMODEL, so an index at or past
        /// MAXMODEL wraps around. For example, if MAXMODEL were 10, index 12 would read slot 2. The
        /// calibration arrays further down are indexed by selected_model without that reduction.
        /// </summary>
        private void comboBox_model_SelectedValueChanged(object sender, EventArgs e)
        {
            // A SelectedIndex of -1 (no selection) becomes 65535 under the unchecked ushort cast,
            // so the modulo below is what keeps the buffer reads in range in that case.
            this.selected_model = (ushort)this.comboBox_model.SelectedIndex;
            try
            {
                // The ed_* fields are set before any control is filled, because label_text_IUP and
                // the maxpo controls are built from them.
                this.Jobs_UI = (this.jobs_UI_buf[1, this.selected_model % MAXMODEL]);
                this.ed_P = this.max_P_buf[1, this.selected_model % MAXMODEL];
                this.ed_U = this.max_U_buf[1, this.selected_model % MAXMODEL];
                this.ed_I = this.max_I_buf[1, this.selected_model % MAXMODEL];
                this.zx_U = this.min_U_buf[1, this.selected_model % MAXMODEL];
                this.textBox_Max_I.Text = Convert.ToString(def_I_buf[1, this.selected_model % MAXMODEL]);
                // For example, ed_I 0.7, ed_U 42 and ed_P 30 give "I:0.7A  U:42V  P:30W".
                this.label_text_IUP.Text = "I:" + Convert.ToString(ed_I) + "A  U:" + Convert.ToString(ed_U) + "V  P:" + Convert.ToString(ed_P) + "W";
                // Setting a NumericUpDown Value outside its Minimum..Maximum throws
                // ArgumentOutOfRangeException. That jumps to the catch block, which leaves the
                // remaining fields unset for this model.
                this.Iset1.Value = Convert.ToDecimal(def_I_buf[1, this.selected_model % MAXMODEL]);
                this.maxpo1.Value = (decimal)(ed_P);
                this.textBox_min_value.Text = Convert.ToString(min_I_out_buf[1, this.selected_model % MAXMODEL]);
                // Any nonzero stored flag checks the box; only 0 clears it.
                if (off_or_no[1, this.selected_model % MAXMODEL] == 0)
                {
                    this.checkBox_output_off_enable.Checked = false;
                }
                else
                {
                    this.checkBox_output_off_enable.Checked = true;
                }
                // nout decides how many extra output controls get the same default current and
                // power. With 2, only output 2 is filled; with 3, outputs 2 and 3 are filled; any
                // other value leaves those controls as they were.
                this.nout = this.nout_buf[1, this.selected_model % MAXMODEL];
                updateNout(this.nout);
                if (this.nout == 2)
                {
                    this.Iset2.Value = (Convert.ToDecimal(def_I_buf[1, this.selected_model % MAXMODEL]));
                    this.maxpo2.Value = (decimal)(ed_P);
                }
                else if (this.nout == 3)
                {
                    this.Iset2.Value = (Convert.ToDecimal(def_I_buf[1, this.selected_model % MAXMODEL]));
                    this.maxpo2.Value = (decimal)(ed_P);
                    this.Iset3.Value = (Convert.ToDecimal(def_I_buf[1, this.selected_model % MAXMODEL]));
                    this.maxpo3.Value = (decimal)(ed_P);
                }
                // The stored value is shown as four uppercase hex digits, so 255 shows as "00FF"
                // and 4660 as "1234".
                this.tb_protectpara.Text = String.Format("{0:X4}", protectpara_buf[1, this.selected_model % MAXMODEL]);
                
                this.textBox_off_value.Text = Convert.ToString(off_I_buf[1, this.selected_model % MAXMODEL]);
                this.textBox_on_value.Text = Convert.ToString(on_I_buf[1, this.selected_model % MAXMODEL]);
                // This branch is taken when bOsramver or bMOSOSVIPVer is set, or when bACUITY is
                // set. In that case the shown OTP is the stored value minus DeltaTC and DeltaOTP,
                // capped at OTPSpecTc. In every other case the stored value is shown unchanged.
                if (!(this.bOsramver==false && this.bMOSOSVIPVer == false)|| this.bACUITY==true)
                {
                    // For example, a stored 100 with DeltaTC 5 and DeltaOTP 3 gives 92. That is
                    // shown as 92 unless OTPSpecTc is lower; with OTPSpecTc 90, the text box shows
                    // 90.
                    OTPSetTcX = (byte)(otp_buf[1, this.selected_model % MAXMODEL] - DeltaTC - DeltaOTP);
                    
                    if (OTPSetTcX >= OTPSpecTc)
                    {
                        this.textBox_OTP.Text = Convert.ToString(OTPSpecTc);
                    }
                    else
                    {
                       this.textBox_OTP.Text = Convert.ToString(OTPSetTcX); 
                    }
                    
                }
                else
                    this.textBox_OTP.Text = Convert.ToString(otp_buf[1, this.selected_model % MAXMODEL]);
                // Jobs drives every visibility and tab decision below, so it must be assigned
                // before those checks run.
                this.Jobs = jobs_buf[1, this.selected_model % MAXMODEL];
                this.tb_jobs.Text = Convert.ToString(this.Jobs);

                // updateDimtype is called only after Jobs and tb_jobs hold the new model's value.
                updateDimtype();

                if (Check_jobs(this.Jobs, 1ul))
                {
                    this.gp_softstart.Visible = true;
                }
                else
                {
                    this.gp_softstart.Visible = false;
                }
                // The time selection is reset to its third entry on every model change, whatever
                // it was before.
                this.cb_time.SelectedIndex = 2;

                // The value 8 gates both the power-limit controls and the voltage calibration
                // page.
                if (Check_jobs(this.Jobs, 8ul))
                {
                    this.maxpo1.Visible = true;
                    this.lb_setpo1.Visible = true;
                    this.label41.Visible = true;
                    if (bProduceOrUser == 1)
                    {
                        // The page is inserted only when absent, so selecting models repeatedly
                        // never adds a duplicate page. It goes in at tab index 3.
                        if (!tabControl2.TabPages.Contains(tp_adjustU)) tabControl2.TabPages.Insert(3, tp_adjustU);
                        // The ten buttons are labeled ed_U × 100 × n, rounded. With ed_U 42,
                        // bt_adjustU10 shows 42000 and bt_adjustU1 shows 4200.
                        bt_adjustU10.Text = Convert.ToString(Math.Round((double)(this.ed_U * 1000)));
                        bt_adjustU9.Text = Convert.ToString(Math.Round((double)(this.ed_U * 900)));
                        bt_adjustU8.Text = Convert.ToString(Math.Round((double)(this.ed_U * 800)));
                        bt_adjustU7.Text = Convert.ToString(Math.Round((double)(this.ed_U * 700)));
                        bt_adjustU6.Text = Convert.ToString(Math.Round((double)(this.ed_U * 600)));
                        bt_adjustU5.Text = Convert.ToString(Math.Round((double)(this.ed_U * 500)));
                        bt_adjustU4.Text = Convert.ToString(Math.Round((double)(this.ed_U * 400)));
                        bt_adjustU3.Text = Convert.ToString(Math.Round((double)(this.ed_U * 300)));
                        bt_adjustU2.Text = Convert.ToString(Math.Round((double)(this.ed_U * 200)));
                        bt_adjustU1.Text = Convert.ToString(Math.Round((double)(this.ed_U * 100)));
                        // The default table is 400 × n for step n, so step 10 is 4000 and step 1
                        // is 400.
                        tb_adjustUk10.Text = "4000";
                        tb_adjustUk9.Text = "3600";
                        tb_adjustUk8.Text = "3200";
                        tb_adjustUk7.Text = "2800";
                        tb_adjustUk6.Text = "2400";
                        tb_adjustUk5.Text = "2000";
                        tb_adjustUk4.Text = "1600";
                        tb_adjustUk3.Text = "1200";
                        tb_adjustUk2.Text = "800";
                        tb_adjustUk1.Text = "400";
                        // The stored table replaces the defaults only when entry 1 is nonzero.
                        // Entries 1 to 10 go to tb_adjustUk1 to tb_adjustUk10, and entry 0 is
                        // never read.
                        if (this.VoltAdjust[this.selected_model, 1] != 0)
                        {
                            tb_adjustUk10.Text = Convert.ToString(this.VoltAdjust[this.selected_model, 10]);
                            tb_adjustUk9.Text = Convert.ToString(this.VoltAdjust[this.selected_model, 9]);
                            tb_adjustUk8.Text = Convert.ToString(this.VoltAdjust[this.selected_model, 8]);
                            tb_adjustUk7.Text = Convert.ToString(this.VoltAdjust[this.selected_model, 7]);
                            tb_adjustUk6.Text = Convert.ToString(this.VoltAdjust[this.selected_model, 6]);
                            tb_adjustUk5.Text = Convert.ToString(this.VoltAdjust[this.selected_model, 5]);
                            tb_adjustUk4.Text = Convert.ToString(this.VoltAdjust[this.selected_model, 4]);
                            tb_adjustUk3.Text = Convert.ToString(this.VoltAdjust[this.selected_model, 3]);
                            tb_adjustUk2.Text = Convert.ToString(this.VoltAdjust[this.selected_model, 2]);
                            tb_adjustUk1.Text = Convert.ToString(this.VoltAdjust[this.selected_model, 1]);
                        }
                    }
                }
                else
                {
                    // Without value 8, the voltage page is removed whatever bProduceOrUser is.
                    this.maxpo1.Visible = false;
                    this.lb_setpo1.Visible = false;
                    this.label41.Visible = false;
                    tabControl2.TabPages.Remove(tp_adjustU);
                }
                
                // The current page appears when Jobs carries 2 or 32 and bProduceOrUser is 1.
                // Inside the page, the PWM group and the adjust group are shown independently by
                // their own value.
                if ((Check_jobs(this.Jobs, 2ul) 
                    || Check_jobs(this.Jobs, 32ul)) 
                    && bProduceOrUser == 1)
                {
                    if (!tabControl2.TabPages.Contains(tp_adjustI))
                    {
                        tabControl2.TabPages.Insert(4, tp_adjustI);
                    }
                    // max_i is a float, and max_i * 0.9 is a double. Math.Round's default rounds
                    // halves to even, so 2.5 gives 2 and 3.5 gives 4.
                    float max_i = this.max_I_buf[1, this.selected_model % MAXMODEL];
                    if (Check_jobs(this.Jobs, 2ul))
                    {
                        this.gp_adjustPWM.Visible = true;
                        // Eleven current set points run from 100% of max_i down to 10% in tenths,
                        // then 5%.
                        this.tb_Iset1.Text = Convert.ToString(Math.Round((double)max_i));
                        this.tb_Iset2.Text = Convert.ToString(Math.Round(max_i * 0.9));
                        this.tb_Iset3.Text = Convert.ToString(Math.Round(max_i * 0.8));
                        this.tb_Iset4.Text = Convert.ToString(Math.Round(max_i * 0.7));
                        this.tb_Iset5.Text = Convert.ToString(Math.Round(max_i * 0.6));
                        this.tb_Iset6.Text = Convert.ToString(Math.Round(max_i * 0.5));
                        this.tb_Iset7.Text = Convert.ToString(Math.Round(max_i * 0.4));
                        this.tb_Iset8.Text = Convert.ToString(Math.Round(max_i * 0.3));
                        this.tb_Iset9.Text = Convert.ToString(Math.Round(max_i * 0.2));
                        this.tb_Iset10.Text = Convert.ToString(Math.Round(max_i * 0.1));
                        this.tb_Iset11.Text = Convert.ToString(Math.Round(max_i * 0.05));
                        // Each default PWM value is 32768 times the matching fraction, rounded to
                        // the nearest integer: 0.9 gives 29491, 0.7 gives 22938, 0.2 gives 6554
                        // and 0.05 gives 1638.
                        this.tb_pwm1.Text = "32768";
                        this.tb_pwm2.Text = "29491";
                        this.tb_pwm3.Text = "26214";
                        this.tb_pwm4.Text = "22938";
                        this.tb_pwm5.Text = "19661";
                        this.tb_pwm6.Text = "16384";
                        this.tb_pwm7.Text = "13107";
                        this.tb_pwm8.Text = "9830";
                        this.tb_pwm9.Text = "6554";
                        this.tb_pwm10.Text = "3277";
                        this.tb_pwm11.Text = "1638";
                        // Entries 1 to 11 of CurrentPWM replace all eleven defaults only when
                        // entry 1 is nonzero. If entry 1 is zero, the defaults above stay.
                        if (this.CurrentPWM[this.selected_model, 1] != 0)
                        {
                            this.tb_pwm1.Text = Convert.ToString(this.CurrentPWM[this.selected_model, 1]);
                            this.tb_pwm2.Text = Convert.ToString(this.CurrentPWM[this.selected_model, 2]);
                            this.tb_pwm3.Text = Convert.ToString(this.CurrentPWM[this.selected_model, 3]);
                            this.tb_pwm4.Text = Convert.ToString(this.CurrentPWM[this.selected_model, 4]);
                            this.tb_pwm5.Text = Convert.ToString(this.CurrentPWM[this.selected_model, 5]);
                            this.tb_pwm6.Text = Convert.ToString(this.CurrentPWM[this.selected_model, 6]);
                            this.tb_pwm7.Text = Convert.ToString(this.CurrentPWM[this.selected_model, 7]);
                            this.tb_pwm8.Text = Convert.ToString(this.CurrentPWM[this.selected_model, 8]);
                            this.tb_pwm9.Text = Convert.ToString(this.CurrentPWM[this.selected_model, 9]);
                            this.tb_pwm10.Text = Convert.ToString(this.CurrentPWM[this.selected_model, 10]);
                            this.tb_pwm11.Text = Convert.ToString(this.CurrentPWM[this.selected_model, 11]);

                        }
                        else
                        {

                        }
                    }
                    else
                    {
                        this.gp_adjustPWM.Visible = false;
                    }
                    if (Check_jobs(this.Jobs, 32ul))
                    {
                        this.gp_adjustiok.Visible = true;
                        // These ten buttons step from 100% down to 10% of max_i in tenths, with
                        // the same rounding as the PWM set points.
                        bt_adjustiok10.Text = Convert.ToString(Math.Round((double)max_i));
                        bt_adjustiok9.Text = Convert.ToString(Math.Round(max_i * 0.9));
                        bt_adjustiok8.Text = Convert.ToString(Math.Round(max_i * 0.8));
                        bt_adjustiok7.Text = Convert.ToString(Math.Round(max_i * 0.7));
                        bt_adjustiok6.Text = Convert.ToString(Math.Round(max_i * 0.6));
                        bt_adjustiok5.Text = Convert.ToString(Math.Round(max_i * 0.5));
                        bt_adjustiok4.Text = Convert.ToString(Math.Round(max_i * 0.4));
                        bt_adjustiok3.Text = Convert.ToString(Math.Round(max_i * 0.3));
                        bt_adjustiok2.Text = Convert.ToString(Math.Round(max_i * 0.2));
                        bt_adjustiok1.Text = Convert.ToString(Math.Round(max_i * 0.1));
                        // The defaults use the same 400 × n ladder as the voltage table, and
                        // AdjustIok replaces them under the same nonzero-entry-1 rule.
                        this.tb_adjustIk10.Text = "4000";
                        this.tb_adjustIk9.Text = "3600";
                        this.tb_adjustIk8.Text = "3200";
                        this.tb_adjustIk7.Text = "2800";
                        this.tb_adjustIk6.Text = "2400";
                        this.tb_adjustIk5.Text = "2000";
                        this.tb_adjustIk4.Text = "1600";
                        this.tb_adjustIk3.Text = "1200";
                        this.tb_adjustIk2.Text = "800";
                        this.tb_adjustIk1.Text = "400";
                        if (this.AdjustIok[this.selected_model, 1] != 0)
                        {
                            tb_adjustIk10.Text = Convert.ToString(this.AdjustIok[this.selected_model, 10]);
                            tb_adjustIk9.Text = Convert.ToString(this.AdjustIok[this.selected_model, 9]);
                            tb_adjustIk8.Text = Convert.ToString(this.AdjustIok[this.selected_model, 8]);
                            tb_adjustIk7.Text = Convert.ToString(this.AdjustIok[this.selected_model, 7]);
                            tb_adjustIk6.Text = Convert.ToString(this.AdjustIok[this.selected_model, 6]);
                            tb_adjustIk5.Text = Convert.ToString(this.AdjustIok[this.selected_model, 5]);
                            tb_adjustIk4.Text = Convert.ToString(this.AdjustIok[this.selected_model, 4]);
                            tb_adjustIk3.Text = Convert.ToString(this.AdjustIok[this.selected_model, 3]);
                            tb_adjustIk2.Text = Convert.ToString(this.AdjustIok[this.selected_model, 2]);
                            tb_adjustIk1.Text = Convert.ToString(this.AdjustIok[this.selected_model, 1]);
                        }

                        // The measured voltage and current controls are both shown and enabled
                        // only with value 32; otherwise they are hidden and disabled together.
                        this.lb_current_U.Visible = true;
                        this.lb_current_U.Enabled = true;
                        this.tb_current_U.Visible = true;
                        this.tb_current_U.Enabled = true;
                        this.lb_current_U_uint.Visible = true;
                        this.lb_current_U_uint.Enabled = true;
                        this.lb_current_I.Visible = true;
                        this.lb_current_I.Enabled = true;
                        this.tb_current_I.Visible = true;
                        this.tb_current_I.Enabled = true;
                        this.lb_current_I_uint.Visible = true;
                        this.lb_current_I_uint.Enabled = true;
                    }
                    else
                    {
                        this.gp_adjustiok.Visible = false;
                        this.lb_current_U.Visible = false;
                        this.lb_current_U.Enabled = false;
                        this.tb_current_U.Visible = false;
                        this.tb_current_U.Enabled = false;
                        this.lb_current_U_uint.Visible = false;
                        this.lb_current_U_uint.Enabled = false;
                        this.lb_current_I.Visible = false;
                        this.lb_current_I.Enabled = false;
                        this.tb_current_I.Visible = false;
                        this.tb_current_I.Enabled = false;
                        this.lb_current_I_uint.Visible = false;
                        this.lb_current_I_uint.Enabled = false;
                    }
                }
                else
                {
                    // The page is removed when neither value is set, and also when bProduceOrUser
                    // is not 1 even if a value is set.
                    tabControl2.TabPages.Remove(tp_adjustI);
                }
                // With value 64 and bProduceOrUser 1, the dim-line page is inserted at index 3. If
                // bProduceOrUser is not 1, the page is neither inserted nor removed, so whatever
                // an earlier selection left stays.
                if (Check_jobs(this.Jobs, 64ul))
                {
                    if (bProduceOrUser == 1)
                    {
                        if (!tabControl2.TabPages.Contains(tp_adjustDimLine)) tabControl2.TabPages.Insert(3, tp_adjustDimLine);

                        // Point 1 defaults to 200, and points 2 to 11 default to 400 × (n − 1).
                        // AdjustDimLine entries 1 to 11 override them when entry 1 is nonzero.
                        this.tb_DimLine11.Text = "4000";
                        this.tb_DimLine10.Text = "3600";
                        this.tb_DimLine9.Text = "3200"; ;
                        this.tb_DimLine8.Text = "2800";
                        this.tb_DimLine7.Text = "2400";
                        this.tb_DimLine6.Text = "2000";
                        this.tb_DimLine5.Text = "1600";
                        this.tb_DimLine4.Text = "1200";
                        this.tb_DimLine3.Text = "800";
                        this.tb_DimLine2.Text = "400";
                        this.tb_DimLine1.Text = "200";
                        if (this.AdjustDimLine[this.selected_model, 1] != 0)
                        {
                            tb_DimLine11.Text = Convert.ToString(this.AdjustDimLine[this.selected_model, 11]);
                            tb_DimLine10.Text = Convert.ToString(this.AdjustDimLine[this.selected_model, 10]);
                            tb_DimLine9.Text = Convert.ToString(this.AdjustDimLine[this.selected_model, 9]);
                            tb_DimLine8.Text = Convert.ToString(this.AdjustDimLine[this.selected_model, 8]);
                            tb_DimLine7.Text = Convert.ToString(this.AdjustDimLine[this.selected_model, 7]);
                            tb_DimLine6.Text = Convert.ToString(this.AdjustDimLine[this.selected_model, 6]);
                            tb_DimLine5.Text = Convert.ToString(this.AdjustDimLine[this.selected_model, 5]);
                            tb_DimLine4.Text = Convert.ToString(this.AdjustDimLine[this.selected_model, 4]);
                            tb_DimLine3.Text = Convert.ToString(this.AdjustDimLine[this.selected_model, 3]);
                            tb_DimLine2.Text = Convert.ToString(this.AdjustDimLine[this.selected_model, 2]);
                            tb_DimLine1.Text = Convert.ToString(this.AdjustDimLine[this.selected_model, 1]);
                        }
                    }
                    else
                    {

                    }
                }
                else
                {
                    tabControl2.TabPages.Remove(tp_adjustDimLine);
                }

                // The switch page goes in at index 2 regardless of bProduceOrUser. init_switch
                // runs on every selection of a model that carries value 128.
                if (Check_jobs(this.Jobs, 128ul))
                {
                    if (!tabControl2.TabPages.Contains(tp_switch)) tabControl2.TabPages.Insert(2, tp_switch);
                    init_switch();
                }
                else
                {
                    tabControl2.TabPages.Remove(tp_switch);
                }
                // The lock check box is shown only when Jobs carries value 16.
                if (Check_jobs(this.Jobs, 16ul))
                {
                    this.checkBox_LockDriver.Visible = true;
                }
                else
                {
                    this.checkBox_LockDriver.Visible = false;
                }
                // These two checks are inverted, and they read Jobs_UI rather than Jobs: each
                // check box is shown when its value is absent.
                if (!Check_jobs(this.Jobs_UI, 2ul))
                {
                    this.checkBox_enable_opposite.Visible = true;
                }
                else
                {
                    this.checkBox_enable_opposite.Visible = false;
                }
                if (!Check_jobs(this.Jobs_UI, 4ul))
                {
                    this.checkBox_enable_up_pull.Visible = true;
                }
                else
                {
                    this.checkBox_enable_up_pull.Visible = false;
                }
            }
            catch (Exception ex)
            {

                // The catch block zeroes the ratings and puts fixed values into the main fields.
                // It does not undo anything the try block had already changed before throwing,
                // such as Jobs, nout, tab pages or visibility. The exception text is then shown to
                // the user.
                this.ed_I = 0f;
                this.ed_U = 0f;
                this.ed_P = 0f;
                this.textBox_Max_I.Text = "0";
                this.label_text_IUP.Text = "I:" + Convert.ToString(ed_I) + "A  U:" + Convert.ToString(ed_U) + "V  P:" + Convert.ToString(ed_P) + "W";
                this.Iset1.Value = 1000;
                this.textBox_min_value.Text = "10";
                this.checkBox_output_off_enable.Checked = false;
                this.textBox_off_value.Text = "5";
                this.textBox_on_value.Text = "7";
                this.textBox_OTP.Text = "90";

                MessageBox.Show(ex.Message);
            }
            // Update_dim_curve runs after both the normal path and the catch path, so the curve is
            // always redrawn from the current field values.
            Update_dim_curve();
        }

        /// <summary>
        /// The button's caption doubles as the connection state. A Chinese or English "connect"
        /// caption switches to the matching "close" caption in the same language and calls
        /// Connect_port, and the reverse calls Close_port. The caption is changed before the port
        /// call, and any other caption does nothing.
        /// </summary>
        private void button_reconnect_Click(object sender, EventArgs e)
        {
            if (this.button_reconnect.Text == "连接" || this.button_reconnect.Text == "Connect")
            {
                if (this.button_reconnect.Text == "连接")
                {
                    this.button_reconnect.Text = "关闭";
                }
                else if (this.button_reconnect.Text == "Connect")
                {
                    this.button_reconnect.Text = "Close";
                }
                Connect_port();
            }
            else if (this.button_reconnect.Text == "关闭" || this.button_reconnect.Text == "Close")
            {
                if (this.button_reconnect.Text == "关闭")
                {
                    this.button_reconnect.Text = "连接";
                }
                else if (this.button_reconnect.Text == "Close")
                {
                    this.button_reconnect.Text = "Connect";
                }
                Close_port();
            }

        }

        /// <summary>
        /// Every element is set to 0 in place. An empty array is left as it is.
        /// </summary>
        private void Clear_Buf(byte[] buf)
        {
            for (uint i = 0; i < buf.Length; i++)
            {
                buf[i] = 0;
            }
        }
        /// <summary>
        /// This copies the bytes at even indices of src_buf into the front of dst_buf. Only indices
        /// below dst_buf.Length are scanned, so src_buf must be at least as long as dst_buf. For
        /// example, with dst_buf of length 6, src_buf[0], src_buf[2] and src_buf[4] go into
        /// dst_buf[0..2], and the rest of dst_buf is left unchanged.
        /// </summary>
        private void buff_removeFF(byte[] src_buf, byte[] dst_buf)
        {
            // Each copy happens on an even i with j equal to i / 2, so the last index written is
            // (dst_buf.Length − 1) / 2. For a length of 5, that is dst_buf[2].
            for (int i = 0, j = 0; i < dst_buf.Length; i++)
                if ((i % 2 == 0)) { dst_buf[j] = src_buf[i]; j++; }
        }
    }
}
