using System;

namespace Config
{
    /// <summary>
    /// 命令上下文: passed on to the reader and port classes; no member is read.
    /// </summary>
    public class MyCmd
    {
        public MyCmd(bool debug = false)
        {
        }
    }

    /// <summary>
    /// The SP reader's UID request (nfcIn) and the head of its answer (nfcOut).
    /// </summary>
    public static class MyStr
    {
        public static readonly byte[] nfcIn = { 0x3A, 0xA9, 0x02, 0x08, 0, 0, 0, 0, 0, 0, 0, 0, 0xB3, 0x0D, 0x0A };
        public static readonly byte[] nfcOut = { 0x3A, 0xAA, 0x02, 0x08 };
    }

    /// <summary>
    /// 部件: passed on to the port classes; no member is read.
    /// </summary>
    public class Parts
    {
    }
}
