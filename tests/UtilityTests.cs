/*
 * Checks the utility form on start-up, port switching, model selection and language switching,
 * calling the Ui helpers directly through using static. Tests that need a port start the simulated
 * driver on the Com link; the model and language tests run with no device. Each Run works in a
 * fresh working folder holding an empty file for the starting language.
 */
extern alias utility;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;
using static Ui;

public class UtilityTests
{
    /// <summary>
    /// Its own pty link, apart from the one SerialTests uses.
    /// </summary>
    const string Com = "/dev/ttySCOM31";

    [Fact]
    public void StartPlacesControlsFillsModelsAndConnectsFirstPort()
    {
        using (Start("driver", Com))
        {
            Run(f =>
            {
                Assert.Equal("Connect", Text(f, "button_reconnect"));
                Assert.True(Get<Control>(f, "comboBox_com").Left > 0);
                ComboBox models = Get<ComboBox>(f, "comboBox_model");
                Assert.Equal("User-defined", models.Items[0]);
                Assert.True(models.Items.Count > 1);
                ComboBox ports = Get<ComboBox>(f, "comboBox_com");
                // NFC0 heads the list and is selected at start, while the Com link is listed but
                // not yet chosen.
                Assert.Equal("NFC0", ports.Items[0]);
                Assert.Contains(Com, ports.Items.Cast<string>());
                Assert.Equal(0, ports.SelectedIndex);
                Assert.Contains("NFC", Log(f));
            });
        }
    }

    [Fact]
    public void PortsConnectSwitchTheNfcViewAndToggle()
    {
        using (Start("driver", Com))
        {
            Run(f =>
            {
                // autoSet shows while NFC0 is in use and hides once the serial link connects.
                Assert.True(Get<Control>(f, "autoSet").Visible);
                Select(f, Com);
                Assert.Contains(Com + " connected Success", Log(f));
                Assert.False(Get<Control>(f, "autoSet").Visible);
                Assert.True(Get<System.IO.Ports.SerialPort>(f, "serialPort").IsOpen);
                // The two reconnect clicks must leave the port closed and the button reading
                // Connect.
                Click(f, "button_reconnect_Click");
                Click(f, "button_reconnect_Click");
                Assert.Equal("Connect", Text(f, "button_reconnect"));
                Assert.False(Get<System.IO.Ports.SerialPort>(f, "serialPort").IsOpen);
            });
        }
    }

    [Fact]
    public void ModelSetsLimitsChannelsPagesAndCurve()
    {
        Run(f =>
        {
            ComboBox models = Get<ComboBox>(f, "comboBox_model");
            TabControl pages = Get<TabControl>(f, "tabControl2");
            models.SelectedItem = "LED-150W-2x1400mA";
            Assert.Equal("I:1400A  U:107V  P:150W", Text(f, "label_text_IUP"));
            Assert.True(Get<Control>(f, "Iset2").Visible);
            Assert.False(Get<Control>(f, "Iset3").Visible);
            Assert.Equal(150m, Get<NumericUpDown>(f, "maxpo2").Value);
            models.SelectedItem = "LED-100W-Switch";
            Assert.Contains(Get<TabPage>(f, "tp_switch"), pages.TabPages.Cast<TabPage>());
            Assert.False(Get<Control>(f, "Iset2").Visible);
            // Pump gives the form time to redraw chart_UI before the first point of series 5 is
            // read.
            Get<NumericUpDown>(f, "Iset1").Value = 1050;
            Pump(300);
            var curve = Get<System.Windows.Forms.DataVisualization.Charting.Chart>(f, "chart_UI").Series[5].Points[0];
            Assert.Equal(50, curve.XValue);
            // Index 0 is User-defined, which drops the switch page that LED-100W-Switch added.
            models.SelectedIndex = 0;
            Assert.DoesNotContain(Get<TabPage>(f, "tp_switch"), pages.TabPages.Cast<TabPage>());
        });
    }

    [Fact]
    public void LanguageSwitchesTextsAndItems()
    {
        Run(f =>
        {
            ComboBox timing = Get<ComboBox>(f, "cbox_timingtype");
            // The timing choice is set first so the test can see the selected item's text
            // translated too.
            timing.SelectedIndex = 1;
            Click(f, "button_language_Click");
            Assert.Equal("连接", Text(f, "button_reconnect"));
            Assert.Equal("虚拟午夜调光", timing.Text);
            // The relative path resolves in the working folder Run created, where the first click
            // has written the zh_ZN file.
            Assert.True(File.Exists(Path.Combine("Language", "zh_ZN.txt")));
            Click(f, "button_language_Click");
            Assert.Equal("Connect", Text(f, "button_reconnect"));
            Assert.Equal("Virtual_Midnight", timing.Text);
        });
    }
}
