/*
 * Handles the buttons and boxes of the calibration, switch, dimming and configuration-file pages
 * by handing their work to shared read, send and drawing routines. Those routines take a mode
 * number: 0 from the page buttons, 1 from the production programmer button and 2 when a file is
 * saved, where bin_offset shows how far bin_buf has been filled. Importing scans for records of
 * start byte 0x5A, command, data length and checksum followed by the data, placed after a
 * four-byte header, and feeds each to getpara. Box and picker edits only mark or redraw curves;
 * timer1 draws the compensation curve once flag_GSBC_change is set.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace Config
{
    public partial class Window_LED_Programer : Form
    {
        #region 校准与开关页
        /// <summary>
        /// The read button passes step 0, and the step buttons further down pass 1 to 10 to the
        /// same routine; the current page pairs its buttons with Read_adjustcurrent the same way.
        /// </summary>
        private void bt_read_adjustvolt_Click(object sender, EventArgs e)
        {
            Read_adjustvolt(0);
        }

        /// <summary>
        /// The buttons send with mode 0; the configuration file save calls this same routine with 2
        /// so that its record lands in the file.
        /// </summary>
        private void bt_adjust_volt_Click(object sender, EventArgs e)
        {
            send_adjust_volt_datas(0);
        }

        private void bt_read_adjustcurrent_Click(object sender, EventArgs e)
        {
            Read_adjustcurrent(0);
        }

        private void bt_adjustcurrent_Click(object sender, EventArgs e)
        {
            send_adjust_current_datas(0);
        }

        private void bt_readpwm_Click(object sender, EventArgs e)
        {
            Read_adjustpwm(0);
        }

        private void bt_setpwm_Click(object sender, EventArgs e)
        {
            send_adjust_pwm(0);
        }

        private void bt_readDimLine_Click(object sender, EventArgs e)
        {
            Read_adjust_DimLine();
        }

        private void bt_adjustDimLine_Click(object sender, EventArgs e)
        {
            send_adjust_dimLine(0);
        }

        private void bt_readswitch_Click(object sender, EventArgs e)
        {
            Read_SwitchLight();
        }

        private void bt_setswitch_Click(object sender, EventArgs e)
        {
            send_SwitchLight(0);
        }

        private void bt_read_input_Click(object sender, EventArgs e)
        {
            Read_inputpara();
        }

        /// <summary>
        /// The step buttons ask the driver to go to their step of the table.
        /// </summary>
        private void bt_adjustU1_Click(object sender, EventArgs e) { Read_adjustvolt(1); }
        private void bt_adjustU2_Click(object sender, EventArgs e) { Read_adjustvolt(2); }
        private void bt_adjustU3_Click(object sender, EventArgs e) { Read_adjustvolt(3); }
        private void bt_adjustU4_Click(object sender, EventArgs e) { Read_adjustvolt(4); }
        private void bt_adjustU5_Click(object sender, EventArgs e) { Read_adjustvolt(5); }
        private void bt_adjustU6_Click(object sender, EventArgs e) { Read_adjustvolt(6); }
        private void bt_adjustU7_Click(object sender, EventArgs e) { Read_adjustvolt(7); }
        private void bt_adjustU8_Click(object sender, EventArgs e) { Read_adjustvolt(8); }
        private void bt_adjustU9_Click(object sender, EventArgs e) { Read_adjustvolt(9); }
        private void bt_adjustU10_Click(object sender, EventArgs e) { Read_adjustvolt(10); }
        private void bt_adjustiok1_Click(object sender, EventArgs e) { Read_adjustcurrent(1); }
        private void bt_adjustiok2_Click(object sender, EventArgs e) { Read_adjustcurrent(2); }
        private void bt_adjustiok3_Click(object sender, EventArgs e) { Read_adjustcurrent(3); }
        private void bt_adjustiok4_Click(object sender, EventArgs e) { Read_adjustcurrent(4); }
        private void bt_adjustiok5_Click(object sender, EventArgs e) { Read_adjustcurrent(5); }
        private void bt_adjustiok6_Click(object sender, EventArgs e) { Read_adjustcurrent(6); }
        private void bt_adjustiok7_Click(object sender, EventArgs e) { Read_adjustcurrent(7); }
        private void bt_adjustiok8_Click(object sender, EventArgs e) { Read_adjustcurrent(8); }
        private void bt_adjustiok9_Click(object sender, EventArgs e) { Read_adjustcurrent(9); }
        private void bt_adjustiok10_Click(object sender, EventArgs e) { Read_adjustcurrent(10); }
        /// <summary>
        /// Pickers 1 and 7, the first and last steps of the schedule, also recompute the midnight
        /// point; every picker updates its own step in iTiming before the chart is redrawn.
        /// </summary>
        private void dateTimePicker1_ValueChanged(object sender, EventArgs e) { iTiming.update_dtx(1); iTiming.update_midnight(); draw_chart(null, null); }
        private void dateTimePicker2_ValueChanged(object sender, EventArgs e) { iTiming.update_dtx(2); draw_chart(null, null); }
        private void dateTimePicker3_ValueChanged(object sender, EventArgs e) { iTiming.update_dtx(3); draw_chart(null, null); }
        private void dateTimePicker4_ValueChanged(object sender, EventArgs e) { iTiming.update_dtx(4); draw_chart(null, null); }
        private void dateTimePicker5_ValueChanged(object sender, EventArgs e) { iTiming.update_dtx(5); draw_chart(null, null); }
        private void dateTimePicker6_ValueChanged(object sender, EventArgs e) { iTiming.update_dtx(6); draw_chart(null, null); }
        private void dateTimePicker7_ValueChanged(object sender, EventArgs e) { iTiming.update_dtx(7); iTiming.update_midnight(); draw_chart(null, null); }
        /// <summary>
        /// Each of the 28 kH and IP boxes only marks the curve as changed, so filling many boxes in
        /// a row costs one redraw on the next timer1 tick.
        /// </summary>
        private void textBox_kH1_TextChanged_1(object sender, EventArgs e) { GSBC_changed(); }
        private void textBox_kH2_TextChanged_1(object sender, EventArgs e) { GSBC_changed(); }
        private void textBox_kH3_TextChanged_1(object sender, EventArgs e) { GSBC_changed(); }
        private void textBox_kH4_TextChanged_1(object sender, EventArgs e) { GSBC_changed(); }
        private void textBox_kH5_TextChanged_1(object sender, EventArgs e) { GSBC_changed(); }
        private void textBox_kH6_TextChanged_1(object sender, EventArgs e) { GSBC_changed(); }
        private void textBox_kH7_TextChanged_1(object sender, EventArgs e) { GSBC_changed(); }
        private void textBox_kH8_TextChanged_1(object sender, EventArgs e) { GSBC_changed(); }
        private void textBox_kH9_TextChanged_1(object sender, EventArgs e) { GSBC_changed(); }
        private void textBox_kH10_TextChanged_1(object sender, EventArgs e) { GSBC_changed(); }
        private void textBox_kH11_TextChanged_1(object sender, EventArgs e) { GSBC_changed(); }
        private void textBox_kH12_TextChanged_1(object sender, EventArgs e) { GSBC_changed(); }
        private void textBox_kH13_TextChanged_1(object sender, EventArgs e) { GSBC_changed(); }
        private void textBox_kH14_TextChanged_1(object sender, EventArgs e) { GSBC_changed(); }
        private void textBox_IP1_TextChanged_1(object sender, EventArgs e) { GSBC_changed(); }
        private void textBox_IP2_TextChanged_1(object sender, EventArgs e) { GSBC_changed(); }
        private void textBox_IP3_TextChanged_1(object sender, EventArgs e) { GSBC_changed(); }
        private void textBox_IP4_TextChanged_1(object sender, EventArgs e) { GSBC_changed(); }
        private void textBox_IP5_TextChanged_1(object sender, EventArgs e) { GSBC_changed(); }
        private void textBox_IP6_TextChanged_1(object sender, EventArgs e) { GSBC_changed(); }
        private void textBox_IP7_TextChanged_1(object sender, EventArgs e) { GSBC_changed(); }
        private void textBox_IP8_TextChanged_1(object sender, EventArgs e) { GSBC_changed(); }
        private void textBox_IP9_TextChanged_1(object sender, EventArgs e) { GSBC_changed(); }
        private void textBox_IP10_TextChanged_1(object sender, EventArgs e) { GSBC_changed(); }
        private void textBox_IP11_TextChanged_1(object sender, EventArgs e) { GSBC_changed(); }
        private void textBox_IP12_TextChanged_1(object sender, EventArgs e) { GSBC_changed(); }
        private void textBox_IP13_TextChanged_1(object sender, EventArgs e) { GSBC_changed(); }
        private void textBox_IP14_TextChanged_1(object sender, EventArgs e) { GSBC_changed(); }
        private void nud_switchout1_ValueChanged(object sender, EventArgs e) {  }
        private void nud_switchout2_ValueChanged(object sender, EventArgs e) {  }
        private void nud_switchout3_ValueChanged(object sender, EventArgs e) {  }
        private void nud_switchout4_ValueChanged(object sender, EventArgs e) {  }
        private void nud_switchout5_ValueChanged(object sender, EventArgs e) {  }

        /// <summary>
        /// PWM is proportional to the output current, so each value is scaled by the wanted
        /// current over the measured one.
        /// </summary>
        private void bt_calcualatepwm_Click(object sender, EventArgs e)
        {
            // Rows 1 to 11 are read by name: for example pwm 30000, set 700 and measured 600 give
            // 35000, while 60000 with the same currents gives 70000 and is capped at 65535, the
            // largest 16-bit value.
            for (int k = 1; k <= 11; k++)
            {
                // A row whose control is missing or whose text is not a number is left unchanged
                // and the next row is tried; a zero measured current with a positive product
                // divides to infinity, which the cap turns into 65535.
                try
                {
                    TextBox pwm = (TextBox)Controls.Find("tb_pwm" + k, true)[0];
                    double iset = Convert.ToDouble(((TextBox)Controls.Find("tb_Iset" + k, true)[0]).Text);
                    double iout = Convert.ToDouble(((TextBox)Controls.Find("tb_outI" + k, true)[0]).Text);
                    // Math.Round sends a half to the even neighbour, so 34999.5 and 35000.5 both
                    // become 35000.
                    pwm.Text = Convert.ToString(Math.Min(65535, Math.Round(Convert.ToDouble(pwm.Text) * iset / iout)));
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// Enter sends the output per-mille ratio (command out_thousandratio); the driver sends no
        /// reply to it.
        /// </summary>
        private void tb_thousand_ratio_KeyDown(object sender, KeyEventArgs e)
        {
            byte[] sendBuffer = new byte[30];
            uint ratio;
            if (e.KeyCode != Keys.Enter || !uint.TryParse(tb_thousand_ratio.Text, out ratio) || ratio > 1000 || !serialPort.IsOpen)
            {
                return;
            }
            // Each header byte is followed by an 0xFF filler, the layout that buf2buf_removeff
            // undoes by keeping even positions: start 0x5A, command, data length 2, checksum.
            sendBuffer[0] = 0x5A;
            sendBuffer[1] = 0xFF;
            sendBuffer[2] = (byte)enum_cmd.out_thousandratio;
            sendBuffer[3] = 0xFF;
            sendBuffer[4] = 0x02;
            sendBuffer[5] = 0xFF;
            // The checksum is the high plus the low byte of the ratio, kept to 8 bits: 500 is
            // 0x01F4, and 0x01 + 0xF4 gives 0xF5.
            sendBuffer[6] = (byte)((ratio >> 8) + ratio);
            sendBuffer[7] = 0xFF;
            // The two value bytes are placed from offset frame_long by val2buf_add0xFF, and its
            // return value is the count of bytes written to the port.
            byte p = val2buf_add0xFF(sendBuffer, frame_long, 2, ratio);
            serialPort.Write(sendBuffer, 0, p);
        }

        private void cb_enable_switch_CheckedChanged(object sender, EventArgs e)
        {
            // The five output boxes can be edited only while the switch is enabled; init_switch
            // calls this with null arguments to apply the box's current state.
            foreach (NumericUpDown nud in new NumericUpDown[] { nud_switchout1, nud_switchout2, nud_switchout3, nud_switchout4, nud_switchout5 })
            {
                nud.Enabled = cb_enable_switch.Checked;
            }
        }
        #endregion

        #region 配置文件
        private void button_save_configure_Click(object sender, EventArgs e)
        {
            saveFileDialog1.ShowDialog();
        }

        /// <summary>
        /// The file is the tag image: 0x5A and the big-endian record length, then the records that
        /// setall would send. Nothing is written when the parameters are refused.
        /// </summary>
        private void saveFileDialog1_FileOk(object sender, CancelEventArgs e)
        {
            // Zeroing the buffer leaves header byte 3 at 0, as vNFCWrite also sets it, and offset
            // 4 keeps bytes 0 to 3 free for the header written last.
            Array.Clear(bin_buf, 0, bin_buf.Length);
            bin_offset = 4;
            send_param_datas(2);
            // An unchanged offset means the parameter record was not added; cancelling keeps the
            // save dialog open and writes no file.
            if (bin_offset == 4)
            {
                e.Cancel = true;
                return;
            }
            // The optional records follow in the order configure_jobs counts them: the calibration
            // blocks only with their job bit and bProduceOrUser 1, the switch block on its job bit
            // alone.
            if (Check_jobs(Jobs, 0x08) && (bProduceOrUser == 1)) { send_adjust_volt_datas(2); }
            if (Check_jobs(Jobs, 0x20) && (bProduceOrUser == 1)) { send_adjust_current_datas(2); }
            if (Check_jobs(Jobs, 0x02) && (bProduceOrUser == 1)) { send_adjust_pwm(2); }
            if (Check_jobs(Jobs, 0x40) && (bProduceOrUser == 1)) { send_adjust_dimLine(2); }
            if (Check_jobs(Jobs, 0x80)) { send_SwitchLight(2); }
            bin_buf[0] = 0x5A;
            // The length excludes the header: records ending at offset 100 give 96, stored as 0x00
            // then 0x60.
            bin_buf[1] = (byte)((bin_offset - 4) >> 8);
            bin_buf[2] = (byte)(bin_offset - 4);
            // Only the header and the records are written, not the rest of bin_buf.
            File.WriteAllBytes(saveFileDialog1.FileName, bin_buf.Take((int)bin_offset).ToArray());
        }

        private void button_import_configure_Click(object sender, EventArgs e)
        {
            openFileDialog1.ShowDialog();
        }

        /// <summary>
        /// Each record whose checksum holds goes through getpara as a read of its command would;
        /// the parameter record comes first and selects the model.
        /// </summary>
        private void openFileDialog1_FileOk(object sender, CancelEventArgs e)
        {
            // Maps a record's command byte to the result code that getpara handles after a read of
            // that command; a command byte not listed is not taken as a record start.
            Dictionary<byte, byte> flags = new Dictionary<byte, byte> { { 0x00, 3 }, { 0x02, 15 }, { 0x04, 17 }, { 0x07, 19 }, { 0x0B, 22 }, { 0x0D, 24 } };
            byte[] file = File.ReadAllBytes(openFileDialog1.FileName);
            // The four header bytes are skipped and the stored length is not used; records are
            // found by scanning.
            int i = 4;
            // At least a record head of four bytes must remain: start byte, command, data length
            // and checksum.
            while (i + 4 <= file.Length)
            {
                int len = file[i + 2];
                // The checksum is the data sum kept to 8 bits: data 0x10, 0x20, 0xF0 sum to 0x120
                // and need 0x20; the data must also end inside the file.
                if (file[i] == 0x5A && flags.ContainsKey(file[i + 1]) && i + 4 + len <= file.Length
                    && (byte)file.Skip(i + 4).Take(len).Sum(b => b) == file[i + 3])
                {
                    // Clearing first keeps a short record from inheriting bytes of a longer
                    // earlier one.
                    Clear_Buf(read_buf);
                    Array.Copy(file, i + 4, read_buf, 0, len);
                    getpara(flags[file[i + 1]]);
                    i += 4 + len;
                }
                else
                {
                    // On a mismatch the scan moves one byte on, so a damaged record or stray byte
                    // is passed over and the next 0x5A is tried.
                    i++;
                }
            }
            // The compensation curve, the schedule and its chart are rebuilt once, after every
            // record has been applied.
            DrawGSBC();
            iTiming.init();
            draw_chart(null, null);
        }

        /// <summary>
        /// The production programmer takes the 84-byte block.
        /// </summary>
        private void button_load_to_scslq_Click(object sender, EventArgs e)
        {
            send_param_datas(1);
        }
        #endregion

        #region 主页与调光页
        private void ComboBox_model_DropDown(object sender, EventArgs e)
        {
            if (bProduceOrUser == 2) return;
            toolTip3.Show(comboBox_model.Text, comboBox_model);
        }

        private void Iset1_ValueChanged(object sender, EventArgs e)
        {
            // I_set follows the first channel's set current, and Refresh repaints tabPage1 at once
            // with it.
            I_set = (float)Iset1.Value;
            tabPage1.Refresh();
        }

        private void Iset2_ValueChanged(object sender, EventArgs e)
        {
        }

        private void Iset3_ValueChanged(object sender, EventArgs e)
        {
        }

        private void nud_maxpo1_ValueChanged(object sender, EventArgs e)
        {
        }

        private void PB1_Q_MouseHover(object sender, EventArgs e)
        {
            this.Cursor = Cursors.Help;
        }

        private void PB1_Q_MouseLeave(object sender, EventArgs e)
        {
            this.Cursor = Cursors.Arrow;
        }

        private void checkBox_enable_opposite_CheckedChanged(object sender, EventArgs e)
        {
            Update_dim_curve();
        }

        private void tb_softstartOut_Leave(object sender, EventArgs e)
        {
        }

        private void cb_timingtype_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The midnight time is shown only for timing type index 1; the schedule is reset
            // whenever the type changes, then drawn again.
            dt_midnight.Visible = lb_midnight.Visible = cbox_timingtype.SelectedIndex == 1;
            iTiming.reset();
            draw_chart(null, null);
        }

        private void tb_ptma_TextChanged(object sender, EventArgs e)
        {
            draw_chart(null, null);
        }

        /// <summary>
        /// The curve is redrawn by timer1 once the boxes are filled; getpara fills them one by one.
        /// </summary>
        private void GSBC_changed()
        {
            // While promptOrNot is false, box changes do not mark the curve for redrawing.
            if (!promptOrNot) return;
            flag_GSBC_change = 1;
        }

        /// <summary>
        /// The curve is drawn by timer1: drawing here would paint the panel again.
        /// </summary>
        private void panel_compensate_Paint(object sender, PaintEventArgs e)
        {
            flag_GSBC_change = 1;
        }

        private void button_defaults_Click_1(object sender, EventArgs e)
        {
            button_defaults_Click(sender, e);
        }

        private void button_formation_curve_Click_1(object sender, EventArgs e)
        {
            button_formation_curve_Click(sender, e);
        }

        private void richTextBox1_TextChanged(object sender, EventArgs e)
        {
        }

        private void tabControl1_DrawItem(object sender, DrawItemEventArgs e)
        {
        }

        private void tabPage2_2_Click(object sender, EventArgs e)
        {
        }

        private void textBox_work_time_H_TextChanged(object sender, EventArgs e)
        {
        }
        #endregion
    }
}
