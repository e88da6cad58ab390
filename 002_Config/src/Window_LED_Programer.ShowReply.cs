using System;
using System.Drawing;
using System.Windows.Forms;

namespace Config
{
    partial class Window_LED_Programer
    {
        /// <summary>
        /// Decodes a driver reply, or an imported record, from read_buf. Flags 3, 9, 15, 17, 19,
        /// 20, 22 and 24 carry data; the others only log or show state. Fields sit back to back:
        /// buf2val reads the given number of bytes at i and returns the index after them. The read
        /// order here is therefore the layout, and adding or removing a field shifts every later
        /// one.
        /// </summary>
        private void getpara(byte flag)
        {
            UInt32 uTemp_u32;
            Int32 i = 0;        // +0
            Int32 p;
            if (flag == 3)
            {
                /////////////READ DEVICE PARAMETERS
                i = 43; //shift index:跳过包头和Sub-ID2
                i = buf2val(read_buf, i, 2, out uTemp_u32);
                if (!contuneGo(uTemp_u32))
                    return;
                driver_model = uTemp_u32;                                               //Driver model selection
                // A model outside model_count[0] shows as entry 0, while driver_model keeps the
                // value read.
                if (driver_model < model_count[0])
                    comboBox_model.SelectedIndex = (int)driver_model;
                else
                    comboBox_model.SelectedIndex = 0; //reserved driver type
                i = 0;
                i = buf2val(read_buf, i, 2, out uTemp_u32);
                if (I_set_16_data > 1023)
                    I_set_16_data = 1023;
                I_set_16_data = (UInt16)uTemp_u32;                                    //I-Set
                i = buf2val(read_buf, i, 2, out uTemp_u32);
                Iset1.Value = uTemp_u32;                                              //I-Set1
                i = buf2val(read_buf, i, 2, out uTemp_u32);
                maxpo1.Value = uTemp_u32;                                             //MaxPo1
                i = buf2val(read_buf, i, 1, out uTemp_u32);
                textBox_min_value.Text = Convert.ToString(uTemp_u32);               //Min-Vdim
                i = buf2val(read_buf, i, 1, out uTemp_u32);
                //Configuration flags
                if (!bDeltaVer)
                    comboBox_dimming_vol.Text = "0--10V";
                if ((uTemp_u32 & 0x01) == 0x00)                                                  //dimming enable flag
                {
                    if (bOsramver || bACUITY || bDeltaVer)
                        comboBox_dimming_vol.Text = "1--10V";
                    checkBox_output_off_enable.Checked = false;
                }
                else if ((uTemp_u32 & 0x01) == 0x01)
                {
                    if (bOsramver || bACUITY)
                        comboBox_dimming_vol.Text = "0--10V";
                    checkBox_output_off_enable.Checked = true;
                }
                else
                {
                    comboBox_dimming_vol.Text = "0--10V";
                    checkBox_output_off_enable.Checked = true;
                }
                if ((uTemp_u32 & 0x02) == 0x00)                         //constant power flag
                    cb_constantpower.Checked = false;
                else
                    cb_constantpower.Checked = true;
                if ((uTemp_u32 & 0x04) == 0x00)                         //OTP enable or disable
                    cb_enableOTP.Checked = false;
                else
                    cb_enableOTP.Checked = true;
                if ((uTemp_u32 & 0x08) == 0x00)                         //lock driver strength enable flag
                    checkBox_LockDriver.Checked = false;
                else
                    checkBox_LockDriver.Checked = true;
                if ((uTemp_u32 & 0x10) == 0x00)                         //compensation                    
                    checkBox_enable_compensate.Checked = false;
                else
                    checkBox_enable_compensate.Checked = true;
                byte ui8_dimoutset;
                // The top three bits give a dim type of 0 to 7. For example, 0xA3 gives 5.
                ui8_dimoutset = (byte)(uTemp_u32 >> 5);
                setDimtype(ui8_dimoutset);

                i = buf2val(read_buf, i, 1, out uTemp_u32);
                textBox_off_value.Text = Convert.ToString(uTemp_u32);               //Dimoff value
                i = buf2val(read_buf, i, 1, out uTemp_u32);
                textBox_on_value.Text = Convert.ToString(uTemp_u32);                //Dimon value
                /****************************Schedule parameters load****************************************/
                i = buf2val(read_buf, i, 1, out uTemp_u32);
                try
                {
                    // High nibble 1 selects list entry 2, and 2 selects entry 1. Any other value,
                    // 0 included, gives entry 0. The low nibble, 0 to 15, is the reference day.
                    if ((uTemp_u32 >> 4) == 1)
                        cbox_timingtype.SelectedIndex = 2;
                    else if ((uTemp_u32 >> 4) == 2)
                        cbox_timingtype.SelectedIndex = 1;
                    else
                        cbox_timingtype.SelectedIndex = 0;
                    numericUpDown_refDay.Value = uTemp_u32 & 0x0f;//反向码
                    // Each of the seven steps is 3 bytes: a 2-byte minute offset, then a 1-byte
                    // level. For example, an offset of 90 from 18:00 gives 19:30.
                    DateTimePicker dpk = (DateTimePicker)Lth[0];
                    DateTime dt = dpk.Value, dt1;
                    p = 1;
                    NumericUpDown nupd;
                    for (; p < 8; p++)
                    {
                        dpk = (DateTimePicker)Lth[p];
                        nupd = (NumericUpDown)Ltr[p];
                        i = buf2val(read_buf, i, 2, out uTemp_u32);
                        // The offset is counted from the first picker's current value, not from
                        // data in this reply. That picker must therefore hold the wanted base
                        // before the load.
                        dt1 = dt.AddMinutes(uTemp_u32);
                        i = buf2val(read_buf, i, 1, out uTemp_u32);
                        // Setting Value raises ValueChanged when the value differs, so any handler
                        // on these pickers runs once per step.
                        dpk.Value = dt1;
                        nupd.Value = Convert.ToDecimal(uTemp_u32);
                    }
                    i = buf2val(read_buf, i, 2, out uTemp_u32);
                    tb_ptma.Text = Convert.ToString(uTemp_u32);                 //PTMA
                    i = buf2val(read_buf, i, 2, out uTemp_u32);
                    tb_ontime.Text = Convert.ToString(uTemp_u32);               //Min on time                
                    i = buf2val(read_buf, i, 1, out uTemp_u32);
                    try
                    {
                        // An index outside the list throws, and the list falls back to entry 0.
                        cb_fadetime.SelectedIndex = (int)uTemp_u32;
                    }
                    catch
                    {
                        cb_fadetime.SelectedIndex = 0;
                    }
                }
                catch (System.Exception)
                {
                    flag_read_ok = 5;
                    return;
                }
                /****************************Schedule parameters load end****************************************/
                i = buf2val(read_buf, i, 1, out uTemp_u32); //OTP Set tempereture*/
                // The top bit is dropped, so 138 (0x8A) shows as 10.
                if (uTemp_u32 >= 128)
                    uTemp_u32 -= 128;
                if (bOsramver || bMOSOSVIPVer || bACUITY)
                {
                    // For these variants the shown limit has DeltaTC and DeltaOTP subtracted and
                    // is capped at OTPSpecTc. Only bSYROVIOEurope also caps the stored OTPSetTcX.
                    OTPSetTcX = (byte)(uTemp_u32 - DeltaTC - DeltaOTP);
                    if (OTPSetTcX >= OTPSpecTc)
                    {
                        textBox_OTP.Text = Convert.ToString(OTPSpecTc);
                        if (bSYROVIOEurope)
                            OTPSetTcX = OTPSpecTc;
                    }
                    else
                        textBox_OTP.Text = Convert.ToString(OTPSetTcX);
                }
                else
                    textBox_OTP.Text = Convert.ToString(uTemp_u32);
                /*************Hard ware configuration**************************/
                i = buf2val(read_buf, i, 1, out uTemp_u32);
                // The low three bits pick the dimming range. 1 gives 0--10V, or 1--10V under
                // bVSVer and bDeltaVer when output off is unchecked. 3 gives 0--9V, 0 gives 0--5V,
                // 2 gives 0--3.3V, and anything else gives "error". This comes after the flag
                // byte, so it replaces the text set there.
                if ((uTemp_u32 & 0x07) <= 0x07)
                {
                    //Max-Power    
                    if (bVSVer)
                    {
                        if ((uTemp_u32 & 0x07) == 0x01)
                        {
                            if (checkBox_output_off_enable.Checked) comboBox_dimming_vol.Text = "0--10V"; else comboBox_dimming_vol.Text = "1--10V";
                        }
                        else if ((uTemp_u32 & 0x07) == 0x03)
                        {
                            comboBox_dimming_vol.Text = "0--9V";
                        }
                        else if ((uTemp_u32 & 0x07) == 0x00)
                        {
                            comboBox_dimming_vol.Text = "0--5V";
                        }
                        else if ((uTemp_u32 & 0x07) == 0x02)
                        {
                            comboBox_dimming_vol.Text = "0--3.3V";
                        }
                        else
                        {
                            comboBox_dimming_vol.Text = "error";
                        }
                    }
                    else if (bDeltaVer)
                    {
                        if ((uTemp_u32 & 0x07) == 0x01)
                        {
                            if (checkBox_output_off_enable.Checked) comboBox_dimming_vol.Text = "0--10V"; else comboBox_dimming_vol.Text = "1--10V";
                        }
                        else if ((uTemp_u32 & 0x07) == 0x03)
                        {
                            comboBox_dimming_vol.Text = "0--9V";
                        }
                        else if ((uTemp_u32 & 0x07) == 0x00)
                        {
                            comboBox_dimming_vol.Text = "0--5V";
                        }
                        else if ((uTemp_u32 & 0x07) == 0x02)
                        {
                            comboBox_dimming_vol.Text = "0--3.3V";
                        }
                        else
                        {
                            comboBox_dimming_vol.Text = "error";
                        }
                    }
                    else
                    {
                        if ((uTemp_u32 & 0x07) == 0x01)
                        {
                            comboBox_dimming_vol.Text = "0--10V";
                        }
                        else if ((uTemp_u32 & 0x07) == 0x03)
                        {
                            comboBox_dimming_vol.Text = "0--9V";
                        }
                        else if ((uTemp_u32 & 0x07) == 0x00)
                        {
                            comboBox_dimming_vol.Text = "0--5V";
                        }
                        else if ((uTemp_u32 & 0x07) == 0x02)
                        {
                            comboBox_dimming_vol.Text = "0--3.3V";
                        }
                        else
                        {
                            comboBox_dimming_vol.Text = "error";
                        }
                    }
                }
                else
                {
                    ShowLog(MfRs.GetString("Dimming_Vol"), 3);
                }
                // Bit 3 sets the opposite curve and bit 4 the pull-up. Changing the first box also
                // reruns Update_dim_curve through its handler.
                if ((uTemp_u32 & 0x08) == 0x08)
                    checkBox_enable_opposite.Checked = true;
                else
                    checkBox_enable_opposite.Checked = false;
                if ((uTemp_u32 & 0x10) == 0x10)
                    checkBox_enable_up_pull.Checked = true;
                else
                    checkBox_enable_up_pull.Checked = false;


                /*****jobs and version*****/
                i = buf2val(read_buf, i, 2, out uTemp_u32);
                // Jobs is replaced only when the reply has bit 0x04 set; otherwise the earlier
                // value stays and is shown. The save path uses these bits to choose which records
                // it writes.
                if ((uTemp_u32 & 0x04) == 0x04)
                    Jobs = uTemp_u32;

                tb_jobs.Text = Convert.ToString(Jobs);
                i = buf2val(read_buf, i, 2, out uTemp_u32);
                software_version = uTemp_u32;
                // High byte before the dot, low byte after, so 0x0203 shows as 2.3.
                tb_softversion.Text = Convert.ToString((software_version >> 8)) + "." + Convert.ToString(software_version & 0xff);
                /************output characteristics**********************/
                i += 2;
                i = buf2val(read_buf, i, 1, out uTemp_u32);
                // Fourteen channel pairs follow, 28 bytes in all. Each pair is a 7-bit kH and a
                // 5-bit offset, shown plus MINCURRENTPERCENT. Each box change calls GSBC_changed,
                // and DrawGSBC draws the curve once at the end.
                textBox_kH1.Text = Convert.ToString(uTemp_u32 & 0x7f);              //CH1 kH1 */
                i = buf2val(read_buf, i, 1, out uTemp_u32);
                textBox_IP1.Text = Convert.ToString((uTemp_u32 & 0x1F) + MINCURRENTPERCENT);   //CH1 offset*/

                i = buf2val(read_buf, i, 1, out uTemp_u32);
                textBox_kH2.Text = Convert.ToString(uTemp_u32 & 0x7f);              //CH2 kH2 */
                i = buf2val(read_buf, i, 1, out uTemp_u32);
                textBox_IP2.Text = Convert.ToString((uTemp_u32 & 0x1F) + MINCURRENTPERCENT);   //CH2 offset*/

                i = buf2val(read_buf, i, 1, out uTemp_u32);
                textBox_kH3.Text = Convert.ToString(uTemp_u32 & 0x7f);              //CH3 kH3 */
                i = buf2val(read_buf, i, 1, out uTemp_u32);
                textBox_IP3.Text = Convert.ToString((uTemp_u32 & 0x1F) + MINCURRENTPERCENT);   //CH3 offset*/

                i = buf2val(read_buf, i, 1, out uTemp_u32);
                textBox_kH4.Text = Convert.ToString(uTemp_u32 & 0x7f);              //CH4 kH4 */
                i = buf2val(read_buf, i, 1, out uTemp_u32);
                textBox_IP4.Text = Convert.ToString((uTemp_u32 & 0x1F) + MINCURRENTPERCENT);   //CH4 offset*/

                i = buf2val(read_buf, i, 1, out uTemp_u32);
                textBox_kH5.Text = Convert.ToString(uTemp_u32 & 0x7f);              //CH5 kH5 */
                i = buf2val(read_buf, i, 1, out uTemp_u32);
                textBox_IP5.Text = Convert.ToString((uTemp_u32 & 0x1F) + MINCURRENTPERCENT);   //CH5 offset*/

                i = buf2val(read_buf, i, 1, out uTemp_u32);
                textBox_kH6.Text = Convert.ToString(uTemp_u32 & 0x7f);              //CH6 kH6 */
                i = buf2val(read_buf, i, 1, out uTemp_u32);
                textBox_IP6.Text = Convert.ToString((uTemp_u32 & 0x1F) + MINCURRENTPERCENT);   //CH6 offset*/

                i = buf2val(read_buf, i, 1, out uTemp_u32);
                textBox_kH7.Text = Convert.ToString(uTemp_u32 & 0x7f);              //CH7 kH7 */
                i = buf2val(read_buf, i, 1, out uTemp_u32);
                textBox_IP7.Text = Convert.ToString((uTemp_u32 & 0x1F) + MINCURRENTPERCENT);   //CH7 offset*/

                i = buf2val(read_buf, i, 1, out uTemp_u32);
                textBox_kH8.Text = Convert.ToString(uTemp_u32 & 0x7f);              //CH8 kH8 */
                i = buf2val(read_buf, i, 1, out uTemp_u32);
                textBox_IP8.Text = Convert.ToString((uTemp_u32 & 0x1F) + MINCURRENTPERCENT);   //CH8 offset*/

                i = buf2val(read_buf, i, 1, out uTemp_u32);
                textBox_kH9.Text = Convert.ToString(uTemp_u32 & 0x7f);              //CH9 kH9 */
                i = buf2val(read_buf, i, 1, out uTemp_u32);
                textBox_IP9.Text = Convert.ToString((uTemp_u32 & 0x1F) + MINCURRENTPERCENT);   //CH9 offset*/

                i = buf2val(read_buf, i, 1, out uTemp_u32);
                textBox_kH10.Text = Convert.ToString(uTemp_u32 & 0x7f);              //CH10 kH10 */
                i = buf2val(read_buf, i, 1, out uTemp_u32);
                textBox_IP10.Text = Convert.ToString((uTemp_u32 & 0x1F) + MINCURRENTPERCENT);   //CH10 offset*/

                i = buf2val(read_buf, i, 1, out uTemp_u32);
                textBox_kH11.Text = Convert.ToString(uTemp_u32 & 0x7f);              //CH11 kH11 */
                i = buf2val(read_buf, i, 1, out uTemp_u32);
                textBox_IP11.Text = Convert.ToString((uTemp_u32 & 0x1F) + MINCURRENTPERCENT);   //CH11 offset*/

                i = buf2val(read_buf, i, 1, out uTemp_u32);
                textBox_kH12.Text = Convert.ToString(uTemp_u32 & 0x7f);              //CH12 kH12 */
                i = buf2val(read_buf, i, 1, out uTemp_u32);
                textBox_IP12.Text = Convert.ToString((uTemp_u32 & 0x1F) + MINCURRENTPERCENT);   //CH12 offset*/

                i = buf2val(read_buf, i, 1, out uTemp_u32);
                textBox_kH13.Text = Convert.ToString(uTemp_u32 & 0x7f);              //CH13 kH13 */
                i = buf2val(read_buf, i, 1, out uTemp_u32);
                textBox_IP13.Text = Convert.ToString((uTemp_u32 & 0x1F) + MINCURRENTPERCENT);   //CH13 offset*/

                i = buf2val(read_buf, i, 1, out uTemp_u32);
                textBox_kH14.Text = Convert.ToString(uTemp_u32 & 0x7f);              //CH14 kH14 */
                i = buf2val(read_buf, i, 1, out uTemp_u32);
                textBox_IP14.Text = Convert.ToString((uTemp_u32 & 0x1F) + MINCURRENTPERCENT);   //CH14 offset*/
                /*********************add LSL and LSH from the future version***************/
                i = buf2val(read_buf, i, 2, out uTemp_u32);/////////////LSL K&I
                i = buf2val(read_buf, i, 2, out uTemp_u32);
                i = buf2val(read_buf, i, 2, out uTemp_u32);
                i = buf2val(read_buf, i, 2, out uTemp_u32);

                tb_protectpara.Text = $"{uTemp_u32:X4}";
                /**********************log****************************/
                i = buf2val(read_buf, i, 1, out uTemp_u32);
                // With 2 or more outputs, 6 more bytes give output 2. With 3 or more, another 6
                // give output 3. No further outputs are read.
                nout = (byte)uTemp_u32;
                updateNout(nout);
                if (nout > 1)
                {
                    Int32 outputsLeft = nout;
                    i = buf2val(read_buf, i, 2, out uTemp_u32);
                    if (I_set_16_data > 1023)
                        I_set_16_data = 1023;
                    I_set_16_data = (UInt16)uTemp_u32;                                      //I-Set
                    i = buf2val(read_buf, i, 2, out uTemp_u32);
                    Iset2.Value = uTemp_u32;                                                //I-Set2
                    i = buf2val(read_buf, i, 2, out uTemp_u32);
                    maxpo2.Value = uTemp_u32;                                               //MaxPo2
                    outputsLeft--;
                    if (outputsLeft > 1)
                    {
                        i = buf2val(read_buf, i, 2, out uTemp_u32);
                        if (I_set_16_data > 1023)
                            I_set_16_data = 1023;
                        I_set_16_data = (UInt16)uTemp_u32;                                  //I-Set
                        i = buf2val(read_buf, i, 2, out uTemp_u32);
                        Iset3.Value = uTemp_u32;                                            //I-Set3
                        i = buf2val(read_buf, i, 2, out uTemp_u32);
                        maxpo3.Value = uTemp_u32;                                           //MaxPo3*/
                    }
                }
                ShowLog(MfRs.GetString("Read_Basic_Para"), 1);
                DrawGSBC();
                flag_read_ok = 0;
            }
            else if (flag == 2)
            {
                ShowLog(MfRs.GetString("Configure"), 2);
                flag_read_ok = 0;
            }
            else if (flag == 4)
            {
                // Counts each acknowledged parameter write.
                u32ProgramTimes++;
                ShowLog(MfRs.GetString("Configure_Basic_Para"), 1);
                flag_read_ok = 0;
            }
            else if (flag == 5)
            {
                ShowLog(MfRs.GetString("Read"), 2);
                flag_read_ok = 0;
            }
            else if (flag == 6)
            {
                flag_read_ok = 0;
                flag_read_ok = 0;
                // flag_language 0 shows the English text; any other value shows the Chinese one.
                if (flag_language == 0)
                {
                    richTextBox1.Text = "Disconnected";
                }
                else
                {
                    richTextBox1.Text = "未连接";
                }
                richTextBox1.ForeColor = Color.Red;
            }
            else if (flag == 9)//读系统参数
            {
                send_long = 0;
                if (send_long > 100)
                    return;
                i = 0;
                i = buf2val(read_buf, i, 1, out uTemp_u32);
                // Each of the four temperature bytes shows as ">120" above 120, "< 50" below 50,
                // and otherwise as read. Under bOsramver, bVSVer, bMOSOSVIPVer or bACUITY, every
                // figure, bounds included, has DeltaTC subtracted.
                if (uTemp_u32 > 120)
                {
                    if (!bOsramver && !bVSVer && !bMOSOSVIPVer && !bACUITY)
                        textBox_current_temp.Text = ">" + Convert.ToString(120);
                    else
                        textBox_current_temp.Text = ">" + Convert.ToString(120 - DeltaTC);
                }
                else if (uTemp_u32 < 50)
                {
                    if (!bOsramver && !bVSVer && !bMOSOSVIPVer && !bACUITY)
                        textBox_current_temp.Text = "< " + Convert.ToString(50);
                    else
                        textBox_current_temp.Text = "< " + Convert.ToString(50 - DeltaTC);
                }
                else
                {
                    if (!bOsramver && !bVSVer && !bMOSOSVIPVer && !bACUITY)
                        textBox_current_temp.Text = Convert.ToString(uTemp_u32);
                    else
                        textBox_current_temp.Text = Convert.ToString(uTemp_u32 - DeltaTC);
                }
                i = buf2val(read_buf, i, 1, out uTemp_u32);
                if (uTemp_u32 > 120)
                {
                    if (!bOsramver && !bVSVer && !bMOSOSVIPVer && !bACUITY)
                        textBox_Nax_temp.Text = ">" + Convert.ToString(120);
                    else
                        textBox_Nax_temp.Text = ">" + Convert.ToString(120 - DeltaTC);
                }
                else if (uTemp_u32 < 50)
                {
                    if (!bOsramver && !bVSVer && !bMOSOSVIPVer && !bACUITY)
                        textBox_Nax_temp.Text = "< " + Convert.ToString(50);
                    else
                        textBox_Nax_temp.Text = "< " + Convert.ToString(50 - DeltaTC);
                }
                else
                {
                    if (!bOsramver && !bVSVer && !bMOSOSVIPVer && !bACUITY)
                        textBox_Nax_temp.Text = Convert.ToString(uTemp_u32);
                    else
                        textBox_Nax_temp.Text = Convert.ToString(uTemp_u32 - DeltaTC);
                }
                i = buf2val(read_buf, i, 1, out uTemp_u32);
                if (uTemp_u32 > 120)
                {
                    if (!bOsramver && !bVSVer && !bMOSOSVIPVer && !bACUITY)
                        textBox_Max_temp_time1.Text = ">" + Convert.ToString(120);
                    else
                        textBox_Max_temp_time1.Text = ">" + Convert.ToString(120 - DeltaTC);
                }
                else if (uTemp_u32 < 50)
                {
                    if (!bOsramver && !bVSVer && !bMOSOSVIPVer && !bACUITY)
                        textBox_Max_temp_time1.Text = "< " + Convert.ToString(50);
                    else
                        textBox_Max_temp_time1.Text = "< " + Convert.ToString(50 - DeltaTC);
                }
                else
                {
                    if (!bOsramver && !bVSVer && !bMOSOSVIPVer && !bACUITY)
                        textBox_Max_temp_time1.Text = Convert.ToString(uTemp_u32);
                    else
                        textBox_Max_temp_time1.Text = Convert.ToString(uTemp_u32 - DeltaTC);
                }
                i = buf2val(read_buf, i, 1, out uTemp_u32);
                if (uTemp_u32 > 120)
                {
                    if (!bOsramver && !bVSVer && !bMOSOSVIPVer && !bACUITY)
                        textBox_Max_temp_time0.Text = ">" + Convert.ToString(120);
                    else
                        textBox_Max_temp_time0.Text = ">" + Convert.ToString(120 - DeltaTC);
                }
                else if (uTemp_u32 < 50)
                {
                    if (!bOsramver && !bVSVer && !bMOSOSVIPVer && !bACUITY)
                        textBox_Max_temp_time0.Text = "< " + Convert.ToString(50);
                    else
                        textBox_Max_temp_time0.Text = "< " + Convert.ToString(50 - DeltaTC);
                }
                else
                {
                    if (!bOsramver && !bVSVer && !bMOSOSVIPVer && !bACUITY)
                        textBox_Max_temp_time0.Text = Convert.ToString(uTemp_u32);
                    else
                        textBox_Max_temp_time0.Text = Convert.ToString(uTemp_u32 - DeltaTC);
                }
                i = buf2val(read_buf, i, 2, out uTemp_u32);
                textBox_gwcs.Text = Convert.ToString(uTemp_u32);             //GWCS 
                i = buf2val(read_buf, i, 4, out uTemp_u32);
                textBox_work_time_Y.Text = Convert.ToString(uTemp_u32);             //Life time
                /*****************VOUT & IOUT********************************/
                i = buf2val(read_buf, i, 1, out uTemp_u32);
                // A nonzero byte means output voltage (4 bytes) and current (2 bytes) follow. With
                // 0 they are absent and both boxes keep their old text.
                nout_out_volt = (byte)uTemp_u32;
                if (nout_out_volt != 0x00)
                {
                    /*output voltage*/
                    i = buf2val(read_buf, i, 4, out uTemp_u32);
                    // For example, 48250 shows as 48.25.
                    float fTemp = uTemp_u32 / 1000f;
                    tb_current_U.Text = Convert.ToString(fTemp);
                    /*output current*/
                    i = buf2val(read_buf, i, 2, out uTemp_u32);
                    tb_current_I.Text = Convert.ToString(uTemp_u32);
                }
                ShowLog(MfRs.GetString("Read_System_Para"), 1);
                flag_read_ok = 0;
            }
            else if (flag == 14)//写Vok参数
            {
                ShowLog(MfRs.GetString("Configure_VOK"), 1);
                flag_read_ok = 0;

            }
            else if (flag == 15)//读Vok参数
            {
                i = 0;
                try
                {
                    i = buf2val(read_buf, i, 2, out uTemp_u32);
                    tb_adjustUk1.Text = Convert.ToString(uTemp_u32);
                    i = buf2val(read_buf, i, 2, out uTemp_u32);
                    tb_adjustUk2.Text = Convert.ToString(uTemp_u32);
                    i = buf2val(read_buf, i, 2, out uTemp_u32);
                    tb_adjustUk3.Text = Convert.ToString(uTemp_u32);
                    i = buf2val(read_buf, i, 2, out uTemp_u32);
                    tb_adjustUk4.Text = Convert.ToString(uTemp_u32);
                    i = buf2val(read_buf, i, 2, out uTemp_u32);
                    tb_adjustUk5.Text = Convert.ToString(uTemp_u32);
                    i = buf2val(read_buf, i, 2, out uTemp_u32);
                    tb_adjustUk6.Text = Convert.ToString(uTemp_u32);
                    i = buf2val(read_buf, i, 2, out uTemp_u32);
                    tb_adjustUk7.Text = Convert.ToString(uTemp_u32);
                    i = buf2val(read_buf, i, 2, out uTemp_u32);
                    tb_adjustUk8.Text = Convert.ToString(uTemp_u32);
                    i = buf2val(read_buf, i, 2, out uTemp_u32);
                    tb_adjustUk9.Text = Convert.ToString(uTemp_u32);
                    i = buf2val(read_buf, i, 2, out uTemp_u32);
                    tb_adjustUk10.Text = Convert.ToString(uTemp_u32);
                    ShowLog(MfRs.GetString("Read_VOK"), 1);
                }
                catch
                {
                    // A failure logs the read as failed, and flag_read_ok is cleared either way.
                    ShowLog(MfRs.GetString("Read_VOK"), 2);
                }
                flag_read_ok = 0;
            }
            else if (flag == 16)//写Iok参数
            {
                ShowLog(MfRs.GetString("Configure_IOK"), 1);
                flag_read_ok = 0;

            }
            else if (flag == 17)//读Iok参数
            {
                // i is still 0 from its declaration here and in the branches below.
                try
                {
                    i = buf2val(read_buf, i, 2, out uTemp_u32);
                    tb_adjustIk1.Text = Convert.ToString(uTemp_u32);
                    i = buf2val(read_buf, i, 2, out uTemp_u32);
                    tb_adjustIk2.Text = Convert.ToString(uTemp_u32);
                    i = buf2val(read_buf, i, 2, out uTemp_u32);
                    tb_adjustIk3.Text = Convert.ToString(uTemp_u32);
                    i = buf2val(read_buf, i, 2, out uTemp_u32);
                    tb_adjustIk4.Text = Convert.ToString(uTemp_u32);
                    i = buf2val(read_buf, i, 2, out uTemp_u32);
                    tb_adjustIk5.Text = Convert.ToString(uTemp_u32);
                    i = buf2val(read_buf, i, 2, out uTemp_u32);
                    tb_adjustIk6.Text = Convert.ToString(uTemp_u32);
                    i = buf2val(read_buf, i, 2, out uTemp_u32);
                    tb_adjustIk7.Text = Convert.ToString(uTemp_u32);
                    i = buf2val(read_buf, i, 2, out uTemp_u32);
                    tb_adjustIk8.Text = Convert.ToString(uTemp_u32);
                    i = buf2val(read_buf, i, 2, out uTemp_u32);
                    tb_adjustIk9.Text = Convert.ToString(uTemp_u32);
                    i = buf2val(read_buf, i, 2, out uTemp_u32);
                    tb_adjustIk10.Text = Convert.ToString(uTemp_u32);
                    ShowLog(MfRs.GetString("Read_IOK"), 1);
                }
                catch
                {
                    ShowLog(MfRs.GetString("Read_IOK"), 2);
                }
                flag_read_ok = 0;
            }
            else if (flag == 18)//写Pwm参数
            {
                ShowLog(MfRs.GetString("Configure_PWM"), 1);
                flag_read_ok = 0;

            }
            else if (flag == 19)//读Pwm参数
            {
                try
                {

                    send_long = 0;
                    // The table arrives last step first: the first value goes to tb_pwm11 and the
                    // last to tb_pwm1.
                    i = buf2val(read_buf, i, 2, out uTemp_u32);
                    tb_pwm11.Text = Convert.ToString(uTemp_u32);
                    i = buf2val(read_buf, i, 2, out uTemp_u32);
                    tb_pwm10.Text = Convert.ToString(uTemp_u32);
                    i = buf2val(read_buf, i, 2, out uTemp_u32);
                    tb_pwm9.Text = Convert.ToString(uTemp_u32);
                    i = buf2val(read_buf, i, 2, out uTemp_u32);
                    tb_pwm8.Text = Convert.ToString(uTemp_u32);
                    i = buf2val(read_buf, i, 2, out uTemp_u32);
                    tb_pwm7.Text = Convert.ToString(uTemp_u32);
                    i = buf2val(read_buf, i, 2, out uTemp_u32);
                    tb_pwm6.Text = Convert.ToString(uTemp_u32);
                    i = buf2val(read_buf, i, 2, out uTemp_u32);
                    tb_pwm5.Text = Convert.ToString(uTemp_u32);
                    i = buf2val(read_buf, i, 2, out uTemp_u32);
                    tb_pwm4.Text = Convert.ToString(uTemp_u32);
                    i = buf2val(read_buf, i, 2, out uTemp_u32);
                    tb_pwm3.Text = Convert.ToString(uTemp_u32);
                    i = buf2val(read_buf, i, 2, out uTemp_u32);
                    tb_pwm2.Text = Convert.ToString(uTemp_u32);
                    i = buf2val(read_buf, i, 2, out uTemp_u32);
                    tb_pwm1.Text = Convert.ToString(uTemp_u32);
                    ShowLog(MfRs.GetString("Read_PWM"), 1);
                }
                catch
                {
                    ShowLog(MfRs.GetString("Read_PWM"), 2);
                }
                flag_read_ok = 0;
            }
            else if (flag == 20)
            {
                try
                {
                    i = buf2val(read_buf, i, 2, out uTemp_u32);
                    tb_input_volt.Text = Convert.ToString(uTemp_u32);
                    i = buf2val(read_buf, i, 2, out uTemp_u32);
                    tb_input_current.Text = Convert.ToString(uTemp_u32);
                    i = buf2val(read_buf, i, 2, out uTemp_u32);
                    // Power comes in tenths, so 1234 shows as 123.4.
                    double fTemp = uTemp_u32;
                    fTemp = System.Math.Round(fTemp / 10, 1);
                    tb_input_power.Text = Convert.ToString(fTemp);
                    i = buf2val(read_buf, i, 1, out uTemp_u32);
                    tb_ac_fre.Text = Convert.ToString(uTemp_u32);
                    i = buf2val(read_buf, i, 1, out uTemp_u32);
                    tb_pf.Text = Convert.ToString(uTemp_u32);
                    ShowLog(MfRs.GetString("Read_Input"), 1);
                }
                catch
                {
                    ShowLog(MfRs.GetString("Read_Input"), 2);
                }
                flag_read_ok = 0;
            }
            else if (flag == 21)//写明线参数
            {
                ShowLog(MfRs.GetString("Configure_DimLine"), 1);
                flag_read_ok = 0;

            }
            else if (flag == 22)//读明线参数
            {
                try
                {
                    send_long = 0;
                    i = buf2val(read_buf, i, 2, out uTemp_u32);
                    tb_DimLine1.Text = Convert.ToString(uTemp_u32);
                    i = buf2val(read_buf, i, 2, out uTemp_u32);
                    tb_DimLine2.Text = Convert.ToString(uTemp_u32);
                    i = buf2val(read_buf, i, 2, out uTemp_u32);
                    tb_DimLine3.Text = Convert.ToString(uTemp_u32);
                    i = buf2val(read_buf, i, 2, out uTemp_u32);
                    tb_DimLine4.Text = Convert.ToString(uTemp_u32);
                    i = buf2val(read_buf, i, 2, out uTemp_u32);
                    tb_DimLine5.Text = Convert.ToString(uTemp_u32);
                    i = buf2val(read_buf, i, 2, out uTemp_u32);
                    tb_DimLine6.Text = Convert.ToString(uTemp_u32);
                    i = buf2val(read_buf, i, 2, out uTemp_u32);
                    tb_DimLine7.Text = Convert.ToString(uTemp_u32);
                    i = buf2val(read_buf, i, 2, out uTemp_u32);
                    tb_DimLine8.Text = Convert.ToString(uTemp_u32);
                    i = buf2val(read_buf, i, 2, out uTemp_u32);
                    tb_DimLine9.Text = Convert.ToString(uTemp_u32);
                    i = buf2val(read_buf, i, 2, out uTemp_u32);
                    tb_DimLine10.Text = Convert.ToString(uTemp_u32);
                    i = buf2val(read_buf, i, 2, out uTemp_u32);
                    tb_DimLine11.Text = Convert.ToString(uTemp_u32);
                    ShowLog(MfRs.GetString("Read_DimLine"), 1);
                }
                catch
                {
                    ShowLog(MfRs.GetString("Read_DimLine"), 2);
                }
                flag_read_ok = 0;
            }
            else if (flag == 23)//写Switch参数
            {
                ShowLog(MfRs.GetString("Confiure_Switch"), 1);
                flag_read_ok = 0;

            }
            else if (flag == 24)//读Switch参数
            {
                try
                {
                    send_long = 0;
                    // Bit 0 enables the switch levels and bit 1 the light control. Setting
                    // cb_enable_switch also enables or disables the level boxes through its
                    // handler.
                    i = buf2val(read_buf, i, 1, out uTemp_u32);
                    if ((uTemp_u32 & 0x01) == 0x01)
                        cb_enable_switch.Checked = true;
                    else
                        cb_enable_switch.Checked = false;
                    if ((uTemp_u32 & 0x02) == 0x02)
                        cb_enable_light.Checked = true;
                    else
                        cb_enable_light.Checked = false;
                    i = buf2val(read_buf, i, 2, out uTemp_u32);
                    // Levels arrive as 0 to 1023 and show as percent. For example, 512 gives 51200
                    // / 1023.0 = 50.05, shown as 50.
                    nud_switchout1.Value = Convert.ToDecimal(Math.Round(uTemp_u32 * 100 / 1023.0));
                    i = buf2val(read_buf, i, 2, out uTemp_u32);
                    nud_switchout2.Value = Convert.ToDecimal(Math.Round(uTemp_u32 * 100 / 1023.0));
                    i = buf2val(read_buf, i, 2, out uTemp_u32);
                    nud_switchout3.Value = Convert.ToDecimal(Math.Round(uTemp_u32 * 100 / 1023.0));
                    i = buf2val(read_buf, i, 2, out uTemp_u32);
                    nud_switchout4.Value = Convert.ToDecimal(Math.Round(uTemp_u32 * 100 / 1023.0));
                    i = buf2val(read_buf, i, 1, out uTemp_u32);
                    nud_lightoff.Value = uTemp_u32;
                    i = buf2val(read_buf, i, 1, out uTemp_u32);
                    nud_lighton.Value = uTemp_u32;
                    i = buf2val(read_buf, i, 1, out uTemp_u32);
                    nud_lightdelay.Value = uTemp_u32;
                    i = buf2val(read_buf, i, 2, out uTemp_u32);         //Lum%   add---20180510
                    // The fifth level is applied only when it is 0 to 1023; otherwise the box
                    // keeps its old value.
                    if (uTemp_u32 <= 1023)
                        nud_switchout5.Value = Convert.ToDecimal(Math.Round(uTemp_u32 * 100 / 1023.0));
                    ShowLog(MfRs.GetString("Read_Switch"), 1);
                }
                catch
                {
                    ShowLog(MfRs.GetString("Read_Switch"), 2);
                }
                flag_read_ok = 0;
            }

        }
    }
}
