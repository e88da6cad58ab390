/*
 * Builds three device command frames from the form's fields and then either sends them to the
 * driver over HID, NFC or serial, or appends them to the bin_buf image: 0x07 from the tb_pwm
 * boxes, 0x0B from the tb_DimLine boxes, and 0x0D from the switch/light controls. All three use
 * one frame layout. Header bytes sit at 0..7 with 0xFF at odd positions, the payload starts at
 * frame_long, a payload count goes at index 4 and an 8-bit sum of even positions goes at index 6.
 * They share flag_send as a busy gate: a frame goes out only while flag_send is 0, and the HID and
 * serial paths set it nonzero. setall runs send_param_datas and then these senders, batching them
 * into one NFC write or spacing them 800 ms apart on serial. The rest holds a framed request/reply
 * helper on serialPort2, the default restorers, and check_GSBC_param, which parses, clamps and
 * rewrites the fourteen IP/kH pairs.
 */
using System;
using System.Windows.Forms;
using System.Threading;
using System.Threading.Tasks;
using System.IO.Ports;
using System.Diagnostics;


namespace Config
{
	public partial class Window_LED_Programer : System.Windows.Forms.Form
	{
        #region		//发送调光信号电流到输出函数
        /// <summary>
        /// Builds the 0x07 frame from the eleven tb_pwm boxes and either sends it (flag_data_type
        /// 0) or stores it in bin_buf (2). Any parse or I/O exception is caught and shown with a
        /// failure suffix, so one bad box value means nothing is sent or stored.
        /// </summary>
        public void send_adjust_pwm(byte flag_data_type)
        {
            //0=send to lunch  //2=send to save bin file buffer
            byte[] txbuf = new byte[180];
            byte[] rxbuf = new byte[90];
            byte check_sum;
            // Next write position in txbuf. Each val2buf_add0xFF call takes it and returns the
            // position where the following value starts.
            byte send_long_temp = 0;


            #region 发送给调试器
            try
            {
                // The frame is built only when a link can be used (NFC or HID chosen, or the
                // serial port open) or when it goes to the bin image. Otherwise send_long_temp
                // stays 0 and the shared send_long keeps its earlier value.
                if ((cfgINTERFACE == COMMINTERFACE.INT_NFC) || (cfgINTERFACE == COMMINTERFACE.INT_HID) || (serialPort.IsOpen) || (flag_data_type == 2))
                #region
                {
                    {
                        check_sum = 0;
                        // Header layout: start byte 0x5a at 0, command code at 2, payload count at
                        // 4 and checksum at 6, with 0xFF at every odd index. Indexes 4 and 6 are
                        // filled in after the payload is written.
                        txbuf[0] = 90;// 0x5a;
                        txbuf[1] = 255; // 0xff;
                        txbuf[2] = 0x07;
                        txbuf[3] = 255; // 0xff;
                        txbuf[4] = 0;
                        txbuf[5] = 255; // 0xff;
                        txbuf[6] = 0;
                        txbuf[7] = 255; // 0xff;
                        send_long_temp = frame_long;

                        // Channels go in from 11 down to 1, two bytes each. Convert.ToUInt16
                        // throws on text that is empty, not a number or above 65535, and that
                        // lands in the catch below.
                        send_long_temp = val2buf_add0xFF(txbuf, send_long_temp, 2, Convert.ToUInt16(tb_pwm11.Text));
                        send_long_temp = val2buf_add0xFF(txbuf, send_long_temp, 2, Convert.ToUInt16(tb_pwm10.Text));
                        send_long_temp = val2buf_add0xFF(txbuf, send_long_temp, 2, Convert.ToUInt16(tb_pwm9.Text));
                        send_long_temp = val2buf_add0xFF(txbuf, send_long_temp, 2, Convert.ToUInt16(tb_pwm8.Text));
                        send_long_temp = val2buf_add0xFF(txbuf, send_long_temp, 2, Convert.ToUInt16(tb_pwm7.Text));
                        send_long_temp = val2buf_add0xFF(txbuf, send_long_temp, 2, Convert.ToUInt16(tb_pwm6.Text));
                        send_long_temp = val2buf_add0xFF(txbuf, send_long_temp, 2, Convert.ToUInt16(tb_pwm5.Text));
                        send_long_temp = val2buf_add0xFF(txbuf, send_long_temp, 2, Convert.ToUInt16(tb_pwm4.Text));
                        send_long_temp = val2buf_add0xFF(txbuf, send_long_temp, 2, Convert.ToUInt16(tb_pwm3.Text));
                        send_long_temp = val2buf_add0xFF(txbuf, send_long_temp, 2, Convert.ToUInt16(tb_pwm2.Text));
                        send_long_temp = val2buf_add0xFF(txbuf, send_long_temp, 2, Convert.ToUInt16(tb_pwm1.Text));

                        // The payload count is half the bytes written after the header, which
                        // matches the even-position layout. For example, 22 bytes past frame_long
                        // give 11.
                        txbuf[4] = (byte)((send_long_temp - frame_long) / 2);

                        // The checksum is the byte-wrapped sum of the payload bytes at even
                        // indexes only, so the 0xFF fillers at odd indexes do not count. For
                        // example, 200 + 100 wraps to 44.
                        for (byte t = frame_long; t < send_long_temp; t++)
                        {
                            if (t % 2 == 0)
                                check_sum = (byte)(check_sum + txbuf[t]);
                        }
                        txbuf[6] = check_sum;
                        // Publishes the frame length in the shared send_long; the transmit
                        // branches below use it instead of the local.
                        send_long = send_long_temp;
                    }
                }
                #endregion

                #region //保存到BIN文件
                // Bin mode copies the frame into bin_buf at bin_offset through buf2buf_removeff.
                // The offset then moves by half the frame length (the count of even-position
                // bytes), so successive calls lay frames end to end. No device I/O and no
                // flag_send change happen in this mode.
                if (flag_data_type == 2)
                {
                    buf2buf_removeff(bin_buf, txbuf, send_long_temp, bin_offset);
                    bin_offset = (UInt32)(bin_offset + (send_long_temp / 2));
                }
                #endregion

                #region 发送命令
                else
                {
                    // flag_send acts as a busy gate: nothing goes out while it is nonzero. The HID
                    // and serial branches set it to 18 here, so a second call does nothing until
                    // flag_send is cleared again.
                    if (flag_send == 0)
                    {
                        // The HID path sends for any flag_data_type other than 2, whereas the NFC
                        // and serial branches need exactly 0.
                        if (cfgINTERFACE == COMMINTERFACE.INT_HID)
                        {
                            int c;

                            Array.Clear(GBUF, 0, GBUF.Length);
                            {
                                // The first report announces the transfer: a5 5a aa, four zero
                                // bytes, then the frame length at index 7. It is sent as one
                                // HIDPACKSIZE report, followed by a 50 ms pause and an input read.
                                GBUF[0] = 0xa5;
                                GBUF[1] = 0x5a;
                                GBUF[2] = 0xaa;
                                GBUF[3] = 0x000;
                                GBUF[4] = 0x000;
                                GBUF[5] = 0x000;
                                GBUF[6] = 0x000;
                                GBUF[7] = send_long;
                                bUSBSendData(GBUF, HIDPACKSIZE);
                                Thread.Sleep(50);
                                if (myHidDevice.GetInput(myHidDevice.Inputs.ID))
                                {
                                    string str = "";
                                    for (int i = 0; i < 16; i++)
                                        str = str + myHidDevice.Inputs.DataBuf[i + 1].ToString("X2") + " ";
                                }
                            }


                            // Only the first HIDPACKSIZE bytes are cleared before the frame is
                            // copied to the front of GBUF. The copy needs GBUF to hold at least
                            // send_long bytes.
                            Array.Clear(GBUF, 0, HIDPACKSIZE);
                            for (byte i = 0; i < send_long; i++)
                            {
                                GBUF[i] = txbuf[i];
                            }

                            c = send_long / HIDPACKSIZE + send_long % HIDPACKSIZE > 0 ? 1 : 0;
                            for (byte i = 0; i < c; i++)
                            {
                                bUSBSendData(GBUF, HIDPACKSIZE);
                                Thread.Sleep(50);
                            }

                            // These sleeps run on the calling thread, so when this is called from
                            // a UI event the form is blocked for roughly 550 to 600 ms on the HID
                            // path.
                            richTBINFO.ResetText();
                            Thread.Sleep(500);
                            richTBINFO.Text = "##Wait Adjv...";

                            // 18 marks a pending PWM command. send_SwitchLight uses 23 and
                            // send_adjust_dimLine uses 21.
                            flag_send = 18;
                            read_time_out = 20;

                            vFetchDriverParam();
                        }
                        else if (cfgINTERFACE == COMMINTERFACE.INT_NFC)
                        {

                            if (flag_data_type == 0)
                            {
                                // NFC does not transmit here. The frame is handed to vSet_NFCwrbuf
                                // and goes out when setall calls vNFCWrite, and flag_send is left
                                // as it was.
                                vSet_NFCwrbuf(txbuf, send_long);
                            }
                        }
                        else
                        {
                            // Stale input is dropped before writing, so bytes read afterwards
                            // belong to this command's reply.
                            if (serialPort.BytesToRead > 0)
                            {
                                serialPort.DiscardInBuffer();
                            }

                            if (flag_data_type == 0)
                            {
                                // Only flag_data_type 0 writes to the port; other values still
                                // reach the state reset below.
                                serialPort.Write(txbuf, 0, send_long);
                                flag_send = 18;
                                read_time_out = 20;
                            }
                        }

                        // This runs whenever flag_send was 0, even if no branch wrote anything. It
                        // resets the receive counters, sets read_long to 9 and records command
                        // 0x07 in command_byte.
                        time1_count = 0;
                        read_long = 9;
                        read_num_now = 0;
                        command_byte = 0x07;
                    }
                }
                #endregion
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message + "  PWM校正失败");
            }
            #endregion
        }
        #endregion

