/*
 * Builds command frames for a driver and either sends them over a serial port, a USB HID device or
 * NFC, or appends them to the binary buffer `bin_buf`. Every frame has the same 8-byte header:
 * marker 0x5A, a command byte, a payload count and a checksum, with 0xFF at the odd positions. The
 * payload is appended through `val2buf_add0xFF`, and the count and checksum are filled in once the
 * payload is complete. The read methods send a header-only request. `send_param_datas` first runs
 * `check_configure_param`, which validates the form and derives `Value_OTP` for the frame. The two
 * calibration senders each pack ten text-box values. All of these share `flag_send` as a
 * pending-transaction code. Before a send they set `send_long`, `command_byte`, `read_time_out`
 * and the reply counters, which other code uses to match the driver's reply.
 */
using System;
using System.Text;
using System.Windows.Forms;
using System.Drawing;
using System.Threading;


using System.Data;
using System.Data.OleDb;

namespace Config
{
    public partial class Window_LED_Programer : System.Windows.Forms.Form
{
        /// <summary>
        /// Requests the DIM voltage curve with command 0x0C. The HID path is tried first. Otherwise
        /// it goes over serial or NFC, using transaction code 22 for both `flag_send` and
        /// `flag_read_ok`.
        /// </summary>
        private void Read_adjust_DimLine()
        {
            // Only the 8 header bytes are filled in. The rest of the 30-byte array stays zero and
            // is never sent, because `send_long` is set to `frame_long`.
            Byte[] bytes = new Byte[30];
            Byte length = 0;

            // In the header, byte 2 carries the command, byte 4 the payload count and byte 6 the
            // checksum, with 0xFF at each odd position. A read request has no payload, so the
            // count and checksum stay 0.
            bytes[0] = 0x5A;
            bytes[1] = 0xFF;
            bytes[2] = 0x0C;   // DIM 电压曲线
            bytes[3] = 0xFF;
            bytes[4] = 0x00;
            bytes[5] = 0xFF;
            bytes[6] = 0x00;
            bytes[7] = 0xFF;

            length = frame_long;
            // When `bHIDReadDatum` returns true it has handled the read itself, so the serial/NFC
            // path below is skipped entirely.
            if (bHIDReadDatum(bytes, 14, 22))
            {
                return;
            }
            try
            {
                // NFC does not go through the serial port, so it is allowed even while
                // `serialPort` is closed.
                if (serialPort.IsOpen || cfgINTERFACE == COMMINTERFACE.INT_NFC)
                {
                    // A zero `flag_send` means no transaction is pending. The code 22, command
                    // byte and timeout are set before the write so that the reply can be matched
                    // as soon as it arrives.
                    if (flag_send == 0)
                    {
                        send_long = length;
                        time1_count = 0;
                        flag_send = 22;
                        read_num_now = 0;
                        command_byte = 0x0C;
                        read_time_out = 20;
                        if (cfgINTERFACE == COMMINTERFACE.INT_NFC)
                        {
                            // The NFC read is done in place with a zeroed 256-byte buffer.
                            // `flag_send` is cleared straight afterwards because no reply is left
                            // pending.
                            Byte[] temp = new Byte[256];
                            Array.Clear(temp, 0, temp.Length);
                            flag_read_ok = 22;
                            vNFCRead(ref temp, command_byte, NFCtype);
                            flag_send = 0;
                        }
                        else
                        {
                            // Leftover bytes are discarded first so that the receive buffer holds
                            // only the reply to this request.
                            if (serialPort.BytesToRead > 0)
                            {
                                serialPort.DiscardInBuffer();
                            }
                            serialPort.Write(bytes, 0, send_long);
                        }
                    }
                    else
                    {
                        // Besides showing the busy message, this clears `flag_send`. That abandons
                        // the pending transaction, so the next attempt goes ahead.
                        flag_send = 0;
                        if (flag_language == 0)
                        {
                            MessageBox.Show("It is busy now");
                        }
                        else
                        {
                            MessageBox.Show("系统正忙");
                        }
                    }
                }
                else
                {
                    // The port is closed and NFC is not selected, so the status box turns red and
                    // nothing is sent.
                    if (flag_language == 0)
                    {
                        this.richTextBox1.Text = "Disconnected";
                        MessageBox.Show("COM is closed,please reconnect.");
                    }
                    else
                    {
                        this.richTextBox1.Text = "未连接";
                        MessageBox.Show("端口未打开，请重新连接！");
                    }
                    this.richTextBox1.ForeColor = Color.Red;
                }
            }
            catch (System.Exception ex)
            {
                // Any exception from the port or the NFC read is only shown to the user, with the
                // read-failed suffix; no retry is made.
                MessageBox.Show(ex.Message + "  读取驱动失败");
            }
        }
        /// <summary>
        /// Same flow as Read_adjust_DimLine, with command 0x0E and code 24.
        /// </summary>
        private void Read_SwitchLight()
        {
            Byte[] bytes = new Byte[30];
            Byte length = 0;

            bytes[0] = 0x5A;
            bytes[1] = 0xFF;
            bytes[2] = 0x0E;   // SwitchLight
            bytes[3] = 0xFF;
            bytes[4] = 0x00;
            bytes[5] = 0xFF;
            bytes[6] = 0x00;
            bytes[7] = 0xFF;

            length = frame_long;
            // A true result from the HID read ends the method here, exactly as in the DimLine
            // read.
            if (bHIDReadDatum(bytes, 14, 24))
            {
                return;
            }
            try
            {
                if (serialPort.IsOpen || cfgINTERFACE == COMMINTERFACE.INT_NFC)
                {
                    if (flag_send == 0)
                    {
                        send_long = length;
                        time1_count = 0;
                        flag_send = 24;
                        read_num_now = 0;
                        command_byte = 0x0E;
                        read_time_out = 20;
                        if (cfgINTERFACE == COMMINTERFACE.INT_NFC)
                        {
                            Byte[] temp = new Byte[256];
                            Array.Clear(temp, 0, temp.Length);
                            // `flag_read_ok` gets the same code 24 that was just put in
                            // `flag_send`.
                            flag_read_ok =24;
                            vNFCRead(ref temp, command_byte, NFCtype);
                            flag_send = 0;
                        }
                        else
                        {
                            if (serialPort.BytesToRead > 0)
                            {
                                serialPort.DiscardInBuffer();
                            }
                            serialPort.Write(bytes, 0, send_long);
                        }
                    }
                    else
                    {
                        // A busy call clears the pending code 24, so the following click sends the
                        // request.
                        flag_send = 0;
                        if (flag_language == 0)
                        {
                            MessageBox.Show("It is busy now");
                        }
                        else
                        {
                            MessageBox.Show("系统正忙");
                        }
                    }
                }
                else
                {
                    if (flag_language == 0)
                    {
                        this.richTextBox1.Text = "Disconnected";
                        MessageBox.Show("COM is closed,please reconnect.");
                    }
                    else
                    {
                        this.richTextBox1.Text = "未连接";
                        MessageBox.Show("端口未打开，请重新连接！");
                    }
                    this.richTextBox1.ForeColor = Color.Red;
                }
            }
            catch (System.Exception ex)
            {
                MessageBox.Show(ex.Message + "  读取驱动失败");
            }
        }
        /// <summary>
        /// Validates the configuration fields in a fixed order and returns false at the first
        /// failure, after showing a message and usually resetting that box to a default. A bad OTP
        /// entry is the exception: it is replaced by a default but does not fail the check. The
        /// method also sets `Value_OTP`, which `send_param_datas` packs into its frame.
        /// </summary>
        public bool check_configure_param()
        {
            Byte off_v, on_v;
            float f_i_set;
            try
            {
                // `Convert.ToByte` throws for non-numeric text or values outside 0..255, which
                // leads to the catch below.
                Byte ov = System.Convert.ToByte(textBox_OTP.Text);

                // In these builds the entry is offset by `DeltaTC` and `DeltaOTP`, and any entry
                // at or above `OTPSpecTc` is first replaced by `OTPSetTcX`. For example, an entry
                // of 90 below `OTPSpecTc`, with offsets summing to 8, gives 98.
                if (bOsramver || bMOSOSVIPVer || bACUITY)
                {
                    if (ov >= OTPSpecTc)
                    {
                        Value_OTP = (Byte)(OTPSetTcX + DeltaTC + DeltaOTP);
                    }
                    else
                    {
                        Value_OTP = (Byte)(ov + DeltaTC + DeltaOTP);

                    }
                }
                else
                    Value_OTP = Convert.ToByte(textBox_OTP.Text);
                // The accepted range is 50..120 inclusive. Outside it, the spec default is stored
                // and the box is rewritten, but the method still continues.
                if ((Value_OTP > 120) || (Value_OTP < 50))
                {
                    Value_OTP = (Byte)(OTPSpecTc +  DeltaTC + DeltaOTP);
                    if (bOsramver || bMOSOSVIPVer || bACUITY)
                    {
                        textBox_OTP.Text = Convert.ToString(OTPSpecTc);
                    }
                    else textBox_OTP.Text = "100";
                }
            }
            catch (System.Exception x)
            {
                if (bOsramver || bMOSOSVIPVer || bACUITY)
                {
                    textBox_OTP.Text = Convert.ToString(OTPSpecTc);
                }
                else textBox_OTP.Text = "100";
                // A non-numeric OTP entry falls back as an out-of-range one and validation
                // continues.
                Value_OTP = (Byte)(OTPSpecTc + DeltaTC + DeltaOTP);
                MessageBox.Show(x.Message);  //哦，有错误 ，提示市什么错误  
            }
            try
            {
                // The off value must be 1..98. Each parse sits in its own try, so non-numeric text
                // shows the exception message and returns false.
                if (98 < System.Convert.ToInt32(this.textBox_off_value.Text) || (1 > System.Convert.ToInt32(this.textBox_off_value.Text)))
                {
                    textBox_off_value.Text = "5";
                    if (flag_language == 0)
                    {
                        MessageBox.Show("Off value is wrong");
                    }
                    else
                    {
                        MessageBox.Show("关断值错误");
                    }
                    return false;
                }

            }
            catch (System.Exception x)
            {
                MessageBox.Show(x.Message);  //哦，有错误 ，提示市什么错误  
                return false;
            }
            try
            {
                // The on value must be 3..100; otherwise the box is reset to 7.
                if ((100 < System.Convert.ToInt32(this.textBox_on_value.Text)) || (3 > System.Convert.ToInt32(this.textBox_on_value.Text)))
                {
                    textBox_on_value.Text = "7";
                    if (flag_language == 0)
                    {
                        MessageBox.Show("On value is wrong");
                    }
                    else
                    {
                        MessageBox.Show("恢复值错误");
                    }
                    return false;
                }
            }
            catch (System.Exception x)
            {
                MessageBox.Show(x.Message);  //哦，有错误 ，提示市什么错误  
                return false;
            }
            try
            {
                // The minimum level must be 0..100; otherwise the box is reset to 10.
                if ((100 < System.Convert.ToInt32(this.textBox_min_value.Text)) || (0 > System.Convert.ToInt32(this.textBox_min_value.Text)))
                {
                    textBox_min_value.Text = "10";
                    if (flag_language == 0)
                    {
                        MessageBox.Show("Min value is wrong");
                    }
                    else
                    {
                        MessageBox.Show("最小值错误");
                    }
                    return false;
                }
            }
            catch (System.Exception x)
            {
                MessageBox.Show("Min value  " + x.Message);  //哦，有错误 ，提示市什么错误  
                return false;
            }
            // Both texts have already passed the range checks above, so these byte conversions see
            // values from 1 to 100.
            off_v = System.Convert.ToByte(this.textBox_off_value.Text);
            on_v = System.Convert.ToByte(this.textBox_on_value.Text);
            // The on value must stay at least 2 above the off value; Delta builds skip this rule.
            // For example, off 50 and on 51 fails, on becomes 52, and both boxes are rewritten.
            // The method then returns false, so the user sends again with the corrected pair.
            if (off_v > on_v - 2)
            {
                
                if (bDeltaVer)
                {
                }
                else
                {
                if (off_v < 99)
                {
                    on_v = (Byte)(off_v + 2);
                }
                else
                {
                    off_v = (Byte)(on_v - 2);
                }
                if (flag_language == 0)
                {
                    MessageBox.Show("Off value or On value is wrong");
                }
                else
                {
                    MessageBox.Show("关断值，恢复值错误");
                }
                    textBox_off_value.Text = Convert.ToString(off_v);
                    textBox_on_value.Text = Convert.ToString(on_v);
                    return false;
                }
            }
            // This parse is not inside a try, so non-numeric text throws to the caller. A set
            // current above the rating `ed_I` resets the box to `ed_I`.
            f_i_set = (float)System.Convert.ToDouble(this.textBox_Max_I.Text);
            if (f_i_set > ed_I)  //20131024  
            {
                if (flag_language == 0)
                {
                    MessageBox.Show("Error:Set current > Max current");
                }
                else
                {
                    MessageBox.Show("错误：设定电流 > 额定电流");
                }
                this.textBox_Max_I.Text = Convert.ToString(ed_I);
                return false;
            }
            // This test uses the field `I_set`, not the `f_i_set` just parsed. The floor is
            // `P_min_value` percent of `ed_I`; for example, `ed_I` 700 with `P_min_value` 10 gives
            // a floor of 70.
            if (I_set < ed_I * P_min_value * 0.01)
            {
                if (flag_language == 0)
                {
                    MessageBox.Show("Error:Set current < Min current");
                }
                else
                {
                    MessageBox.Show("错误：设定电流 < 最小电流");
                }
                this.textBox_Max_I.Text = Convert.ToString(ed_I);
                return false;
            }
            try
            {
                // check_GSBC_curve always runs, but it blocks only when compensation is enabled.
                if ((check_GSBC_curve(true) == false) && checkBox_enable_compensate.Checked)
                {
                    if (flag_language == 0)
                    {
                        MessageBox.Show("CLO param is wrong.Tips: \nOutput level: 70 ~ 100%\nTime parameter needs to be incremented.");
                    }
                    else
                    {
                        MessageBox.Show("光衰补偿参数错误。提示：\n电流输出: 70 ~ 100%\n时间参数需要递增");

                    }
                    return false;
                }
            }
            catch (System.Exception x)
            {
                MessageBox.Show("Compensate error  " + x.Message);  //哦，有错误 ，提示市什么错误  
                return false;
            }
            // A zero rated current is rejected as a bad driver model. It is the last check before
            // success.
            if (ed_I == 0.0f)  //  20151212
            {
                if (flag_language == 0)
                {
                    MessageBox.Show("The driver model param is wrong");
                }
                else
                {
                    MessageBox.Show("驱动型号参数错误");
                }
                return false;
            }

            return true;
        }
        /// <summary>
        /// `TotalMinutes` is truncated toward zero, so 90.8 minutes becomes 90. If `date2` is
        /// earlier than `date1`, the result is negative.
        /// </summary>
        private static Int32 getMinute(DateTime date2, DateTime date1)  //通过两个时间，来计算两个时间相差的时间 ，最小单位是分钟
        {
            return (Int32)(date2 - date1).TotalMinutes;
        }
        /// <summary>
        /// `flag_data_type` selects the action: 0 sends the full frame, 1 sends a compact 84-byte
        /// form over serial or HID, and 2 only appends the frame to `bin_buf`. If validation fails,
        /// nothing is built or sent.
        /// </summary>
        public void send_param_datas(Byte flag_data_type)   //发送配置参数到驱动
        {
            Byte[] bytes = new Byte[512];
            Byte[] bytes_model_product = new Byte[90];
            Byte crc;
            UInt16 rmax;
            Byte length = 0;
            Byte i = 0;
            UInt32 data;
            if (check_configure_param() == true)
            {
                try
                {
                    // Type 2 never touches a connection, and HID and NFC do not use the serial
                    // port, so only a closed port in plain serial mode blocks the build.
                    if (((cfgINTERFACE != COMMINTERFACE.INT_NFC) && (cfgINTERFACE != COMMINTERFACE.INT_HID) && (serialPort.IsOpen == false)) && (flag_data_type != 2))
                    {
                        if (flag_language == 0)
                        {
                            richTextBox1.Text = "Disconnected";
                            MessageBox.Show("COM is closed,please reconnect.");
                        }
                        else
                        {
                            richTextBox1.Text = "未连接";
                            MessageBox.Show("端口未打开，请重新连接！");
                        }
                        richTextBox1.ForeColor = Color.Red;
                    }
                    else
                    {
                        // Same header as the read requests, with command 0x00. The count and
                        // checksum placeholders are overwritten once the payload is in place.
                        crc = 0;
                        bytes[0] = 0x5A;
                        bytes[1] = 0xFF;
                        bytes[2] = 0x00;   // OEM 不应使用原厂 0x02
                        bytes[3] = 0xFF;
                        bytes[4] = 0x00;
                        bytes[5] = 0xFF;
                        bytes[6] = 0x00;
                        bytes[7] = 0xFF;
                        length = frame_long;
                        // Each `val2buf_add0xFF` call appends one field of the given byte width
                        // and returns the new end of the frame. The order of the calls defines the
                        // frame layout, so fields cannot be reordered or dropped.
                        rmax = getRMax(Iset1);
                        length = val2buf_add0xFF(bytes, length, 2, rmax);

                        length = val2buf_add0xFF(bytes, length, 2,(UInt32) Iset1.Value);

                        data = (UInt32)maxpo1.Value;
                        length = val2buf_add0xFF(bytes, length, 2, data);
                        data = System.Convert.ToByte(textBox_min_value.Text);
                        length = val2buf_add0xFF(bytes, length, 1, data);
                        data = getDimtype();
                        // The dimming type sits above bit 5, and bits 0..4 are the feature flags.
                        // For example, dim type 2 with OTP and lock enabled gives 0x40 | 0x04 |
                        // 0x08 = 0x4C.
                        data = data << 5;//调光类型的高六位
                        if (checkBox_output_off_enable.Checked)   // 关灯输出
                        {
                            data = data | 0x01;
                        }
                        if ((cb_constantpower.Checked) && (cb_constantpower.Visible == true))
                        {
                            data = data | 0x02;
                        }
                        if (cb_enableOTP.Checked)
                        {
                            data = data | 0x04;
                        }
                        if (checkBox_LockDriver.Checked)
                        {
                            data = data | 0x08;
                        }
                        if (checkBox_enable_compensate.Checked)
                        {
                            data = data | 0x10;
                        }
                        length = val2buf_add0xFF(bytes, length, 1, data);
                        data = System.Convert.ToByte(textBox_off_value.Text);
                        length = val2buf_add0xFF(bytes, length, 1, data);
                        data = System.Convert.ToByte(textBox_on_value.Text);
                        length = val2buf_add0xFF(bytes, length, 1, data);
                        data = 0;
                        // The mode is matched against the localized resource strings, so the combo
                        // text must equal `MfRs` output. The reference-day count is then added to
                        // the mode bits; for example, self-adaption with day 3 gives 0x13.
                        if (cbox_timingtype.Text == MfRs.GetString("Virtual_Midnight"))  //中夜的虚拟零点
                        {
                            data = 0x20;
                        }
                        else if (cbox_timingtype.Text == MfRs.GetString("Self-Adaption"))
                        {
                            data = 0x10;
                        }
                        else
                        {
                            data = 0;
                        }
                        data = data + (UInt32)(this.numericUpDown_refDay.Value);
                        length = val2buf_add0xFF(bytes, length, 1, data);
                        // `Lth[0]` is the reference time. Points 1..7 are each sent as a 2-byte
                        // minute offset from it plus a 1-byte level from `Ltr`. For example, a
                        // reference of 18:00 and a point at 20:30 sends 150.
                        DateTimePicker dtp_display = (DateTimePicker)this.Lth[0];
                        NumericUpDown np;
                        DateTime time_ref = dtp_display.Value;
                        DateTime time_point;

                        for (i = 1; i < 8; i++)
                        {
                            dtp_display = (DateTimePicker)this.Lth[i];
                            np = (NumericUpDown)this.Ltr[i];   // 换算成相对零点所经过的时间，分钟为单位
                            time_point = dtp_display.Value;
                            data = (UInt32)getMinute(time_point, time_ref);
                            length = val2buf_add0xFF(bytes, length, 2, data);
                            data = System.Convert.ToByte(np.Value);      //取出驱动百分比数值  
                            length = val2buf_add0xFF(bytes, length, 1, data);
                        }
                        // Two zero 2-byte fields fill their place in the layout.
                        length = val2buf_add0xFF(bytes, length, 2, 0);
                        length = val2buf_add0xFF(bytes, length, 2, 0);
                        // The fade time is sent as the combo's selected index, not as a time
                        // value.
                        data = (Byte)cb_fadetime.SelectedIndex;
                        length = val2buf_add0xFF(bytes, length, 1, data);
                        // The OTP value uses the low 7 bits and bit 7 holds the production flag.
                        // For example, 105 (0x69) from the production tool is sent as 0xE9.
                        data = (UInt32)(Value_OTP & 0x7F);
                        if (1 == bProduceOrUser)
                        {
                            data = data | 0x80; // 高位置为1：表示是有生产工具配置过的，为0时开机灯光1S后从零渐亮
                        }
                        length = val2buf_add0xFF(bytes, length, 1, data);

                        // Encodes the dimming voltage range per build. Osram and Acuity builds
                        // always send 1. VS/Delta builds match on either index or text, so both
                        // 1--10V and 0--10V give 1. An unmatched choice gives 4 and is logged.
                        if (bOsramver || bACUITY)
                        {
                            data = 1;
                        }
                        else if (bVSVer || bDeltaVer)
                        {
                            if (comboBox_dimming_vol.SelectedIndex == 0 || comboBox_dimming_vol.Text == "1--10V")
                            {
                                data = 1;
                            }
                            else if (comboBox_dimming_vol.SelectedIndex == 1 || comboBox_dimming_vol.Text == "0--10V")
                            {
                                data = 1;
                            }
                            else if (comboBox_dimming_vol.SelectedIndex == 2 || comboBox_dimming_vol.Text == "0--5V")
                            {
                                data = 0;
                            }
                            else if (comboBox_dimming_vol.SelectedIndex == 3 || comboBox_dimming_vol.Text == "0--3.3V")
                            {
                                data = 2;
                            }
                            else
                            {
                                data = 4;
                                ShowLog(MfRs.GetString("Dimming_Vol"), 3);
                            }
                        }
                        else
                        {
                            // Other builds match on text only. 0--9V maps to 3, and an unmatched
                            // choice gives 7 and is logged.
                            if (comboBox_dimming_vol.Text == "0--10V")
                            {
                                data = 1;
                            }
                            else if (comboBox_dimming_vol.Text == "0--9V")
                            {
                                data = 3;
                            }
                            else if (comboBox_dimming_vol.Text == "0--5V")
                            {
                                data = 0;
                            }
                            else if (comboBox_dimming_vol.Text == "0--3.3V")
                            {
                                data = 2;
                            }
                            else
                            {
                                data = 7;
                                ShowLog(MfRs.GetString("Dimming_Vol"), 3);
                            }
                        }
                        // Bit 3 is the invert option and bit 4 the pull-up choice. For example,
                        // 0--10V with both set gives 1 | 0x08 | 0x10 = 0x19.
                        if (checkBox_enable_opposite.Checked)
                        {
                            data = data | 0x08;
                        }
                        if (checkBox_enable_up_pull.Checked)
                        {
                            data = data | 0x10;  // 位4：0：下拉10K至GND， 1： 10K to 2.5v
                        }
                        length = val2buf_add0xFF(bytes, length, 1, data);
                        data = (UInt32)Jobs;
                        length = val2buf_add0xFF(bytes, length, 2, data);
                        length = val2buf_add0xFF(bytes, length, 2, software_version);
                        data = (UInt32)comboBox_model.SelectedIndex;
                        length = val2buf_add0xFF(bytes, length, 2, data);  //手动选择的型号位置
                        // Sends 14 pairs taken from index 1 of `byte_KH` and `byte_IP`. Each IP
                        // value is sent relative to `MINCURRENTPERCENT`, and values below that
                        // floor are sent as 0 instead of wrapping.
                        for (i = 0; i < 14; i++)
                        {
                            data = byte_KH[i + 1];  //改变时，只能变高 ，否则 保护等级产生降级问题
                            length = val2buf_add0xFF(bytes, length, 1, data);
                            if (byte_IP[i + 1] >= MINCURRENTPERCENT)
                                data = (UInt32)(byte_IP[i + 1] - MINCURRENTPERCENT);  //从70 开始发 为了适应 IP114 
                            else
                                data = 0;
                            length = val2buf_add0xFF(bytes, length, 1, data);
                        }
                        data = (UInt32)ed_P;
                        length = val2buf_add0xFF(bytes, length, 2, data);
                        data = (UInt32)ed_U;
                        length = val2buf_add0xFF(bytes, length, 2, data);
                        data = (UInt32)ed_I;
                        length = val2buf_add0xFF(bytes, length, 2, data);
                        // The protection text is read as hexadecimal, so "1A" sends 26. Invalid
                        // text throws to the catch below before anything is sent.
                        data = UInt32.Parse(tb_protectpara.Text, System.Globalization.NumberStyles.HexNumber);
                        length = val2buf_add0xFF(bytes, length, 2, data);
                        data = nout;
                        length = val2buf_add0xFF(bytes, length, 1, data);
                        // The blocks for outputs 2 and 3 are added only when `nout` is above 1 or
                        // 2 respectively, so the frame length depends on `nout`.
                        if (nout > 1)
                        {
                            rmax = getRMax(Iset2);
                            length = val2buf_add0xFF(bytes, length, 2, rmax);

                            data = (UInt32)Iset2.Value;
                            length = val2buf_add0xFF(bytes, length, 2, data);
                            data = (UInt32)maxpo2.Value;
                            length = val2buf_add0xFF(bytes, length, 2, data);
                        }
                        if (nout > 2)
                        {
                            rmax = getRMax(Iset3);
                            length = val2buf_add0xFF(bytes, length, 2, rmax);
                            data = (UInt32)Iset3.Value;
                            length = val2buf_add0xFF(bytes, length, 2, data);
                            data = (UInt32)maxpo3.Value;
                            length = val2buf_add0xFF(bytes, length, 2, data);
                        }
                        // The count is half the payload span. The checksum adds only the even
                        // positions from `frame_long` up, wrapping modulo 256 in the byte.
                        bytes[4] = (byte)((length - frame_long) / 2);
                        for (i = frame_long; i < length; i++)
                        {
                            if ((i % 2) == 0)
                                crc += bytes[i];
                        }
                        bytes[6] = crc;
                        // Type 2 copies the frame into `bin_buf` at `bin_offset` and advances the
                        // offset by half the frame length. It sends nothing and leaves `flag_send`
                        // untouched.
                        if (flag_data_type == 2)
                        {
                            buf2buf_removeff(bin_buf, bytes, length, bin_offset);
                            bin_offset += (UInt32)(length / 2);
                        }
                        else
                        {
                            // While a transaction is pending, the frame is built but silently
                            // dropped, with no message.
                            if ((flag_send == 0) && (flag_data_type != 2))
                            {
                                // `bHidOn` is recomputed on every call and is true only for the
                                // HID interface. Both the type 0 and type 1 branches read it.
                                bHidOn = false;
                                if (cfgINTERFACE == COMMINTERFACE.INT_COM)
                                {
                                    if (serialPort.BytesToRead > 0)
                                    {
                                        serialPort.DiscardInBuffer();
                                    }
                                }
                                else if (cfgINTERFACE == COMMINTERFACE.INT_HID)
                                {
                                    bHidOn = true;
                                }
                                if (flag_data_type == 0)
                                {
                                    // `send_long` keeps the frame length because `length` is
                                    // reused as a loop counter just below.
                                    send_long = length;
                                    if (bHidOn == true)
                                    {
                                        // Shows the outgoing frame in hex, such as "5A FF 00 FF
                                        // ...", for inspection.
                                        string szStatu = "";

                                        for (length = 0; length < send_long; length++)
                                            szStatu = szStatu + bytes[length].ToString("X2") + " ";
                                        richTBINFO.Text = szStatu;
                                        // An announce packet of 0xA5 0x5A 0xAA carrying the frame
                                        // length in byte 7 goes out first. A 50 ms pause and an
                                        // input poll follow before the frame pieces; the poll's
                                        // result is not used.
                                        Array.Clear(GBUF, 0, GBUF.Length);  //大HID包

                                        GBUF[0] = 0xA5;
                                        GBUF[1] = 0x5A;
                                        GBUF[2] = 0xAA;
                                        GBUF[3] = 0x00;
                                        GBUF[4] = 0x00;
                                        GBUF[5] = 0x00;
                                        GBUF[6] = 0x00;
                                        GBUF[7] = send_long;
                                        bUSBSendData(GBUF, HIDPACKSIZE);
                                        System.Threading.Thread.Sleep(50);
                                        Byte[] piece_buf = new Byte[256];
                                        if (myHidDevice.GetInput((int)myHidDevice.Inputs.ID))
                                        {
                                        }
                                        // The frame follows in HIDPACKSIZE pieces, as many as
                                        // send_long needs (four for three outputs).
                                        bUSBSendData(bytes, HIDPACKSIZE);
                                        // The frame is sliced at offsets `HIDPACKSIZE`,
                                        // 2×`HIDPACKSIZE` and so on, each copied into a zeroed
                                        // piece buffer. Every piece is a full `HIDPACKSIZE`, so
                                        // the last one carries the array's zero fill past
                                        // `send_long`.
                                        for (int piece = HIDPACKSIZE; piece < send_long; piece += HIDPACKSIZE)
                                        {
                                            System.Threading.Thread.Sleep(50);
                                            if (myHidDevice.GetInput((int)myHidDevice.Inputs.ID))
                                            {
                                            }
                                            Array.Clear(piece_buf, 0, piece_buf.Length);
                                            for (length = 0; length < HIDPACKSIZE; length++) {
                                                piece_buf[length] = bytes[length + piece];
                                            }
                                            bUSBSendData(piece_buf, HIDPACKSIZE);
                                        }

                                        // The HID send marks code 9 as pending and calls
                                        // `vFetchDriverParam` at once.
                                        flag_send = 9;
                                        read_time_out = 20;
                                        vFetchDriverParam();


                                    }
                                    else
                                    {
                                        // Serial writes mark code 9 as pending. NFC only queues
                                        // the frame through `vSet_NFCwrbuf` after resetting
                                        // `nfc_wrbuflen` to 4, and leaves `flag_send` at 0.
                                        if (cfgINTERFACE == COMMINTERFACE.INT_COM)
                                        {
                                            serialPort.Write(bytes, 0, send_long);
                                            flag_send = 9;
                                        }
                                        else if (cfgINTERFACE == COMMINTERFACE.INT_NFC)
                                        {
                                            Array.Clear(nfc_wrbuf, 0, nfc_wrbuf.Length);
                                            nfc_wrbuflen = 4;
                                            vSet_NFCwrbuf(bytes, send_long);
                                            flag_send = 0;
                                        }
                                    }
                                }
                                else if (flag_data_type == 1)
                                {
                                    // Type 1 keeps the 83 bytes at even positions, skipping the
                                    // 0xFF fillers. It appends their wrapping sum as byte 83,
                                    // giving an 84-byte packet that is pending under code 13.
                                    crc = 0;
                                    for (length = 0; length < 83; length++)
                                    {
                                        bytes_model_product[length] = bytes[length * 2];
                                        crc += bytes_model_product[length];
                                    }
                                    bytes_model_product[length] = crc;
                                    send_long = 84;
                                    if (bHidOn == true)
                                    {
                                       bUSBSendData(bytes_model_product, HIDPACKSIZE);
                                    }
                                    else
                                    {
                                        serialPort.Write(bytes_model_product, 0, send_long);
                                    }
                                    flag_send = 13;
                                }
                                // Sets up the reply tracking for types 0 and 1: an expected reply
                                // length of 10, no bytes received yet, command 0x00 and a timeout
                                // of 20.
                                time1_count = 0;
                                read_long = 10;
                                read_num_now = 0;
                                command_byte = 0x00;
                                read_time_out = 20;
                            }
                        }
                    }
                }
                catch (System.Exception x)
                {
                    // Catches parse and I/O failures raised while building or sending. Failures
                    // from `check_configure_param`'s current parse occur outside this try.
                    MessageBox.Show(x.Message + "  配置驱动失败");  //哦，有错误 ，提示市什么错误  
                }
            }
        }
        /// <summary>
        /// Sends ten voltage calibration values from `tb_adjustUk1`..`tb_adjustUk10` as 2-byte
        /// fields under command 0x02. It handles the same three `flag_data_type` modes as
        /// `send_param_datas`, with no range checks.
        /// </summary>
        public void send_adjust_volt_datas(Byte flag_data_type)
        {
            Byte[] bytes = new Byte[180];
            Byte crc;
            Byte length = 0;
            try
            {
                if (((cfgINTERFACE != COMMINTERFACE.INT_NFC) && (cfgINTERFACE != COMMINTERFACE.INT_HID) && (serialPort.IsOpen == false)) && (flag_data_type != 2))
                {
                    if (flag_language == 0)
                    {
                        richTextBox1.Text = "Disconnected";
                        MessageBox.Show("COM is closed,please reconnect.");
                    }
                    else
                    {
                        richTextBox1.Text = "未连接";
                        MessageBox.Show("端口未打开，请重新连接！");
                    }
                    richTextBox1.ForeColor = Color.Red;
                }
                else
                {
                    crc = 0;
                    bytes[0] = 0x5A;
                    bytes[1] = 0xFF;
                    bytes[2] = 0x02;   // VAD 
                    bytes[3] = 0xFF;
                    bytes[4] = 0x00;
                    bytes[5] = 0xFF;
                    bytes[6] = 0x00;
                    bytes[7] = 0xFF;
                    length = frame_long;
                    // `Convert.ToUInt16` throws on non-numeric text or values outside 0..65535.
                    // The catch at the end then shows the message and nothing is sent.
                    length = val2buf_add0xFF(bytes, length, 2, System.Convert.ToUInt16(tb_adjustUk1.Text));
                    length = val2buf_add0xFF(bytes, length, 2, System.Convert.ToUInt16(tb_adjustUk2.Text));
                    length = val2buf_add0xFF(bytes, length, 2, System.Convert.ToUInt16(tb_adjustUk3.Text));
                    length = val2buf_add0xFF(bytes, length, 2, System.Convert.ToUInt16(tb_adjustUk4.Text));
                    length = val2buf_add0xFF(bytes, length, 2, System.Convert.ToUInt16(tb_adjustUk5.Text));
                    length = val2buf_add0xFF(bytes, length, 2, System.Convert.ToUInt16(tb_adjustUk6.Text));
                    length = val2buf_add0xFF(bytes, length, 2, System.Convert.ToUInt16(tb_adjustUk7.Text));
                    length = val2buf_add0xFF(bytes, length, 2, System.Convert.ToUInt16(tb_adjustUk8.Text));
                    length = val2buf_add0xFF(bytes, length, 2, System.Convert.ToUInt16(tb_adjustUk9.Text));
                    length = val2buf_add0xFF(bytes, length, 2, System.Convert.ToUInt16(tb_adjustUk10.Text));


                    // The count and checksum are computed as in the configuration frame: half the
                    // payload span, and a sum of the even positions.
                    bytes[4] = (byte)((length - frame_long) / 2);
                    for (byte i = frame_long; i < length; i++)
                    {
                        if ((i % 2) == 0)
                            crc += bytes[i];
                    }
                    bytes[6] = crc;
                    send_long = length;
                }
                if (flag_data_type == 2)
                {
                    buf2buf_removeff(bin_buf, bytes, length, bin_offset);
                    bin_offset += (UInt32)(length / 2);
                }
                else
                {
                    if (flag_send == 0)
                    {
                        // HID sends the announce packet, then the whole frame in a single `GBUF`
                        // packet. It waits 500 ms and shows a waiting note before marking code 9
                        // as pending and fetching the parameters.
                        if (cfgINTERFACE == COMMINTERFACE.INT_HID)
                        {
                            Array.Clear(GBUF, 0, GBUF.Length);
                            GBUF[0] = 0xA5;
                            GBUF[1] = 0x5A;
                            GBUF[2] = 0xAA;
                            GBUF[3] = 0x00;
                            GBUF[4] = 0x00;
                            GBUF[5] = 0x00;
                            GBUF[6] = 0x00;
                            GBUF[7] = send_long;
                            bUSBSendData(GBUF, HIDPACKSIZE);
                            System.Threading.Thread.Sleep(50);
                            if (myHidDevice.GetInput((int)myHidDevice.Inputs.ID))
                            {
                            }
                            Array.Clear(GBUF, 0, HIDPACKSIZE);
                            for (length = 0; length < send_long; length++)
                            {
                                GBUF[length] = bytes[length];
                            }
                            bUSBSendData(GBUF, HIDPACKSIZE);
                            richTBINFO.ResetText();
                            System.Threading.Thread.Sleep(500);
                            richTBINFO.Text = "##Wait pwm...";
                            flag_send = 9;
                            time1_count = 0;
                            read_time_out = 20;
                            vFetchDriverParam();
                        }
                        else
                        {
                            // NFC queues the frame only for type 0 and never sets `flag_send`.
                            if (cfgINTERFACE == COMMINTERFACE.INT_NFC)
                            {
                                if (flag_data_type == 0)
                                {
                                    vSet_NFCwrbuf(bytes, send_long);
                                }
                            }
                            else
                            {
                                if (serialPort.BytesToRead > 0)
                                {
                                    serialPort.DiscardInBuffer();
                                }
                                // Serial discards stale input for both types 0 and 1, but only
                                // type 0 writes the frame and marks code 14 as pending.
                                if (flag_data_type == 0)
                                {
                                    serialPort.Write(bytes, 0, send_long);
                                    flag_send = 14;
                                    read_time_out = 20;
                                }
                            }
                        }
                        // The reply tracking is primed whenever no transaction was pending: an
                        // expected length of 9 and command 0x02, even when nothing was written.
                        time1_count = 0;
                        read_long = 9;
                        read_num_now = 0;
                        command_byte = 0x02;
                    }
                }
            }
            catch (System.Exception x)
            {
                MessageBox.Show(x.Message);
            }
        }

