// Stands in for FEDM.Core.TagHandler of the FEIG reader SDK: the tag handlers of the simulated
// reader's ST25DV tag, reading and writing its 4-byte blocks in SimReader.Memory.
using System;

namespace FEDM.Core.TagHandler
{
    public class TH_Base
    {
        public string GetIDD()
        {
            return SimReader.UID;
        }

        /// <summary>
        /// data gets noOfBlocks * 4 bytes from block firstBlock on; 0 means success.
        /// </summary>
        public uint ReadMultipleBlocks(uint firstBlock, uint noOfBlocks, out uint blockSize, out byte[] data)
        {
            blockSize = 4;
            data = new byte[noOfBlocks * blockSize];
            Array.Copy(SimReader.Memory, firstBlock * blockSize, data, 0, data.Length);
            return 0;
        }
    }

    public class TH_ISO15693_STM : TH_Base
    {
        /// <summary>
        /// Writes noOfBlocks blocks of blockSize bytes from data at block firstBlock; 0 means success.
        /// </summary>
        public int WriteMultipleBlocks(uint firstBlock, uint noOfBlocks, uint blockSize, byte[] data)
        {
            Array.Copy(data, 0, SimReader.Memory, firstBlock * blockSize, noOfBlocks * blockSize);
            return 0;
        }
    }

    public class TH_ISO15693_STM_ST25DVxxK : TH_ISO15693_STM
    {
    }
}
