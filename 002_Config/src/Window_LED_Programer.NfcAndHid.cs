/*
 * Finds and drives two kinds of hardware link for reading and writing a driver's parameter area:
 * an NFC tag path and a CyUSB HID adapter. The NFC path has two variants chosen by NFCtype. Type 0
 * uses the FEDM ReaderModule's tag handlers. Type 1 builds framed commands that pass through
 * tx2rx: start byte 0x3A, a checksum, and CR LF at the end. Both kinds of USB plug event set
 * cfgINTERFACE, and the read and write methods check it. On the HID side, each command is a header
 * report followed by a command report, and vFetchDriverParam then polls on a worker task until a
 * reply is complete or five seconds pass. Results come back through shared fields such as
 * read_buf, RBUF, read_byte, flag_send and flag_read_ok rather than through return values.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Text;
using System.Threading.Tasks;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using FEDM.Core;
using FEDM.Core.TagHandler;
using System.Diagnostics;
using System.Threading;
using USBClassLibrary;
using CyUSB;
namespace Config
{
    public partial class Window_LED_Programer : Form
    {
        #region  NFC usb driver
        /// <summary>
        /// Creates the NFC reader and the USB plug listener, then connects at once if a matching
        /// reader is already plugged in. Each failing step only shows a message box, and the next
        /// step still runs.
        /// </summary>
        public void vInitNFC()
        {
            try
            {
                NFCReader = new ReaderModule();
                NFCReader.IHmTable.SetSize(50);
            }
            catch
            {
                MessageBox.Show("#NFC Reader except!");
            }
            try
            {
                this.USBPort = new USBClass();
                this.USBDevPropList = new List<USBClass.DeviceProperties>();
                this.USBPort.USBDeviceAttached +=
                        new USBClass.USBDeviceEventHandler(usbDevicesAttached);
                this.USBPort.USBDeviceRemoved +=
                        new USBClass.USBDeviceEventHandler(usbDevicesRemoved);
                this.USBPort.RegisterForDeviceChange(true, this.Handle);
            }
            catch
            {
                MessageBox.Show("#USB Port except!");
            }

            bFEIGConnected = false;
            // The reader counts as present when the vendor ID wFEIGVID matches any of the three
            // product IDs in FEIGPID. The loop stops at the first match.
            for (byte i = 0; i < 3; i++)
            {
                if (USBClass.GetUSBDevice(wFEIGVID, FEIGPID[i], ref USBDevPropList, false))
                {
                    bFEIGConnected = true;
                    break;
                }
            }
            if (bFEIGConnected)
            {
                richTextBox1.Text = "FEIG";
                try
                {
                    // A connection error is shown, and cfgINTERFACE keeps its earlier value
                    // when ConnectUSB throws.
                    if (!NFCReader.IPort.IsConnected()) NFCReader.IPort.ConnectUSB(0);
                    cfgINTERFACE = COMMINTERFACE.INT_NFC;
                }
                catch
                {
                    MessageBox.Show("#NFC Reader except!");
                }
            }
            else
            {
                // With no matching device, any earlier port connection is dropped so that
                // IsConnected reflects the bus.
                if (NFCReader.IPort.IsConnected()) NFCReader.IPort.DisConnect();
            }

        }
        /// <summary>
        /// Like vInitNFC, but it connects to the device index that iFeig.getHandle gives for handle
        /// rather than to index 0, and it does not first check that a device is present. A failed
        /// connection sets cfgINTERFACE to INT_NONE instead of showing a message.
        /// </summary>
        public void vConnectNFC(string handle)
        {
            int deviceNo = iFeig.getHandle(handle);
            try
            {
                NFCReader = new ReaderModule();
                NFCReader.IHmTable.SetSize(50);
            }
            catch
            {
                MessageBox.Show("#NFC Reader except!");
            }
            try
            {
                this.USBPort = new USBClass();
                this.USBDevPropList = new List<USBClass.DeviceProperties>();
                this.USBPort.USBDeviceAttached +=
                        new USBClass.USBDeviceEventHandler(usbDevicesAttached);
                this.USBPort.USBDeviceRemoved +=
                        new USBClass.USBDeviceEventHandler(usbDevicesRemoved);
                this.USBPort.RegisterForDeviceChange(true, this.Handle);
            }
            catch
            {
                MessageBox.Show("#USB Port except!");
            }

            try
            {
                if (!NFCReader.IPort.IsConnected()) NFCReader.IPort.ConnectUSB((uint)deviceNo);
                cfgINTERFACE = COMMINTERFACE.INT_NFC;
            }
            catch
            {
                cfgINTERFACE = COMMINTERFACE.INT_NONE;
            }
        }
        public void vDisConnectNFC(string handle)
        {
            int deviceNo = iFeig.getHandle(handle);

            iFeig.CloseDev();
        }
        /// <summary>
        /// Runs on a device-change notification. When no reader is connected yet, it scans the
        /// three product IDs again and opens USB index 0 on a match. Connection errors are
        /// swallowed, so cfgINTERFACE is left unchanged when ConnectUSB throws.
        /// </summary>
        private void usbDevicesAttached(object sender, USBClass.USBDeviceEventArgs e)
        {
            if (!bFEIGConnected)
            {
                for (byte i = 0; i < 3; i++)
                {
                    if (USBClass.GetUSBDevice(wFEIGVID, FEIGPID[i], ref USBDevPropList, false))
                    {
                        bFEIGConnected = true;
                        break;
                    }
                }
                if (bFEIGConnected)
                {
                    richTextBox1.Text = "NFC";
                    try
                    {
                        if (!NFCReader.IPort.IsConnected()) NFCReader.IPort.ConnectUSB(0);
                        cfgINTERFACE = COMMINTERFACE.INT_NFC;
                    }
                    catch
                    {

                    }
                }
            }
        }

        /// <summary>
        /// Every removal notification rescans the bus, because the event alone does not say whether
        /// the reader is the device that left.
        /// </summary>
        private void usbDevicesRemoved(object sender, USBClass.USBDeviceEventArgs e)
        {
            bFEIGConnected = false;
            byte i;
            for (i = 0; i < 3; i++)
            {
                if (USBClass.GetUSBDevice(wFEIGVID, FEIGPID[i], ref USBDevPropList, false))
                {
                    bFEIGConnected = true;
                    break;
                }
            }
            // The counter reaches 3 only when the loop ran out without a break, meaning no product
            // ID matched. Otherwise a reader is still present and the port is reopened if it was
            // closed.
            if (i == 3)
            {
                richTextBox1.Text = "NO TOOL";

                cfgINTERFACE = COMMINTERFACE.INT_NONE;
            }
            else
            {
                try
                {
                    if (!NFCReader.IPort.IsConnected()) NFCReader.IPort.ConnectUSB(0);
                }
                catch
                {

                }
            }
        }

        /// <summary>
        /// Any error from the SendProtocol call is ignored, and the inventory is taken anyway. Its
        /// result replaces TagList, which callers then read. An exception from Inventory itself is
        /// not caught here.
        /// </summary>
        private bool bProbeInventory()
        {
            try
            {
                NFCReader.ICmd.SendProtocol(0x69);
            }
            catch { }
            TagList = NFCReader.ITag.Inventory(true, 0, 0x01);

            return TagList.Count != 0;
        }
        /// <summary>
        /// Reads the stored parameter area into read_buf and hands each matching record to getpara.
        /// For NFCtype 0, block 0 holds a header: 0x5A and then a 16-bit big-endian length. For
        /// NFCtype 1, the header is read from address 0 and the data from address 4. A failed
        /// header or tag read sets flag_read_ok to 5 and calls getpara before returning.
        /// </summary>
        private void vNFCRead(ref byte[] BUF, byte CMD, byte NFCtype)
        {
            byte[] BUF_Data = new byte[512];
            byte blockAddr = 0x00;
            int portNo = getPortNo();

            uint recBytesCounter;
            uint ii, k;
            byte thisCheck = 0, recCheck = 0, recCmd = 0;

            byte blockcmd = 0xff;

            uint Len = 0;
            uint dataLen;
            uint blockSize = 4, readStatus = 0;
            uint blockCount = 0;
            byte[] uidbuf = new byte[8];

            if (NFCtype == 0)
            {
                if (!NFCReader.IPort.IsConnected())
                {
                    MessageBox.Show("No reader connected!");
                    return;
                }
                bProbeInventory();
                listTagHandler = TagList.Values;
                if (listTagHandler.Count != 0)
                {
                    foreach (TH_Base th in listTagHandler)
                    {
                        if ((th is TH_ISO15693_STM_ST25DVxxK) || (th is TH_ISO15693_STM))
                        {
                            // Only the ST handler types are read. With several tags, each matching
                            // tag overwrites read_buf in turn, so the last one wins.
                            th.ReadMultipleBlocks(blockAddr, 1, out blockSize, out BUF_Data);
                            buf2buf(read_buf, BUF_Data, (uint)BUF_Data.Length, 0x00);
                            if (read_buf[0] == 0x5A)
                            {
                                // Example: header bytes 5A 00 0A give Len = 0x000A = 10 bytes.
                                Len = (((uint)read_buf[1]) << 8) + read_buf[2];
                                // Rounds up to whole 4-byte blocks: 10 / 4 = 2, and the remainder
                                // 2 adds one more, giving 3 blocks.
                                blockCount = (Len / 4 + ((Len % 4 > 0) ? (1u) : (0u)));   //Parameter area
                                // The data starts at block 1, right after the header block.
                                readStatus = th.ReadMultipleBlocks(blockAddr + 1u, blockCount, out blockSize, out BUF_Data);
                                buf2buf(read_buf, BUF_Data, (uint)BUF_Data.Length, 0x00);
                                thisCheck = 0;
                            }
                            else
                            {
                                flag_read_ok = 5;//read UID wrong                                        
                                getpara(flag_read_ok);
                                return;
                            }
                        }
                    }
                }
                else
                {
                    // No tag answered the inventory. flag_read_ok is cleared and only a log line
                    // is shown; getpara is not called.
                    flag_read_ok = 0;
                    ShowLog(MfRs.GetString("Read_Basic_Para"), 2);
                    return;
                }
            }
            else if (NFCtype == 1)
            {
                // The config read returns all zeros when its reply is rejected. Its first byte
                // then fails the 0x5A test, and the UID and header are fetched one more time.
                if (getNfcUid_mosonfc(out uidbuf))
                {
                    read_buf = getConfig_mosonfc(uidbuf);
                    if (read_buf[0] == 0x5a)
                    {
                        Len = (((uint)read_buf[1]) << 8) + read_buf[2];
                    }
                    else
                    {
                        if (getNfcUid_mosonfc(out uidbuf))
                        {
                            read_buf = getConfig_mosonfc(uidbuf);
                            if (read_buf[0] == 0x5a)
                            {
                                Len = (((uint)read_buf[1]) << 8) + read_buf[2];
                            }
                        }
                    }
                    // If both header attempts failed, Len is still 0, and readnfc_BRIVOVIK is
                    // asked for zero bytes.
                    if (!readnfc_BRIVOVIK(uidbuf, 0x04, Len, out read_buf))
                    {
                        flag_read_ok = 5;
                        getpara(flag_read_ok);
                        return;
                    }
                }
                else
                {
                    flag_read_ok = 5;
                    getpara(flag_read_ok);
                    return;
                }
            }
            // Scans the area for records laid out as 0x5A, command, data length, checksum and
            // data. The checksum is the byte sum of the data, wrapping at 256. Example: 5A 02 03
            // 06 01 02 03 is command 2 with three data bytes whose sum 1 + 2 + 3 = 6 matches.
            for (recBytesCounter = 0; recBytesCounter < Len; recBytesCounter++)
            {
                if (read_buf[recBytesCounter] == 0x5A)
                {
                    thisCheck = 0;
                    recCmd = read_buf[recBytesCounter + 1];
                    dataLen = read_buf[recBytesCounter + 2];
                    // A record whose stated data would run past the end of the area is skipped
                    // instead of being summed past the end.
                    if (recBytesCounter + 4 + dataLen > Len) continue;
                    recCheck = read_buf[recBytesCounter + 3];
                    ii = recBytesCounter + 4;
                    for (k = 0; k < dataLen; ++k, ii++)
                    {
                        thisCheck = (byte)(thisCheck + read_buf[ii]);
                    }
                    ii = recBytesCounter + 4;
                    // Picks the record command wanted for the current flag_read_ok. Any other flag
                    // value leaves blockcmd at its starting 0xFF, so no record is accepted.
                    switch (flag_read_ok)
                    {
                        case 3: blockcmd = 0; break;
                        case 15: blockcmd = 2; break;
                        case 17: blockcmd = 4; break;
                        case 19: blockcmd = 7; break;
                        case 22: blockcmd = 11; break;
                        case 24: blockcmd = 13; break;
                    }
                    // An accepted record's data is moved to the front of read_buf, where getpara
                    // reads it. Scanning then goes on over the changed buffer.
                    if ((thisCheck == recCheck) && (dataLen != 0) && (recCmd == blockcmd))
                    {
                        for (k = 0; k < dataLen; ++k, ii++)
                        {
                            read_buf[k] = read_buf[ii];
                        }
                        getpara(flag_read_ok);
                    }
                }
            }
        }
        /// <summary>
        /// Writes Len bytes of PARA at a 16-bit address on the tag with the given 8-byte UID. The
        /// result is true only when the acknowledgement echoes that UID and is 18 bytes long.
        /// </summary>
        public bool writenfc_BRIVOVIK(byte[] uidbuf, byte[] PARA, uint startAddr, uint Len)
        {
            int i = 0;
            byte[] BUF = new byte[512];
            byte[] txBUF = new byte[512];
            byte cs;

            txBUF[0] = 0x3A;
            txBUF[1] = 0xA7;
            cs = txBUF[1];
            txBUF[2] = 0x03;
            cs += txBUF[2];
            // The length byte counts the 8 UID bytes, the 2 address bytes and the payload. A
            // 100-byte write gives 100 + 10 = 110 (0x6E). Len above 245 would wrap in this byte.
            txBUF[3] = (byte)(Len + 0x0A);
            cs += txBUF[3];
            // Although the loop runs backwards, the UID bytes land in their own order at indices 4
            // to 11.
            for (i = 7; i > -1; i--)
            {
                txBUF[i + 4] = uidbuf[i];
                cs += txBUF[i + 4];
            }
            txBUF[12] = (byte)(startAddr >> 8);
            cs += txBUF[12];
            txBUF[13] = (byte)(startAddr);
            cs += txBUF[13];

            // The payload starts at index 14, and cs keeps adding every byte after the 0x3A start
            // byte.
            for (i = 0; i < Len; i++)
            {
                txBUF[14 + i] = PARA[i];
                cs += txBUF[14 + i];
            }
            // After the loop, i equals Len, so the checksum follows the last payload byte, then CR
            // LF. The whole frame is 17 + Len bytes: 117 for a 100-byte write.
            txBUF[14 + i] = cs;
            txBUF[15 + i] = 0x0D;
            txBUF[16 + i] = 0x0A;

            // tx2rx's return is treated as the reply length, held in a byte.
            byte rcounter = tx2rx(txBUF, 0, (byte)(17 + i), true, true, BUF);




            if (rcounter > 7)
            {
                if ((BUF[0] == 0x3a) && (BUF[1] == 0xa8) && (BUF[2] == 0x03))
                {
                    for (i = 0; i < 8; i++)
                    {
                        if (BUF[i + 4] != uidbuf[i])
                        {
                            return false;
                        }
                    }

                    // The acknowledgement must carry reply code 0xA8 with sub-code 0x03, the same
                    // UID at 4 to 11, and exactly 0x12 bytes.
                    return (rcounter == 0x12) && (i == 0x08);//check uid and 0 length ack
                }

                else
                {
                    return false;
                }
            }

            else
            {
                return false;
            }
        }
        /// <summary>
        /// Asks for the tag UID with a fixed frame. It fills uidbuf only when the reply starts 3A
        /// AA 02 08, and the 8 UID bytes follow at indices 4 to 11. On failure uidbuf is an
        /// all-zero array and the result is false.
        /// </summary>
        public bool getNfcUid_mosonfc(out byte[] uidbuf)
        {
            int i = 0;
            // The checksum byte 0xB3 is the sum of the bytes between the start byte and the zero
            // padding: 0xA9 + 0x02 + 0x08 = 0xB3.
            byte[] cmd1 = { 0x3A, 0xA9, 0x02, 0x08, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0xB3, 0x0D, 0x0A };
            byte[] rxbuf1 = new byte[256];
            byte rcounter;
            rcounter = tx2rx(cmd1, 0, 15, true, true, rxbuf1);
            uidbuf = new byte[8];
            if (rcounter > 7)
            {
                i = 0;
                if ((rxbuf1[i] == 0x3a) && (rxbuf1[i + 1] == 0xaa) && (rxbuf1[i + 2] == 0x02)
                    && (rxbuf1[i + 3] == 0x08))
                {
                    for (byte j = 0; j < 8; j++)
                    {
                        uidbuf[j] = rxbuf1[i + 4 + j];

                    }
                    return true;
                }
            }
            return false;
        }
        /// <summary>
        /// Reads the 4 header bytes at address 0 of the tag with the given UID. It always returns a
        /// new 256-byte array, which stays all zeros when the reply is short or has the wrong code.
        /// </summary>
        public byte[] getConfig_mosonfc(byte[] uidbuf)
        {
            int i = 0;
            byte[] cmd1 = new byte[256];
            byte[] rxbuf1 = new byte[256];
            byte[] rxbuf_config = new byte[256];
            byte cs = 0;
            byte rcounter;
            cmd1[0] = 0x3A;
            cmd1[1] = 0xA9;
            cs += cmd1[1];
            cmd1[2] = 0x03;
            cs += cmd1[2];
            // 0x0B counts the 8 UID bytes, the 2 address bytes and the 1 count byte.
            cmd1[3] = 0x0B;
            cs += cmd1[3];
            for (i = 7; i > -1; i--)
            {
                cmd1[i + 4] = uidbuf[i];
                cs += cmd1[i + 4];
            }
            cmd1[12] = 0x00;
            cmd1[13] = 0x00;
            // The count is 4 bytes. The zero address bytes add nothing to cs.
            cmd1[14] = 0x04;
            cs += cmd1[14];
            cmd1[15] = cs;
            cmd1[16] = 0x0D;
            cmd1[17] = 0x0A;

            rcounter = tx2rx(cmd1, 0, 18, true, true, rxbuf1);

            if (rcounter > 7)
            {
                i = 0;
                if ((rxbuf1[i] == 0x3a) && (rxbuf1[i + 1] == 0xaa) && (rxbuf1[i + 2] == 0x03))
                {
                    for (byte j = 0; j < 4; j++)
                    {
                        rxbuf_config[j] = rxbuf1[14 + j];
                    }
                }
            }
            // Only bytes 0 to 3 are ever set. They come from reply index 14, after the 14-byte
            // reply header.
            return rxbuf_config;
        }
        /// <summary>
        /// Reads Len bytes from startAddr into rxbuf_data. It succeeds only when the reply has code
        /// 0xAA with sub-code 0x03 and its data begins with the 0x5A marker.
        /// </summary>
        public bool readnfc_BRIVOVIK(byte[] uidbuf, uint startAddr, uint Len, out byte[] rxbuf_data)
        {
            int i = 0;
            byte[] cmd1 = new byte[256];
            byte[] rxbuf1 = new byte[256];

            rxbuf_data = new byte[256];
            byte rcounter;
            byte cs = 0;
            // Rounds the count up to a multiple of 4: 10 becomes 12.
            while ((Len % 4) != 0)
            {
                Len += 1;
            }
            cmd1[0] = 0x3A;
            cmd1[1] = 0xA9;
            cs += cmd1[1];
            cmd1[2] = 0x03;
            cs += cmd1[2];
            cmd1[3] = 0x0B;
            cs += cmd1[3];
            for (i = 7; i > -1; i--)
            {
                cmd1[i + 4] = uidbuf[i];
                cs += cmd1[i + 4];
            }
            cmd1[12] = (byte)(startAddr >> 8);
            cmd1[13] = (byte)(startAddr);
            // Only the low address byte is added to the checksum, so the high byte has to be zero
            // for the frame to match the checksum built in writenfc_BRIVOVIK.
            cs += cmd1[13];
            // The count goes out as one byte, so counts above 255 wrap.
            cmd1[14] = (byte)Len;
            cs += cmd1[14];
            cmd1[15] = cs;
            cmd1[16] = 0x0D;
            cmd1[17] = 0x0A;

            rcounter = tx2rx(cmd1, 0, 18, true, true, rxbuf1);

            if (rcounter > 7)
            {
                i = 0;
                if ((rxbuf1[i] == 0x3a) && (rxbuf1[i + 1] == 0xaa) && (rxbuf1[i + 2] == 0x03)
                && (rxbuf1[i + 14] == 0x5a)
                )
                {
                    // The data length is the reply count less 17: the 14 header bytes, the
                    // checksum and CR LF.
                    for (byte j = 0; j < rcounter - 17; j++)
                    {
                        rxbuf_data[j] = rxbuf1[14 + j];
                    }
                    return true;
                }
                else
                {
                    return false;
                }
            }
            return false;

        }
        /// <summary>
        /// Fills the first 400 bytes of the tag with 0xFF in four 100-byte writes at addresses 0,
        /// 100, 200 and 300. It stops with false at the first write that is not acknowledged.
        /// </summary>
        public bool ClearNfc_BRIVOVIK(TH_Base tag, byte[] uidbuf)
        {
            uint totalLen = 400;
            uint patLen = 100;
            byte[] clrbuf = new byte[patLen];
            uint addr = 0;
            for (int ii = 0; ii < patLen; ii++)
            {
                clrbuf[ii] = 0xFF;
            }
            for (addr = 0; addr < totalLen; addr += patLen)
            {
                if (!writenfc_BRIVOVIK(uidbuf, clrbuf, addr, patLen))
                {
                    return false;
                }
            }
            return true;
        }
        /// <summary>
        /// Zeroes the 8-byte reserveUid. writenfc calls this when a write throws.
        /// </summary>
        private void clearResereveUid()
        { int ii;
            for (ii = 0; ii < 8; ii++)
                reserveUid[ii] = 0;
        }
        /// <summary>
        /// Appends every second byte of wrbuf to nfc_wrbuf, starting at nfc_wrbuflen, and moves
        /// that length on. The span taken is the first send_long bytes, not len. Example: with
        /// send_long 6, bytes 0, 2 and 4 are appended and the length grows by 3.
        /// </summary>
        private void vSet_NFCwrbuf(byte[] wrbuf, uint len)
        {
            uint ii, kk;
            kk = nfc_wrbuflen;
            for (ii = 0; ii < send_long; ii++)
            {
                if ((ii % 2) == 0)
                    nfc_wrbuf[kk++] = wrbuf[ii];
            }
            nfc_wrbuflen = kk;
        }
        /// <summary>
        /// Gets the UID of the tag in the field. For NFCtype 0 it comes from the first tag
        /// handler's IDD hex string. For any other type it comes from the framed UID command. Any
        /// exception, including a handler that is not TH_ISO15693_STM in the foreach cast, gives
        /// false.
        /// </summary>
        public bool getuid(out byte[] uidbuf)
        {
            uidbuf = null;

            try
            {
                if (NFCtype == 0)
                {
                    bProbeInventory();
                    listTagHandler = TagList.Values;
                    if (listTagHandler.Count == 0)
                    {
                        return false;
                    }
                    foreach (TH_ISO15693_STM th in listTagHandler)
                    {
                        if (th != null)
                        {
                            uidbuf = FEDM.Core.Utility.HexConvert.HexStringToByteArray(th.GetIDD());
                            return true;
                        }
                    }
                }
                else
                {
                    return getNfcUid_mosonfc(out uidbuf);
                }
                return false;
            } catch { return false; }
        }
        /// <summary>
        /// Writes len bytes of PARA in HIDPACKSIZE-byte chunks and checks the result. Type 0 reads
        /// each chunk back after writing it. Type 1 reads the whole area back after the last chunk.
        /// A last partial chunk is still filled to HIDPACKSIZE bytes from PARA, so PARA must hold
        /// len rounded up to a whole chunk.
        /// </summary>
        private bool writenfc(TH_ISO15693_STM tag, uint len, byte[] PARA, byte[] uidbuf)
        {
            int ii;
            int jj = 0;
            byte[] wrbuf = new byte[HIDPACKSIZE];
            byte patLen = HIDPACKSIZE;
            byte[] rdb = new byte[HIDPACKSIZE];
            uint blockSize = 4;
            try
            {
                ii = 0;
                while (ii < len)
                {
                    // The else branch below fills wrbuf one byte per pass. A pass that finds it
                    // full writes the chunk instead, so the loop takes HIDPACKSIZE + 1 passes per
                    // chunk.
                    if (jj >= HIDPACKSIZE)
                    {
                        if (NFCtype == 0)
                        {
                            // Tag blocks are 4 bytes, so the byte offset and the chunk size are
                            // divided by 4 to get the block address and count. Any nonzero status
                            // fails the write.
                            if (tag.WriteMultipleBlocks((uint)(ii / 4), (uint)(patLen / 4), 0x04, wrbuf) != 0)
                            {
                                return false;
                            }
                            tag.ReadMultipleBlocks((uint)(ii / 4), (uint)(patLen / 4), out blockSize, out rdb);
                            for (int kk = 0; kk < HIDPACKSIZE; ++kk)
                            {
                                if (wrbuf[kk] != rdb[kk])
                                {
                                    return false;
                                }
                            }
                        }
                        else if (NFCtype == 1)
                        {
                            // Type 1 addresses by byte, so the chunk goes to offset ii unchanged.
                            if (writenfc_BRIVOVIK(uidbuf, wrbuf, (uint)ii, patLen))
                            { }
                            else
                            {
                                return false;
                            }
                        }
                        ii += patLen;
                        jj = 0;
                        if (NFCtype == 1)
                        {
                            // The final check reads from address 0 and compares only the first len
                            // bytes with PARA.
                            if (ii >= len)
                            {
                                if (readnfc_BRIVOVIK(uidbuf, 0, len, out rdb))
                                {
                                    for (int kk = 0; kk < len; kk++)
                                    {
                                        if (PARA[kk] != rdb[kk])
                                        {
                                            return false;

                                        }
                                    }
                                }
                                else { return false; }
                            }
                        }
                    }
                    else
                    {
                        wrbuf[jj] = PARA[ii + jj];
                        jj++;
                    }
                }
                return true;
            }
            catch
            {
                // Any exception from the tag library ends the write with false and clears
                // reserveUid.
                clearResereveUid();
                return false;
            }
        }
        /// <summary>
        /// Zeroes 0x200 = 512 bytes through writenfc. For a tag that is not a TH_ISO15693_STM, the
        /// cast throws and the result is false.
        /// </summary>
        private bool ClearNfc(TH_Base tag, byte[] uidbuf)
        {


            uint ii = 0;
            byte[] clrbuf = new byte[512];
            try
            {
                for (; ii < clrbuf.Length; ii++)
                {
                    clrbuf[ii] = 0x00;
                }

                return writenfc((TH_ISO15693_STM)tag, 0x200, clrbuf, uidbuf);
            }
            catch
            {
                return false;
            }
        }
        #endregion
        #region for usb driver
        /// <summary>
        /// Lists HID devices through CyUSB and shows their count. It then hooks the plug events and
        /// marks the interface INT_HID when one device matches VID and PID. vGetDevices then stores
        /// that device in myHidDevice for the send and receive methods.
        /// </summary>
        private void vUSBInit()
        {
            usbDevices = new USBDeviceList(CyConst.DEVICES_HID);
            hidDeviceCount = usbDevices.Count;
            richTextBox1.Text = hidDeviceCount.ToString();
            usbDevices.DeviceAttached += new EventHandler(usbDevices_DeviceAttached);
            usbDevices.DeviceRemoved += new EventHandler(usbDevices_DeviceRemoved);
            int i;
            for (i = 0; i < hidDeviceCount; ++i)
            {
                if ((usbDevices[i].VendorID == VID) && (usbDevices[i].ProductID == PID))
                {
                    richTextBox1.ForeColor = Color.DarkGreen;
                    richTextBox1.Text = "HID Tool";
                    cfgINTERFACE = COMMINTERFACE.INT_HID;

                    break;
                }
            }
            // i equals hidDeviceCount only when the loop finished without finding the adapter's VID/PID.
            if (i == hidDeviceCount)
            {
                richTextBox1.ForeColor = Color.DarkGreen;
                richTextBox1.Text = "";
                cfgINTERFACE = COMMINTERFACE.INT_NONE;
            }
            vGetDevices();
        }
        /// <summary>
        /// The sender is the device list. For every entry matching VID and PID, the device is
        /// fetched again through the list's [VID, PID] indexer and stored.
        /// </summary>
        void usbDevices_DeviceAttached(object sender, EventArgs e)
        {
            USBDeviceList devices = sender as USBDeviceList;
            if (devices.Count > 0)
            {
                for (int i = 0; i < devices.Count; i++)
                {
                    if ((devices[i].VendorID == VID) && (devices[i].ProductID == PID))
                    {
                        richTextBox1.ForeColor = Color.DarkGreen;
                        richTextBox1.Text = "HID Tool";

                        myHidDevice = devices[VID, PID] as CyHidDevice;


                        cfgINTERFACE = COMMINTERFACE.INT_HID;


                    }
                }
            }
        }
        /// <summary>
        /// Only the adapter's own VID and PID clear the interface. Removing other HID devices
        /// leaves the state alone.
        /// </summary>
        void usbDevices_DeviceRemoved(object sender, EventArgs e)
        {
            CyUSB.USBEventArgs arg = e as CyUSB.USBEventArgs;
            if (arg.VendorID == VID && arg.ProductID == PID)
            {
                richTextBox1.ForeColor = Color.IndianRed;
                richTextBox1.Text = "";
                cfgINTERFACE = COMMINTERFACE.INT_NONE;
            }
        }

        /// <summary>
        /// Stores the first device matching VID and PID. myHidDevice is left as it was when none
        /// matches.
        /// </summary>
        private void vGetDevices()
        {
            if (usbDevices.Count > 0)
                for (int i = 0; i < usbDevices.Count; i++)
                {
                    if ((usbDevices[i].VendorID == VID) && (usbDevices[i].ProductID == PID))
                    {
                        myHidDevice = usbDevices[VID, PID] as CyHidDevice;
                        break;
                    }
                }
        }
        /// <summary>
        /// Sends length bytes of data as one HID output report. The result is false when no device
        /// is stored or when WriteOutput fails.
        /// </summary>
        public bool bUSBSendData(byte[] data, int length)
        {
            bool status = false;
            if (myHidDevice != null)
            {
                // Byte 0 of the report buffer holds the report ID, so the data is shifted up by
                // one: data[0] goes to DataBuf[1].
                myHidDevice.Outputs.DataBuf[0] = myHidDevice.Outputs.ID;
                for (int i = 1; i <= length; i++)
                    myHidDevice.Outputs.DataBuf[i] = data[i - 1];
                status = myHidDevice.WriteOutput();
            }
            return status;
        }
        /// <summary>
        /// Collects a multi-report reply from the HID adapter and records the outcome in
        /// flag_read_ok according to flag_send. view sets the result for flag_send 16. The calling
        /// thread blocks for up to 5 s while a worker task polls.
        /// </summary>
        public void vFetchDriverParam(byte view = 15)
        {
            int i;
           
              
                CancellationTokenSource cts = new CancellationTokenSource();
            CancellationToken token = cts.Token;
            int Cnt = 0;
            byte[] u8BUF = new byte[128];
            Int32 packCount = 0;
            int iLen = 0;
            bool bFetch = false;
            byte u8Chk = 0;
            // Polling runs on a pool thread. The UI text is therefore updated through BeginInvoke.
            // When this is called from the UI thread, that update runs only after the Wait below
            // returns.
            var task = Task.Run(() =>
            {
                while (!token.IsCancellationRequested)
                {
                    Thread.Sleep(100);
                    // Byte 0 of each input report is the report ID, so protocol bytes start at
                    // index 1 of u8BUF.
                    if (myHidDevice.GetInput(myHidDevice.Inputs.ID))
                    {
                        Array.Copy(myHidDevice.Inputs.DataBuf, u8BUF, 65);
                        // A header report has A5 5A at indices 1 and 2 and a nonzero length at
                        // index 8. It starts a new collection and clears RBUF.
                        if (!bFetch && (u8BUF[1] == 0xA5) && (u8BUF[2] == 0x5A) && (u8BUF[8] > 0))
                        {
                            iLen = u8BUF[8];
                            // The report count rounds up. If HIDPACKSIZE were 32, a length of 40
                            // would need 40 / 32 = 1 full report plus 1 for the remaining 8 bytes,
                            // so 2 reports.
                            packCount = (u8BUF[8] / HIDPACKSIZE + ((u8BUF[8] % HIDPACKSIZE) > 0 ? 1 : 0));
                            Cnt = 0;
                            bFetch = true;
                            Array.Clear(RBUF, 0, RBUF.Length);
                        }
                        else
                        {                            
                            if (bFetch)
                            {
                                // A second header in the middle of a collection requests
                                // cancellation. This report is still stored, and the loop then
                                // ends at its next check.
                                if ((u8BUF[1] == 0xA5) && (u8BUF[2] == 0x5A))
                                {
                                    cts.Cancel();
                                }
                                for (i = 0; i < HIDPACKSIZE; ++i)
                                {
                                    // Report Cnt fills RBUF from offset Cnt * HIDPACKSIZE, so the
                                    // reports must arrive in order.
                                    RBUF[i + HIDPACKSIZE * Cnt] = u8BUF[i + 1];
                                }
                          // The reply is handled only after packCount data reports have arrived.
                          if (++Cnt < packCount)
                                {
                                    continue;
                                }

                                string strjm = "";
                                for (i = 0; i < iLen; ++i) strjm += (RBUF[i].ToString("X2") + " ");
                                this.BeginInvoke((MethodInvoker)delegate
                                {
                                    richTBINFO.Text = strjm;
                                });
                                // flag_send names the request being answered. The checksum cases
                                // copy the first iLen - 1 bytes into read_byte from offset
                                // send_long and compare their byte sum with the last byte.
                                // Example: 01 02 03 06 sums to 6, which matches. A mismatch leaves
                                // both flags unchanged.
                                switch (flag_send)
                                {
                                    // flag_send 16 reports success as the caller's view value.
                                    case 16:
                                        for (i = 0; i < iLen - 1; ++i)
                                        {
                                            u8Chk = (byte)(u8Chk + RBUF[i]);
                                            read_byte[send_long + i] = RBUF[i];
                                        }
                                        if (u8Chk == RBUF[iLen - 1])
                                        {
                                            flag_send = 0;
                                            flag_read_ok = view;

                                        }
                                        break;
                                    case 15:
                                        for (i = 0; i < iLen - 1; ++i)
                                        {
                                            u8Chk = (byte)(u8Chk + RBUF[i]);
                                            read_byte[send_long + i] = RBUF[i];
                                        }
                                        if (u8Chk == RBUF[iLen - 1])
                                        {
                                            flag_send = 0;
                                            flag_read_ok = 14;

                                        }
                                        break;
                                    // This case is accepted without any check on the bytes.
                                    case 14:
                                        flag_send = 0;
                                        flag_read_ok = 13;
                                        break;
                                    case 12:
                                        for (i = 0; i < iLen - 1; ++i)
                                        {
                                            u8Chk = (byte)(u8Chk + RBUF[i]);
                                            read_byte[send_long + i] = RBUF[i];
                                        }
                                        if (u8Chk == RBUF[iLen - 1])
                                        {
                                            flag_send = 0;
                                            flag_read_ok = 9;

                                        }
                                        break;
                                    case 11:
                                        for (i = 0; i < iLen - 1; ++i)
                                        {
                                            u8Chk = (byte)(u8Chk + RBUF[i]);
                                            read_byte[send_long + i] = RBUF[i];
                                        }
                                        if (u8Chk == RBUF[iLen - 1])
                                        {
                                            flag_send = 0;
                                            flag_read_ok = 5;

                                        }
                                        break;
                                    case 10:
                                        for (i = 0; i < iLen - 1; ++i)
                                        {
                                            u8Chk = (byte)(u8Chk + RBUF[i]);
                                            read_byte[send_long + i] = RBUF[i];
                                        }
                                        if (u8Chk == RBUF[iLen - 1])
                                        {
                                            flag_send = 0;
                                            flag_read_ok = 3;

                                        }
                                        break;
                                    
                                    case 9:
                                    case 18:
                                    case 21:
                                    case 23:
                                        // This reply is checked only for the letters O and K at
                                        // indices 0 and 2, and no checksum is used. The PWM, dim
                                        // line and switch writes show their own result, as over COM.
                                        if ((RBUF[0] == 'O')
                                          && (RBUF[2] == 'K')
                                          )
                                        {
                                            flag_read_ok = (byte)(flag_send == 9 ? 4 : flag_send);
                                            flag_send = 0;

                                        }
                                        break;
                                }
                                cts.Cancel();
                            }
                        }
                      
                    }
                }
            });
            // After 5 s the task is told to stop and this method returns. A timed-out request
            // leaves flag_send set and flag_read_ok unchanged.
            if (!task.Wait(5000))
                cts.Cancel();


        }
     
        public void vREADDriverParam(byte[] buff, int len)
        {

        }
        /// <summary>
        /// Sends the 15-byte connect command to the HID adapter and waits for its reply, which
        /// vFetchDriverParam handles as flag_send 11. The result is true whenever cfgINTERFACE is
        /// INT_HID. Whether the reply passed shows in flag_read_ok, which becomes 5 on a good
        /// checksum.
        /// </summary>
        public bool vHIDConnectDrv()
        {
            bool Host_connected= false;

            byte[] TBUF = new byte[16];            
            byte CheckSum = 0x00;
            byte i;
            byte pktSize = 15;
            if (cfgINTERFACE == COMMINTERFACE.INT_HID)
            {
                {
                    // Command bytes alternate with 0xFF fillers. Byte 14 is the byte sum of bytes
                    // 0 to 13, wrapping at 256.
                    TBUF[0] = (byte)('M');
                    TBUF[1] = 0xff;
                    TBUF[2] = (byte)('O');
                    TBUF[3] = 0xff;
                    TBUF[4] = (byte)('S');
                    TBUF[5] = 0xff;
                    TBUF[6] = (byte)('O');
                    TBUF[7] = 0xff;
                    TBUF[8] = (byte)('L');
                    TBUF[9] = 0xff;
                    TBUF[10] = 0xff;
                    TBUF[11] = 0xff;
                    TBUF[12] = 0x00;
                    TBUF[13] = 0xff;
                    CheckSum = 0;
                    for (i = 0; i <= 13; ++i)
                    {
                        CheckSum = (byte)(CheckSum + TBUF[i]);
                    }
                    TBUF[14] = CheckSum;
                    string ss;
                    ss = "";
                    for (i = 0; i < pktSize; ++i) ss += TBUF[i].ToString("X2") + " ";
                    richTBINFO.Text = ss;
                    if (flag_language == 0)
                    {
                        richTextBox1.Text = "Connect...";
                    }
                    else
                    {
                        richTextBox1.Text = "连接...";
                    }
                    richTextBox1.ForeColor = Color.Green;
                    
                    Array.Clear(GBUF, 0, GBUF.Length);
                    // A header report goes out first, with A5 5A AA, four zero bytes, and the
                    // command length 15 at index 7.
                    GBUF[0] = 0xA5;
                    GBUF[1] = 0x5A;
                    GBUF[2] = 0xAA;
                    GBUF[3] = 0x00;
                    GBUF[4] = 0x00;
                    GBUF[5] = 0x00;
                    GBUF[6] = 0x00;
                    GBUF[7] = pktSize;
                    bUSBSendData(GBUF, HIDPACKSIZE);
                    
                    // After a 50 ms pause, one input report is read and dropped, so the waiting
                    // loop does not see a reply to the header.
                    Thread.Sleep(50);
                    if (myHidDevice.GetInput(myHidDevice.Inputs.ID))
                    {

                    }

                    // The command itself goes out in a second report, in place of the header
                    // bytes.
                    Array.Clear(GBUF, 0, HIDPACKSIZE);
                    for (i = 0; i < pktSize; ++i)
                    {
                        GBUF[i] = TBUF[i];
                    }
                    bUSBSendData(GBUF, HIDPACKSIZE);
                    richTBINFO.ResetText();
                    Thread.Sleep(100);
                    richTBINFO.Text = "##Wait...";
                    time1_count = 0;
                    // flag_send picks the checksum case in vFetchDriverParam, and send_long is the
                    // offset in read_byte where the reply bytes go.
                    flag_send = 11;
                    send_long = 15;
                    read_time_out = 50;
                    vFetchDriverParam();

                    Host_connected =  true;
                }
            }
            return Host_connected;
        }
        /// <summary>
        /// Same two-report exchange as vHIDConnectDrv with a different command body. Its reply is
        /// handled as flag_send 15, which sets flag_read_ok to 14 on a good checksum. CMD and len
        /// do not change the frame that is sent.
        /// </summary>
        public bool vHIDReadData(byte[] CMD, int len)
        {
            bool Host_connected=false;
            byte[] TBUF = new byte[16];
           
            byte CheckSum = 0x00;
            byte i;
            byte pktSize = 15;
            if (cfgINTERFACE == COMMINTERFACE.INT_HID)
            {
                {
                    TBUF[0] = (byte)('M');
                    TBUF[1] = 0xff;
                    TBUF[2] = (byte)('O');
                    TBUF[3] = 0xff;
                    TBUF[4] = (byte)('S');
                    TBUF[5] = 0xff;
                    TBUF[6] = (byte)('O');
                    TBUF[7] = 0xff;
                    TBUF[8] = (byte)('C');
                    TBUF[9] = 0xff;
                    TBUF[10] = 0x00;
                    TBUF[11] = 0xff;
                    TBUF[12] = (byte)('L');
                    TBUF[13] = 0xff;

                    CheckSum = 0;
                    for (i = 0; i <= 13; ++i)
                    {
                        CheckSum = (byte)(CheckSum + TBUF[i]);
                    }
                    TBUF[14] = CheckSum;
                    string ss;
                    ss = "";
                    for (i = 0; i < pktSize; ++i) ss += TBUF[i].ToString("X2") + " ";
                    richTBINFO.Text = ss;

                    Array.Clear(GBUF, 0, GBUF.Length);
                    GBUF[0] = 0xA5;
                    GBUF[1] = 0x5A;
                    GBUF[2] = 0xAA;
                    GBUF[3] = 0x00;
                    GBUF[4] = 0x00;
                    GBUF[5] = 0x00;
                    GBUF[6] = 0x00;
                    GBUF[7] = pktSize;
                    bUSBSendData(GBUF, HIDPACKSIZE);

                    Thread.Sleep(50);
                    if (myHidDevice.GetInput(myHidDevice.Inputs.ID))
                    {

                    }
                    Array.Clear(GBUF, 0, HIDPACKSIZE);
                    for (i = 0; i < pktSize; ++i)
                    {
                        GBUF[i] = TBUF[i];
                    }
                    bUSBSendData(GBUF, HIDPACKSIZE);
                    richTBINFO.ResetText();
                    Thread.Sleep(100);
                    richTBINFO.Text = "##Wait...Again";
                    time1_count = 0;
                    flag_send = 15;
                    send_long = 15;
                    // This exchange sets a longer read_time_out value than the connect and log
                    // requests.
                    read_time_out = 80;
                    vFetchDriverParam();
                    Host_connected = true;
                }
            }
            return Host_connected;
        }
        /// <summary>
        /// Same exchange again with a third command body. Its reply is handled as flag_send 12,
        /// which sets flag_read_ok to 9 on a good checksum. len does not change the frame.
        /// </summary>
        public bool vHIDReadLog(int len)
        {
            bool Host_connected = false;
            byte[] TBUF = new byte[16];

            byte CheckSum = 0x00;
            byte i;
            byte pktSize = 15;
            if (cfgINTERFACE == COMMINTERFACE.INT_HID)
            {
                {
                    TBUF[0] = (byte)('M');
                    TBUF[1] = 0xff;
                    TBUF[2] = (byte)('O');
                    TBUF[3] = 0xff;
                    TBUF[4] = (byte)('S');
                    TBUF[5] = 0xff;
                    TBUF[6] = (byte)('O');
                    TBUF[7] = 0xff;
                    TBUF[8] = (byte)('R');
                    TBUF[9] = 0xff;
                    TBUF[10] = 0xba;
                    TBUF[11] = 0xff;
                    TBUF[12] = (byte)('!');
                    TBUF[13] = 0xff;
                
                    CheckSum = 0;
                    for (i = 0; i <= 13; ++i)
                    {
                        CheckSum = (byte)(CheckSum + TBUF[i]);
                    }
                    TBUF[14] = CheckSum;
                    string ss;
                    ss = "";
                    for (i = 0; i < pktSize; ++i) ss += TBUF[i].ToString("X2") + " ";
                    richTBINFO.Text = ss;

                    Array.Clear(GBUF, 0, GBUF.Length);
                    GBUF[0] = 0xA5;
                    GBUF[1] = 0x5A;
                    GBUF[2] = 0xAA;
                    GBUF[3] = 0x00;
                    GBUF[4] = 0x00;
                    GBUF[5] = 0x00;
                    GBUF[6] = 0x00;
                    GBUF[7] = pktSize;
                    bUSBSendData(GBUF, HIDPACKSIZE);

                    Thread.Sleep(50);
                    if (myHidDevice.GetInput(myHidDevice.Inputs.ID))
                    {

                    }
                    Array.Clear(GBUF, 0, HIDPACKSIZE);
                    for (i = 0; i < pktSize; ++i)
                    {
                        GBUF[i] = TBUF[i];
                    }
                    bUSBSendData(GBUF, HIDPACKSIZE);
                    richTBINFO.ResetText();
                    Thread.Sleep(100);
                    richTBINFO.Text = "##Wait...Log";
                    time1_count = 0;
                    flag_send = 12;
                    send_long = 15;
                    read_time_out = 50;
                    vFetchDriverParam();
                    Host_connected = true;
                }
            }
            return Host_connected;
        }
        #endregion
    }
}
