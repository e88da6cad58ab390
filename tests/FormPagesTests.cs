/*
 * Exercises the configuration pages of the Utility form: save and import round trips, the defaults
 * buttons, refusal of bad dimming entries, the timing chart and the compensation curve. Snap turns
 * the whole control tree into one string, so a single equality compares every entry. Save and
 * Import set the dialog's FileName and call its FileOk handler directly, so no dialog is shown.
 */
extern alias utility;
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using Xunit;
using Utility = utility::Config.Window_LED_Programer;

public class FormPagesTests
{
    // Every entry of the form as name=value, in form order; the driver's firmware version is no entry.
    static string Snap(Control c)
    {
        // Only these control kinds add text of their own; any other control adds nothing but is
        // still walked for its children by the next line. Pickers compare by hour and minute only.
        string s = c.Name == "tb_softversion" ? ""
            : c is CheckBox ? c.Name + "=" + ((CheckBox)c).Checked + ";"
            : c is DateTimePicker ? c.Name + "=" + ((DateTimePicker)c).Value.ToString("HH:mm") + ";"
            : c is TextBox || c is ComboBox || c is NumericUpDown ? c.Name + "=" + c.Text + ";" : "";
        return s + string.Concat(c.Controls.Cast<Control>().Select(Snap));
    }

    static void Type(Utility f, string box, string text)
    {
        Ui.Get<TextBox>(f, box).Text = text;
    }

    // Saves as the dialog does once the user has chosen file; returns the message shown, if any.
    static string Save(Utility f, string file)
    {
        SaveFileDialog dlg = Ui.Get<SaveFileDialog>(f, "saveFileDialog1");
        dlg.FileName = file;
        // Returns null when the handler shows no message, as the successful save below asserts.
        return Ui.MessageDuring(() => Ui.Call(f, "saveFileDialog1_FileOk", dlg, new CancelEventArgs()));
    }

    static void Import(Utility f, string file)
    {
        OpenFileDialog dlg = Ui.Get<OpenFileDialog>(f, "openFileDialog1");
        dlg.FileName = file;
        Ui.Call(f, "openFileDialog1_FileOk", dlg, new CancelEventArgs());
    }

    static DateTimePicker Picker(Utility f, int n)
    {
        return Ui.Get<DateTimePicker>(f, "dateTimePicker" + n);
    }

    static NumericUpDown Level(Utility f, int n)
    {
        return Ui.Get<NumericUpDown>(f, "numericUpDown_time_ctr_P" + n);
    }

    [Fact]
    public void SavedConfigurationImportsIntoFreshForm()
    {
        string file = Path.GetTempFileName(), saved = null, fresh = null, bad = null;
        Ui.Run(f =>
        {
            Ui.Get<NumericUpDown>(f, "Iset1").Value = 500;
            Type(f, "textBox_min_value", "15");
            Type(f, "textBox_on_value", "12");
            Type(f, "textBox_OTP", "95");
            Type(f, "textBox_kH5", "19");
            Type(f, "textBox_IP5", "85");
            Ui.Get<ComboBox>(f, "comboBox_dimming_vol").SelectedIndex = 2;
            Ui.Get<CheckBox>(f, "checkBox_enable_opposite").Checked = true;
            Ui.Get<ComboBox>(f, "cbox_dimtype").SelectedIndex = 1;
            Ui.Get<ComboBox>(f, "cbox_timingtype").SelectedIndex = 1;
            Picker(f, 3).Value = Picker(f, 3).Value.AddMinutes(30);
            Level(f, 3).Value = 40;
            // The NotEqual check on fresh and saved at the end proves these entries differ from a
            // fresh form.
            Assert.Null(Save(f, file));
            saved = Snap(f);
        });
        byte[] image = File.ReadAllBytes(file);
        // Flips the low bit of byte 14 of the saved file; importing that copy must leave every
        // entry unchanged, as the compare of fresh with bad shows.
        image[8 + 6] ^= 1;
        File.WriteAllBytes(file + ".bad", image);
        Ui.Run(f =>
        {
            fresh = Snap(f);
            Import(f, file + ".bad");
            bad = Snap(f);
            Import(f, file);
            Assert.Equal(saved, Snap(f));
        });
        Assert.Equal(fresh, bad);
        Assert.NotEqual(fresh, saved);
    }

    [Fact]
    public void DefaultsButtonsResetTheirParts()
    {
        Ui.Run(f =>
        {
            // The expected state is the fresh form with checkBox_enable_compensate checked, as the
            // defaults buttons leave it.
            string fresh = Snap(f).Replace("checkBox_enable_compensate=False", "checkBox_enable_compensate=True");
            Picker(f, 3).Value = Picker(f, 3).Value.AddMinutes(30);
            Level(f, 3).Value = 40;
            Ui.Click(f, "button_timing_dim_defaults_Click");
            Type(f, "textBox_IP5", "85");
            Ui.Click(f, "button_defaults_Click_1");
            // Each change is followed by one of the three defaults buttons, and the single compare
            // after them shows that all three restored their parts.
            Ui.Get<ComboBox>(f, "comboBox_PWM_rate").SelectedIndex = 0;
            Ui.Click(f, "button_DIM_defaults_Click");
            Assert.Equal(fresh, Snap(f));
            Type(f, "textBox_min_value", "15");
            Type(f, "textBox_OTP", "95");
            Ui.Get<ComboBox>(f, "comboBox_dimming_vol").SelectedIndex = 2;
            // button_restore_defaults alone resets entries spread over several pages, back to the
            // same expected snapshot.
            Ui.Click(f, "button_restore_defaults_Click");
            Assert.Equal(fresh, Snap(f));
        });
    }

