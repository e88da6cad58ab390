/*
 * Runs the utility form and the launcher form against the Python simulated device over a pty
 * serial link, driving each form on its own UI thread through the Ui helpers. Utility tests go
 * through WithDriver or OverHidTool, which start the device, let the form's start-up scan finish,
 * get a link connected and hand the form to the test body. Launcher tests use LauncherRead, which
 * raises the port handler from a second thread while the read click blocks, and StandIn, which
 * puts a script first on PATH so the launcher's process start can be seen. PATH and HID_TOOL_PORT
 * are process-wide, so the tests that change them restore them afterwards.
 */
extern alias launcher;
extern alias utility;
using System;
using System.Diagnostics;
using System.IO;
using System.IO.Ports;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;
using Multi = launcher::Config.Multi;
using Utility = utility::Config.Window_LED_Programer;

/// <summary>
/// What the utility and the launcher do over COM against the simulated driver (stubs/devices).
/// </summary>
public class SerialTests
{
    /// <summary>
    /// Path of the pty link the device creates; Select and the launcher's combo box look this exact
    /// text up in their port lists.
    /// </summary>
    const string Port = "/dev/ttySCOM41";

    /// <summary>
    /// The options go onto the simdev.py command line, e.g. "--silent" or "--old"; the device is
    /// killed only after Run has closed the form.
    /// </summary>
    static void WithDriver(Action<Utility> body, string options = "", bool production = false)
    {
        using (Ui.Start("driver", Port, options))
        {
            Ui.Run(f =>
            {
                // When production is true, production mode is entered before the port is selected,
                // so the body starts with both in place.
                if (production)
                {
                    Ui.Production(f);
                }
                Ui.Select(f, Port);
                body(f);
            });
        }
    }

    // Clicks the read button; the log tells success and each control shows the driver's value.
    static void ReadShows(Utility f, string button, string log, params string[] controlValue)
    {
        // controlValue holds control-name and expected-text pairs, so it must have an even count;
        // k steps by two over them.
        Ui.Click(f, button);
        Ui.Receive(f);
        Assert.EndsWith(log + " Success", Ui.Log(f));
        for (int k = 0; k < controlValue.Length; k += 2)
        {
            Assert.Equal(controlValue[k + 1], Ui.Text(f, controlValue[k]));
        }
    }

    [Fact]
    public void ReadDriverShowsItsStoredParameters()
    {
        WithDriver(f =>
        {
            // Setting 300 first means a later 700 can only have come from the driver's answer.
            Ui.Get<NumericUpDown>(f, "Iset1").Value = 300;
            ReadShows(f, "button_read_driver_Click", "Read parameters", "Iset1", "700", "textBox_off_value", "5");
        });
    }

    [Fact]
    public void ConfigureThenReadGivesBackTheFormsValues()
    {
        WithDriver(f =>
        {
            Ui.Get<NumericUpDown>(f, "Iset1").Value = 500;
            Ui.Get<TextBox>(f, "textBox_off_value").Text = "10";
            Ui.Get<TextBox>(f, "textBox_on_value").Text = "20";
            Ui.Click(f, "button_configure_param_Click");
            Ui.Receive(f);
            Assert.EndsWith("Configure Success", Ui.Log(f));
            // Iset1 and textBox_on_value are changed after the write, so reading 500 and 20 back
            // proves the values came from the driver and not from the form.
            Ui.Get<NumericUpDown>(f, "Iset1").Value = 300;
            Ui.Get<TextBox>(f, "textBox_on_value").Text = "30";
            ReadShows(f, "button_read_driver_Click", "Read parameters", "Iset1", "500", "textBox_off_value", "10", "textBox_on_value", "20");
        });
    }

    // The USB-HID tool of stubs/CyUSB, wired to the simulated driver, is plugged in after the
    // start-up scan and becomes the link.
    static void OverHidTool(Action<Utility> body)
    {
        // Set before the device starts and the form is created, then cleared once Run returns.
        const string line = "/tmp/ttyHIDTOOLTEST";
        Environment.SetEnvironmentVariable("HID_TOOL_PORT", line);
        using (Ui.Start("driver", line))
        {
            Ui.Run(f =>
            {
                // Run has already waited for timer2 to stop; this then waits up to 3 s for the log
                // to read exactly "HID Tool".
                Assert.True(Ui.Wait(() => Ui.Log(f) == "HID Tool", 3000));
                body(f);
            });
        }
        Environment.SetEnvironmentVariable("HID_TOOL_PORT", null);
    }

