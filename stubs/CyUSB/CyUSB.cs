// Stand-in for the Cypress CyUSB .NET library (CyUSB.dll): the USB device list and the HID device
// the utility uses for its USB-HID programming tool (VID 0x413D, PID 0x2107). The tool is simulated
// only when the environment variable HID_TOOL_PORT names the serial line of the driver it is wired
// to (the simulated driver of stubs/devices/simdev.py); it is then plugged in one second after the
// list is made, on the thread that made it, as a user plugs it in. Without the variable the list
// stays empty. The simulated tool is a relay: a header report (A5 5A AA, the frame length in byte 7)
// announces a frame, the next reports carry it, the tool sends it to the driver at 9600 baud and
// hands the answer back, without the echo of the frame, as a header report (A5 5A, the length in
// DataBuf[8]) and 64-byte reports whose last byte is the sum of the answer; a write the driver
// took is answered with O and K instead.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO.Ports;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

namespace CyUSB
{
    public static class CyConst
    {
        public const byte DEVICES_HID = 0x04;
    }

    public class USBDevice
    {
        public ushort VendorID { get; protected set; }
        public ushort ProductID { get; protected set; }
    }

    public class USBEventArgs : EventArgs
    {
        public ushort VendorID { get; set; }
        public ushort ProductID { get; set; }
    }

    public class CyHidReport
    {
        public byte ID { get; set; }
        // The report ID byte followed by 64 data bytes.
        public byte[] DataBuf { get; } = new byte[65];
    }

    public class CyHidDevice : USBDevice
    {
        public CyHidReport Inputs { get; } = new CyHidReport();
        public CyHidReport Outputs { get; } = new CyHidReport();

        private readonly SerialPort driver;
        private readonly ConcurrentQueue<byte[]> pending = new ConcurrentQueue<byte[]>();
        private readonly List<byte> frame = new List<byte>();
        private int frameLength;

        internal CyHidDevice(string driverPort)
        {
            VendorID = 0x413D;
            ProductID = 0x2107;
            driver = new SerialPort(driverPort, 9600);
        }

        // Takes the next report the tool has for the host; false when none is pending.
        public bool GetInput(int rptID)
        {
            byte[] report;
            if (!pending.TryDequeue(out report))
            {
                return false;
            }
            Array.Copy(report, Inputs.DataBuf, report.Length);
            return true;
        }

        // Takes Outputs.DataBuf: a header report starts a frame, the following reports fill it, and
        // a whole frame goes to the driver.
        public bool WriteOutput()
        {
            byte[] data = Outputs.DataBuf.Skip(1).ToArray();
            if (data[0] == 0xA5 && data[1] == 0x5A && data[2] == 0xAA)
            {
                frameLength = data[7];
                frame.Clear();
            }
            else if (frame.Count < frameLength)
            {
                frame.AddRange(data.Take(frameLength - frame.Count));
                if (frame.Count == frameLength)
                {
                    byte[] request = frame.ToArray();
                    Task.Run(() => Relay(request));
                }
            }
            return true;
        }

        private void Relay(byte[] request)
        {
            lock (driver)
            {
                if (!driver.IsOpen)
                {
                    driver.Open();
                }
                driver.DiscardInBuffer();
                driver.Write(request, 0, request.Length);
                List<byte> answer = new List<byte>();
                Thread.Sleep(300);
                while (driver.BytesToRead > 0)
                {
                    byte[] got = new byte[driver.BytesToRead];
                    answer.AddRange(got.Take(driver.Read(got, 0, got.Length)));
                    Thread.Sleep(100);
                }
                // The driver echoes the frame it takes before it answers.
                int echo = 0;
                while (echo < request.Length && echo < answer.Count && answer[echo] == request[echo])
                {
                    echo++;
                }
                answer.RemoveRange(0, echo);
                if (answer.Count == 0)
                {
                    return;
                }
                // A write the driver took (its answer's one data byte is 'U') the tool answers with
                // O and K.
                if (answer.Count == 10 && answer[0] == 0x5A && answer[8] == 'U')
                {
                    answer = new List<byte> { (byte)'O', 0xFF, (byte)'K', 0xFF };
                }
                answer.Add((byte)answer.Sum(b => b));
                byte[] header = new byte[65];
                header[1] = 0xA5;
                header[2] = 0x5A;
                header[8] = (byte)answer.Count;
                pending.Enqueue(header);
                for (int i = 0; i < answer.Count; i += 64)
                {
                    byte[] report = new byte[65];
                    answer.Skip(i).Take(64).ToArray().CopyTo(report, 1);
                    pending.Enqueue(report);
                }
            }
        }
    }

    public class USBDeviceList
    {
        private readonly List<USBDevice> devices = new List<USBDevice>();
        private Timer plug;

        // deviceMask selects the device classes to list (CyConst.DEVICES_HID).
        public USBDeviceList(byte deviceMask)
        {
            string port = Environment.GetEnvironmentVariable("HID_TOOL_PORT");
            SynchronizationContext ui = SynchronizationContext.Current;
            if (!string.IsNullOrEmpty(port) && ui != null && (deviceMask & CyConst.DEVICES_HID) != 0)
            {
                plug = new Timer(s => ui.Post(p =>
                {
                    CyHidDevice tool = new CyHidDevice(port);
                    devices.Add(tool);
                    DeviceAttached?.Invoke(this, new USBEventArgs { VendorID = tool.VendorID, ProductID = tool.ProductID });
                }, null), null, 1000, Timeout.Infinite);
            }
        }

        public int Count
        {
            get { return devices.Count; }
        }

        public USBDevice this[int index]
        {
            get { return devices[index]; }
        }

        public USBDevice this[int VID, int PID]
        {
            get { return devices.FirstOrDefault(d => d.VendorID == VID && d.ProductID == PID); }
        }

        public event EventHandler DeviceAttached;
#pragma warning disable CS0067 // never raised: the tool is not removed here
        public event EventHandler DeviceRemoved;
#pragma warning restore CS0067
    }
}