        #region		//发送开关灯参数到输出函数
        /// <summary>
        /// Builds the 0x0D switch/light frame. The send and bin rules are the same as for
        /// send_adjust_pwm, and an exception is shown in a message.
        /// </summary>
        public void send_SwitchLight(byte flag_data_type)
        {
            //0=send to lunch  //2=send to save bin file buffer
            byte[] txbuf = new byte[180];
            byte[] rxbuf = new byte[90];
            byte check_sum;
            byte send_long_temp = 0;
            byte t;
            byte switch_event = 0;

            try
            {
                #region 发送给调试器
                if ((cfgINTERFACE == COMMINTERFACE.INT_NFC) || (cfgINTERFACE == COMMINTERFACE.INT_HID) || (serialPort.IsOpen) || (flag_data_type == 2))
                {
                    {
                        check_sum = 0;
                        txbuf[0] = 90;// 0x5a;
                        txbuf[1] = 255; // 0xff;
                        txbuf[2] = 0x0D;
                        txbuf[3] = 255; // 0xff;
                        txbuf[4] = 0;
                        txbuf[5] = 255; // 0xff;
                        txbuf[6] = 0;
                        txbuf[7] = 255; // 0xff;
                        send_long_temp = frame_long;

                        // Bit 0 comes from cb_enable_switch and bit 1 from cb_enable_light, giving
                        // a value from 0 to 3; both ticked gives 3.
                        if (cb_enable_switch.Checked)
                        {
                            switch_event = 1;
                        }
                        if (cb_enable_light.Checked)
                        {
                            switch_event += 2;
                        }
                        send_long_temp = val2buf_add0xFF(txbuf, send_long_temp, 1, switch_event);
                        // Each switchout percentage is scaled to 0..1023 and rounded half to even.
                        // For example, 50 gives 511.5, which becomes 512, and 100 gives 1023. A
                        // negative result makes Convert.ToUInt16 throw.
                        send_long_temp = val2buf_add0xFF(txbuf, send_long_temp, 2, Convert.ToUInt16(Math.Round(nud_switchout1.Value * (decimal)(1023.0 / 100), MidpointRounding.ToEven)));
                        send_long_temp = val2buf_add0xFF(txbuf, send_long_temp, 2, Convert.ToUInt16(Math.Round(nud_switchout2.Value * (decimal)(1023.0 / 100), MidpointRounding.ToEven)));
                        send_long_temp = val2buf_add0xFF(txbuf, send_long_temp, 2, Convert.ToUInt16(Math.Round(nud_switchout3.Value * (decimal)(1023.0 / 100), MidpointRounding.ToEven)));
                        send_long_temp = val2buf_add0xFF(txbuf, send_long_temp, 2, Convert.ToUInt16(Math.Round(nud_switchout4.Value * (decimal)(1023.0 / 100), MidpointRounding.ToEven)));
                        // These three values go out as single bytes. The explicit decimal-to-byte
                        // cast drops any fraction and throws OverflowException outside 0..255.
                        send_long_temp = val2buf_add0xFF(txbuf, send_long_temp, 1, (byte)(nud_lightoff.Value));
                        send_long_temp = val2buf_add0xFF(txbuf, send_long_temp, 1, (byte)(nud_lighton.Value));
                        send_long_temp = val2buf_add0xFF(txbuf, send_long_temp, 1, (byte)(nud_lightdelay.Value));
                        // switchout5 is written last, after the three single-byte values, so its
                        // payload position does not follow switchout1 to 4.
                        send_long_temp = val2buf_add0xFF(txbuf, send_long_temp, 2, Convert.ToUInt16(Math.Round(nud_switchout5.Value * (decimal)(1023.0 / 100), MidpointRounding.ToEven)));

                        txbuf[4] = (byte)((send_long_temp - frame_long) / 2);

                        for (t = frame_long; t < send_long_temp; t++)
                        {
                            if (t % 2 == 0)
                                check_sum = (byte)(check_sum + txbuf[t]);
                        }
                        txbuf[6] = check_sum;
                        send_long = send_long_temp;
                    }
                }
                #endregion

                #region //保存到BIN文件
                if (flag_data_type == 2)
                {
                    buf2buf_removeff(bin_buf, txbuf, send_long_temp, bin_offset);
                    bin_offset = (UInt32)(bin_offset + (send_long_temp / 2));
                }
                #endregion

                #region 发送命令
                else
                {
                    if (flag_send == 0)
                    {
                        if (cfgINTERFACE == COMMINTERFACE.INT_HID)
                        {
                            int c;

                            Array.Clear(GBUF, 0, GBUF.Length);
                            {
                                GBUF[0] = 0xa5;
                                GBUF[1] = 0x5a;
                                GBUF[2] = 0xaa;
                                GBUF[3] = 0x000;
                                GBUF[4] = 0x000;
                                GBUF[5] = 0x000;
                                GBUF[6] = 0x000;
                                GBUF[7] = send_long;
                                bUSBSendData(GBUF, HIDPACKSIZE);
                                Thread.Sleep(50);
                                if (myHidDevice.GetInput(myHidDevice.Inputs.ID))
                                {
                                    string str = "";
                                    for (int i = 0; i < 16; i++)
                                        str = str + myHidDevice.Inputs.DataBuf[i + 1].ToString("X2") + " ";
                                }
                            }


                            Array.Clear(GBUF, 0, HIDPACKSIZE);
                            for (byte i = 0; i < send_long; i++)
                            {
                                GBUF[i] = txbuf[i];
                            }

                            c = send_long / HIDPACKSIZE + send_long % HIDPACKSIZE > 0 ? 1 : 0;
                            for (byte i = 0; i < c; i++)
                            {
                                bUSBSendData(GBUF, HIDPACKSIZE);
                                Thread.Sleep(50);
                            }

                            richTBINFO.ResetText();
                            Thread.Sleep(500);
                            richTBINFO.Text = "##Wait Adjv...";

                            // Busy value 23 marks a pending switch/light command.
                            flag_send = 23;
                            read_time_out = 20;

                            vFetchDriverParam();
                        }
                        else if (cfgINTERFACE == COMMINTERFACE.INT_NFC)
                        {

                            if (flag_data_type == 0)
                            {
                                vSet_NFCwrbuf(txbuf, send_long);
                            }
                        }
                        else
                        {
                            if (serialPort.BytesToRead > 0)
                            {
                                serialPort.DiscardInBuffer();
                            }

                            if (flag_data_type == 0)
                            {
                                serialPort.Write(txbuf, 0, send_long);
                                flag_send = 23;
                                read_time_out = 20;
                            }
                        }

                        time1_count = 0;
                        read_long = 9;
                        read_num_now = 0;
                        command_byte = 0x0D;
                    }
                }
                #endregion
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
        #endregion

        #region		//发送调光信号电压到输出函数
        /// <summary>
        /// Same frame layout and dispatch as send_adjust_pwm, but with command 0x0B and busy value
        /// 21. The values come from tb_DimLine1..11 in ascending order, the opposite order to the
        /// PWM channels.
        /// </summary>
        public void send_adjust_dimLine(byte flag_data_type)
        {
            //0=send to lunch  //2=send to save bin file buffer
            byte[] txbuf = new byte[180];
            byte[] rxbuf = new byte[90];
            byte check_sum;
            byte send_long_temp = 0;

            #region 发送给调试器
            try
            {
                if ((cfgINTERFACE == COMMINTERFACE.INT_NFC) || (cfgINTERFACE == COMMINTERFACE.INT_HID) || (serialPort.IsOpen) || (flag_data_type == 2))
                #region
                {
                    {
                        check_sum = 0;
                        txbuf[0] = 90;// 0x5a;
                        txbuf[1] = 255; // 0xff;
                        txbuf[2] = 0x0B;
                        txbuf[3] = 255; // 0xff;
                        txbuf[4] = 0;
                        txbuf[5] = 255; // 0xff;
                        txbuf[6] = 0;
                        txbuf[7] = 255; // 0xff;
                        send_long_temp = frame_long;

                        send_long_temp = val2buf_add0xFF(txbuf, send_long_temp, 2, Convert.ToUInt16(tb_DimLine1.Text));
                        send_long_temp = val2buf_add0xFF(txbuf, send_long_temp, 2, Convert.ToUInt16(tb_DimLine2.Text));
                        send_long_temp = val2buf_add0xFF(txbuf, send_long_temp, 2, Convert.ToUInt16(tb_DimLine3.Text));
                        send_long_temp = val2buf_add0xFF(txbuf, send_long_temp, 2, Convert.ToUInt16(tb_DimLine4.Text));
                        send_long_temp = val2buf_add0xFF(txbuf, send_long_temp, 2, Convert.ToUInt16(tb_DimLine5.Text));
                        send_long_temp = val2buf_add0xFF(txbuf, send_long_temp, 2, Convert.ToUInt16(tb_DimLine6.Text));
                        send_long_temp = val2buf_add0xFF(txbuf, send_long_temp, 2, Convert.ToUInt16(tb_DimLine7.Text));
                        send_long_temp = val2buf_add0xFF(txbuf, send_long_temp, 2, Convert.ToUInt16(tb_DimLine8.Text));
                        send_long_temp = val2buf_add0xFF(txbuf, send_long_temp, 2, Convert.ToUInt16(tb_DimLine9.Text));
                        send_long_temp = val2buf_add0xFF(txbuf, send_long_temp, 2, Convert.ToUInt16(tb_DimLine10.Text));
                        send_long_temp = val2buf_add0xFF(txbuf, send_long_temp, 2, Convert.ToUInt16(tb_DimLine11.Text));

                        txbuf[4] = (byte)((send_long_temp - frame_long) / 2);

                        for (byte t = frame_long; t < send_long_temp; t++)
                        {
                            if (t % 2 == 0)
                                check_sum = (byte)(check_sum + txbuf[t]);
                        }
                        txbuf[6] = check_sum;
                        send_long = send_long_temp;
                    }
                }
                #endregion

                #region //保存到BIN文件
                if (flag_data_type == 2)
                {
                    buf2buf_removeff(bin_buf, txbuf, send_long_temp, bin_offset);
                    bin_offset = (UInt32)(bin_offset + (send_long_temp / 2));
                }
                #endregion

                #region 发送命令
                else
                {
                    if (flag_send == 0)
                    {
                        if (cfgINTERFACE == COMMINTERFACE.INT_HID)
                        {
                            int c;

                            Array.Clear(GBUF, 0, GBUF.Length);
                            {
                                GBUF[0] = 0xa5;
                                GBUF[1] = 0x5a;
                                GBUF[2] = 0xaa;
                                GBUF[3] = 0x000;
                                GBUF[4] = 0x000;
                                GBUF[5] = 0x000;
                                GBUF[6] = 0x000;
                                GBUF[7] = send_long;
                                bUSBSendData(GBUF, HIDPACKSIZE);
                                Thread.Sleep(50);
                                if (myHidDevice.GetInput(myHidDevice.Inputs.ID))
                                {
                                    string str = "";
                                    for (int i = 0; i < 16; i++)
                                        str = str + myHidDevice.Inputs.DataBuf[i + 1].ToString("X2") + " ";
                                }
                            }


                            Array.Clear(GBUF, 0, HIDPACKSIZE);
                            for (byte i = 0; i < send_long; i++)
                            {
                                GBUF[i] = txbuf[i];
                            }

                            c = send_long / HIDPACKSIZE + send_long % HIDPACKSIZE > 0 ? 1 : 0;
                            for (byte i = 0; i < c; i++)
                            {
                                bUSBSendData(GBUF, HIDPACKSIZE);
                                Thread.Sleep(50);
                            }

                            richTBINFO.ResetText();
                            Thread.Sleep(500);
                            richTBINFO.Text = "##Wait Adjv...";

                            flag_send = 21;
                            read_time_out = 20;

                            vFetchDriverParam();
                        }
                        else if (cfgINTERFACE == COMMINTERFACE.INT_NFC)
                        {

                            if (flag_data_type == 0)
                            {
                                vSet_NFCwrbuf(txbuf, send_long);
                            }
                        }
                        else
                        {
                            if (serialPort.BytesToRead > 0)
                            {
                                serialPort.DiscardInBuffer();
                            }

                            if (flag_data_type == 0)
                            {
                                serialPort.Write(txbuf, 0, send_long);
                                flag_send = 21;
                                read_time_out = 20;
                            }
                        }

                        time1_count = 0;
                        read_long = 9;
                        read_num_now = 0;
                        command_byte = 0x0B;
                    }
                }
                #endregion
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message + "  信号线电压校正失败");
            }
            #endregion
        }
        #endregion
        #region		//发送拆分的参数到DIR0、DAC、EXC
        /// <summary>
        /// setall is async void, so this handler returns at its first await while the remaining
        /// commands continue on the UI thread.
        /// </summary>
        private void button_configure_param_Click(object sender, System.EventArgs e)
        {
            setall();
        }

        /// <summary>
        /// Sends the general parameters first, then the optional commands selected by the Jobs
        /// bits: 0x08 volt, 0x20 current, 0x02 PWM, 0x40 dim line and 0x80 switch/light. The first
        /// four also require bProduceOrUser == 1. Any interface other than NFC or COM, such as HID,
        /// gets only send_param_datas.
        /// </summary>
        private async void setall()
        {
            int port = getPortNo();
            // The NFC write length starts at zero, so the frames collected by the calls below form
            // one buffer for the single vNFCWrite.
            nfc_wrbuflen = 0;

            //先发非透传命令

            send_param_datas(0);
            // cmd_count counts the commands called in this run. On the serial path it ends as 1
            // plus the number of optional commands called, for example 3 when two job bits pass.
            cmd_count = 1;

            //再发透传命令
            configure_count = 0;
            flag_configure_all = true;

            if (cfgINTERFACE == COMMINTERFACE.INT_NFC)
            {
                if (Check_jobs(Jobs, 0x08) && (bProduceOrUser == 1)) { send_adjust_volt_datas(0); }
                if (Check_jobs(Jobs, 0x20) && (bProduceOrUser == 1)) { send_adjust_current_datas(0); }
                if (Check_jobs(Jobs, 0x02) && (bProduceOrUser == 1)) { send_adjust_pwm(0); }
                if (Check_jobs(Jobs, 0x40) && (bProduceOrUser == 1)) { send_adjust_dimLine(0); }
                if (Check_jobs(Jobs, 0x80)) { send_SwitchLight(0); }

                vNFCWrite(nfc_wrbuf, nfc_wrbuflen, NFCtype, port);
            }
            else if (cfgINTERFACE == COMMINTERFACE.INT_COM)
            {
                // Each optional command first waits 800 ms, and await hands the UI thread back
                // during the wait. Each sender transmits only while flag_send is 0, and the serial
                // branch sets it nonzero, so a command here goes out only if flag_send was cleared
                // during the preceding wait.
                if (Check_jobs(Jobs, 0x08) && (bProduceOrUser == 1))
                {
                    await Task.Delay(800);
                    send_adjust_volt_datas(0);
                    cmd_count++;
                }
                if (Check_jobs(Jobs, 0x20) && (bProduceOrUser == 1))
                {
                    await Task.Delay(800);
                    send_adjust_current_datas(0);
                    cmd_count++;
                }
                if (Check_jobs(Jobs, 0x02) && (bProduceOrUser == 1))
                {
                    await Task.Delay(800);
                    send_adjust_pwm(0);
                    cmd_count++;
                }
                if (Check_jobs(Jobs, 0x40) && (bProduceOrUser == 1))
                {
                    await Task.Delay(800);
                    send_adjust_dimLine(0);
                    cmd_count++;
                }
                if (Check_jobs(Jobs, 0x80))
                {
                    await Task.Delay(800);
                    send_SwitchLight(0);
                    cmd_count++;
                }
                // flag_read_ok is cleared only on the serial path, after the last optional command
                // has been called.
                flag_read_ok = 0;                
            }
        }

        #endregion

        #region//发送-接收函数
        /// <summary>
        /// Writes txlen bytes from offset on serialPort2, optionally waits about 25 ms, then
        /// assembles a 0x3a-framed reply in rxbuf through setRdata. It returns the full frame
        /// length when a frame completes, 0 when no reply is expected, and otherwise the partial
        /// count reached when polling ends. Exceptions are swallowed and also return the count
        /// reached.
        /// </summary>
        byte tx2rx(byte[] txbuf, byte offset, byte txlen, bool responseExpected, bool waitAfterSend, byte[] rxbuf)
        {
            byte rxlen = 0;
            int rxbyte = 0;
            int i = 0;
            byte[] rxraw = new byte[1024];

            Stopwatch sw = new Stopwatch();

            try
            {
                // Drops bytes left over from earlier traffic so the reply parser starts from a
                // clean port.
                serialPort2.DiscardInBuffer();
                serialPort2.Write(txbuf, offset, txlen);
                if (waitAfterSend | responseExpected)
                {
                    sw.Reset();
                    sw.Start();
                    // Busy-waits in 5 ms sleeps until 25 ms have elapsed; this wait runs if either
                    // flag is set.
                    while (sw.ElapsedMilliseconds < 5 * 5)
                        Thread.Sleep(5);
                }

                if (!responseExpected) { return rxlen; }

                // rxbuf is zeroed so that every slot beyond the received frame holds 0.
                for (int j = 0; j < rxbuf.Length; j++)
                {
                    rxbuf[j] = 0;
                }
                do
                {
                    // Only idle polls count toward the limit: i grows when no byte is waiting. A
                    // steady stream of bytes that never completes a frame therefore keeps the loop
                    // running.
                    if (serialPort2.BytesToRead > 0)
                    {
                        rxbyte = serialPort2.ReadByte();
                        if (setRdata(rxbuf, ref rxlen, rxbyte))
                        {
                            break;
                        }

                    }
                    else
                    {
                        // Each idle poll waits about 10 ms, so 50 of them give roughly 500 ms of
                        // silence before the loop gives up.
                        sw.Reset();
                        sw.Start();
                        while (sw.ElapsedMilliseconds < 2 * 5)
                            Thread.Sleep(5);
                        i++;
                    }
                } while (i < 10 * 5);                
            }
            catch (Exception) { }

            return rxlen;
        }
        /// <summary>
        /// Frame assembler fed one byte per call. It hunts for 0x3a, keeps the next three bytes,
        /// takes the length from rxbuf[3] and stops at rxbuf[3] + 7 bytes. It returns true only on
        /// the byte that completes the frame. rxlen carries the state between calls, so the caller
        /// must start it at 0.
        /// </summary>
        bool setRdata(byte[] rxbuf, ref byte rxlen, int rdata)
        {
            bool ret = false;
            // ReadByte returns -1 at end of stream; that value is ignored and the state does not
            // change.
            if (rdata == -1)
            {
                return ret;
            }

            if (rxlen == 0)
            {
                // Any byte before the 0x3a start byte is dropped.
                if (rdata == 0x3a)
                {
                    rxbuf[rxlen] = (byte)(rdata);
                    rxlen = 1;
                }
            }
            else if (rxlen < 4)
            {
                rxbuf[rxlen] = (byte)(rdata);
                rxlen++;
                if (rxlen == 4)
                {
                    // A declared length that would not fit in rxbuf restarts the hunt for a start
                    // byte. For example, rxbuf[3] = 20 with a 16-byte rxbuf needs 27 bytes, so the
                    // frame is discarded.
                    if (rxbuf[3] + 7 > rxbuf.Length)
                    {
                        rxlen = 0;
                    }
                }
            }
            else if (rxlen < (rxbuf[3] + 7))
            {
                rxbuf[rxlen] = (byte)(rdata);
                rxlen++;

                // With rxbuf[3] = 5 the frame totals 12 bytes, and true is returned when the 12th
                // byte arrives. Later bytes match no branch and are not stored.
                if (rxlen == (rxbuf[3] + 7))
                {
                    ret = true;
                }
            }
            return ret;
        }

        #endregion
        //退出函数
        private void Window_LED_Programer_FormClosed(object sender, System.Windows.Forms.FormClosedEventArgs e)
        {
            // Stops timer1 once the form has closed so it raises no more ticks.
            timer1.Stop();
            if (serialPort.IsOpen)
            {
            }
        }

        private void Window_LED_Programer_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
        {

        }
        #region   //选择线路系列号及恢复默认设置值函数
        /// <summary>
        /// Loads the rated values for selected_model from row 1 of the tables into ed_P, ed_U, ed_I
        /// and zx_U, fills textBox_Max_I and shows the values in label_text_IUP. With no model it
        /// zeroes ed_I, ed_U and ed_P but leaves zx_U. With no series it only shows a message.
        /// flag_language 0 selects the English messages.
        /// </summary>
        public void restore_defaults_Click()
        {
            if (series_count > 0)
            {
                if (model_count[0] > 0)
                {
                    // Setting SelectedIndex can raise the combo box's SelectedIndexChanged
                    // handlers before the table values are read.
                    comboBox_model.SelectedIndex = selected_model;
                    try
                    {
                        // Columns are taken modulo MAXMODEL, so selected_model wraps instead of
                        // indexing past the tables. For example, with MAXMODEL 10, model 12 reads
                        // column 2.
                        ed_P = max_P_buf[1, (selected_model) % MAXMODEL];
                        ed_U = max_U_buf[1, (selected_model) % MAXMODEL];
                        ed_I = max_I_buf[1, (selected_model) % MAXMODEL];
                        zx_U = min_U_buf[1, (selected_model) % MAXMODEL];
                        textBox_Max_I.Text = Convert.ToString(def_I_buf[1, (selected_model) % MAXMODEL]);
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.Message);
                    }


                }
                else
                {
                    ed_I = 0;
                    ed_U = 0;
                    ed_P = 0;
                    textBox_Max_I.Text = "0";
                    textBox_Max_I.Text = Convert.ToString(ed_I);

                    if (flag_language == 0)
                    { MessageBox.Show("No model"); }
                    else
                    { MessageBox.Show("该系列无型号"); }
                }

                // Example: ed_I 0.7, ed_U 42 and ed_P 30 give "I:0.7A  U:42V  P:30W".
                label_text_IUP.Text = "I:" + Convert.ToString(ed_I) + "A" + "  U:" + Convert.ToString(ed_U) + "V" + "  P:" + Convert.ToString(ed_P) + "W";
            }
            else
            {
                if (flag_language == 0)
                { MessageBox.Show("No series"); }
                else
                { MessageBox.Show("没有产品系列"); }
            }

        }
        /// <summary>
        /// Full reset for the selected model. It first loads the rated values via
        /// restore_defaults_Click, then sets current, the min/off/on levels and OTP from the same
        /// table column. It then applies fixed dimming options, the dim curve, the timing schedule
        /// and the L-NTCP pairs, and finally unchecks checkBox_LockDriver. The table reads here run
        /// even when restore_defaults_Click reported no series or no model.
        /// </summary>
        private void button_restore_defaults_Click(object sender, System.EventArgs e)
        {
            restore_defaults_Click();

            Iset1.Value = Convert.ToDecimal(def_I_buf[1, (selected_model) % MAXMODEL]);
            textBox_min_value.Text = Convert.ToString(min_I_out_buf[1, (selected_model) % MAXMODEL]);
            textBox_off_value.Text = Convert.ToString(off_I_buf[1, (selected_model) % MAXMODEL]);
            textBox_on_value.Text = Convert.ToString(on_I_buf[1, (selected_model) % MAXMODEL]);

            // For any of the three variant flags, the OTP shown is the table value minus DeltaTC
            // and DeltaOTP, capped at OTPSpecTc. For example, a table value of 120 with deltas 5
            // and 10 gives 105, shown as 100 if OTPSpecTc is 100. Otherwise the table value is
            // shown unchanged.
            if ((bOsramver == true) || (bMOSOSVIPVer == true) || (bACUITY == true))
            {
                OTPSetTcX = (Byte)(otp_buf[1, (selected_model) % MAXMODEL] - DeltaTC - DeltaOTP);
                if (OTPSetTcX >= OTPSpecTc)
                { textBox_OTP.Text = Convert.ToString(OTPSpecTc); }
                else
                { textBox_OTP.Text = Convert.ToString(OTPSetTcX); }
            }
            else
                textBox_OTP.Text = Convert.ToString(otp_buf[1, (selected_model) % MAXMODEL]);

            comboBox_dimming_vol.SelectedIndex = 0;
            checkBox_enable_opposite.Checked = false;

            // An off_or_no value of 0 leaves output-off unchecked; any other value checks it.
            if (off_or_no[1, (selected_model) % MAXMODEL] == 0x00)
            {
                checkBox_output_off_enable.Checked = false;
            }
            else
            {
                checkBox_output_off_enable.Checked = true;
            }


            // Only a model other than User-defined disables checkBox_enable_xx_compensate. For
            // User-defined, its Enabled state is left as it was.
            if (comboBox_model.Text == "User-defined")
            {

            }
            else
            {
                checkBox_enable_xx_compensate.Enabled = false;
            }

            // tabPage2_2 is refreshed after the curve and schedule defaults change, and
            // panel_compensate after the compensation pairs are reset.
            Update_dim_curve();
            timing_dim_defaults_Click();

            tabPage2_2.Refresh();

            defaults_Click();

            panel_compensate.Refresh();

            checkBox_LockDriver.Checked = false;

        }
        #endregion	

