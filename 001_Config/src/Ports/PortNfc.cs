using System;
using System.IO.Ports;
using System.Resources;
using System.Windows.Forms;

namespace Config
{
    /// <summary>
    /// One NFC reader, "FEIG" (USB) or "SP" (serial, its COM port kept open until CloseDev).
    /// </summary>
    public class PortNfc : Form
    {
        public String dstr;
        public String portName;
        public String ReaderName;
        public bool bFormfind = false;
        private SerialPort iCom;

        public PortNfc(MyCmd cmd, ResourceManager rm, Parts part, bool debug, String dstr, bool finddrv)
        {
            this.dstr = dstr;
        }

        /// <summary>
        /// Names the reader NFC&lt;portNo&gt;; an SP reader whose port cannot be opened keeps portName null.
        /// </summary>
        public void StartScan(int portNo, String dev)
        {
            ReaderName = dev;
            try
            {
                if (dstr == "SP")
                {
                    iCom = new SerialPort(dev, 115200);
                    iCom.Open();
                }
                portName = "NFC" + portNo;
            }
            catch
            {
            }
        }

        public void CloseDev()
        {
            if (iCom != null && iCom.IsOpen)
            {
                iCom.Close();
            }
        }

        public void CloseObj()
        {
            if (iCom != null)
            {
                iCom.Dispose();
                iCom = null;
            }
        }
    }
}