    // What Configure writes through the tool, Read gives back.
    [Fact]
    public void OverTheHidToolConfigureThenReadGivesBackTheFormsValues()
    {
        OverHidTool(f =>
        {
            Ui.Get<NumericUpDown>(f, "Iset1").Value = 500;
            Ui.Get<TextBox>(f, "textBox_on_value").Text = "20";
            Ui.Click(f, "button_configure_param_Click");
            // Only Pump is used on this path; the serial handler is not raised by hand as Receive
            // does for the COM tests.
            Ui.Pump(300);
            Assert.EndsWith("Configure parameters Success", Ui.Log(f));
            Ui.Get<NumericUpDown>(f, "Iset1").Value = 300;
            Ui.Get<TextBox>(f, "textBox_on_value").Text = "30";
            Ui.Click(f, "button_read_driver_Click");
            Ui.Pump(300);
            Assert.EndsWith("Read parameters Success", Ui.Log(f));
            Assert.Equal("500", Ui.Text(f, "Iset1"));
            Assert.Equal("20", Ui.Text(f, "textBox_on_value"));
            // With two outputs the frame runs past 180 positions; its last value is maxpo2.
            Ui.Get<ComboBox>(f, "comboBox_model").SelectedIndex = 3;
            Ui.Get<NumericUpDown>(f, "maxpo2").Value = 120;
            Ui.Click(f, "button_configure_param_Click");
            Ui.Pump(300);
            Assert.EndsWith("Configure parameters Success", Ui.Log(f));
            // Lowered to 100 so that reading 120 back comes from the driver.
            Ui.Get<NumericUpDown>(f, "maxpo2").Value = 100;
            Ui.Click(f, "button_read_driver_Click");
            Ui.Pump(300);
            Assert.Equal("120", Ui.Text(f, "maxpo2"));
        });
    }

    // Through the tool the current table is written with a result line and read back into the
    // current boxes, not the voltage boxes.
    [Fact]
    public void OverTheHidToolTheCurrentTableReadsBackIntoItsOwnBoxes()
    {
        OverHidTool(f =>
        {
            // Fills tb_adjustIk1 to tb_adjustIk10 with 1000 + 37k, from 1037 for k = 1 up to 1370
            // for k = 10.
            for (int k = 1; k <= 10; k++)
            {
                Ui.Get<TextBox>(f, "tb_adjustIk" + k).Text = (1000 + 37 * k).ToString();
            }
            Ui.Click(f, "bt_adjustcurrent_Click");
            Ui.Pump(300);
            Assert.EndsWith("Success", Ui.Log(f));
            // Both first boxes are cleared so the read must refill tb_adjustIk1 with 1037 while
            // tb_adjustUk1 stays empty.
            Ui.Get<TextBox>(f, "tb_adjustIk1").Text = "";
            Ui.Get<TextBox>(f, "tb_adjustUk1").Text = "";
            Ui.Click(f, "bt_read_adjustcurrent_Click");
            Ui.Pump(300);
            Assert.EndsWith("Read current calibration Success", Ui.Log(f));
            Assert.Equal("1037", Ui.Text(f, "tb_adjustIk1"));
            Assert.Equal("", Ui.Text(f, "tb_adjustUk1"));
        });
    }

    [Fact]
    public void RefusedEntryStopsTheWriteWithItsMessage()
    {
        WithDriver(f =>
        {
            Ui.Get<TextBox>(f, "textBox_off_value").Text = "50";
            Ui.Get<TextBox>(f, "textBox_on_value").Text = "20";
            // An off value of 50 above an on value of 20 is refused; MessageDuring closes the box
            // and returns its text.
            Assert.Equal("Off value or On value is wrong", Ui.MessageDuring(() => Ui.Click(f, "button_configure_param_Click")));
            // Nothing waiting in the input buffer shows the device sent no reply, so no frame went
            // out.
            Assert.Equal(0, Ui.Get<SerialPort>(f, "serialPort").BytesToRead);
            Assert.EndsWith("Configure Fail", Ui.Log(f));
        });
    }

