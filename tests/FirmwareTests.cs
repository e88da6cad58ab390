extern alias utility;
using System;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;
using Utility = utility::Config.Window_LED_Programer;

public class FirmwareTests
{
    // The update takes the last COM port by name; this one sorts last of the helpers' ports.
    const string Port = "/dev/ttySCOM89";

    // Picks file in the Open dialog that btOPEN shows, as a user types it there. A notice that the
    // dialog shows (Mono's, when it stands in a folder that does not exist, as a missing Desktop) is
    // closed with OK, as a user does; a dialog still open after 20 s is closed, so that the test
    // fails instead of waiting.
    static void Choose(Utility f, string file)
    {
        Timer t = new Timer { Interval = 100 };
        DateTime end = DateTime.Now.AddSeconds(20);
        int typed = 0;
        t.Tick += (s, e) =>
        {
            Form[] open = Application.OpenForms.Cast<Form>().ToArray();
            Form notice = open.FirstOrDefault(o => o.GetType().Name == "MessageBoxForm");
            Form d = open.FirstOrDefault(o => o.GetType().Name == "DialogForm");
            if (notice != null || DateTime.Now > end)
            {
                (notice ?? d)?.Close();
            }
            else if (d != null && d.Visible)
            {
                // The file's folder first, which opens it in the dialog, then the file.
                d.Controls.OfType<ComboBox>().First(c => c.GetType() == typeof(ComboBox) && c.DropDownStyle == ComboBoxStyle.DropDown).Text = typed++ % 2 == 0 ? Path.GetDirectoryName(file) : file;
                // Clicked after this tick, so that the timer still runs under a notice that Open shows.
                d.BeginInvoke((Action)d.Controls.OfType<Button>().First(b => b.Text == "Open").PerformClick);
            }
        };
        t.Start();
        Ui.Click(f, "OPEN_Click");
        t.Stop();
    }

    // Writes an image of size bytes, picks it, updates over the simulated driver and checks that the
    // driver rebuilt the same bytes from the stream.
    static void Update(Utility f, int size, Action beforeDevice = null)
    {
        byte[] image = new byte[size];
        new Random(size).NextBytes(image);
        image[0] = 0xFF;    // a data byte 0xFF goes out as FF FF
        string bin = Path.GetFullPath("fw.bin"), got = Path.GetFullPath("got.bin");
        File.WriteAllBytes(bin, image);
        Choose(f, bin);
        Assert.Equal(bin, Ui.Text(f, "FilePath"));
        beforeDevice?.Invoke();
        using (Ui.Start("driver", Port, "--fw-out " + got))
        {
            Ui.Click(f, "btStartUpd_Click");
            Assert.True(Ui.Wait(() => Ui.Text(f, "updSTATUS") == "100%" && File.Exists(got), 10000));
            Assert.Equal("Start Update", Ui.Text(f, "btSTARTUpd"));
            Assert.Equal(image, File.ReadAllBytes(got));
        }
    }

    [Fact]
    public void UpdateSendsTheFileToTheLastComPort()
    {
        Ui.Run(f => Update(f, 300, () =>
        {
            // No COM port yet: the worker tells so; Stop Update then readies the next run.
            Ui.Click(f, "btStartUpd_Click");
            Assert.True(Ui.Wait(() => !Ui.Get<BackgroundWorker>(f, "bgTransWorker").IsBusy, 3000));
            Assert.EndsWith("COM port error", Ui.Log(f));
            Ui.Click(f, "btStartUpd_Click");
        }));
    }

    [Fact]
    public void FileOfWholeChunksEndsAtHundredPercent()
    {
        Ui.Run(f => Update(f, 256));
    }
}
