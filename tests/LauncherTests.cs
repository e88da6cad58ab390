extern alias launcher;
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;
using Multi = launcher::Config.Multi;

// Forms run on their own STA thread, one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class LauncherTests
{
    static T Get<T>(Multi f, string name)
    {
        return (T)typeof(Multi).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(f);
    }

    static void Click(Multi f, string handler)
    {
        typeof(Multi).GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(f, new object[] { null, EventArgs.Empty });
    }

    // Starts the launcher as Program does, in a fresh folder holding Language/en_US.txt, with a COM port
    // (a pty linked as /dev/ttySCOMT1) on the machine; lets the start-up scan (timer2) finish, then runs body.
    static void WithScannedForm(Action<Multi, string> body)
    {
        Exception err = null;
        string dir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
        string cwd = Directory.GetCurrentDirectory();
        Directory.CreateDirectory(Path.Combine(dir, "Language"));
        File.Create(Path.Combine(dir, "Language", "en_US.txt")).Close();
        Directory.SetCurrentDirectory(dir);
        Process com = Process.Start("socat", "pty,raw,echo=0,link=/dev/ttySCOMT1 pty,raw,echo=0");
        Thread.Sleep(500);
        Thread t = new Thread(() =>
        {
            try
            {
                using (Multi f = new Multi())
                {
                    f.Show();
                    WaitScan(f);
                    body(f, dir);
                }
            }
            catch (Exception e) { err = e; }
        });
        t.SetApartmentState(ApartmentState.STA);
        t.Start();
        t.Join();
        Process.Start("kill", com.Id.ToString()).WaitForExit();
        com.WaitForExit();
        Directory.SetCurrentDirectory(cwd);
        Directory.Delete(dir, true);
        if (err != null) throw new Exception("UI thread", err);
    }

    static void WaitScan(Multi f)
    {
        DateTime end = DateTime.Now.AddSeconds(20);
        while (Get<System.Windows.Forms.Timer>(f, "timer2").Enabled && DateTime.Now < end)
        {
            Application.DoEvents();
            Thread.Sleep(20);
        }
    }

    [Fact]
    public void M1_StartScanListsFeigReaderAndComPorts()
    {
        WithScannedForm((f, dir) =>
        {
            ComboBox cb = Get<ComboBox>(f, "comboBox_com");
            Assert.Equal("NFC0", cb.Items[0]);
            Assert.Contains("/dev/ttySCOMT1", cb.Items.Cast<object>());
            Assert.Equal(0, cb.SelectedIndex);
            Assert.Equal("Read driver", Get<Button>(f, "bt_read_driver").Text);
        });
    }

    [Fact]
    public void M2_ScanEmptiesAndRefillsTheList()
    {
        WithScannedForm((f, dir) =>
        {
            ComboBox cb = Get<ComboBox>(f, "comboBox_com");
            object[] before = cb.Items.Cast<object>().ToArray();
            Click(f, "bt_scanport_Click");
            Assert.Empty(cb.Items);
            WaitScan(f);
            Assert.Equal(before, cb.Items.Cast<object>().ToArray());
        });
    }

    [Fact]
    public void M4_LanguageSwitchesTextsAndIsStored()
    {
        WithScannedForm((f, dir) =>
        {
            Click(f, "bt_language_Click");
            Assert.Equal("扫描端口", Get<Button>(f, "bt_scanport").Text);
            Assert.Equal(new[] { "zh_ZN.txt" }, Directory.GetFiles(Path.Combine(dir, "Language")).Select(Path.GetFileName));
            Click(f, "bt_language_Click");
            Assert.Equal("Scan", Get<Button>(f, "bt_scanport").Text);
        });
    }
}
