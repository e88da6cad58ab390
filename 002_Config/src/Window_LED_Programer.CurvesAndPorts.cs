/*
 * Handlers and helpers for one partial LED programmer form. Fourteen compensation points typed
 * into text boxes are checked and clamped into the shared byte_IP and byte_KH arrays, which
 * paint_GSBC_curve then draws. The rated power, voltage and current fields are turned into an
 * operating-window chart. Dimming and OTP entries are validated against per-series or per-model
 * defaults before the dimming curve or stored value is updated. The connection chosen in
 * comboBox_com is opened through serialPort, serialPort2 or an NFC reader, recorded in
 * cfgINTERFACE, and read requests are only written while serialPort is open.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO.Ports;
using System.Resources;
using System.Text;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;

namespace Config
{
	public partial class Window_LED_Programer : Form
	{
		/// <summary>
		/// Reads the 14 IP and KH boxes into slots 1 to 14 and clamps each pair into range. Returns
		/// true only if every box parsed and nothing was clamped. Slot 0 of both arrays is zeroed
		/// first so that the point 1 comparison has a baseline. When flag_change_GSBC is set, or
		/// any parse failed, the corrected values are written back to the boxes.
		/// </summary>
		public bool check_GSBC_curve(bool flag_change_GSBC)
		{
			bool result = true;
			byte maxIP = 0;
			this.byte_IP[0] = 0;
			this.byte_KH[0] = 0;
			result = true;
			try
			{
				this.byte_IP[1] = Convert.ToByte(this.textBox_IP1.Text);
				this.byte_IP[2] = Convert.ToByte(this.textBox_IP2.Text);
				this.byte_IP[3] = Convert.ToByte(this.textBox_IP3.Text);
				this.byte_IP[4] = Convert.ToByte(this.textBox_IP4.Text);
				this.byte_IP[5] = Convert.ToByte(this.textBox_IP5.Text);
				this.byte_IP[6] = Convert.ToByte(this.textBox_IP6.Text);
				this.byte_IP[7] = Convert.ToByte(this.textBox_IP7.Text);
				this.byte_IP[8] = Convert.ToByte(this.textBox_IP8.Text);
				this.byte_IP[9] = Convert.ToByte(this.textBox_IP9.Text);
				this.byte_IP[10] = Convert.ToByte(this.textBox_IP10.Text);
				this.byte_IP[11] = Convert.ToByte(this.textBox_IP11.Text);
				this.byte_IP[12] = Convert.ToByte(this.textBox_IP12.Text);
				this.byte_IP[13] = Convert.ToByte(this.textBox_IP13.Text);
				this.byte_IP[14] = Convert.ToByte(this.textBox_IP14.Text);
				this.byte_KH[1] = Convert.ToByte(this.textBox_kH1.Text);
				this.byte_KH[2] = Convert.ToByte(this.textBox_kH2.Text);
				this.byte_KH[3] = Convert.ToByte(this.textBox_kH3.Text);
				this.byte_KH[4] = Convert.ToByte(this.textBox_kH4.Text);
				this.byte_KH[5] = Convert.ToByte(this.textBox_kH5.Text);
				this.byte_KH[6] = Convert.ToByte(this.textBox_kH6.Text);
				this.byte_KH[7] = Convert.ToByte(this.textBox_kH7.Text);
				this.byte_KH[8] = Convert.ToByte(this.textBox_kH8.Text);
				this.byte_KH[9] = Convert.ToByte(this.textBox_kH9.Text);
				this.byte_KH[10] = Convert.ToByte(this.textBox_kH10.Text);
				this.byte_KH[11] = Convert.ToByte(this.textBox_kH11.Text);
				this.byte_KH[12] = Convert.ToByte(this.textBox_kH12.Text);
				this.byte_KH[13] = Convert.ToByte(this.textBox_kH13.Text);
				this.byte_KH[14] = Convert.ToByte(this.textBox_kH14.Text);
			}
			catch (Exception ex)
			{
				// Boxes before the failing one already hold new values, while later slots keep
				// what they held before. Forcing the write-back makes the boxes show what is
				// actually stored.
				result = false;
				flag_change_GSBC = true;
				Console.WriteLine(ex.Message);
			}
			// Each pass clamps IP to at most BUCHANG_MAX and replaces values below
			// MINCURRENTPERCENT with 80. It caps KH at KH_MAX and lifts any KH below its
			// predecessor to that predecessor, so KH never decreases: KH 10, 8, 12 becomes 10, 10,
			// 12.
			for (byte index = 1; index <= 14; index += 1)
			{
				if (this.byte_IP[index] > BUCHANG_MAX)
				{
					this.byte_IP[index] = BUCHANG_MAX;
					result = false;
				}
				if (this.byte_IP[index] < MINCURRENTPERCENT)
				{
					this.byte_IP[index] = 80;
					result = false;
				}
				if (this.byte_KH[index] > KH_MAX)
				{
					this.byte_KH[index] = KH_MAX;
					result = false;
				}
				// The comparison uses the already-clamped previous slot, so one low entry raises
				// every following entry that was lower than it.
				if (this.byte_KH[index] < this.byte_KH[index - 1])
				{
					this.byte_KH[index] = this.byte_KH[index - 1];
					result = false;
				}
				if (maxIP < this.byte_IP[index])
				{
					maxIP = this.byte_IP[index];
				}
			}
			if (flag_change_GSBC)
			{
				this.textBox_IP1.Text = Convert.ToString(this.byte_IP[1]);
				this.textBox_IP2.Text = Convert.ToString(this.byte_IP[2]);
				this.textBox_IP3.Text = Convert.ToString(this.byte_IP[3]);
				this.textBox_IP4.Text = Convert.ToString(this.byte_IP[4]);
				this.textBox_IP5.Text = Convert.ToString(this.byte_IP[5]);
				this.textBox_IP6.Text = Convert.ToString(this.byte_IP[6]);
				this.textBox_IP7.Text = Convert.ToString(this.byte_IP[7]);
				this.textBox_IP8.Text = Convert.ToString(this.byte_IP[8]);
				this.textBox_IP9.Text = Convert.ToString(this.byte_IP[9]);
				this.textBox_IP10.Text = Convert.ToString(this.byte_IP[10]);
				this.textBox_IP11.Text = Convert.ToString(this.byte_IP[11]);
				this.textBox_IP12.Text = Convert.ToString(this.byte_IP[12]);
				this.textBox_IP13.Text = Convert.ToString(this.byte_IP[13]);
				this.textBox_IP14.Text = Convert.ToString(this.byte_IP[14]);
				this.textBox_kH1.Text = Convert.ToString(this.byte_KH[1]);
				this.textBox_kH2.Text = Convert.ToString(this.byte_KH[2]);
				this.textBox_kH3.Text = Convert.ToString(this.byte_KH[3]);
				this.textBox_kH4.Text = Convert.ToString(this.byte_KH[4]);
				this.textBox_kH5.Text = Convert.ToString(this.byte_KH[5]);
				this.textBox_kH6.Text = Convert.ToString(this.byte_KH[6]);
				this.textBox_kH7.Text = Convert.ToString(this.byte_KH[7]);
				this.textBox_kH8.Text = Convert.ToString(this.byte_KH[8]);
				this.textBox_kH9.Text = Convert.ToString(this.byte_KH[9]);
				this.textBox_kH10.Text = Convert.ToString(this.byte_KH[10]);
				this.textBox_kH11.Text = Convert.ToString(this.byte_KH[11]);
				this.textBox_kH12.Text = Convert.ToString(this.byte_KH[12]);
				this.textBox_kH13.Text = Convert.ToString(this.byte_KH[13]);
				this.textBox_kH14.Text = Convert.ToString(this.byte_KH[14]);
			}
			return result;
		}

		/// <summary>
		/// Draws the compensation curve as KH (x) against IP (y). Any IP below 70 is raised to 80
		/// here as well, so the chart does not depend on check_GSBC_curve having run first.
		/// </summary>
		public void paint_GSBC_curve()
		{
			byte index = 1;
			while (index <= 14)
			{
				if (this.byte_IP[index] < MINCURRENTPERCENT)
				{
					this.byte_IP[index] = 80;
				}
				index += 1;
			}
			this.chart_GSBC.ChartAreas[0].AxisX.LabelStyle.ForeColor = Color.DimGray;
			this.chart_GSBC.ChartAreas[0].AxisX.LabelStyle.IsEndLabelVisible = true;
			this.chart_GSBC.Series[0].BackGradientStyle = GradientStyle.TopBottom;
			if (this.bOsramver)
			{
				this.chart_GSBC.Series[0].Color = Color.FromArgb(byte.MaxValue, 128, 0);
			}
			else if (this.bJALROTRA)
			{
				this.chart_GSBC.Series[0].Color = Color.FromArgb(6, 152, 214);
			}
			else
			{
				this.chart_GSBC.Series[0].Color = Color.DodgerBlue;
			}
			// Points are cleared before adding so that repeated calls redraw rather than append.
			// The extra points at x = 0 and at KH14 + 2 extend the first and last IP levels flat
			// to both ends.
			this.chart_GSBC.Series[0].Points.Clear();
			this.chart_GSBC.ChartAreas[0].AxisX.LineColor = Color.CadetBlue;
			this.chart_GSBC.ChartAreas[0].AxisX.MajorGrid.LineColor = Color.CadetBlue;
			this.chart_GSBC.ChartAreas[0].AxisX.MajorGrid.LineDashStyle = ChartDashStyle.DashDot;
			this.chart_GSBC.ChartAreas[0].AxisY.LineColor = Color.CadetBlue;
			this.chart_GSBC.ChartAreas[0].AxisY.MajorGrid.LineColor = Color.CadetBlue;
			this.chart_GSBC.ChartAreas[0].AxisY.MajorGrid.LineDashStyle = ChartDashStyle.DashDot;
			this.chart_GSBC.Series[0].Points.AddXY(0.0, this.byte_IP[1]);
			index = 1;
			while (index <= 14)
			{
				this.chart_GSBC.Series[0].Points.AddXY(this.byte_KH[index], this.byte_IP[index]);
				index += 1;
			}
			this.chart_GSBC.Series[0].Points.AddXY(this.byte_KH[14] + 2, this.byte_IP[14]);
		}

		private void button_formation_curve_Click(object sender, EventArgs e)
		{
			// The panel is refreshed after the parameters are checked so it repaints with the
			// updated values.
			this.check_GSBC_param(true);
			this.panel_compensate.Refresh();
		}

		/// <summary>
		/// Click counter stepped by flag_name: 0 goes to 1, 2 goes to 3, and at 4 it toggles
		/// Label_name1 between empty and a fixed text and returns to 0. Other values are left
		/// unchanged, and time1_name_count is reset on every click.
		/// </summary>
		private void pictureBox3_Click(object sender, EventArgs e)
		{
			if (this.flag_name == 0)
			{
				this.flag_name = 1;
			}
			else if (this.flag_name == 2)
			{
				this.flag_name = 3;
			}
			else if (this.flag_name == 4)
			{
				if (this.Label_name1.Text == "")
				{
					this.Label_name1.Text = "Wang Lei，10000000000";
				}
				else
				{
					this.Label_name1.Text = "";
				}
				this.flag_name = 0;
			}
			this.time1_name_count = 0;
		}

		/// <summary>
		/// If the text does not parse, the box is reset to ed_I. Setting Text again raises
		/// TextChanged, so the restored value is checked on that pass. current stays 0 on the
		/// failing pass, so no over-limit message appears then. flag_GSBC_change is set in every
		/// case.
		/// </summary>
		private void textBox_Max_I_TextChanged(object sender, EventArgs e)
		{
			float current = 0f;
			try
			{
				current = (float)Convert.ToDouble(this.textBox_Max_I.Text);
			}
			catch (Exception ex)
			{
				this.textBox_Max_I.Text = Convert.ToString(this.ed_I);
				MessageBox.Show(ex.Message);
			}
			// An over-limit value is reported but kept in the box. Only in-range values repaint
			// tabPage1.
			if (current > this.ed_I)
			{
				if (this.flag_language == 0)
				{
					MessageBox.Show("Error:Constant current > Max current");
				}
				else
				{
					MessageBox.Show("错误：恒流值 > 额定电流");
				}
			}
			else
			{
				this.tabPage1.Refresh();
			}
			this.flag_GSBC_change = 1;
		}

		/// <summary>
		/// Builds the operating-window chart with x as a percent of rated current and y in volts.
		/// Series 0 is the outer boundary, series 1 is the constant-power curve, and series 2 is
		/// the filled area up to the set current. Series 3 to 5 are single marker points, with
		/// series 5 labelled with I_set in mA.
		/// </summary>
		public void paint_tabPage1_curve()
		{
			// powerLimitX is the current percent where rated power is reached at rated voltage.
			// Example: ed_P = 40, ed_U = 50 and ed_I = 1000 mA give 40 / 50 / 1.0 * 100 = 80.
			ushort powerLimitX = (ushort)(this.ed_P / this.ed_U / (this.ed_I / 1000f) * 100f);
			// setX is I_set as a rounded percent of ed_I. setY is the voltage rated power allows
			// at I_set.
			int setX = (ushort)(this.I_set / this.ed_I * 100f + 0.5);
			int setY = (ushort)(this.ed_P / (this.I_set / 1000f) + 0.5);
			Point minRatedPoint = new Point(this.P_min_value, (ushort)this.ed_U);
			Point minLowPoint = new Point(this.P_min_value, (ushort)this.zx_U);
			Point powerStartPoint = new Point(powerLimitX, (ushort)this.ed_U);
			Point maxLowPoint = new Point(100, (ushort)this.zx_U);
			Point powerEndPoint = new Point(100, (ushort)(this.ed_P / (this.ed_I / 1000f)));
			Point areaStart;
			Point areaTop;
			Point areaBottom;
			// Below the power limit, the area is capped at rated voltage. Beyond it, the area is
			// capped at setY. If setX is below P_min_value, all three area points collapse onto
			// the minimum line.
			if (setX <= powerLimitX && setX >= this.P_min_value)
			{
				areaStart = new Point(this.P_min_value, (ushort)this.ed_U);
				areaTop = new Point(setX, (ushort)this.ed_U);
				areaBottom = new Point(setX, (ushort)this.zx_U);
			}
			else if (setX > powerLimitX)
			{
				areaStart = new Point(this.P_min_value, setY);
				areaTop = new Point(setX, setY);
				areaBottom = new Point(setX, (ushort)this.zx_U);
			}
			else
			{
				areaStart = new Point(this.P_min_value, (ushort)this.ed_U);
				areaTop = new Point(this.P_min_value, (ushort)this.ed_U);
				areaBottom = new Point(this.P_min_value, (ushort)this.zx_U);
			}
			// Up to three points are placed between the power-limit start and 100 percent to
			// approximate the hyperbola. With a span under 4, span - 1 points are placed one
			// percent apart, and a zero or negative span gives none. Example with powerLimitX 80:
			// step is 6, x is 86, 92 and 98, and y is 47, 43 and 41.
			int span = powerEndPoint.X - powerStartPoint.X;
			int step;
			int stepCount;
			if (span < 4)
			{
				stepCount = span - 1;
				step = 1;
			}
			else
			{
				stepCount = 3;
				step = span / stepCount;
			}
			Point[] curvePoints = new Point[4];
			int i = 0;
			while (i < stepCount)
			{
				curvePoints[i].X = powerStartPoint.X + step * (i + 1);
				// Y is ed_P divided by the current at that percent in amps, rounded by adding 0.5
				// before truncating.
				curvePoints[i].Y = (int)(this.ed_P / (this.ed_I * (float)curvePoints[i].X / 100f / 1000f) + 0.5);
				i++;
			}
			// When two neighbouring points round to the same voltage, later entries are shifted
			// left one slot and removed is counted. Only stepCount - removed points are drawn.
			int removed = 0;
			if (stepCount >= 2)
			{
				for (int j = 0; j < stepCount - 1; j++)
				{
					if (curvePoints[j].Y == curvePoints[j + 1].Y)
					{
						for (int k = j + 1; k < stepCount - removed; k++)
						{
							curvePoints[k - 1].X = curvePoints[k].X;
							curvePoints[k - 1].Y = curvePoints[k].Y;
						}
						removed++;
					}
				}
			}
			this.chart_UI.ChartAreas[0].AxisX.LineColor = Color.CadetBlue;
			this.chart_UI.ChartAreas[0].AxisX.MajorGrid.LineColor = Color.CadetBlue;
			this.chart_UI.ChartAreas[0].AxisX.MajorGrid.LineDashStyle = ChartDashStyle.DashDot;
			this.chart_UI.ChartAreas[0].AxisY.LineColor = Color.CadetBlue;
			this.chart_UI.ChartAreas[0].AxisY.MajorGrid.LineColor = Color.CadetBlue;
			this.chart_UI.ChartAreas[0].AxisY.MajorGrid.LineDashStyle = ChartDashStyle.DashDot;
			this.chart_UI.Series[0].Points.Clear();
			this.chart_UI.Series[0].Points.AddXY((double)powerStartPoint.X, (double)powerStartPoint.Y);
			this.chart_UI.Series[0].Points.AddXY((double)minRatedPoint.X, (double)minRatedPoint.Y);
			this.chart_UI.Series[0].Points.AddXY((double)minLowPoint.X, (double)minLowPoint.Y);
			this.chart_UI.Series[0].Points.AddXY((double)maxLowPoint.X, (double)maxLowPoint.Y);
			this.chart_UI.Series[0].Points.AddXY((double)powerEndPoint.X, (double)powerEndPoint.Y);
			this.chart_UI.Series[1].Points.Clear();
			this.chart_UI.Series[1].Points.AddXY((double)powerStartPoint.X, (double)powerStartPoint.Y);
			for (int l = 0; l < stepCount - removed; l++)
			{
				this.chart_UI.Series[1].Points.AddXY((double)curvePoints[l].X, (double)curvePoints[l].Y);
			}
			this.chart_UI.Series[1].Points.AddXY((double)powerEndPoint.X, (double)powerEndPoint.Y);
			if (this.bOsramver)
			{
				this.chart_UI.Series[2].Color = Color.Orange;
				this.chart_UI.Series[5].LabelForeColor = Color.Orange;
			}
			else if (this.bJALROTRA)
			{
				this.chart_UI.Series[2].Color = Color.FromArgb(6, 152, 214);
				this.chart_UI.Series[5].LabelForeColor = Color.FromArgb(6, 152, 214);
			}
			else
			{
				this.chart_UI.Series[2].Color = Color.DodgerBlue;
				this.chart_UI.Series[5].LabelForeColor = Color.DodgerBlue;
			}
			this.chart_UI.Series[2].Points.Clear();
			this.chart_UI.Series[2].Points.AddXY((double)areaStart.X, (double)areaStart.Y);
			this.chart_UI.Series[2].Points.AddXY((double)minLowPoint.X, (double)minLowPoint.Y);
			this.chart_UI.Series[2].Points.AddXY((double)areaBottom.X, (double)areaBottom.Y);
			this.chart_UI.Series[2].Points.AddXY((double)areaTop.X, (double)areaTop.Y);
			// Repeating areaStart closes the polygon for the filled series.
			this.chart_UI.Series[2].Points.AddXY((double)areaStart.X, (double)areaStart.Y);
			this.chart_UI.Series[3].Points.Clear();
			this.chart_UI.Series[4].Points.Clear();
			this.chart_UI.Series[5].Points.Clear();
			this.chart_UI.Series[3].Points.AddXY((double)minRatedPoint.X, (double)minRatedPoint.Y);
			this.chart_UI.Series[4].Points.AddXY((double)minLowPoint.X, (double)minLowPoint.Y);
			this.chart_UI.Series[5].Points.AddXY((double)areaTop.X, (double)areaTop.Y);
			// The label format string is passed through as written, with {0:G} replaced by I_set
			// truncated to ushort.
			this.chart_UI.Series[5].Points[0].Label = string.Format("(#VALYV max, {0:G}mA)", (ushort)this.I_set);
		}

		/// <summary>
		/// Only records a value in flag_count_paint_tabPage1; no drawing happens in this handler.
		/// </summary>
		private void tabPage1_Paint(object sender, PaintEventArgs e)
		{
			this.flag_count_paint_tabPage1 = 2;
		}

		private void label_text_IUP_TextChanged(object sender, EventArgs e)
		{
			this.tabPage1.Refresh();
		}

		private void label_I_set_Click(object sender, EventArgs e)
		{
		}

		private void checkBox_circulate_CheckedChanged(object sender, EventArgs e)
		{
			this.tabPage2_2.Refresh();
		}

		private void textBox_Max100_I_TextChanged(object sender, EventArgs e)
		{
			try
			{
				// The maximum is copied from ed_I; the box text itself is not read.
				this.I_max = this.ed_I;
			}
			catch (Exception ex)
			{
				this.I_max = 1000f;
				Console.WriteLine(ex.Message);
			}
			this.tabPage1.Refresh();
			this.flag_GSBC_change = 1;
		}

		/// <summary>
		/// Accepts 0 to 50 percent. Larger values, non-numbers, and numbers over 255 (which
		/// overflow the byte conversion) fall back to min_I_out_buf for the selected series and
		/// model. The dimming curve is redrawn either way.
		/// </summary>
		private void textBox_min_value_Leave(object sender, EventArgs e)
		{
			try
			{
				this.P_min_value = Convert.ToByte(this.textBox_min_value.Text);
				if (this.P_min_value > 50)
				{
					this.textBox_min_value.Text = Convert.ToString(this.min_I_out_buf[this.selected_series, this.selected_model]);
					this.P_min_value = this.min_I_out_buf[this.selected_series, this.selected_model];
				}
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message);
				this.textBox_min_value.Text = Convert.ToString(this.min_I_out_buf[this.selected_series, this.selected_model]);
				this.P_min_value = this.min_I_out_buf[this.selected_series, this.selected_model];
			}
			this.Update_dim_curve();
		}

		/// <summary>
		/// Off must be 1 to 50, or it reverts to off_I_buf. On must then be at least off + 2: off
		/// 10 with on 11 sets on to 12. If either box fails to parse, only off is reverted to its
		/// default.
		/// </summary>
		private void textBox_off_value_Leave_1(object sender, EventArgs e)
		{
			try
			{
				this.P_off_value = Convert.ToByte(this.textBox_off_value.Text);
				this.P_on_value = Convert.ToByte(this.textBox_on_value.Text);
				if (this.P_off_value > 50 || this.P_off_value < 1)
				{
					this.textBox_off_value.Text = Convert.ToString(this.off_I_buf[this.selected_series, this.selected_model]);
					this.P_off_value = this.off_I_buf[this.selected_series, this.selected_model];
				}
				// Both halves of the condition reduce to on - off < 2. The first half also covers
				// on at or below off, where the byte subtraction would go negative.
				if (this.P_off_value >= this.P_on_value || (this.P_off_value < this.P_on_value && this.P_on_value - this.P_off_value < 2))
				{
					this.P_on_value = (byte)(this.P_off_value + 2);
					this.textBox_on_value.Text = Convert.ToString(this.P_on_value);
				}
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message);
				this.textBox_off_value.Text = Convert.ToString(this.off_I_buf[this.selected_series, this.selected_model]);
				this.P_off_value = this.off_I_buf[this.selected_series, this.selected_model];
			}
			this.Update_dim_curve();
		}

		/// <summary>
		/// Same rule from the on side: on must be 3 to 52, or it reverts to on_I_buf. It is then
		/// raised to off + 2 if the gap is under 2. A parse failure reverts only on.
		/// </summary>
		private void textBox_on_value_Leave_1(object sender, EventArgs e)
		{
			try
			{
				this.P_on_value = Convert.ToByte(this.textBox_on_value.Text);
				this.P_off_value = Convert.ToByte(this.textBox_off_value.Text);
				if (this.P_on_value > 52 || this.P_on_value < 3)
				{
					this.textBox_on_value.Text = Convert.ToString(this.on_I_buf[this.selected_series, this.selected_model]);
					this.P_on_value = this.on_I_buf[this.selected_series, this.selected_model];
				}
				if (this.P_off_value >= this.P_on_value || (this.P_off_value < this.P_on_value && this.P_on_value - this.P_off_value < 2))
				{
					this.P_on_value = (byte)(this.P_off_value + 2);
					this.textBox_on_value.Text = Convert.ToString(this.P_on_value);
				}
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message);
				this.textBox_on_value.Text = Convert.ToString(this.on_I_buf[this.selected_series, this.selected_model]);
				this.P_on_value = this.on_I_buf[this.selected_series, this.selected_model];
			}
			this.Update_dim_curve();
		}

		private void textBox_off_value_TextChanged_1(object sender, EventArgs e)
		{
		}

		/// <summary>
		/// In the bOsramver, bMOSOSVIPVer and bJALROTRA variants the box holds a reduced value,
		/// stored as input + DeltaTC + DeltaOTP. For example, 80 with deltas 10 and 5 stores 95.
		/// Input at or above OTPSpecTc is capped in the box and the stored value reverts to the
		/// model default from otp_buf.
		/// </summary>
		private void textBox_OTP_Leave_2(object sender, EventArgs e)
		{
			try
			{
				if (this.bOsramver || this.bMOSOSVIPVer || this.bJALROTRA)
				{
					byte otpInput = Convert.ToByte(this.textBox_OTP.Text);
					if (otpInput >= this.OTPSpecTc)
					{
						this.textBox_OTP.Text = Convert.ToString(this.OTPSpecTc);
						this.Value_OTP = this.otp_buf[1, this.selected_model % MAXMODEL];
						// OTPSetTcX keeps the box-side equivalent of the default stored value.
						this.OTPSetTcX = (byte)(this.Value_OTP - this.DeltaTC - this.DeltaOTP);
					}
					else
					{
						this.Value_OTP = (byte)(otpInput + this.DeltaTC + this.DeltaOTP);
					}
				}
				else
				{
					this.Value_OTP = Convert.ToByte(this.textBox_OTP.Text);
				}
				// The range check applies to the stored value after deltas are added. Outside 50
				// to 120, the value reverts to the otp_buf default and the box shows OTPSpecTc in
				// those variants, or 90 otherwise.
				if (this.Value_OTP > 120 || this.Value_OTP < 50)
				{
					this.Value_OTP = this.otp_buf[1, this.selected_model % MAXMODEL];
					if (this.bOsramver || this.bMOSOSVIPVer || this.bJALROTRA)
					{
						this.textBox_OTP.Text = Convert.ToString(this.OTPSpecTc);
						this.OTPSetTcX = (byte)(this.Value_OTP - this.DeltaTC - this.DeltaOTP);
					}
					else
					{
						this.textBox_OTP.Text = "90";
					}
				}
			}
			catch (Exception ex)
			{
				// Unparsable input resets both the box and the stored value to 90, without deltas.
				this.textBox_OTP.Text = "90";
				this.Value_OTP = 90;
				MessageBox.Show(ex.Message);
			}
		}

		private void checkBox_output_off_enable_CheckedChanged_1(object sender, EventArgs e)
		{
			this.Update_dim_curve();
		}

		private void comboBox_dimming_vol_SelectedIndexChanged(object sender, EventArgs e)
		{
			this.Update_dim_curve();
		}

		/// <summary>
		/// The connection type is chosen from the combo box text. NFC wins over COM if both appear.
		/// Each branch records the result in cfgINTERFACE, which is INT_NONE on any exception.
		/// </summary>
		public void Connect_port()
		{
			int portNo = this.getPortNo();
			if (this.comboBox_com.Text.Contains("NFC"))
			{
				try
				{
					// A FEIG reader is connected by the device ID at the same index in iFeig.ldev.
					// The log level is 1 only if the interface was already INT_NFC. serialPort2 is
					// closed because this path does not use it.
					if (this.lnfc[portNo].dstr == "FEIG")
					{
						List<string> ldev = this.iFeig.ldev;
						string readerGerateID = ldev[portNo];
						this.vConnectNFC(readerGerateID);
						this.NFCtype = 0;
						if (this.cfgINTERFACE == Window_LED_Programer.COMMINTERFACE.INT_NFC)
						{
							this.ShowLog(this.MfRs.GetString("BRIVOVIK_NFC_Connect"), 1);
						}
						else
						{
							this.ShowLog(this.MfRs.GetString("BRIVOVIK_NFC_Connect"), 2);
						}
						if (this.serialPort2.IsOpen)
						{
							this.serialPort2.Close();
						}
					}
					else if (this.lnfc[portNo].dstr == "SP")
					{
						// An SP reader closes its own device and reopens serialPort2 on its
						// ReaderName. It is closed first because SerialPort rejects a PortName
						// change while open.
						this.NFCtype = 1;
						this.lnfc[portNo].CloseDev();
						if (this.serialPort2.IsOpen)
						{
							this.serialPort2.Close();
						}
						this.serialPort2.PortName = this.lnfc[portNo].ReaderName;
						this.serialPort2.Open();
						this.ShowLog(this.MfRs.GetString("BRIVOVIK_NFC_Connect"), 1);
					}
				}
				catch
				{
					this.ShowLog(this.MfRs.GetString("BRIVOVIK_NFC_Connect"), 2);
					this.cfgINTERFACE = Window_LED_Programer.COMMINTERFACE.INT_NONE;
					return;
				}
				// A reader string that is neither FEIG nor SP still reaches this line and is
				// marked as NFC.
				this.cfgINTERFACE = Window_LED_Programer.COMMINTERFACE.INT_NFC;
				return;
			}
			if (this.comboBox_com.Text.Contains("COM"))
			{
				try
				{
					// The port is closed before PortName is set, since SerialPort throws if it is
					// changed while open.
					this.serialPort.BaudRate = 9600;
					if (this.serialPort.IsOpen)
					{
						this.serialPort.Close();
					}
					this.serialPort.PortName = this.comboBox_com.Text;
					this.serialPort.Open();
					this.cfgINTERFACE = Window_LED_Programer.COMMINTERFACE.INT_COM;
					this.ShowLog(this.serialPort.PortName + " " + this.MfRs.GetString("Connect"), 1);
				}
				catch
				{
					this.ShowLog(this.comboBox_com.Text + " " + this.MfRs.GetString("Connect"), 2);
					this.cfgINTERFACE = Window_LED_Programer.COMMINTERFACE.INT_NONE;
				}
			}
		}

		/// <summary>
		/// The NFC view hides power-on time, parameter boxes and all adjust or read buttons, and
		/// shows autoSet. The non-NFC view restores them, unchecks autoSet, and shows gb_inputpara
		/// only when bProduceOrUser is 1.
		/// </summary>
		public void Check_NFC_VIEW()
		{
			if (this.comboBox_com.Text.Contains("NFC"))
			{
				this.lb_powerontime.Visible = false;
				this.tb_ontime.Visible = false;
				this.lb_ontime_uint.Visible = false;
				this.lb_ptma.Visible = false;
				this.tb_ptma.Visible = false;
				this.lb_ptma_uint.Visible = false;
				this.groupBoxParam.Visible = false;
				this.gb_inputpara.Visible = false;
				this.autoSet.Visible = true;
				this.bt_setpwm.Visible = false;
				this.bt_adjustcurrent.Visible = false;
				this.bt_adjust_volt.Visible = false;
				this.bt_adjustDimLine.Visible = false;
				this.bt_readpwm.Visible = false;
				this.bt_read_adjustcurrent.Visible = false;
				this.bt_read_adjustvolt.Visible = false;
				this.bt_readDimLine.Visible = false;
				return;
			}
			this.lb_powerontime.Visible = true;
			this.tb_ontime.Visible = true;
			this.lb_ontime_uint.Visible = true;
			this.lb_ptma.Visible = true;
			this.tb_ptma.Visible = true;
			this.lb_ptma_uint.Visible = true;
			this.groupBoxParam.Visible = true;
			this.autoSet.Visible = false;
			this.autoSet.Checked = false;
			if (this.bProduceOrUser == 1)
			{
				this.gb_inputpara.Visible = true;
			}
			else
			{
				this.gb_inputpara.Visible = false;
			}
			this.bt_setpwm.Visible = true;
			this.bt_adjustcurrent.Visible = true;
			this.bt_adjust_volt.Visible = true;
			this.bt_adjustDimLine.Visible = true;
			this.bt_readpwm.Visible = true;
			this.bt_read_adjustcurrent.Visible = true;
			this.bt_read_adjustvolt.Visible = true;
			this.bt_readDimLine.Visible = true;
		}

		/// <summary>
		/// For NFC, only SP readers are torn down: object, device and wrapper, then serialPort2.
		/// FEIG readers are left as they are. Exceptions are swallowed in both branches.
		/// </summary>
		public void Close_port()
		{
			int portNo = this.getPortNo();
			if (this.comboBox_com.Text.Contains("NFC"))
			{
				try
				{
					if (this.lnfc[portNo].dstr == "SP")
					{
						PortNfc portNfc = this.lnfc[portNo];
						portNfc.CloseObj();
						portNfc.CloseDev();
						portNfc.Close();
						if (this.serialPort2.IsOpen)
						{
							this.serialPort2.Close();
						}
					}
					return;
				}
				catch
				{
					return;
				}
			}
			if (this.comboBox_com.Text.Contains("COM"))
			{
				try
				{
					if (this.serialPort.IsOpen)
					{
						this.serialPort.Close();
					}
				}
				catch
				{
				}
			}
		}

		/// <summary>
		/// Connecting runs before the view update, so the panels match the newly selected port even
		/// if connecting failed.
		/// </summary>
		private void comboBox_com_SelectedIndexChanged(object sender, EventArgs e)
		{
			this.Connect_port();
			this.Check_NFC_VIEW();
		}

		/// <summary>
		/// Signal and every unmatched type select tabPage2_4, while Timing_Dim selects tabPage2_2.
		/// IndexOf returns -1 for a tab not currently in tabControl2, so that case changes nothing.
		/// </summary>
		private void cb_dimtype_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (this.cbox_dimtype.Text == this.MfRs.GetString("Signal"))
			{
				int tabIndex = this.tabControl2.TabPages.IndexOf(this.tabPage2_4);
				if (tabIndex != -1)
				{
					this.tabControl2.SelectedIndex = tabIndex;
				}
			}
			else if (this.cbox_dimtype.Text == this.MfRs.GetString("Timing_Dim"))
			{
				int tabIndex = this.tabControl2.TabPages.IndexOf(this.tabPage2_2);
				if (tabIndex != -1)
				{
					this.tabControl2.SelectedIndex = tabIndex;
				}
			}
			else
			{
				int tabIndex = this.tabControl2.TabPages.IndexOf(this.tabPage2_4);
				if (tabIndex != -1)
				{
					this.tabControl2.SelectedIndex = tabIndex;
				}
			}
			this.DisableTimeOrNot();
		}

		private void button_read_system_param_Click(object sender, EventArgs e)
		{
			byte[] command = new byte[30];
			// A true result from vHIDReadLog(0) means the request took the HID path, so no serial
			// write follows.
			if (this.vHIDReadLog(0))
			{
				return;
			}
			try
			{
				if (!this.serialPort.IsOpen)
				{
					if (this.flag_language == 0)
					{
						this.richTextBox1.Text = "Disconnected";
						MessageBox.Show("COM is closed,please reconnect.");
					}
					else
					{
						this.richTextBox1.Text = "未连接";
						MessageBox.Show("端口未打开，请重新连接！");
					}
				}
				else
				{
					// Fixed eight-byte header; byte 2 equals the command_byte value 6 set below.
					// The rest of the 30-byte buffer stays zero and is sent up to send_long.
					command[0] = 90;
					command[1] = byte.MaxValue;
					command[2] = 6;
					command[3] = byte.MaxValue;
					command[4] = 0;
					command[5] = byte.MaxValue;
					command[6] = 0;
					command[7] = byte.MaxValue;
					// A request is written only while flag_send is 0. Setting it to 12 makes
					// further clicks do nothing until it is reset to 0. Pending input is discarded
					// so that stale bytes are not read as the reply.
					if (this.flag_send == 0)
					{
						if (this.serialPort.BytesToRead > 0)
						{
							this.serialPort.DiscardInBuffer();
						}
						this.send_long = frame_long;
						this.serialPort.Write(command, 0, this.send_long);
						this.time1_count = 0U;
						this.flag_send = 12;
						// Reply bookkeeping: read_long of 40 bytes, with the read count and
						// time1_count cleared and a time-out of 20.
						this.read_long = 40;
						this.read_num_now = 0;
						this.command_byte = 6;
						this.read_time_out = 20;
						return;
					}
				}
			}
			catch (Exception)
			{
				// An exception from the port, including a send_long longer than the 30-byte
				// buffer, is logged as a COM error.
				this.ShowLog(this.MfRs.GetString("COM Error"), 2);
			}
		}
	}
}
