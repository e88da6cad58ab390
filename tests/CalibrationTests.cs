/*
 * Drives the calibration and switch pages of the Utility form in production mode against a driver
 * process, each test on its own port, and checks the values read back and the last request the
 * driver logged. Production wraps each test, from a temp log file to deleting it, and
 * WriteReadBack is the round trip shared by the numbered text-box tables.
 */
extern alias utility;
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;
using static Ui;
using Utility = utility::Config.Window_LED_Programer;

/// <summary>
/// The calibration and switch pages against the simulated driver, which logs the requests it
/// takes.
/// </summary>
public class CalibrationTests
{
    // Starts the driver on link, runs the form with that port selected, gets production mode, picks
    // the model, checks its page is shown, runs body and returns the driver's log.
    static string[] Production(string link, string model, string page, Action<Utility> body)
    {
        // The temp file exists, empty, before the driver starts, and it is read only after the
        // using block has ended the driver.
        string log = Path.GetTempFileName();
        using (Start("driver", link, "--log " + log))
        {
            Run(f =>
            {
                Select(f, link);
                Assert.True(Ui.Production(f));
                Get<ComboBox>(f, "comboBox_model").SelectedItem = model;
                // Choosing the model must add the named page to tabControl2's pages.
                Assert.Contains(Get<TabPage>(f, page), Get<TabControl>(f, "tabControl2").TabPages.Cast<TabPage>());
                body(f);
                Pump(300);
            });
        }
        string[] lines = File.ReadAllLines(log);
        File.Delete(log);
        return lines;
    }

    // Writes new values into prefix1..n with the set button, blanks the boxes, reads the table back.
    static void WriteReadBack(Utility f, string prefix, int n, string set, string read)
    {
        for (int k = 1; k <= n; k++)
        {
            // Each box k gets 1000 + 37k, e.g. 1037 for box 1 and 1370 for box 10, so the boxes
            // hold distinct numbers and a shifted read-back would be caught.
            Get<TextBox>(f, prefix + k).Text = (1000 + 37 * k).ToString();
        }
        Click(f, set);
        Receive(f);
        // Blanking the boxes before the read means the final compare passes only if the read
        // really refilled every box.
        for (int k = 1; k <= n; k++)
        {
            Get<TextBox>(f, prefix + k).Text = "";
        }
        Click(f, read);
        Receive(f);
        for (int k = 1; k <= n; k++)
        {
            Assert.Equal((1000 + 37 * k).ToString(), Text(f, prefix + k));
        }
    }

    [Fact]
    public void VoltageTableReadsBackAndStepButtonSendsItsStep()
    {
        string[] log = Production("/dev/ttySCOM51", "LED-75W-2100mA", "tp_adjustU", f =>
        {
            WriteReadBack(f, "tb_adjustUk", 10, "bt_adjust_volt_Click", "bt_read_adjustvolt_Click");
            Click(f, "bt_adjustU7_Click");
            Receive(f);
        });
        // 07 appears twice, the number of the step button clicked; the table round trip runs
        // first, so the step request is the last logged line.
        Assert.Equal("5A FF 03 FF 01 FF 07 FF 07 FF", log.Last());
    }

    [Fact]
    public void CurrentTableReadsBackAndStepButtonSendsItsStep()
    {
        string[] log = Production("/dev/ttySCOM52", "LED-75W-2100mA", "tp_adjustI", f =>
        {
            WriteReadBack(f, "tb_adjustIk", 10, "bt_adjustcurrent_Click", "bt_read_adjustcurrent_Click");
            Click(f, "bt_adjustiok3_Click");
            Receive(f);
        });
        Assert.Equal("5A FF 05 FF 01 FF 03 FF 03 FF", log.Last());
    }

    [Fact]
    public void PwmTableReadsBackCalculatesFromMeasuredCurrentAndSendsPerMille()
    {
        string[] log = Production("/dev/ttySCOM53", "LED-75W-2100mA", "tp_adjustI", f =>
        {
            WriteReadBack(f, "tb_pwm", 11, "bt_setpwm_Click", "bt_readpwm_Click");
            Get<TextBox>(f, "tb_outI1").Text = "2000";
            Click(f, "bt_calcualatepwm_Click");
            // tb_pwm1 goes from the written 1037 to 1089, while tb_pwm2 keeps its written 1074.
            Assert.Equal("1089", Text(f, "tb_pwm1"));
            Assert.Equal("1074", Text(f, "tb_pwm2"));
            TextBox ratio = Get<TextBox>(f, "tb_thousand_ratio");
            ratio.Text = "500";
            Call(f, "tb_thousand_ratio_KeyDown", ratio, new KeyEventArgs(Keys.Enter));
        });
        // The ratio 500, sent with Enter, shows as 01 F4 (500 = 0x01F4) near the end of the line.
        Assert.Equal("5A FF 0A FF 02 FF F5 FF 01 FF F4 FF", log.Last());
    }

    [Fact]
    public void DimLineReadsBack()
    {
        Production("/dev/ttySCOM54", "LED-75W-2100mA", "tp_adjustDimLine", f =>
        {
            WriteReadBack(f, "tb_DimLine", 11, "bt_adjustDimLine_Click", "bt_readDimLine_Click");
        });
    }

    [Fact]
    public void SwitchAndLightReadBackAndSwitchEnablesItsOutputs()
    {
        Production("/dev/ttySCOM55", "LED-100W-Switch", "tp_switch", f =>
        {
            NumericUpDown[] values = new[] { "nud_switchout1", "nud_switchout2", "nud_switchout3", "nud_switchout4", "nud_switchout5", "nud_lightoff", "nud_lighton", "nud_lightdelay" }.Select(n => Get<NumericUpDown>(f, n)).ToArray();
            decimal[] written = { 35, 45, 55, 65, 75, 20, 70, 9 };
            CheckBox sw = Get<CheckBox>(f, "cb_enable_switch"), light = Get<CheckBox>(f, "cb_enable_light");
            Assert.False(values[0].Enabled);
            sw.Checked = true;
            Assert.True(values[0].Enabled);
            for (int k = 0; k < values.Length; k++)
            {
                values[k].Value = written[k];
            }
            Click(f, "bt_setswitch_Click");
            Receive(f);
            sw.Checked = false;
            light.Checked = true;
            for (int k = 0; k < values.Length; k++)
            {
                // Minimum serves as the blank value, so the compare below passes only if the read
                // sets every control.
                values[k].Value = values[k].Minimum;
            }
            Click(f, "bt_readswitch_Click");
            Receive(f);
            Assert.Equal(written, values.Select(v => v.Value));
            // The check boxes were flipped before the read, so these asserts show that the read
            // also restores the switch and light enables, with the outputs enabled again.
            Assert.True(sw.Checked && values[4].Enabled);
            Assert.False(light.Checked);
        });
    }
}
