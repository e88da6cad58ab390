using System;
using System.Collections.Generic;
using FEDM.Core;
using USBClassLibrary;

namespace Config
{
    /// <summary>
    /// Lists the FEIG USB readers (VID 0x0AB1, PID 0x0003) by their device ID, the USB serial number.
    /// </summary>
    public class MyFeig
    {
        public List<String> ldev = new List<String>();
        private ReaderModule iReader = new ReaderModule();

        public MyFeig()
        {
        }

        public MyFeig(MyCmd cmd, byte[] nfcIn, byte[] nfcOut, bool debug)
        {
        }

        /// <summary>
        /// Keeps the readers that connect, at most max of them (0: no limit).
        /// </summary>
        public List<String> getLdev(int max)
        {
            List<USBClass.DeviceProperties> lprop = new List<USBClass.DeviceProperties>();
            ldev = new List<String>();
            USBClass.GetUSBDevice(0x0AB1, 0x0003, ref lprop, false);
            foreach (USBClass.DeviceProperties prop in lprop)
            {
                if (max > 0 && ldev.Count >= max)
                {
                    break;
                }
                try
                {
                    iReader.IPort.ConnectUSB((uint)getHandle(prop.SerialNumber));
                    ldev.Add(prop.SerialNumber);
                }
                catch
                {
                }
                CloseDev();
            }
            return ldev;
        }

        /// <summary>
        /// The number ConnectUSB takes for an ldev entry: its device ID.
        /// </summary>
        public int getHandle(String id)
        {
            return (int)uint.Parse(id);
        }

        public void CloseDev()
        {
            if (iReader.IPort.IsConnected())
            {
                iReader.IPort.DisConnect();
            }
        }
    }
}