        #region  //调光方式默认设置值函数
        /// <summary>
        /// Restores the dimming options by fixed list positions in three combo boxes. Each index
        /// must exist in that box's items, or setting it throws.
        /// </summary>
        public void DIM_defaults_Click()
        {
            checkBox_sense_direction.Checked = false;
            comboBox_DIM_gear.SelectedIndex = 1;
            comboBox_PWM_rate.SelectedIndex = 8;
            comboBox_resistance_gear.SelectedIndex = 5;

        }
        private void button_DIM_defaults_Click(object sender, System.EventArgs e)
        {
            DIM_defaults_Click();
        }
        #endregion	
        #region  //HR-16s时间调光参数默认设置值函数
        /// <summary>
        /// Fills schedule slots 1 to 7 of Lth and Ltr from the two arrays below. Entries 1..7 must
        /// therefore be a DateTimePicker and a NumericUpDown respectively, and slot 0 is not
        /// touched.
        /// </summary>
        public void timing_dim_defaults_Click()
        {
            // The designer's schedule: hours after 17:00 today, and levels.
            int[] hours = { 0, 2, 4, 7, 10, 12, 14 };
            // The times start at 17:00 today and cross midnight. For example, k = 4 gives 17 + 7 =
            // 24 hours, which is 00:00 tomorrow, and the last slot is 07:00 tomorrow at level 0.
            int[] levels = { 50, 100, 50, 50, 20, 60, 0 };
            for (int k = 1; k < 8; k++)
            {
                ((DateTimePicker)Lth[k]).Value = DateTime.Now.Date.AddHours(17 + hours[k - 1]);
                ((NumericUpDown)Ltr[k]).Value = levels[k - 1];
            }
        }
        private void button_timing_dim_defaults_Click(object sender, System.EventArgs e)
        {
            timing_dim_defaults_Click();
            tabPage2_2.Refresh();
        }
        #endregion	
        #region	 //L-NTCP功能 默认设置函数
        /// <summary>
        /// Resets the fourteen L-NTCP pairs: every IP becomes 100 and kH runs from 10 up to 36 in
        /// steps of 2, so kH n is 8 + 2n. These values already satisfy check_GSBC_param's rule that
        /// no kH is below the previous one.
        /// </summary>
        public void defaults_Click()
        {
            // promptOrNot is false while the boxes are rewritten and set true afterwards, so any
            // code that checks it sees false during these updates. An exception in between would
            // leave it false.
            promptOrNot = false;

            checkBox_enable_compensate.Checked = true;

            textBox_IP1.Text = Convert.ToString(100);
            textBox_IP2.Text = Convert.ToString(100);
            textBox_IP3.Text = Convert.ToString(100);
            textBox_IP4.Text = Convert.ToString(100);
            textBox_IP5.Text = Convert.ToString(100);
            textBox_IP6.Text = Convert.ToString(100);
            textBox_IP7.Text = Convert.ToString(100);
            textBox_IP8.Text = Convert.ToString(100);
            textBox_IP9.Text = Convert.ToString(100);
            textBox_IP10.Text = Convert.ToString(100);
            textBox_IP11.Text = Convert.ToString(100);
            textBox_IP12.Text = Convert.ToString(100);
            textBox_IP13.Text = Convert.ToString(100);
            textBox_IP14.Text = Convert.ToString(100);

            textBox_kH1.Text = Convert.ToString(10);
            textBox_kH2.Text = Convert.ToString(12);
            textBox_kH3.Text = Convert.ToString(14);
            textBox_kH4.Text = Convert.ToString(16);
            textBox_kH5.Text = Convert.ToString(18);
            textBox_kH6.Text = Convert.ToString(20);
            textBox_kH7.Text = Convert.ToString(22);
            textBox_kH8.Text = Convert.ToString(24);
            textBox_kH9.Text = Convert.ToString(26);
            textBox_kH10.Text = Convert.ToString(28);
            textBox_kH11.Text = Convert.ToString(30);
            textBox_kH12.Text = Convert.ToString(32);
            textBox_kH13.Text = Convert.ToString(34);
            textBox_kH14.Text = Convert.ToString(36);

            promptOrNot = true;
        }
        private void button_defaults_Click(object sender, System.EventArgs e)
        {
            defaults_Click();
            panel_compensate.Refresh();
        }

