/*
 * Helper members for the LED programmer form. They cover the cursor and model combo box handlers,
 * and big-endian packing and unpacking of unsigned values into byte buffers. They also parse a
 * port number from the COM combo box, scale a current setting into a 0–1023 value, and write a
 * coloured, timestamped status line. The val2buf variants and buf2val each return the index just
 * past the bytes they touched, so several calls can chain through one buffer.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Resources;
using System.Text;
using System.Windows.Forms;


namespace Config
{
    public partial class Window_LED_Programer : Form
    {
        private void PB2_Q_MouseHover(object sender, EventArgs e)
        {

            this.Cursor = Cursors.Help;
        }

        private void PB2_Q_MouseLeave(object sender, EventArgs e)
        {
            this.Cursor = Cursors.Arrow;
        }
        private void comboBox_model_DrawItem(object sender, System.Windows.Forms.DrawItemEventArgs e)
        {
            // Nothing is painted while bProduceOrUser is 2, and a negative index means there is no
            // item to draw.
            if (bProduceOrUser == 2) return;
            if (e.Index < 0) return;
            e.DrawBackground();
            // The font is created for each item and disposed by the using block once the string is
            // drawn.
            using (System.Drawing.Font font = new System.Drawing.Font("Arial", 8.25F))
            {
                e.Graphics.DrawString(comboBox_model.Items[e.Index].ToString(), font, System.Drawing.Brushes.Black, e.Bounds);
            }
            e.DrawFocusRectangle();
        }

        private void comboBox_model_DropDownClosed(object sender, System.EventArgs e)
        {
            if (bProduceOrUser == 2) return;
            toolTip3.Hide(comboBox_model);
        }

        /// <summary>
        /// True only when every bit set in jobs is also set in job. For example, job 0b1011 with
        /// jobs 0b0011 gives true. A jobs value of 0 always gives true.
        /// </summary>
        bool Check_jobs(ulong job, ulong jobs)
        {
            return (job & jobs) == jobs;
        }

        //add a 0xFF every byte
        public static byte val2buf_add0xFF(byte[] buf, byte i0, int len, uint val)
        {
            // Writes the low len bytes of val, most significant first, each followed by 0xFF, so
            // it fills 2*len bytes. For example, val 0x1234 with len 2 at i0 0 gives 12 FF 34 FF
            // and returns 4. A len outside 1–4 writes nothing and returns i0.
            byte i = i0;
            if (len == 1)
            {
                buf[i++] = (byte)(val & 0xFF);
                buf[i++] = 0xFF;
            }
            else if (len == 2)
            {
                buf[i++] = (byte)((val >> 8) & 0xFF);
                buf[i++] = 0xFF;
                buf[i++] = (byte)((val >> 0) & 0xFF);
                buf[i++] = 0xFF;
            }
            else if (len == 3)
            {
                buf[i++] = (byte)((val >> 16) & 0xFF);
                buf[i++] = 0xFF;
                buf[i++] = (byte)((val >> 8) & 0xFF);
                buf[i++] = 0xFF;
                buf[i++] = (byte)((val >> 0) & 0xFF);
                buf[i++] = 0xFF;
            }
            else if (len == 4)
            {
                buf[i++] = (byte)((val >> 24) & 0xFF);
                buf[i++] = 0xFF;
                buf[i++] = (byte)((val >> 16) & 0xFF);
                buf[i++] = 0xFF;
                buf[i++] = (byte)((val >> 8) & 0xFF);
                buf[i++] = 0xFF;
                buf[i++] = (byte)((val >> 0) & 0xFF);
                buf[i++] = 0xFF;
            }
            return i;
        }
        public static byte val2buf(byte[] buf, byte i0, int len, uint val)
        {
            // Same layout without the 0xFF fillers. Bytes of val above len are dropped, so
            // 0x12345678 with len 2 writes 56 78.
            byte i = i0;
            if (len == 1)
            {
                buf[i++] = (byte)(val & 0xFF);
            }
            else if (len == 2)
            {
                buf[i++] = (byte)((val >> 8) & 0xFF);
                buf[i++] = (byte)((val >> 0) & 0xFF);
            }
            else if (len == 3)
            {
                buf[i++] = (byte)((val >> 16) & 0xFF);
                buf[i++] = (byte)((val >> 8) & 0xFF);
                buf[i++] = (byte)((val >> 0) & 0xFF);
            }
            else if (len == 4)
            {
                buf[i++] = (byte)((val >> 24) & 0xFF);
                buf[i++] = (byte)((val >> 16) & 0xFF);
                buf[i++] = (byte)((val >> 8) & 0xFF);
                buf[i++] = (byte)((val >> 0) & 0xFF);
            }
            return i;
        }
        public static int buf2val(byte[] buf, int i0, int len, out uint val)
        {
            // Reads len bytes big-endian, shifting earlier bytes up. For example, 01 02 with len 2
            // gives 258 and returns i0+2. A len outside 1–4 leaves val at 0 and returns i0.
            int i = i0;
            if (len == 1)
            {
                val = buf[i++];
            }
            else if (len == 2)
            {
                val = buf[i++];
                val = val << 8;
                val |= buf[i++];
            }
            else if (len == 3)
            {
                val = buf[i++];
                val = val << 8;
                val |= buf[i++];
                val = val << 8;
                val |= buf[i++];
            }
            else if (len == 4)
            {
                val = buf[i++];
                val = val << 8;
                val |= buf[i++];
                val = val << 8;
                val |= buf[i++];
                val = val << 8;
                val |= buf[i++];
            }
            else
            {
                val = 0;
            }
            return i;
        }

        // get port number from comboBox_com
        private int getPortNo()
        {
            int Ret = 0;
            try
            {
                // Text without "NFC" yields 0. Otherwise the remainder must parse as an integer,
                // so "NFC3" gives 3. A parse failure is swallowed by the catch, which also yields
                // 0.
                if (comboBox_com.Text.Contains("NFC"))
                {
                    Ret = int.Parse(comboBox_com.Text.Replace("NFC", ""));
                }
            }
            catch (Exception)
            {

            }
            return Ret;
        }
        // cal getRmax
        public ushort getRMax(NumericUpDown Iset)
        {
            float i_set = (float)Convert.ToDouble(Iset.Value);
            float i_ref = ed_I;

            // Scales the set current against ed_I into a 10-bit range. For example, Iset 50 with
            // ed_I 100 gives 511.5, which Math.Round turns into 512. Results above 1023 are
            // clamped.
            ushort Rmax = (ushort)(Math.Round(1023 * (i_set / i_ref)));

            if (Rmax > 1023)
            {
                Rmax = 1023;
            }
            return Rmax;
        }
        private void ShowLog(string Log, byte status)
        {
            // Status 1 shows green with the Success resource text, 2 shows red with Fail, 3 shows
            // red with no suffix, and anything else shows black. The box text is replaced each
            // time, not appended.
            if (status == 1)
            {
                richTextBox1.ForeColor = System.Drawing.Color.Green;
                richTextBox1.Text = time_now + " " + Log + " " + MfRs.GetString("Success");
            }
            else if (status == 2)
            {
                richTextBox1.ForeColor = System.Drawing.Color.Red;
                richTextBox1.Text = time_now + " " + Log + " " + MfRs.GetString("Fail");
            }
            else if (status == 3)
            {
                richTextBox1.ForeColor = System.Drawing.Color.Red;
                richTextBox1.Text = time_now + " " + Log;
            }
            else
            {
                richTextBox1.ForeColor = System.Drawing.Color.Black;
                richTextBox1.Text = time_now + " " + Log;
            }
            // Repaints the box at once instead of waiting for the message loop.
            this.richTextBox1.Refresh();
        }

        protected override void Dispose(bool disposing)
        {
            // The components container is released only on an explicit Dispose, not during
            // finalization.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