    [Fact]
    public void ReadSystemShowsTheDriversValues()
    {
        WithDriver(f => ReadShows(f, "button_read_system_param_Click", "Read system parameters", "textBox_current_temp", "63", "tb_current_U", "48", "tb_current_I", "700"));
    }

    [Fact]
    public void ReadInputShowsTheDriversValuesWithThePower()
    {
        WithDriver(f =>
        {
            // Runs in production mode; the input group box must be visible on this tab before its
            // read.
            Ui.Get<TabControl>(f, "tabControl2").SelectedTab = Ui.Get<TabPage>(f, "tabPage2_1");
            Assert.True(Ui.Get<GroupBox>(f, "gb_inputpara").Visible);
            ReadShows(f, "bt_read_input_Click", "Read input parameters", "tb_input_volt", "230", "tb_input_power", "37.3", "tb_pf", "98");
        }, "", true);
    }

    [Fact]
    public void ProductionLoadCountsOneProgrammedDriver()
    {
        WithDriver(f =>
        {
            Ui.Click(f, "button_load_to_scslq_Click");
            Ui.Receive(f);
            Assert.EndsWith("Configure parameters Success", Ui.Log(f));
            // The fresh form starts the counter at zero, so one load leaves it at 1.
            Assert.Equal(1u, Ui.Get<uint>(f, "u32ProgramTimes"));
        });
    }

    [Fact]
    public void SilentPortEndsInDisconnectedAfterTheTimeOut()
    {
        WithDriver(f =>
        {
            // The "--silent" device never answers: the log must not read Disconnected 1 s after
            // the click, but must within the next 3 s.
            Ui.Click(f, "button_read_driver_Click");
            Ui.Pump(1000);
            Assert.NotEqual("Disconnected", Ui.Log(f));
            Assert.True(Ui.Wait(() => Ui.Log(f) == "Disconnected", 3000));
        }, "--silent");
    }

