extern alias utility;
using System.Collections;
using System.Linq;
using System.Windows.Forms;
using FEDM.Core;
using Xunit;
using Utility = utility::Config.Window_LED_Programer;

/// <summary>
/// Read and configure over NFC through the FEIG USB reader and the SP reader, and
/// auto-programming.
/// </summary>
public class NfcTests
{
    /// <summary>
    /// A blank tag reads as a failure; Configure writes the form's values, Read gives them back.
    /// </summary>
    static void ConfigureAndRead(Utility f, string port)
    {
        Ui.Select(f, port);
        Assert.Contains("NFC reader connected Success", Ui.Log(f));
        Ui.Click(f, "button_read_driver_Click");
        Ui.Pump(200);
        Assert.Contains("Read Fail", Ui.Log(f));
        NumericUpDown iset = Ui.Get<NumericUpDown>(f, "Iset1");
        decimal v = iset.Value - 100;
        iset.Value = v;
        Ui.Click(f, "button_configure_param_Click");
        Ui.Pump(200);
        Assert.Contains("Configure parameters Success", Ui.Log(f));
        iset.Value = v + 50;
        Ui.Click(f, "button_read_driver_Click");
        Ui.Pump(200);
        Assert.Contains("Read parameters Success", Ui.Log(f));
        Assert.Equal(v, iset.Value);
    }

    [Fact]
    public void FeigReaderReadsBackWhatItConfigured()
    {
        SimReader.NewTag();
        Ui.Run(f => ConfigureAndRead(f, "NFC0"));
    }

    [Fact]
    public void SpReaderReadsBackWhatItConfigured()
    {
        using (Ui.Start("sp", "/dev/ttySCOM61"))
        {
            Ui.Run(f =>
            {
                IList lnfc = Ui.Get<IList>(f, "lnfc");
                int n = lnfc.Cast<object>().ToList().FindIndex(r => Ui.Get<string>(r, "ReaderName") == "/dev/ttySCOM61");
                Assert.True(n > 0);
                ConfigureAndRead(f, "NFC" + n);
                Ui.Call(f, "Close_port");
                Assert.False(Ui.Get<System.IO.Ports.SerialPort>(f, "serialPort2").IsOpen);
            });
        }
    }

    /// <summary>
    /// A record marker (0x5A) inside the dim line's data, near the end of the tag's records, does
    /// not break the read of the parameters.
    /// </summary>
    [Fact]
    public void FeigReaderReadsPastAMarkerByteInTheData()
    {
        SimReader.NewTag();
        Ui.Run(f =>
        {
            Ui.Production(f);
            Ui.Get<ComboBox>(f, "comboBox_model").SelectedIndex = 2;
            Ui.Select(f, "NFC0");
            Ui.Get<TextBox>(f, "tb_DimLine10").Text = "858";
            Ui.Get<TextBox>(f, "tb_DimLine11").Text = "918";
            Ui.Click(f, "button_configure_param_Click");
            Ui.Pump(200);
            Assert.Contains("Configure parameters Success", Ui.Log(f));
            Ui.Click(f, "button_read_driver_Click");
            Ui.Pump(200);
            Assert.Contains("Read parameters Success", Ui.Log(f));
        });
    }

    /// <summary>
    /// With autoSet on, a new tag is written once (the program counter counts each write).
    /// </summary>
    [Fact]
    public void AutoSetWritesEachNewTagOnce()
    {
        Ui.Run(f =>
        {
            Ui.Select(f, "NFC0");
            Ui.Get<CheckBox>(f, "autoSet").Checked = true;
            SimReader.NewTag();
            Ui.Pump(2500);
            Assert.Equal(0x5A, SimReader.Memory[0]);
            Assert.Equal(1u, Ui.Get<uint>(f, "u32ProgramTimes"));
            SimReader.NewTag();
            Ui.Pump(2500);
            Assert.Equal(2u, Ui.Get<uint>(f, "u32ProgramTimes"));
        });
    }
}
