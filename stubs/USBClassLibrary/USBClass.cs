// Stands in for USBClassLibrary.USBClass (USB device listing): the machine has one USB device,
// the simulated FEIG reader (VID 0x0AB1, PID 0x0003, serial number = its reader device ID).
// Only the members the programs call.
using System;
using System.Collections.Generic;

namespace USBClassLibrary
{
    public class USBClass
    {
        public struct DeviceProperties
        {
            public uint VID;
            public uint PID;
            public string SerialNumber;
        }

        public class USBDeviceEventArgs : EventArgs
        {
        }

        public delegate void USBDeviceEventHandler(object sender, USBDeviceEventArgs e);

        public event USBDeviceEventHandler USBDeviceAttached;
        public event USBDeviceEventHandler USBDeviceRemoved;

        private static readonly DeviceProperties[] devices =
        {
            new DeviceProperties { VID = 0x0AB1, PID = 0x0003, SerialNumber = "4711001" },
        };

        /// <summary>
        /// No device comes or goes on the simulated bus, so the events never fire.
        /// </summary>
        public bool RegisterForDeviceChange(bool register, IntPtr windowHandle)
        {
            return true;
        }

        /// <summary>
        /// Fills list with the attached devices of that VID and PID; true if there is any.
        /// </summary>
        public static bool GetUSBDevice(uint VID, uint PID, ref List<DeviceProperties> list, bool getCOMPort, uint? MI = null)
        {
            list.Clear();
            foreach (DeviceProperties dev in devices)
            {
                if (dev.VID == VID && dev.PID == PID)
                {
                    list.Add(dev);
                }
            }
            return list.Count > 0;
        }
    }
}