    [Fact]
    public void WrongDimmingEntriesBringTheirMessages()
    {
        string file = Path.GetTempFileName();
        Ui.Run(f =>
        {
            PictureBox curve = Ui.Get<PictureBox>(f, "pictureBox_dim_curve");
            Image before = curve.Image;
            Type(f, "textBox_min_value", "x");
            Assert.Contains("format", Ui.MessageDuring(() => Ui.Click(f, "textBox_min_value_Leave")));
            // After the format message, the box falls back to 10 and the dim curve gets a new
            // Image object.
            Assert.Equal("10", Ui.Text(f, "textBox_min_value"));
            Assert.NotSame(before, curve.Image);
            Type(f, "textBox_off_value", "99");
            Assert.Equal("Off value is wrong", Save(f, file));
            Assert.Equal("5", Ui.Text(f, "textBox_off_value"));
            // GetTempFileName left the file empty, so a length of 0 shows that the refused save
            // wrote nothing.
            Assert.Equal(0, new FileInfo(file).Length);
            // A non-numeric OTP is sent as the 100 the box then shows.
            Type(f, "textBox_OTP", "x");
            Assert.Contains("format", Save(f, file));
            Assert.Equal("100", Ui.Text(f, "textBox_OTP"));
            // The saved file carries that 100 in the low 7 bits of byte 45 (8 + 37); the 0x7F mask
            // ignores the top bit.
            Assert.Equal(100, File.ReadAllBytes(file)[8 + 37] & 0x7F);
        });
    }

    [Fact]
    public void TimingChartFollowsStepsAndMode()
    {
        Ui.Run(f =>
        {
            Ui.Get<ComboBox>(f, "cbox_dimtype").SelectedIndex = 1;
            Assert.True(Picker(f, 3).Enabled && Level(f, 3).Enabled);
            // Midnight is halfway between steps 1 and 7, also across a month's end.
            Picker(f, 1).Value = new DateTime(2024, 1, 31, 17, 0, 0);
            Picker(f, 7).Value = new DateTime(2024, 2, 1, 7, 0, 0);
            // Steps 1 and 7 are 14 hours apart, from 17:00 to 07:00, so halfway is 7 hours after
            // 17:00 on Jan 31, which is 00:00 on Feb 1.
            Assert.Equal(new DateTime(2024, 2, 1, 0, 0, 0), Ui.Get<DateTimePicker>(f, "dt_midnight").Value);
            Level(f, 7).Value = 30;
            Chart chart = Ui.Get<Chart>(f, "chart_timing");
            DataPoint[] steps = chart.Series.FindByName("sTim1").Points.ToArray();
            // The chart holds times as OLE Automation dates, so points are compared through
            // ToOADate.
            Assert.Equal(new DateTime(2024, 1, 31, 17, 0, 0).ToOADate(), steps[0].XValue);
            Assert.Equal(new DateTime(2024, 2, 1, 7, 0, 0).ToOADate(), steps[6].XValue);
            Assert.Equal(30, steps[6].YValues[0]);
            // Series smn1 stays empty until timing type 1 is chosen, and then holds only the
            // midnight point.
            Assert.Empty(chart.Series.FindByName("smn1").Points);
            Ui.Get<ComboBox>(f, "cbox_timingtype").SelectedIndex = 1;
            Assert.Equal(new DateTime(2024, 2, 1, 0, 0, 0).ToOADate(), chart.Series.FindByName("smn1").Points.Single().XValue);
            Ui.Get<ComboBox>(f, "cbox_dimtype").SelectedIndex = 0;
            Assert.False(Picker(f, 3).Enabled || Level(f, 3).Enabled);
        });
    }

    [Fact]
    public void CompensationCurveIsCheckedAndDrawn()
    {
        Ui.Run(f =>
        {
            Type(f, "textBox_kH3", "5");
            Type(f, "textBox_IP4", "75");
            Ui.Click(f, "button_formation_curve_Click_1");
            Ui.Pump(200);
            // The typed 5 is replaced by 12 when the curve is formed; the first five points show
            // 12 twice on the X axis and the 75 from textBox_IP4 as the fifth Y.
            Assert.Equal("12", Ui.Text(f, "textBox_kH3"));
            DataPoint[] curve = Ui.Get<Chart>(f, "chart_GSBC").Series[0].Points.ToArray();
            Assert.Equal(new double[] { 0, 10, 12, 12, 16 }, curve.Take(5).Select(p => p.XValue));
            Assert.Equal(new double[] { 100, 100, 100, 100, 75 }, curve.Take(5).Select(p => p.YValues[0]));
        });
    }
}
