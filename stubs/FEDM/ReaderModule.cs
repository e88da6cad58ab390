// Stands in for FEDM.Core.ReaderModule of the FEIG reader SDK: one simulated FEIG USB reader
// (device ID SimReader.DeviceID) with one ST25DV tag in its field. Only the members the programs call;
// a test brings another tag to the reader with SimReader.NewTag.
using System;
using System.Collections.Generic;
using FEDM.Core.TagHandler;

namespace FEDM.Core
{
    public class ReaderModule
    {
        public readonly HmTable IHmTable = new HmTable();
        public readonly Port IPort = new Port();
        public readonly Cmd ICmd;
        public readonly Tag ITag;

        public ReaderModule()
        {
            ICmd = new Cmd(IPort);
            ITag = new Tag(IPort);
        }

        public class HmTable
        {
            public uint Size;

            public int SetSize(uint size)
            {
                Size = size;
                return 0;
            }
        }

        public class Port
        {
            private bool bConnected = false;

            public bool IsConnected()
            {
                return bConnected;
            }

            /// <summary>
            /// 0 connects the first reader found, any other value the reader with that device ID.
            /// </summary>
            public void ConnectUSB(uint deviceID)
            {
                if (deviceID != 0 && deviceID != SimReader.DeviceID)
                {
                    throw new Exception("USB reader " + deviceID + " not found");
                }
                bConnected = true;
            }

            public void DisConnect()
            {
                bConnected = false;
            }

            internal void Check()
            {
                if (!bConnected)
                {
                    throw new Exception("Reader not connected");
                }
            }
        }

        public class Cmd
        {
            private Port iPort;

            public Cmd(Port port)
            {
                iPort = port;
            }

            /// <summary>
            /// The simulated reader knows only 0x69 (RF reset), which leaves the tag in the field.
            /// </summary>
            public int SendProtocol(byte cmd)
            {
                iPort.Check();
                if (cmd != 0x69)
                {
                    throw new Exception("Protocol 0x" + cmd.ToString("X2") + " not supported");
                }
                return 0;
            }
        }

        public class Tag
        {
            private Port iPort;

            public Tag(Port port)
            {
                iPort = port;
            }

            /// <summary>
            /// Returns the tags in the field by UID: the simulated reader always holds its one ST25DV.
            /// </summary>
            public Dictionary<string, TH_Base> Inventory(bool all, byte mode, byte antennas)
            {
                iPort.Check();
                Dictionary<string, TH_Base> tags = new Dictionary<string, TH_Base>();
                tags.Add(SimReader.UID, new TH_ISO15693_STM_ST25DVxxK());
                return tags;
            }
        }
    }

    /// <summary>
    /// The simulated reader and its tag, static so that every ReaderModule in the process sees
    /// the same tag memory (an ST25DV04K: 128 blocks of 4 bytes, blank = 0x00).
    /// </summary>
    public static class SimReader
    {
        public const uint DeviceID = 4711001;
        public static string UID = "E002240011223344";
        public static readonly byte[] Memory = new byte[512];

        /// <summary>
        /// Takes the tag away and puts a blank one with the next UID in the field.
        /// </summary>
        public static void NewTag()
        {
            UID = (Convert.ToUInt64(UID, 16) + 1).ToString("X16");
            Array.Clear(Memory, 0, Memory.Length);
        }
    }
}