    // The launcher blocks its UI thread 8 s in the read; the port's events come meanwhile, as on
    // Windows, from another thread: once in the 2400-baud probe and once in the 9600 read.
    static string LauncherRead(Multi m)
    {
        // The events thread fires the handler about 1.5 s and 4 s after it starts, both inside the
        // 8 s the click blocks the UI thread.
        SerialPort sp = Ui.Get<SerialPort>(m, "serialPort1");
        Thread events = new Thread(() =>
        {
            foreach (int ms in new[] { 1500, 2500 })
            {
                Thread.Sleep(ms);
                typeof(Multi).GetMethod("serialPort1_DataReceived", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(m, new object[] { sp, null });
            }
        });
        ComboBox cb = Ui.Get<ComboBox>(m, "comboBox_com");
        cb.SelectedIndex = cb.Items.IndexOf(Port);
        // Started before the click, because the click does not return until the launcher's read is
        // over.
        events.Start();
        Ui.Click(m, "bt_read_driver_Click");
        // Join waits for both handler calls; the following Pump lets the form's thread apply what
        // they posted before the label is read.
        events.Join();
        Ui.Pump(1000);
        return Ui.Get<Label>(m, "lb_log").Text;
    }

    // Places a stand-in utility beside the launcher: folder/folder.exe, which writes the folder it
    // was started in into "started". Mono's Process.Start finds it through PATH.
    static string StandIn(string folder, string path)
    {
        // The full path is returned so tests can compare it with the folder the script recorded.
        string dir = Path.GetFullPath(folder);
        Directory.CreateDirectory(dir);
        // The script writes its working folder to "started" in that folder, so the file appears
        // there only if the launcher started it with that folder as its working directory.
        File.WriteAllText(Path.Combine(dir, folder + ".exe"), "#!/bin/sh\npwd > started\n");
        Process.Start("chmod", "+x " + Path.Combine(dir, folder + ".exe")).WaitForExit();
        // Built from the saved PATH each time, so a second call does not stack folders.
        Environment.SetEnvironmentVariable("PATH", dir + ":" + path);
        return dir;
    }

    [Fact]
    public void LauncherOpensTheUtilityForANewDriver()
    {
        // Saved here and restored after the device stops.
        string path = Environment.GetEnvironmentVariable("PATH");
        using (Ui.Start("driver", Port))
        {
            Ui.Run(() => new Multi(), m =>
            {
                string dir = StandIn("LED_programming_Utility_NFC", path);
                // An empty log means the read succeeded; the form is then disposed once the
                // utility is started.
                Assert.Equal("", LauncherRead(m));
                Assert.True(Ui.Wait(() => File.Exists(Path.Combine(dir, "started")), 3000));
                Assert.Equal(dir, File.ReadAllText(Path.Combine(dir, "started")).Trim());
                Assert.True(m.IsDisposed);
            });
        }
        Environment.SetEnvironmentVariable("PATH", path);
    }

    // An older driver answers the probe only: without its utility folder the launcher says so;
    // with it, the port name goes into com.txt there and that utility starts.
    [Fact]
    public void LauncherHandsAnOlderDriverToTheOlderUtility()
    {
        string path = Environment.GetEnvironmentVariable("PATH");
        using (Ui.Start("driver", Port, "--old"))
        {
            Ui.Run(() => new Multi(), m =>
            {
                // The first read runs before the folder exists; the second, after StandIn creates
                // it, starts the script.
                Assert.Equal("Utility not found", LauncherRead(m));
                string dir = StandIn("LED_programming_Utility", path);
                LauncherRead(m);
                Assert.True(Ui.Wait(() => File.Exists(Path.Combine(dir, "started")), 3000));
                Assert.Equal(dir, File.ReadAllText(Path.Combine(dir, "started")).Trim());
                // com.txt holds the port name alone, with no line end.
                Assert.Equal(Port, File.ReadAllText(Path.Combine(dir, "com.txt")));
                Assert.True(m.IsDisposed);
            });
        }
        Environment.SetEnvironmentVariable("PATH", path);
    }

    [Fact]
    public void LauncherShowsConnectFailedWithoutAnswer()
    {
        using (Ui.Start("driver", Port, "--silent"))
        {
            Ui.Run(() => new Multi(), m => Assert.Equal("Connection failed", LauncherRead(m)));
        }
    }

    // A 9600-baud answer that is not the expected one (here the driver's answer to another read)
    // shows ConnectFailed; the port's thread leaves the label to the form's thread.
    [Fact]
    public void LauncherShowsConnectFailedForAnotherAnswer()
    {
        using (Ui.Start("driver", Port))
        {
            Ui.Run(() => new Multi(), m =>
            {
                SerialPort sp = Ui.Get<SerialPort>(m, "serialPort1");
                // The test opens the launcher's own port at 9600 and writes these eight bytes so
                // that the device's answer is waiting when the handler runs.
                sp.PortName = Port;
                sp.BaudRate = 9600;
                sp.Open();
                sp.Write(new byte[] { 0x5A, 0xFF, 0x03, 0xFF, 0x00, 0xFF, 0x00, 0xFF }, 0, 8);
                Ui.Pump(500);
                Exception err = null;
                // With the check on, any touch of a control from the events thread throws into
                // err; the old static value is put back afterwards.
                bool check = Control.CheckForIllegalCrossThreadCalls;
                Control.CheckForIllegalCrossThreadCalls = true;
                Thread events = new Thread(() =>
                {
                    try
                    {
                        typeof(Multi).GetMethod("serialPort1_DataReceived", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(m, new object[] { sp, null });
                    }
                    catch (Exception e) { err = e; }
                });
                events.Start();
                Ui.Wait(() => !events.IsAlive, 3000);
                Control.CheckForIllegalCrossThreadCalls = check;
                // Lets the update marshalled to the form's thread run before the label is checked.
                Ui.Pump(200);
                Assert.Null(err);
                Assert.Equal("Connection failed", Ui.Get<Label>(m, "lb_log").Text);
                sp.Close();
            });
        }
    }
}