        private void linkLabel_brivovik_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            System.Diagnostics.Process.Start("www.ledvendor.example");
        }
        #endregion
        #region 密码验证
        /// <summary>
        /// Steps click_form_flag through a three-stage click sequence. The first click arms it.
        /// From state 1 or 2, a click advances it by one only when click_form_count at that moment
        /// is greater than 15 and less than 25. Every click in state 1 or 2 also resets the count
        /// to 0, and state 3 ignores further clicks.
        /// </summary>
        private void Window_LED_Programer_Click(object sender, System.EventArgs e)
        {
            if (click_form_flag == 0)
            {
                click_form_flag = 1;
                click_form_count = 0;
            }
            else if (click_form_flag == 1)
            {
                if ((click_form_count > 15) & (click_form_count < 25))
                {
                    click_form_flag = 2;
                }
                click_form_count = 0;
            }
            else if (click_form_flag == 2)
            {
                if ((click_form_count > 15) & (click_form_count < 25))
                {
                    click_form_flag = 3;
                }
                click_form_count = 0;
            }

        }
        #endregion
        #region	 //调光曲线重绘函数
        /// <summary>
        /// This handler draws nothing itself; it only sets the shared flag_count_paint_time_curve
        /// to 2.
        /// </summary>
        private void tabPage2_2_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
        {
            flag_count_paint_time_curve = 2;
        }
        #endregion
        /// <summary>
        /// Parses the fourteen IP and kH boxes into entries 1..14 of byte_IP and byte_KH, clamps
        /// them and caps sj_I at ed_I. It writes the clamped values back to the boxes when
        /// flag_change_GSBC is true or parsing failed. It returns true only when every box parsed
        /// and nothing had to be clamped.
        /// </summary>
        public bool check_GSBC_param(bool flag_change_GSBC)
        {
            bool ret = true;
            byte i;
            byte Max_Ip = 0;

            // Entry 0 of each array is a 0 sentinel, so byte_KH[1] is compared against 0 in the
            // ordering rule.
            byte_IP[0] = 0;
            byte_KH[0] = 0;
            ret = true;
            try
            {
                // Convert.ToByte throws on empty, non-numeric, negative or above-255 text. Values
                // from boxes before the failing one are stored, while later entries keep whatever
                // the arrays held before.
                byte_IP[1] = Convert.ToByte(textBox_IP1.Text);
                byte_IP[2] = Convert.ToByte(textBox_IP2.Text);
                byte_IP[3] = Convert.ToByte(textBox_IP3.Text);
                byte_IP[4] = Convert.ToByte(textBox_IP4.Text);
                byte_IP[5] = Convert.ToByte(textBox_IP5.Text);
                byte_IP[6] = Convert.ToByte(textBox_IP6.Text);
                byte_IP[7] = Convert.ToByte(textBox_IP7.Text);
                byte_IP[8] = Convert.ToByte(textBox_IP8.Text);
                byte_IP[9] = Convert.ToByte(textBox_IP9.Text);
                byte_IP[10] = Convert.ToByte(textBox_IP10.Text);
                byte_IP[11] = Convert.ToByte(textBox_IP11.Text);
                byte_IP[12] = Convert.ToByte(textBox_IP12.Text);
                byte_IP[13] = Convert.ToByte(textBox_IP13.Text);
                byte_IP[14] = Convert.ToByte(textBox_IP14.Text);

                byte_KH[1] = Convert.ToByte(textBox_kH1.Text);
                byte_KH[2] = Convert.ToByte(textBox_kH2.Text);
                byte_KH[3] = Convert.ToByte(textBox_kH3.Text);
                byte_KH[4] = Convert.ToByte(textBox_kH4.Text);
                byte_KH[5] = Convert.ToByte(textBox_kH5.Text);
                byte_KH[6] = Convert.ToByte(textBox_kH6.Text);
                byte_KH[7] = Convert.ToByte(textBox_kH7.Text);
                byte_KH[8] = Convert.ToByte(textBox_kH8.Text);
                byte_KH[9] = Convert.ToByte(textBox_kH9.Text);
                byte_KH[10] = Convert.ToByte(textBox_kH10.Text);
                byte_KH[11] = Convert.ToByte(textBox_kH11.Text);
                byte_KH[12] = Convert.ToByte(textBox_kH12.Text);
                byte_KH[13] = Convert.ToByte(textBox_kH13.Text);
                byte_KH[14] = Convert.ToByte(textBox_kH14.Text);
            }
            catch (Exception ex)
            {
                ret = false;
                Console.WriteLine(ex.Message);
                // Forces the rewrite below. The parameter is a local copy, so the caller's
                // variable is unaffected.
                flag_change_GSBC = true;
            }

            try
            {
                // sj_I takes the current setting but never exceeds ed_I. For example, 1.2 with
                // ed_I 1.0 becomes 1.0, while Iset1 itself keeps 1.2.
                sj_I = (float)(Convert.ToDouble(Iset1.Value));
                if (sj_I > ed_I)
                {
                    sj_I = ed_I;
                }
            }
            catch (Exception ex)
            {
                // On failure, the setting, rated current and sj_I are reloaded from row 1 of the
                // tables for selected_model.
                Iset1.Value = Convert.ToDecimal(def_I_buf[1, (selected_model) % MAXMODEL]);
                ed_I = max_I_buf[1, (selected_model) % MAXMODEL];
                sj_I = def_I_buf[1, (selected_model) % MAXMODEL];
                MessageBox.Show(ex.Message);
            }

            // Order inside the loop matters. IP and kH are capped first, then kH is raised to the
            // previous, already capped, kH, so the sequence never decreases and stays within
            // KH_MAX. For example, kH 12, 10, 14 become 12, 12, 14 and ret becomes false.
            for (i = 1; i <= 14; i++)
            {
                if (byte_IP[i] > BUCHANG_MAX)
                {
                    byte_IP[i] = BUCHANG_MAX;
                    ret = false;
                }
                if (byte_KH[i] > KH_MAX)
                {
                    byte_KH[i] = KH_MAX;
                    ret = false;
                }
                if (byte_KH[i] < byte_KH[i - 1])
                {
                    byte_KH[i] = byte_KH[i - 1];
                    ret = false;
                }
                if (Max_Ip < byte_IP[i])
                    Max_Ip = byte_IP[i];
            }

            // The write-back uses the clamped arrays, so the boxes show the values that
            // check_GSBC_param settled on.
            if (flag_change_GSBC)
            {
                textBox_IP1.Text = Convert.ToString(byte_IP[1]);
                textBox_IP2.Text = Convert.ToString(byte_IP[2]);
                textBox_IP3.Text = Convert.ToString(byte_IP[3]);
                textBox_IP4.Text = Convert.ToString(byte_IP[4]);
                textBox_IP5.Text = Convert.ToString(byte_IP[5]);
                textBox_IP6.Text = Convert.ToString(byte_IP[6]);
                textBox_IP7.Text = Convert.ToString(byte_IP[7]);
                textBox_IP8.Text = Convert.ToString(byte_IP[8]);
                textBox_IP9.Text = Convert.ToString(byte_IP[9]);
                textBox_IP10.Text = Convert.ToString(byte_IP[10]);
                textBox_IP11.Text = Convert.ToString(byte_IP[11]);
                textBox_IP12.Text = Convert.ToString(byte_IP[12]);
                textBox_IP13.Text = Convert.ToString(byte_IP[13]);
                textBox_IP14.Text = Convert.ToString(byte_IP[14]);
                textBox_kH1.Text = Convert.ToString(byte_KH[1]);
                textBox_kH2.Text = Convert.ToString(byte_KH[2]);
                textBox_kH3.Text = Convert.ToString(byte_KH[3]);
                textBox_kH4.Text = Convert.ToString(byte_KH[4]);
                textBox_kH5.Text = Convert.ToString(byte_KH[5]);
                textBox_kH6.Text = Convert.ToString(byte_KH[6]);
                textBox_kH7.Text = Convert.ToString(byte_KH[7]);
                textBox_kH8.Text = Convert.ToString(byte_KH[8]);
                textBox_kH9.Text = Convert.ToString(byte_KH[9]);
                textBox_kH10.Text = Convert.ToString(byte_KH[10]);
                textBox_kH11.Text = Convert.ToString(byte_KH[11]);
                textBox_kH12.Text = Convert.ToString(byte_KH[12]);
                textBox_kH13.Text = Convert.ToString(byte_KH[13]);
                textBox_kH14.Text = Convert.ToString(byte_KH[14]);
            }
            return ret;
        }
    }
}
