// Stands in for FEDM.Core.Utility.HexConvert of the FEIG reader SDK.
using System;

namespace FEDM.Core.Utility
{
    public static class HexConvert
    {
        public static byte[] HexStringToByteArray(string hex)
        {
            byte[] buf = new byte[hex.Length / 2];
            for (int i = 0; i < buf.Length; i++)
            {
                buf[i] = Convert.ToByte(hex.Substring(2 * i, 2), 16);
            }
            return buf;
        }
    }
}
