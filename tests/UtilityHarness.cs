extern alias utility;
using System;
using System.Diagnostics;
using System.IO;
using System.IO.Ports;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Utility = utility::Config.Window_LED_Programer;

/// <summary>
/// Runs the utility as its Program does, on an STA thread in a fresh working folder, with the
/// simulated devices of stubs/devices. Mono raises no DataReceived, so Receive calls the form's
/// handler the way Windows would once the device has answered.
/// </summary>
public static class Ui
{
    public static readonly string Root = FindRoot();

    static string FindRoot()
    {
        string d = AppDomain.CurrentDomain.BaseDirectory;
        while (!File.Exists(Path.Combine(d, "LedConfig.sln")))
        {
            d = Path.GetDirectoryName(d);
        }
        return d;
    }

    /// <summary>
    /// Starts "driver" or "sp" on a pty linked at link; Dispose stops it.
    /// </summary>
    public static Device Start(string mode, string link, string options = "")
    {
        Process p = Process.Start(new ProcessStartInfo("python3", Path.Combine(Root, "stubs/devices/simdev.py") + " " + mode + " " + link + " " + options) { UseShellExecute = false });
        for (int i = 0; i < 100 && !File.Exists(link); i++)
        {
            Thread.Sleep(50);
        }
        return new Device { Process = p };
    }

    public class Device : IDisposable
    {
        public Process Process;

        public void Dispose()
        {
            Process.Start("kill", Process.Id.ToString()).WaitForExit();
            Process.WaitForExit(3000);
        }
    }

    /// <summary>
    /// Creates and shows the form, lets the start-up scan finish, then runs body on the UI thread.
    /// </summary>
    public static void Run(Action<Utility> body, string language = "en_US")
    {
        Run(() => new Utility(), body, language);
    }

    /// <summary>
    /// The same for another form with a start-up scan on timer2 and a Close_port, e.g. the launcher.
    /// </summary>
    public static void Run<T>(Func<T> create, Action<T> body, string language = "en_US") where T : Form
    {
        Exception err = null;
        string dir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
        string cwd = Directory.GetCurrentDirectory();
        Directory.CreateDirectory(Path.Combine(dir, "Language"));
        File.Create(Path.Combine(dir, "Language", language + ".txt")).Close();
        Directory.SetCurrentDirectory(dir);
        // The model table ships beside the program, and here the program is the test host.
        File.Copy(Path.Combine(Root, "002_Config", "Driver_param.bin"), Application.StartupPath + "/Driver_param.bin", true);
        Thread t = new Thread(() =>
        {
            try
            {
                // Mono's WindowsFormsSynchronizationContext posts (BackgroundWorker progress) through
                // one static control made on the first UI thread; each run needs one on its own.
                Control post = new Control();
                post.CreateControl();
                typeof(WindowsFormsSynchronizationContext).GetField("invoke_control", BindingFlags.NonPublic | BindingFlags.Static)?.SetValue(null, post);
                using (T f = create())
                {
                    f.Show();
                    Wait(() => !Get<System.Windows.Forms.Timer>(f, "timer2").Enabled, 20000);
                    body(f);
                    Call(f, "Close_port");
                }
            }
            catch (Exception e) { err = e; }
        });
        t.SetApartmentState(ApartmentState.STA);
        t.Start();
        t.Join();
        Directory.SetCurrentDirectory(cwd);
        Directory.Delete(dir, true);
        if (err != null) throw new Exception("UI thread", err);
    }

    public static void Pump(int ms)
    {
        Wait(() => false, ms);
    }

    public static bool Wait(Func<bool> done, int ms)
    {
        DateTime end = DateTime.Now.AddMilliseconds(ms);
        while (!done() && DateTime.Now < end)
        {
            Application.DoEvents();
            Thread.Sleep(10);
        }
        return done();
    }

    public static T Get<T>(object f, string name)
    {
        return (T)f.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).GetValue(f);
    }

    public static void Set(object f, string name, object value)
    {
        f.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).SetValue(f, value);
    }

    public static object Call(object f, string method, params object[] args)
    {
        return f.GetType().GetMethod(method, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).Invoke(f, args);
    }

    public static void Click(object f, string handler)
    {
        Call(f, handler, null, EventArgs.Empty);
    }

    /// <summary>
    /// Selects the port list entry with this text, which connects it.
    /// </summary>
    public static void Select(Utility f, string port)
    {
        ComboBox cb = Get<ComboBox>(f, "comboBox_com");
        cb.SelectedIndex = cb.Items.IndexOf(port);
        Pump(100);
    }

    /// <summary>
    /// Lets the device answer, raises the serial handler as Windows would, then lets timer1 show
    /// the result.
    /// </summary>
    public static void Receive(Utility f)
    {
        Pump(300);
        Call(f, "serialPort_DataReceived", Get<SerialPort>(f, "serialPort"), null);
        Pump(300);
    }

    /// <summary>
    /// Production mode, as a user gets it: three clicks on the form about a second apart.
    /// </summary>
    public static bool Production(Utility f)
    {
        for (int i = 0; i < 3; i++)
        {
            Wait(() => i == 0 || Get<int>(f, "click_form_count") > 17, 3000);
            Click(f, "Window_LED_Programer_Click");
        }
        return Wait(() => Get<byte>(f, "bProduceOrUser") == 1, 1000);
    }

    public static string Log(Utility f)
    {
        return Get<RichTextBox>(f, "richTextBox1").Text;
    }

    public static string Text(Utility f, string control)
    {
        return Get<Control>(f, control).Text;
    }

    /// <summary>
    /// Runs action and returns the text of the message box it shows (closed here), or null.
    /// </summary>
    public static string MessageDuring(Action action)
    {
        string text = null;
        System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 100 };
        timer.Tick += (s, e) =>
        {
            foreach (Form o in Application.OpenForms)
            {
                if (o.GetType().Name == "MessageBoxForm")
                {
                    text = (string)o.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(o);
                    o.Close();
                    return;
                }
            }
        };
        timer.Start();
        action();
        Pump(200);
        timer.Stop();
        return text;
    }
}
