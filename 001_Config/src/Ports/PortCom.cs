using System;
using System.Collections.Generic;
using System.IO.Ports;
using System.Linq;
using System.Resources;
using System.Windows.Forms;

namespace Config
{
    /// <summary>
    /// One COM port.
    /// </summary>
    public class PortCom : Form
    {
        public List<String> lcom = new List<String>();
        public String portName;

        public PortCom(MyCmd cmd, ResourceManager rm, Parts part, bool debug, bool finddrv)
        {
        }

        /// <summary>
        /// The serial ports named like "COM3" (under Mono: /dev/ttyS* links whose name holds COM), sorted.
        /// </summary>
        public List<String> getlcom()
        {
            return SerialPort.GetPortNames().Where(name => name.Contains("COM")).OrderBy(name => name).ToList();
        }

        public void StartScan(int portNo, String dev)
        {
            portName = dev;
        }
    }
}
