using System;
using System.Collections.Generic;
using System.IO.Ports;

namespace Config
{
    /// <summary>
    /// Finds the serial "SP" NFC readers: each COM port is asked the UID request at 115200 baud.
    /// </summary>
    public class MyComR
    {
        private MyCmd iCmd;
        private byte[] bIn, bOut;

        public MyComR(MyCmd cmd, byte[] nfcIn, byte[] nfcOut, bool debug)
        {
            iCmd = cmd;
            bIn = nfcIn;
            bOut = nfcOut;
        }

        /// <summary>
        /// The COM ports whose answer starts with bOut, at most max of them (0: no limit).
        /// </summary>
        public List<String> getLdev(int max)
        {
            List<String> ldev = new List<String>();
            foreach (String name in new PortCom(iCmd, null, null, false, false).getlcom())
            {
                if (max > 0 && ldev.Count >= max)
                {
                    break;
                }
                if (askReader(name))
                {
                    ldev.Add(name);
                }
            }
            return ldev;
        }

        /// <summary>
        /// A port that cannot be opened, or stays silent for 500 ms, is no reader.
        /// </summary>
        private bool askReader(String name)
        {
            byte[] rbuf = new byte[bIn.Length];
            int n = 0;
            try
            {
                using (SerialPort sp = new SerialPort(name, 115200))
                {
                    sp.ReadTimeout = 500;
                    sp.Open();
                    sp.DiscardInBuffer();
                    sp.Write(bIn, 0, bIn.Length);
                    while (n < bOut.Length)
                    {
                        n += sp.Read(rbuf, n, rbuf.Length - n);
                    }
                }
            }
            catch
            {
                return false;
            }
            for (int i = 0; i < bOut.Length; i++)
            {
                if (rbuf[i] != bOut[i])
                {
                    return false;
                }
            }
            return true;
        }
    }
}
