// Stand-in for the Cypress CyUSB .NET library (CyUSB.dll): the USB device list and the HID device
// the utility uses for its USB-HID tool (VID 0x413D, PID 0x2107). The HID tool is not simulated
// here, so the list holds no device: Count is 0, the indexers return null, and no device is ever
// attached or removed.
using System;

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

        // No tool answers, so no input report is ever pending.
        public bool GetInput(int rptID)
        {
            return false;
        }

        // No tool takes the report.
        public bool WriteOutput()
        {
            return false;
        }
    }

    public class USBDeviceList
    {
        // deviceMask selects the device classes to list (CyConst.DEVICES_HID); none is connected.
        public USBDeviceList(byte deviceMask)
        {
        }

        public int Count
        {
            get { return 0; }
        }

        public USBDevice this[int index]
        {
            get { return null; }
        }

        public USBDevice this[int VID, int PID]
        {
            get { return null; }
        }

#pragma warning disable CS0067 // never raised: no device is attached or removed here
        public event EventHandler DeviceAttached;
        public event EventHandler DeviceRemoved;
#pragma warning restore CS0067
    }
}