        /// <summary>
        /// Same flow as the voltage sender, but with command 0x04, the
        /// `tb_adjustIk1`..`tb_adjustIk10` values, serial code 16 and a fading note on HID.
        /// </summary>
        public void send_adjust_current_datas(Byte flag_data_type)
        {
            Byte[] bytes = new Byte[180];
            Byte crc;
            Byte length = 0;
            try
            {
                if (((cfgINTERFACE != COMMINTERFACE.INT_NFC) && (cfgINTERFACE != COMMINTERFACE.INT_HID) && (serialPort.IsOpen == false)) && (flag_data_type != 2))
                {
                    if (flag_language == 0)
                    {
                        richTextBox1.Text = "Disconnected";
                        MessageBox.Show("COM is closed,please reconnect.");
                    }
                    else
                    {
                        richTextBox1.Text = "未连接";
                        MessageBox.Show("端口未打开，请重新连接！");
                    }
                    richTextBox1.ForeColor = Color.Red;
                }
                else
                {
                    crc = 0;

                    bytes[0] = 0x5A;
                    bytes[1] = 0xFF;
                    bytes[2] = 0x04;  // IAD 
                    bytes[3] = 0xFF;
                    bytes[4] = 0x00;
                    bytes[5] = 0xFF;
                    bytes[6] = 0x00;
                    bytes[7] = 0xFF;
                    length = frame_long;
                    // Each box must hold an integer from 0 to 65535; otherwise the catch below
                    // reports the current-calibration failure and nothing is sent.
                    length = val2buf_add0xFF(bytes, length, 2, System.Convert.ToUInt16(tb_adjustIk1.Text));
                    length = val2buf_add0xFF(bytes, length, 2, System.Convert.ToUInt16(tb_adjustIk2.Text));
                    length = val2buf_add0xFF(bytes, length, 2, System.Convert.ToUInt16(tb_adjustIk3.Text));
                    length = val2buf_add0xFF(bytes, length, 2, System.Convert.ToUInt16(tb_adjustIk4.Text));
                    length = val2buf_add0xFF(bytes, length, 2, System.Convert.ToUInt16(tb_adjustIk5.Text));
                    length = val2buf_add0xFF(bytes, length, 2, System.Convert.ToUInt16(tb_adjustIk6.Text));
                    length = val2buf_add0xFF(bytes, length, 2, System.Convert.ToUInt16(tb_adjustIk7.Text));
                    length = val2buf_add0xFF(bytes, length, 2, System.Convert.ToUInt16(tb_adjustIk8.Text));
                    length = val2buf_add0xFF(bytes, length, 2, System.Convert.ToUInt16(tb_adjustIk9.Text));
                    length = val2buf_add0xFF(bytes, length, 2, System.Convert.ToUInt16(tb_adjustIk10.Text));

                    bytes[4] = (byte)((length - frame_long) /2);
                    for (byte i=frame_long; i < length; i++)
                    {
                        if ((i % 2) == 0)
                            crc += bytes[i];
                    }
                    bytes[6] = crc;
                    send_long = length;
                }
                if (flag_data_type == 2)
                {
                    buf2buf_removeff(bin_buf, bytes, length, bin_offset);
                    bin_offset += (UInt32)(length / 2);
                }
                else
                {
                    if (flag_send == 0)
                    {
                        // HID again sends an announce packet followed by the full frame in one
                        // packet, then pauses 500 ms before marking code 9 as pending.
                        if (cfgINTERFACE == COMMINTERFACE.INT_HID)
                        {
                            Array.Clear(GBUF, 0, GBUF.Length);
                            GBUF[0] = 0xA5;
                            GBUF[1] = 0x5A;
                            GBUF[2] = 0xAA;
                            GBUF[3] = 0x00;
                            GBUF[4] = 0x00;
                            GBUF[5] = 0x00;
                            GBUF[6] = 0x00;
                            GBUF[7] = send_long;
                            bUSBSendData(GBUF, HIDPACKSIZE);
                            System.Threading.Thread.Sleep(50);
                            if (myHidDevice.GetInput((int)myHidDevice.Inputs.ID))
                            {
                            }

                            Array.Clear(GBUF, 0, HIDPACKSIZE);
                            for (length = 0; length < send_long; length++)
                            {
                                GBUF[length] = bytes[length];
                            }
                            bUSBSendData(GBUF, HIDPACKSIZE);
                            richTBINFO.ResetText();
                            System.Threading.Thread.Sleep(500);
                            richTBINFO.Text = "##Wait fading...";
                            flag_send = 9;
                            read_time_out = 20;
                            vFetchDriverParam();
                        }
                        else
                        {
                            if (cfgINTERFACE == COMMINTERFACE.INT_NFC)
                            {
                                if (flag_data_type == 0)
                                {
                                    vSet_NFCwrbuf(bytes, send_long);
                                }
                            }
                            else
                            {
                                if (serialPort.BytesToRead > 0)
                                {
                                    serialPort.DiscardInBuffer();
                                }
                                // Only type 0 writes the frame; the pending code 16 lets the reply
                                // be matched to this request.
                                if (flag_data_type == 0)
                                {
                                    serialPort.Write(bytes, 0, send_long);
                                    flag_send = 16;
                                    read_time_out = 20;
                                }
                            }
                        }

                        // Prepares to match a 9-byte reply to command 0x04, following the same
                        // rule as in the voltage sender.
                        time1_count = 0;
                        read_long = 9;
                        read_num_now = 0;
                        command_byte = 0x04;
                    }
                }
            }
            catch (System.Exception x)
            {
                MessageBox.Show(x.Message + "校正电流失败");  //哦，有错误 ，提示市什么错误  
            }
        }
    }
}
