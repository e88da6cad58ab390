/*
 * Starts the launcher form with a pseudo-terminal posing as a serial port, and checks the scanned
 * port list, a rescan and the language switch. Each test makes its own socat pair and ends it
 * afterwards, so the port exists only while its form runs.
 */
extern alias launcher;
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;
using static Ui;
using Multi = launcher::Config.Multi;

// Forms run on their own STA thread, one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class LauncherTests
{
    const string Com = "/dev/ttySCOMT1";

    // Starts the launcher as Program does (Ui.Run), with a COM port (a pty linked as Com) on the
    // machine, and runs body once the start-up scan (timer2) has finished.
    static void WithScannedForm(Action<Multi> body)
    {
        Process com = Process.Start("socat", "pty,raw,echo=0,link=" + Com + " pty,raw,echo=0");
        // Polls up to 100 times at 50 ms, about 5 s, for socat to create the link; if the link
        // never appears, the form runs anyway.
        for (int i = 0; i < 100 && !File.Exists(Com); i++)
        {
            System.Threading.Thread.Sleep(50);
        }
        try
        {
            Run(() => new Multi(), body);
        }
        finally
        {
            // socat is ended by a separate kill process, then waited for at most 3 s.
            Process.Start("kill", com.Id.ToString()).WaitForExit();
            com.WaitForExit(3000);
        }
    }

    [Fact]
    public void StartScanListsFeigReaderAndComPorts()
    {
        WithScannedForm(f =>
        {
            ComboBox cb = Get<ComboBox>(f, "comboBox_com");
            Assert.Equal("NFC0", cb.Items[0]);
            Assert.Contains(Com, cb.Items.Cast<object>());
            Assert.Equal(0, cb.SelectedIndex);
            Assert.Equal("Read driver", Get<Button>(f, "bt_read_driver").Text);
        });
    }

    [Fact]
    public void ScanEmptiesAndRefillsTheList()
    {
        WithScannedForm(f =>
        {
            ComboBox cb = Get<ComboBox>(f, "comboBox_com");
            object[] before = cb.Items.Cast<object>().ToArray();
            Click(f, "bt_scanport_Click");
            // The click clears the list at once and timer2 refills it; the wait's result is not
            // asserted, so the compare below is what fails if the rescan differs.
            Assert.Empty(cb.Items);
            Wait(() => !Get<Timer>(f, "timer2").Enabled, 20000);
            Assert.Equal(before, cb.Items.Cast<object>().ToArray());
        });
    }

    [Fact]
    public void LanguageSwitchesTextsAndIsStored()
    {
        WithScannedForm(f =>
        {
            Click(f, "bt_language_Click");
            Assert.Equal("扫描端口", Get<Button>(f, "bt_scanport").Text);
            // The language choice is stored as zh_ZN.txt, the only file expected in Language.
            Assert.Equal(new[] { "zh_ZN.txt" }, Directory.GetFiles("Language").Select(Path.GetFileName));
            Click(f, "bt_language_Click");
            Assert.Equal("Scan", Get<Button>(f, "bt_scanport").Text);
        });
    }
}
