/*
 * Runs request and reply exchanges with a driver over a serial port, HID or NFC link, using shared
 * form fields as a small state machine. A read method or button builds a command frame, fills in
 * its length and checksum, stores the expected reply kind in flag_send and writes the frame.
 * serialPort_DataReceived later matches flag_send to the waiting bytes and checks the reply's
 * command byte. It then checks either a checksum or a leading 'U' and reports the outcome as a
 * number in flag_read_ok. A new request is sent only while flag_send is 0, and the receiver sets
 * flag_send back to 0 as soon as enough bytes have arrived for the pending reply.
 */
using System;
using System.Drawing;
using System.IO.Ports;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using System.Threading;
using System.Drawing.Imaging;
using System.Resources;

namespace Config
{
    public partial class Window_LED_Programer : Form
    {
        //功能申明
        private void serialPort_DataReceived(object sender, SerialDataReceivedEventArgs e)
        {
            // The count from BytesToRead is cast to a byte, so only its low 8 bits are kept: 300
            // waiting bytes read as 44. Every threshold test below compares against this cast
            // value, not the real count.
            byte bytes_to_read = 0;
            // check accumulates the computed checksum, j walks the payload, and check_data keeps
            // the checksum byte taken from the reply header before the payload read overwrites
            // read_byte.
            byte check, j ,check_data;
            // The fixed 250 ms pause lets more of the reply arrive before the byte count is taken,
            // since DataReceived can fire when only part of a frame is in the buffer.
            System.Threading.Thread.Sleep(250);
            try
            {
                // If this throws, bytes_to_read stays 0 and no branch below can match. The handler
                // then ends after the message box, or discards the input when flag_send is 0.
                bytes_to_read = (byte)serialPort.BytesToRead;
            }
            catch (System.Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message + " 串口读取2");
            }
            // flag_send is nonzero only while a request is outstanding, and its value selects the
            // reply layout to expect. If bytes_to_read is below the chosen branch's threshold,
            // nothing is read or cleared, so a later DataReceived event tries again with more
            // data.
            if (flag_send > 0)
            {
                // Branch 9 reads send_long + frame_long bytes, and the reply header starts at
                // offset send_long within them. The payload is accepted when its first byte is
                // 'U', and no checksum is computed.
                if (bytes_to_read >= send_long + frame_long && flag_send == 9)    //adjustpoint
                {
                    // flag_send is cleared before reading, so the request counts as answered
                    // whatever the outcome. flag_read_ok is zeroed until a result number is chosen
                    // below.
                    flag_send = 0;
                    flag_read_ok = 0;
                    // This branch restarts configure_count at 1. Branches 14, 16, 18, 21 and 23
                    // each add one to it.
                    configure_count = 1;     //从第一个开始计算
                    try                                                           //发送ADJUSYPOINT命令
                    {
                        // Another 100 ms wait gives the rest of the header time to arrive before
                        // the blocking Read.
                        System.Threading.Thread.Sleep(100);
                        // The whole span up to the end of the reply header goes into read_byte
                        // from index 0. The bytes before offset send_long are not inspected.
                        serialPort.Read(read_byte, 0, (send_long + frame_long));
                    }
                    catch (System.Exception ex)
                    {
                        System.Windows.Forms.MessageBox.Show(ex.Message + " 失败");
                    }
                    // The command byte sits at header offset 2, and this request expects 0. On a
                    // mismatch flag_read_ok becomes 2, and the receive buffer is left as it is.
                    if (read_byte[send_long + 2] == 0)      // 数据的第3个字节为命令字
                    {

                        // The length field is at header offset 4.
                        read_long = read_byte[send_long + 4];
                        // The length field counts values, and each value takes two bytes, so it is
                        // doubled: a field of 5 gives read_long 10. The byte cast wraps at 256, so
                        // a field of 128 gives 0 and 130 gives 4.
                        read_long = (byte)(read_long * 2);       // 数据的第十一个字节为数据长度 即返回的字节数
                        try
                        {
                            // The payload is read into read_byte from index 0, overwriting the
                            // header that was just parsed.
                            serialPort.Read(read_byte, 0, read_long);
                        }
                        catch (System.Exception ex)
                        {
                            System.Windows.Forms.MessageBox.Show(ex.Message + " 失败");
                        }
                        // Only the first payload byte is tested. 'U' gives flag_read_ok 4, and
                        // anything else gives 2.
                        if (read_byte[0] == (byte)'U')
                        {
                            flag_read_ok = 4;             //显示读取
                        }
                        else
                        {
                            flag_read_ok = 2;            //反馈错误
                        }
                        try
                        {
                            // Whatever remains in the receive buffer is dropped, so the next
                            // request starts counting from an empty buffer.
                            serialPort.DiscardInBuffer();
                        }
                        catch (System.Exception ex)
                        {
                            System.Windows.Forms.MessageBox.Show(ex.Message + " 清理串口1");
                        }
                    }
                    else
                    {
                        // A wrong command byte gives result 2 without reading the payload.
                        flag_read_ok = 2;
                    }
                }
                else if (bytes_to_read >= frame_long * 2&& flag_send == 10)    //自检
                {
                    flag_send = 0;
                    flag_read_ok = 0;
                    try
                    {
                        // The same 100 ms settling wait used by every header read.
                        System.Threading.Thread.Sleep(100);
                        serialPort.Read(read_byte, 0, frame_long * 2);
                    }
                    catch (System.Exception ex)
                    {
                        System.Windows.Forms.MessageBox.Show(ex.Message + " 串口读取4");
                    }
                    // Reply command 1 matches the 0x01 command byte the button writes at
                    // sendBuffer[2].
                    if (read_byte[send_long + 2] == 1)      // 数据的第3个字节为命令字
                    {
                        read_long = read_byte[send_long + 4];
                        read_long = (byte)(read_long * 2);       // 数据的第七个节为数据长度 即返回的字节数
                        // The checksum byte is at header offset 6. It is copied now because the
                        // payload read below overwrites read_byte from index 0.
                        check_data = read_byte[send_long + 6];
                        try
                        {
                            // Unlike branches 12, 15 and the other checksummed ones, this payload
                            // read has no extra wait before it.
                            serialPort.Read(read_byte, 0, read_long);
                        }
                        catch (System.Exception ex)
                        {
                            System.Windows.Forms.MessageBox.Show(ex.Message + " 串口读取4");
                        }
                        // The checksum is the byte-wrapping sum of the payload bytes at even
                        // indices, and odd indices are skipped. For payload 10 FF 20 FF, read_long
                        // is 4 and check is 0x10 + 0x20 = 0x30. For read_long 0 the loop does not
                        // run and check stays 0.
                        check = 0;
                        // j is a byte, but read_long is at most 254 after the doubling cast, so j
                        // never wraps before the loop ends.
                        for (j = 0; j < read_long; j++)
                        {
                            if (j % 2 == 0)
                            {
                                check += read_byte[j];
                            }
                        }
                        // The result is 3 only when the sent checksum equals the computed one.
                        // Otherwise it is 5.
                        if (check_data  == check)   //FF不校验
                        {
                            // Every checksummed branch calls Clear_Buf on read_buf and then fills
                            // it with buff_removeFF from read_byte, in that order, before raising
                            // its success number.
                            Clear_Buf(read_buf);
                            buff_removeFF(read_byte, read_buf);
                            flag_read_ok = 3;               //显示读取
                        }
                        else
                        {
                            flag_read_ok = 5;               //显示CRC校验错
                        }
                        try
                        {
                            // The input is discarded on both checksum outcomes, but only after the
                            // command byte matched.
                            serialPort.DiscardInBuffer();
                        }
                        catch (System.Exception ex)
                        {
                            System.Windows.Forms.MessageBox.Show(ex.Message + "清理串口1");
                        }
                    }
                    else
                    {
                        // A wrong command byte gives 2 here. Branch 12 and the later checksummed
                        // branches give 5 for the same case.
                        flag_read_ok = 2;           //反馈命令错误
                    }

                }
                else if (bytes_to_read >= frame_long * 2 && flag_send == 12)    //读取内存
                {
                    flag_send = 0;
                    flag_read_ok = 0;
                    try
                    {
                        System.Threading.Thread.Sleep(100);
                        // The header span is frame_long * 2, as in branch 10, so the header starts
                        // at send_long only when send_long equals frame_long for this request.
                        serialPort.Read(read_byte, 0, frame_long*2);
                    }
                    catch (System.Exception ex)
                    {
                        System.Windows.Forms.MessageBox.Show(ex.Message + " 串口读取4");
                    }
                    // Reply command 6 is expected.
                    if (read_byte[send_long + 2] == 6)      // 数据的第3个字节为命令字
                    {
                        read_long = read_byte[send_long + 4];
                        read_long = (byte)(read_long * 2);       // 数据的第七个节为数据长度 即返回的字节数
                        // The checksum byte is saved before read_byte is reused for the payload.
                        check_data = read_byte[send_long + 6];
                        try
                        {
                            // This branch waits a further 100 ms before the payload read, which
                            // branch 10 does not.
                            System.Threading.Thread.Sleep(100);
                            serialPort.Read(read_byte, 0, read_long);
                        }
                        catch (System.Exception ex)
                        {
                            System.Windows.Forms.MessageBox.Show(ex.Message + " 串口读取4");
                        }
                        // Same even-index, byte-wrapping sum as the other checksummed branches.
                        check = 0;
                        for (j = 0; j < read_long; j++)
                        {
                            if (j % 2 == 0)
                            {
                                check += read_byte[j];
                            }
                        }
                        if (check_data  == check)   //FF不校验
                        {
                            Clear_Buf(read_buf);
                            buff_removeFF(read_byte, read_buf);     // 滤除多余FF
                            // 9 is this branch's success number.
                            flag_read_ok = 9;               //显示读取
                        }
                        else
                        {
                            flag_read_ok = 5;
                        }
                        try
                        {
                            serialPort.DiscardInBuffer();
                        }
                        catch (System.Exception ex)
                        {
                            System.Windows.Forms.MessageBox.Show(ex.Message + "清理串口1");
                        }
                    }
                    else
                    {
                        // A wrong command byte gives 5 here, not 2.
                        flag_read_ok = 5;
                    }

                }
                else if (bytes_to_read >= read_long && flag_send == 13)    // serial
                {
                    flag_send = 0;
                    flag_read_ok = 0;
                    try
                    {
                        // The read is not preceded by the 100 ms settling wait used by the other
                        // branches.
                        serialPort.Read(read_byte, 0, read_long);
                    }
                    catch (System.Exception ex)
                    {
                        System.Windows.Forms.MessageBox.Show(ex.Message + " 串口读取3");
                    }
                    // The reply passes when byte 0 is 'O' and byte 2 is 'K'. Byte 1 and any later
                    // bytes are not examined.
                    if (read_byte[0] == (byte)'O' && read_byte[2] == (byte)'K')
                    {
                        // Success gives 4, the same number branch 9 uses.
                        flag_read_ok = 4;       // 显示读取完成
                    }
                    else
                    {
                        flag_read_ok = 2;
                    }
                    try
                    {
                        // The buffer is discarded on both outcomes of this branch.
                        serialPort.DiscardInBuffer();
                    }
                    catch (System.Exception ex)
                    {
                        System.Windows.Forms.MessageBox.Show(ex.Message + " 清理串口1");
                    }

                }
                else if (bytes_to_read >= send_long + frame_long && flag_send == 14)    //读取问题1
                {
                    flag_send = 0;
                    flag_read_ok = 0;
                    try
                    {
                        System.Threading.Thread.Sleep(100);
                        // Header span of send_long + frame_long, as in branch 9.
                        serialPort.Read(read_byte, 0, send_long + frame_long);
                    }
                    catch (System.Exception )
                    {
                        // Read failures in this branch are logged through ShowLog at level 2
                        // instead of a message box. The code still goes on to inspect read_byte,
                        // which may hold earlier data.
                        ShowLog(" ", 2);
                    }
                    // Reply command 2 is expected.
                    if (read_byte[send_long + 2] == 2)      // 数据的第3个字节为命令字
                    {
                        read_long = read_byte[send_long + 4];
                        read_long = (byte)(read_long * 2);       // 数据的第十一个字节为数据长度 即返回的字节数
                        // The counter moves on only for a reply whose command byte matched.
                        configure_count += 1;     //从第一个开始计算
                        try
                        {
                            // There is no extra wait before this payload read.
                            serialPort.Read(read_byte, 0, read_long);
                        }
                        catch (System.Exception )
                        {
                            ShowLog(" ", 2);
                        }
                        if (read_byte[0] == (byte)'U')
                        {
                            // Success reports 14, the same number as this branch's flag_send
                            // value.
                            flag_read_ok = 14;             //显示读取
                        }
                        else
                        {
                            flag_read_ok = 2;            //反馈错误
                        }
                        try
                        {
                            serialPort.DiscardInBuffer();
                        }
                        catch (System.Exception ex)
                        {
                            System.Windows.Forms.MessageBox.Show(ex.Message + " 清理串口1");
                        }
                    }
                    else
                    {
                        // A command mismatch gives 2 and leaves configure_count unchanged.
                        flag_read_ok = 2;
                    }
                }
                else if (bytes_to_read >= send_long + frame_long && flag_send == 15)    //读取电流
                {
                    flag_send = 0;
                    flag_read_ok = 0;
                    try
                    {
                        System.Threading.Thread.Sleep(100);
                        // The header span starts with send_long bytes, and Read_adjustvolt sets
                        // send_long to its own frame length p.
                        serialPort.Read(read_byte, 0, send_long + frame_long);
                    }
                    catch (System.Exception ex)
                    {
                        System.Windows.Forms.MessageBox.Show(ex.Message + " 串口读取4");
                    }
                    // 3 matches the command byte Read_adjustvolt writes at sendBuffer[2].
                    if (read_byte[send_long + 2] == 3)      // 数据的第3个字节为命令字
                    {
                        read_long = read_byte[send_long + 4];
                        read_long = (byte)(read_long * 2);       // 数据的第七个节为数据长度 即返回的字节数
                        // The checksum byte is kept before the payload read reuses read_byte.
                        check_data = read_byte[send_long + 6];
                        try
                        {
                            System.Threading.Thread.Sleep(100);
                            serialPort.Read(read_byte, 0, read_long);
                        }
                        catch (System.Exception ex)
                        {
                            System.Windows.Forms.MessageBox.Show(ex.Message + " 串口读取4");
                        }
                        // Same even-index sum as the other checksummed branches: payload 07 FF 03
                        // FF gives 0x0A.
                        check = 0;
                        for (j = 0; j < read_long; j++)
                        {
                            if (j % 2 == 0)
                            {
                                check += read_byte[j];
                            }
                        }
                        if (check_data == check)   //FF不校验
                        {
                            Clear_Buf(read_buf);
                            buff_removeFF(read_byte, read_buf);
                            // 15 is the success number for this branch.
                            flag_read_ok = 15;               //显示读取
                        }
                        else
                        {
                            flag_read_ok = 5;               //显示CRC校验错
                        }
                        try
                        {
                            serialPort.DiscardInBuffer();
                        }
                        catch (System.Exception ex)
                        {
                            System.Windows.Forms.MessageBox.Show(ex.Message + "清理串口1");
                        }
                    }
                    else
                    {
                        // A wrong command byte gives 5.
                        flag_read_ok = 5;           //反馈命令错误
                    }

                }
                else if (bytes_to_read >= send_long + frame_long && flag_send == 16)    //读取问题2
                {
                    flag_send = 0;
                    flag_read_ok = 0;
                    configure_count += 1;
                    try
                    {
                        System.Threading.Thread.Sleep(100);
                        // Header span of send_long + frame_long.
                        serialPort.Read(read_byte, 0, send_long + frame_long);
                    }
                    catch (System.Exception )
                    {
                        ShowLog(" ", 2);
                    }
                    // Reply command 4 is expected.
                    if (read_byte[send_long + 2] == 4)      // 数据的第3个字节为命令字
                    {
                        read_long = read_byte[send_long + 4];
                        read_long = (byte)(read_long * 2);       // 数据的第十一个字节为数据长度 即返回的字节数

                        try
                        {
                            // The payload read has no extra wait, like the other 'U'-style
                            // branches.
                            serialPort.Read(read_byte, 0, read_long);
                        }
                        catch (System.Exception )
                        {
                            ShowLog(" ", 2);
                        }
                        if (read_byte[0] == (byte)'U')
                        {
                            // Success gives 16, and a non-'U' first byte gives 2.
                            flag_read_ok = 16;             //显示读取
                        }
                        else
                        {
                            flag_read_ok = 2;            //反馈错误
                        }
                        try
                        {
                            serialPort.DiscardInBuffer();
                        }
                        catch (System.Exception ex)
                        {
                            System.Windows.Forms.MessageBox.Show(ex.Message + " 清理串口1");
                        }
                    }
                    else
                    {
                        flag_read_ok = 2;
                    }
                }
                else if (bytes_to_read >= send_long + frame_long && flag_send == 17)    //读取幅值
                {
                    flag_send = 0;
                    flag_read_ok = 0;
                    try
                    {
                        System.Threading.Thread.Sleep(100);
                        serialPort.Read(read_byte, 0, send_long + frame_long);
                    }
                    catch (System.Exception ex)
                    {
                        System.Windows.Forms.MessageBox.Show(ex.Message + " 串口读取4");
                    }
                    // Reply command 5 is expected, matching Read_adjustcurrent's command byte.
                    if (read_byte[send_long + 2] == 5)      // 数据的第3个字节为命令字
                    {
                        read_long = read_byte[send_long + 4];
                        read_long = (byte)(read_long * 2);       // 数据的第七个节为数据长度 即返回的字节数
                        // The checksum byte is saved ahead of the payload read.
                        check_data = read_byte[send_long + 6];
                        try
                        {
                            System.Threading.Thread.Sleep(100);
                            serialPort.Read(read_byte, 0, read_long);
                        }
                        catch (System.Exception ex)
                        {
                            System.Windows.Forms.MessageBox.Show(ex.Message + " 串口读取4");
                        }
                        // The sum covers only the even payload indices and wraps at 256: payload
                        // FF FF 02 FF sums to 0x01.
                        check = 0;
                        for (j = 0; j < read_long; j++)
                        {
                            if (j % 2 == 0)
                            {
                                check += read_byte[j];
                            }
                        }
                        if (check_data == check)   //FF不校验
                        {
                            Clear_Buf(read_buf);
                            buff_removeFF(read_byte, read_buf);
                            // 17 is the success number.
                            flag_read_ok = 17;               //显示读取
                        }
                        else
                        {
                            flag_read_ok = 5;               //显示CRC校验错
                        }
                        try
                        {
                            serialPort.DiscardInBuffer();
                        }
                        catch (System.Exception ex)
                        {
                            System.Windows.Forms.MessageBox.Show(ex.Message + "清理串口1");
                        }
                    }
                    else
                    {
                        // A wrong command byte gives 5.
                        flag_read_ok = 5;           //反馈命令错误
                    }

                }
                else if (bytes_to_read >= send_long + frame_long && flag_send == 18)    //读取exinpwm
                {
                    flag_send = 0;
                    flag_read_ok = 0;
                    configure_count += 1;
                    try
                    {
                        System.Threading.Thread.Sleep(100);
                        serialPort.Read(read_byte, 0, send_long + frame_long);
                    }
                    catch (System.Exception )
                    {
                        ShowLog(" ", 2);
                    }
                    // Reply command 7 is expected.
                    if (read_byte[send_long + 2] == 7)      // 数据的第3个字节为命令字
                    {
                        read_long = read_byte[send_long + 4];
                        read_long = (byte)(read_long * 2);       // 数据的第十一个字节为数据长度 即返回的字节数

                        try
                        {
                            serialPort.Read(read_byte, 0, read_long);
                        }
                        catch (System.Exception )
                        {
                            ShowLog(" ", 2);
                        }
                        if (read_byte[0] == (byte)'U')
                        {
                            // A 'U' first byte gives 18. Anything else gives 2, and the buffer is
                            // discarded in both cases.
                            flag_read_ok = 18;             //显示读取
                        }
                        else
                        {
                            flag_read_ok = 2;            //反馈错误
                        }
                        try
                        {
                            serialPort.DiscardInBuffer();
                        }
                        catch (System.Exception ex)
                        {
                            System.Windows.Forms.MessageBox.Show(ex.Message + " 清理串口1");
                        }
                    }
                    else
                    {
                        flag_read_ok = 2;
                    }
                }
                else if (bytes_to_read >= send_long + frame_long && flag_send == 19)    //读取pwm
                {
                    flag_send = 0;
                    flag_read_ok = 0;
                    try
                    {
                        System.Threading.Thread.Sleep(100);
                        serialPort.Read(read_byte, 0, send_long + frame_long);
                    }
                    catch (System.Exception ex)
                    {
                        System.Windows.Forms.MessageBox.Show(ex.Message + " 串口读取4");
                    }
                    // Reply command 8 is expected, matching Read_adjustpwm.
                    if (read_byte[send_long + 2] == 8)      // 数据的第3个字节为命令字
                    {
                        read_long = read_byte[send_long + 4];
                        read_long = (byte)(read_long * 2);       // 数据的第七个节为数据长度 即返回的字节数
                        // The checksum byte is copied before read_byte is reused.
                        check_data = read_byte[send_long + 6];
                        try
                        {
                            System.Threading.Thread.Sleep(100);
                            serialPort.Read(read_byte, 0, read_long);
                        }
                        catch (System.Exception ex)
                        {
                            System.Windows.Forms.MessageBox.Show(ex.Message + " 串口读取4");
                        }
                        // Same even-index, wrapping checksum as the other branches.
                        check = 0;
                        for (j = 0; j < read_long; j++)
                        {
                            if (j % 2 == 0)
                            {
                                check += read_byte[j];
                            }
                        }
                        if (check_data == check)   //FF不校验
                        {
                            Clear_Buf(read_buf);
                            buff_removeFF(read_byte, read_buf);
                            // 19 is the success number.
                            flag_read_ok = 19;               //显示读取
                        }
                        else
                        {
                            flag_read_ok = 5;               //显示CRC校验错
                        }
                        try
                        {
                            serialPort.DiscardInBuffer();
                        }
                        catch (System.Exception ex)
                        {
                            System.Windows.Forms.MessageBox.Show(ex.Message + "清理串口1");
                        }
                    }
                    else
                    {
                        flag_read_ok = 5;           //反馈命令错误
                    }
                }
                else if (bytes_to_read >= send_long + frame_long && flag_send == 20)    //读取input
                {
                    flag_send = 0;
                    flag_read_ok = 0;
                    try
                    {
                        System.Threading.Thread.Sleep(100);
                        // The header is read with the frame_long * 2 span, as in branches 10 and
                        // 12.
                        serialPort.Read(read_byte, 0, frame_long*2);
                    }
                    catch (System.Exception ex)
                    {
                        System.Windows.Forms.MessageBox.Show(ex.Message + " 串口读取4");
                    }
                    // Command 9 matches the 0x09 that Read_inputpara sends.
                    if (read_byte[send_long + 2] == 9)      // 数据的第3个字节为命令字
                    {
                        read_long = read_byte[send_long + 4];
                        read_long = (byte)(read_long * 2);       // 数据的第七个节为数据长度 即返回的字节数
                        // The checksum byte is saved before the payload overwrites the header.
                        check_data = read_byte[send_long + 6];
                        try
                        {
                            System.Threading.Thread.Sleep(100);
                            serialPort.Read(read_byte, 0, read_long);
                        }
                        catch (System.Exception ex)
                        {
                            System.Windows.Forms.MessageBox.Show(ex.Message + " 串口读取4");
                        }
                        // The payload checksum uses the same even-index rule.
                        check = 0;
                        for (j = 0; j < read_long; j++)
                        {
                            if (j % 2 == 0)
                            {
                                check += read_byte[j];
                            }
                        }
                        if (check_data == check)   //FF不校验
                        {
                            Clear_Buf(read_buf);
                            buff_removeFF(read_byte, read_buf);
                            // 20 is the success number.
                            flag_read_ok = 20;               //显示读取
                        }
                        else
                        {
                            flag_read_ok = 5;               //显示CRC校验错
                        }
                        try
                        {
                            serialPort.DiscardInBuffer();
                        }
                        catch (System.Exception ex)
                        {
                            System.Windows.Forms.MessageBox.Show(ex.Message + "清理串口1");
                        }
                    }
                    else
                    {
                        // A wrong command byte gives 5.
                        flag_read_ok = 5;           //反馈命令错误
                    }

                }
                else if (bytes_to_read >= send_long + frame_long && flag_send == 21)    //读取sclpar1
                {
                    flag_send = 0;
                    flag_read_ok = 0;
                    configure_count += 1;
                    try
                    {
                        System.Threading.Thread.Sleep(100);
                        serialPort.Read(read_byte, 0, send_long + frame_long);
                    }
                    catch (System.Exception )
                    {
                        ShowLog(" ", 2);
                    }
                    // Reply command 11 is expected.
                    if (read_byte[send_long + 2] == 11)      // 数据的第3个字节为命令字
                    {
                        read_long = read_byte[send_long + 4];
                        read_long = (byte)(read_long * 2);       // 数据的第十一个字节为数据长度 即返回的字节数

                        try
                        {
                            serialPort.Read(read_byte, 0, read_long);
                        }
                        catch (System.Exception )
                        {
                            ShowLog(" ", 2);
                        }
                        if (read_byte[0] == (byte)'U')
                        {
                            // A 'U' first byte gives 21, and anything else gives 2.
                            flag_read_ok = 21;             //显示读取
                        }
                        else
                        {
                            flag_read_ok = 2;            //反馈错误
                        }
                        try
                        {
                            serialPort.DiscardInBuffer();
                        }
                        catch (System.Exception ex)
                        {
                            System.Windows.Forms.MessageBox.Show(ex.Message + " 清理串口1");
                        }
                    }
                    else
                    {
                        flag_read_ok = 2;
                    }
                }
                else if (bytes_to_read >= send_long + frame_long && flag_send == 22)    //读取sclpar2
                {
                    flag_send = 0;
                    flag_read_ok = 0;
                    try
                    {
                        System.Threading.Thread.Sleep(100);
                        serialPort.Read(read_byte, 0, send_long + frame_long);
                    }
                    catch (System.Exception ex)
                    {
                        System.Windows.Forms.MessageBox.Show(ex.Message + " 串口读取4");
                    }
                    // Reply command 12 is expected.
                    if (read_byte[send_long + 2] == 12)      // 数据的第3个字节为命令字
                    {
                        read_long = read_byte[send_long + 4];
                        read_long = (byte)(read_long * 2);       // 数据的第七个节为数据长度 即返回的字节数
                        // The checksum byte is kept before the payload read.
                        check_data = read_byte[send_long + 6];
                        try
                        {
                            System.Threading.Thread.Sleep(100);
                            serialPort.Read(read_byte, 0, read_long);
                        }
                        catch (System.Exception ex)
                        {
                            System.Windows.Forms.MessageBox.Show(ex.Message + " 串口读取4");
                        }
                        check = 0;
                        for (j = 0; j < read_long; j++)
                        {
                            if (j % 2 == 0)
                            {
                                check += read_byte[j];
                            }
                        }
                        if (check_data == check)   //FF不校验
                        {
                            Clear_Buf(read_buf);
                            buff_removeFF(read_byte, read_buf);
                            // 22 is the success number. A checksum mismatch gives 5.
                            flag_read_ok = 22;               //显示读取
                        }
                        else
                        {
                            flag_read_ok = 5;               //显示CRC校验错
                        }
                        try
                        {
                            serialPort.DiscardInBuffer();
                        }
                        catch (System.Exception ex)
                        {
                            System.Windows.Forms.MessageBox.Show(ex.Message + "清理串口1");
                        }
                    }
                    else
                    {
                        flag_read_ok = 5;           //反馈命令错误
                    }

                }
                else if (bytes_to_read >= send_long + frame_long && flag_send == 23)    //读取问题4
                {
                    flag_send = 0;
                    flag_read_ok = 0;
                    configure_count += 1;
                    try
                    {
                        System.Threading.Thread.Sleep(100);
                        serialPort.Read(read_byte, 0, send_long + frame_long);
                    }
                    catch (System.Exception )
                    {
                        ShowLog(" ", 2);
                    }
                    // Reply command 13 is expected.
                    if (read_byte[send_long + 2] == 13)      // 数据的第3个字节为命令字
                    {
                        read_long = read_byte[send_long + 4];
                        read_long = (byte)(read_long * 2);       // 数据的第十一个字节为数据长度 即返回的字节数

                        try
                        {
                            serialPort.Read(read_byte, 0, read_long);
                        }
                        catch (System.Exception )
                        {
                            ShowLog(" ", 2);
                        }
                        if (read_byte[0] == (byte)'U')
                        {
                            // A 'U' first byte gives 23, and anything else gives 2.
                            flag_read_ok = 23;             //显示读取
                        }
                        else
                        {
                            flag_read_ok = 2;            //反馈错误
                        }
                        try
                        {
                            serialPort.DiscardInBuffer();
                        }
                        catch (System.Exception ex)
                        {
                            System.Windows.Forms.MessageBox.Show(ex.Message + " 清理串口1");
                        }
                    }
                    else
                    {
                        flag_read_ok = 2;
                    }
                }
                else if (bytes_to_read >= send_long + frame_long && flag_send == 24)    //读取gain
                {
                    flag_send = 0;
                    flag_read_ok = 0;
                    try
                    {
                        System.Threading.Thread.Sleep(100);
                        serialPort.Read(read_byte, 0, send_long + frame_long);
                    }
                    catch (System.Exception ex)
                    {
                        System.Windows.Forms.MessageBox.Show(ex.Message + " 串口读取4");
                    }
                    // Reply command 14 is expected.
                    if (read_byte[send_long + 2] == 14)      // 数据的第3个字节为命令字
                    {
                        read_long = read_byte[send_long + 4];
                        read_long = (byte)(read_long * 2);       // 数据的第七个节为数据长度 即返回的字节数
                        // The checksum byte is saved before read_byte is reused.
                        check_data = read_byte[send_long + 6];
                        try
                        {
                            System.Threading.Thread.Sleep(100);
                            serialPort.Read(read_byte, 0, read_long);
                        }
                        catch (System.Exception ex)
                        {
                            System.Windows.Forms.MessageBox.Show(ex.Message + " 串口读取4");
                        }
                        check = 0;
                        for (j = 0; j < read_long; j++)
                        {
                            if (j % 2 == 0)
                            {
                                check += read_byte[j];
                            }
                        }
                        if (check_data == check)   //FF不校验
                        {
                            Clear_Buf(read_buf);
                            buff_removeFF(read_byte, read_buf);
                            // 24 is the success number. A checksum or command mismatch gives 5.
                            flag_read_ok = 24;               //显示读取
                        }
                        else
                        {
                            flag_read_ok = 5;               //显示CRC校验错
                        }
                        try
                        {
                            serialPort.DiscardInBuffer();
                        }
                        catch (System.Exception ex)
                        {
                            System.Windows.Forms.MessageBox.Show(ex.Message + "清理串口1");
                        }
                    }
                    else
                    {
                        flag_read_ok = 5;           //反馈命令错误
                    }

                }
            }
            else
            {
                // With no request pending, arriving bytes are not parsed and are dropped here.
                try
                {
                    serialPort.DiscardInBuffer();
                }
                catch (System.Exception ex)
                {
                    System.Windows.Forms.MessageBox.Show(ex.Message + "清理串口2");
                }
            }
        }

        #region 下面是主菜单栏命令按钮的相应

        //读取驱动参数状态、检测参数
        private void button_read_driver_Click(object sender, EventArgs e)
        {
            // Builds an eight-byte status request and sends it over HID or serial, or runs
            // vNFCRead on NFC. The frame is header 5A, command 01, length 0 and checksum 0, with
            // 0xFF at each odd index. Its reply is the one branch 10 of serialPort_DataReceived
            // expects.
            byte[] sendBuffer = new byte[30];
            byte i = 0;
            try
            {
                // HID and COM share the frame-building path below. NFC and a closed link fall to
                // the else branch.
                if (cfgINTERFACE == COMMINTERFACE.INT_HID || cfgINTERFACE == COMMINTERFACE.INT_COM)
                {
                    i = 0;
                    sendBuffer[0] = 0x5A;        // 头1 固定
                    sendBuffer[1] = 0xFF;        // 固定
                    // Command 1 is the command byte that branch 10 checks in the reply.
                    sendBuffer[2] = 0x01;       // 命令字
                    sendBuffer[3] = 0xFF;        // 固定
                    // Length 0 means no payload follows the header.
                    sendBuffer[4] = 0x00;       // 长度
                    sendBuffer[5] = 0xFF;        // 固定
                    // Checksum slot, 0 being the sum of an empty payload.
                    sendBuffer[6] = 0x00;
                    sendBuffer[7] = 0xFF;
                    // A flag_send of 0 means no request is outstanding.
                    if (flag_send == 0)         //空闲时，下发控制命令
                    {
                        // This test is reached only for HID or COM, so its NFC half never holds
                        // here. In effect COM clears stale input and clears bHidOn, while HID sets
                        // bHidOn.
                        if (cfgINTERFACE == COMMINTERFACE.INT_COM || cfgINTERFACE == COMMINTERFACE.INT_NFC)
                        {
                            // Stale bytes are dropped so the receiver's count starts with this
                            // reply.
                            if (serialPort.BytesToRead > 0)
                            {
                                serialPort.DiscardInBuffer();
                            }
                            bHidOn = false;
                        }
                        else { bHidOn = true; }
                        // flag_send 10 arms branch 10 of the receiver. Setting send_long to
                        // frame_long makes that branch's frame_long * 2 read equal send_long +
                        // frame_long.
                        flag_send = 10;
                        send_long = frame_long;      // 只检查状态  
                        // A read_time_out of 30 is used here, while the read methods below use 20.
                        // time1_count restarts at 0 for each request.
                        read_time_out = 30;
                        time1_count = 0;
                        if (bHidOn)
                        {
                            string ss = "";
                            // The outgoing frame is shown in richTBINFO as hex pairs, for example
                            // "5A FF 01 FF 00 FF 00 FF " when send_long is 8.
                            for (i = 0; i < send_long; i++) ss = ss + sendBuffer[i].ToString("X2") + " ";
                            richTBINFO.Text = ss;
                            // A preliminary HID packet goes out first: A5 5A AA, then four zero
                            // bytes, then the frame length at index 7, with the rest of GBUF
                            // zeroed.
                            Array.Clear(GBUF, 0, GBUF.Length);
                            GBUF[0] = 0xA5;
                            GBUF[1] = 0x5A;
                            GBUF[2] = 0xAA;
                            GBUF[3] = 0x00;
                            GBUF[4] = 0x00;
                            GBUF[5] = 0x00;
                            GBUF[6] = 0x00;
                            GBUF[7] = send_long;
                            bUSBSendData(GBUF, HIDPACKSIZE);            //发送帧头
                            // A 50 ms pause separates the preliminary packet from the device input
                            // check.
                            System.Threading.Thread.Sleep(50);          //延时确保收到
                            // The send continues whether or not GetInput succeeds.
                            if (myHidDevice.GetInput((int)myHidDevice.Inputs.ID))     //检查HID传输
                            {
                                string s2 = "";
                                for (i = 0; i < 16; i++) s2 = s2 + myHidDevice.Inputs.DataBuf[i + 1].ToString("X2") + " ";
                            }

                            // GBUF is cleared again, so the second packet carries only the frame
                            // bytes followed by zeros up to HIDPACKSIZE.
                            Array.Clear(GBUF, 0, HIDPACKSIZE);
                            for (i = 0; i < send_long; i++)
                            {
                                GBUF[i] = sendBuffer[i];
                            }
                            // The second HID packet carries the eight frame bytes.
                            bUSBSendData(GBUF, HIDPACKSIZE);
                            richTBINFO.ResetText();
                            System.Threading.Thread.Sleep(100);
                            // GBUF[8] is zeroed after the send, and the wait text stays up while
                            // vFetchDriverParam runs.
                            GBUF[8] = 0;
                            richTBINFO.Text = "##Wait...";
                            vFetchDriverParam();
                        }
                        else
                        {
                            // The COM path writes the raw frame and leaves the reply to
                            // serialPort_DataReceived.
                            serialPort.Write(sendBuffer, 0, send_long);     //下发读取命令
                        }
                        // read_long, read_num_now and command_byte are set after the write on both
                        // paths. On HID this happens only after vFetchDriverParam has returned.
                        read_long = 166;
                        read_num_now = 0;                       // 已读字节归零
                        command_byte = 1;
                    }
                    else
                    {
                        // When busy, flag_send is reset to 0 and the busy message is logged, which
                        // abandons the outstanding request so the next press is accepted.
                        flag_send = 0;
                        ShowLog(MfRs.GetString("System_Busy"), 0);
                    }
                }
                else
                {
                    if (cfgINTERFACE == COMMINTERFACE.INT_NFC)
                    {
                        // For NFC the request fields are set directly: command_byte 0x52 and
                        // read_long 153. flag_read_ok is set to 3, branch 10's success number,
                        // before vNFCRead runs.
                        byte[] rxBytes = new byte[256];
                        send_long = 15;
                        read_time_out = 20;
                        time1_count = 0;
                        read_long = 153;
                        read_num_now = 0;           // 已读字节归零
                        command_byte = 0x52;

                        flag_read_ok = 3;
                        Array.Clear(rxBytes, 0, rxBytes.Length);
                        vNFCRead(ref rxBytes, command_byte, NFCtype);
                    }
                    else
                    {
                        // A flag_language of 0 selects English messages, and any other value
                        // selects Chinese.
                        if (flag_language == 0)
                        {
                            richTextBox1.Text = "Disconnected";
                            System.Windows.Forms.MessageBox.Show("COM is closed, please reconnect.");
                        }
                        else
                        {
                            richTextBox1.Text = "未连接";
                            System.Windows.Forms.MessageBox.Show("端口未打开，请重新连接！");
                        }
                        richTextBox1.ForeColor = Color.Red;
                    }
                }
            }
            catch (System.Exception)
            {
                // Any exception in this handler, including one from the HID or NFC calls, is
                // logged as a COM error at level 2.
                ShowLog(MfRs.GetString("COM Error"), 2);
            }
        }

        #endregion

        #region 读校准参数的三个函数
        /// <summary>
        /// Requests calibration voltage entry index with command 0x03 and a one-value payload. The
        /// reply is handled by bHIDReadDatum when it returns true, by vNFCRead on NFC, or otherwise
        /// by branch 15 of serialPort_DataReceived.
        /// </summary>
        private void Read_adjustvolt(byte index)   // 正常指令下 读取
        {
            byte[] sendBuffer = new byte[30];
            byte check = 0, p;
            sendBuffer[0] = 0x5A;
            sendBuffer[1] = 0xFF;
            // Command 0x03 is the byte that branch 15 expects back.
            sendBuffer[2] = 0x03;
            sendBuffer[3] = 0xFF;
            // A placeholder length, replaced below once the payload size is known.
            sendBuffer[4] = 0x02;
            sendBuffer[5] = 0xFF;
            sendBuffer[6] = 0x00;
            sendBuffer[7] = 0xFF;
            // p starts at frame_long, the end of the header. val2buf_add0xFF appends index as one
            // value and returns the new end position.
            p = frame_long;
            p = val2buf_add0xFF(sendBuffer, p, 1, index);
            // The length field is the payload byte count halved. If the helper appends two bytes,
            // p grows by 2 and the field becomes 1.
            sendBuffer[4] = (byte)((p - frame_long) / 2);
            // The checksum sums the payload bytes at even absolute indices, the same rule the
            // receiver applies. If frame_long is even and the helper writes index first followed
            // by one other byte, the sum is just index.
            for (byte j = frame_long; j < p; j++)
            {
                if (j % 2 == 0)
                    check += sendBuffer[j];
            }
            // The checksum goes into header offset 6, where the receiver also looks.
            sendBuffer[6] = check;
            // When bHIDReadDatum returns true, the request was handled on that path and nothing
            // below runs. Its last argument, 15, equals the flag_send value set below.
            if (bHIDReadDatum(sendBuffer, 14, 15))
            {
                return;
            }
            try
            {
                // On NFC the serial port need not be open for the request to go ahead.
                if (serialPort.IsOpen || cfgINTERFACE == COMMINTERFACE.INT_NFC)
                {
                    if (flag_send == 0)            // 空闲时，下发控制命令
                    {
                        // send_long records the real frame length p, which branch 15 uses as the
                        // offset of the reply header.
                        send_long = p;
                        time1_count = 0;
                        // flag_send 15 arms branch 15 of serialPort_DataReceived.
                        flag_send = 15;           // 串口状态显示系统正忙
                        read_num_now = 0;                       // 已读字节归零
                        // command_byte mirrors the frame's command 3 and is passed to vNFCRead.
                        command_byte = 3;
                        read_time_out = 20;
                        if (cfgINTERFACE == COMMINTERFACE.INT_NFC)
                        {
                            byte[] rxBytes = new byte[256];
                            Array.Clear(rxBytes, 0, rxBytes.Length);

                            // On NFC, flag_read_ok is set to 15 before vNFCRead and flag_send
                            // returns to 0 right after, so the serial receiver never handles this
                            // request.
                            flag_read_ok = 15;
                            vNFCRead(ref rxBytes, command_byte, NFCtype);
                            flag_send = 0;
                        }
                        else
                        {
                            // Stale input is discarded before writing, so the receiver's byte
                            // count starts with this reply.
                            if (serialPort.BytesToRead > 0)
                            {
                                serialPort.DiscardInBuffer();
                            }
                            serialPort.Write(sendBuffer, 0, send_long);            //下发读取命令
                        }
                    }
                    else
                    {
                        // Busy: flag_send is reset to 0 as well as showing the message, which
                        // drops the request already outstanding.
                        flag_send = 0;
                        if (flag_language == 0)
                        {

                            System.Windows.Forms.MessageBox.Show("It is busy now");
                        }
                        else
                        {

                            System.Windows.Forms.MessageBox.Show("系统正忙");
                        }

                    }
                }
                else
                {
                    // With the port closed and no NFC link, the status box turns red and a
                    // reconnect message appears in the chosen language.
                    if (flag_language == 0)
                    {
                        richTextBox1.Text = "Disconnected";
                        System.Windows.Forms.MessageBox.Show("COM is closed,please reconnect.");
                    }
                    else
                    {
                        richTextBox1.Text = "未连接";
                        System.Windows.Forms.MessageBox.Show("端口未打开，请重新连接！");
                    }
                    richTextBox1.ForeColor = Color.Red;
                }
            }
            catch (System.Exception ex)
            {
                // Exceptions from the port or NFC calls surface as a message box.
                System.Windows.Forms.MessageBox.Show(ex.Message + "  读取驱动失败");
            }
        }

        /// <summary>
        /// Same sequence as Read_adjustvolt, with command 0x05, flag_send and flag_read_ok 17, and
        /// command_byte 5. The serial reply goes to branch 17.
        /// </summary>
        private void Read_adjustcurrent(byte index)   // 正常指令下 读取
        {
            byte[] sendBuffer = new byte[30];
            byte check = 0, p; //check为verify寄存器
            sendBuffer[0] = 0x5A;
            sendBuffer[1] = 0xFF;
            // Command 0x05 is the byte branch 17 checks in the reply.
            sendBuffer[2] = 0x05;
            sendBuffer[3] = 0xFF;
            sendBuffer[4] = 0x02;
            sendBuffer[5] = 0xFF;
            sendBuffer[6] = 0x00;
            sendBuffer[7] = 0xFF;
            p = frame_long;
            // As in Read_adjustvolt, index is appended as one value after the header and p marks
            // the new end.
            p = val2buf_add0xFF(sendBuffer, p, 1, index);
            // If the helper appended two bytes, the length field is 1.
            sendBuffer[4] = (byte)((p - frame_long) / 2);
            // The even-index checksum matches the receiver's rule.
            for (byte j = frame_long; j < p; j++)
            {
                if (j % 2 == 0)
                    check += sendBuffer[j];
            }
            sendBuffer[6] = check;
            // bHIDReadDatum gets 17, the flag_send value this request uses.
            if (bHIDReadDatum(sendBuffer, 14, 17))
            {
                return;
            }
            try
            {
                if (serialPort.IsOpen || cfgINTERFACE == COMMINTERFACE.INT_NFC)
                {
                    if (flag_send == 0)            // 空闲时，下发控制命令
                    {
                        // send_long becomes the frame length p, which is also the reply header
                        // offset in branch 17.
                        send_long = p;
                        time1_count = 0;
                        flag_send = 17;           // 串口状态显示系统正忙
                        read_num_now = 0;                       // 已读字节归零
                        command_byte = 5;
                        read_time_out = 20;
                        if (cfgINTERFACE == COMMINTERFACE.INT_NFC)
                        {
                            byte[] rxBytes = new byte[256];
                            Array.Clear(rxBytes, 0, rxBytes.Length);

                            // On NFC, flag_read_ok 17 is raised before the read and flag_send is
                            // cleared after it.
                            flag_read_ok = 17;
                            vNFCRead(ref rxBytes, command_byte, NFCtype);
                            flag_send = 0;
                        }
                        else
                        {
                            // Stale input is dropped before the write.
                            if (serialPort.BytesToRead > 0)
                            {
                                serialPort.DiscardInBuffer();
                            }
                            serialPort.Write(sendBuffer, 0, send_long);            //下发读取命令
                        }
                    }
                    else
                    {
                        // Busy resets flag_send to 0, which abandons the pending request.
                        flag_send = 0;
                        if (flag_language == 0)
                        {

                            System.Windows.Forms.MessageBox.Show("It is busy now");
                        }
                        else
                        {

                            System.Windows.Forms.MessageBox.Show("系统正忙");
                        }

                    }
                }
                else
                {
                    if (flag_language == 0)
                    {
                        richTextBox1.Text = "Disconnected";
                        System.Windows.Forms.MessageBox.Show("COM is closed,please reconnect.");
                    }
                    else
                    {
                        richTextBox1.Text = "未连接";
                        System.Windows.Forms.MessageBox.Show("端口未打开，请重新连接！");
                    }
                    richTextBox1.ForeColor = Color.Red;
                }
            }
            catch (System.Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message + "  读取驱动失败");
            }
        }

        /// <summary>
        /// Same sequence as Read_adjustvolt, with command 0x08, flag_send and flag_read_ok 19, and
        /// command_byte 8. The serial reply goes to branch 19.
        /// </summary>
        private void Read_adjustpwm(byte index)   //读寄存器
        {
            byte[] sendBuffer = new byte[30];
            byte check = 0, p; //check为verify寄存器
            sendBuffer[0] = 0x5A;
            sendBuffer[1] = 0xFF;
            // Command 0x08 is the byte branch 19 checks in the reply.
            sendBuffer[2] = 0x08;
            sendBuffer[3] = 0xFF;
            sendBuffer[4] = 0x02;
            sendBuffer[5] = 0xFF;
            sendBuffer[6] = 0x00;
            sendBuffer[7] = 0xFF;
            p = frame_long;
            // index is appended as one value, and p returns the frame end.
            p = val2buf_add0xFF(sendBuffer, p, 1, index);
            sendBuffer[4] = (byte)((p - frame_long) / 2);
            // The checksum covers the even-index payload bytes only.
            for (byte j = frame_long; j < p; j++)
            {
                if (j % 2 == 0)
                    check += sendBuffer[j];
            }
            sendBuffer[6] = check;
            // bHIDReadDatum gets 19, the flag_send value this request uses.
            if (bHIDReadDatum(sendBuffer, 14, 19))
            {
                return;
            }
            try
            {
                if (serialPort.IsOpen || cfgINTERFACE == COMMINTERFACE.INT_NFC)
                {
                    if (flag_send == 0)            // 空闲时，下发控制命令
                    {
                        // The frame length p becomes send_long and the reply header offset.
                        send_long = p;
                        time1_count = 0;
                        flag_send = 19;           // 串口状态显示系统正忙
                        read_num_now = 0;                       // 已读字节归零
                        command_byte = 8;
                        read_time_out = 20;
                        if (cfgINTERFACE == COMMINTERFACE.INT_NFC)
                        {
                            byte[] rxBytes = new byte[256];
                            Array.Clear(rxBytes, 0, rxBytes.Length);

                            // On NFC the result number 19 is set before vNFCRead, and flag_send is
                            // cleared after it.
                            flag_read_ok = 19;
                            vNFCRead(ref rxBytes, command_byte, NFCtype);
                            flag_send = 0;
                        }
                        else
                        {
                            // Stale input is discarded before the write.
                            if (serialPort.BytesToRead > 0)
                            {
                                serialPort.DiscardInBuffer();
                            }
                            serialPort.Write(sendBuffer, 0, send_long);            //下发读取命令
                        }
                    }
                    else
                    {
                        // Busy resets flag_send to 0, which abandons the pending request.
                        flag_send = 0;
                        if (flag_language == 0)
                        {

                            System.Windows.Forms.MessageBox.Show("It is busy now");
                        }
                        else
                        {

                            System.Windows.Forms.MessageBox.Show("系统正忙");
                        }

                    }
                }
                else
                {
                    if (flag_language == 0)
                    {
                        richTextBox1.Text = "Disconnected";
                        System.Windows.Forms.MessageBox.Show("COM is closed,please reconnect.");
                    }
                    else
                    {
                        richTextBox1.Text = "未连接";
                        System.Windows.Forms.MessageBox.Show("端口未打开，请重新连接！");
                    }
                    richTextBox1.ForeColor = Color.Red;
                }
            }
            catch (System.Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message + "  读取驱动失败");
            }
        }

        /// <summary>
        /// Requests the input parameters with command 0x09 and no payload, so the length and
        /// checksum fields stay 0 and the frame is only the header. The serial reply goes to branch
        /// 20.
        /// </summary>
        private void Read_inputpara()
        {
            byte[] sendBuffer = new byte[30];
            byte p;
            sendBuffer[0] = 0x5A;
            sendBuffer[1] = 0xFF;
            // Command 0x09 matches the command byte branch 20 expects.
            sendBuffer[2] = 0x09;
            sendBuffer[3] = 0xFF;
            sendBuffer[4] = 0x00;
            sendBuffer[5] = 0xFF;
            sendBuffer[6] = 0x00;
            sendBuffer[7] = 0xFF;
            // p stays at frame_long since nothing is appended, which lets branch 20's frame_long *
            // 2 header read equal send_long + frame_long.
            p = frame_long;
            // When bHIDReadDatum returns true the request is finished. It gets 20, the flag_send
            // value used below.
            if (bHIDReadDatum(sendBuffer, 14, 20))
            {
                return;
            }

            try
            {
                if (serialPort.IsOpen || cfgINTERFACE == COMMINTERFACE.INT_NFC)
                {
                    if (flag_send == 0)            // 空闲时，下发控制命令
                    {
                        // send_long equals frame_long here.
                        send_long = p;
                        time1_count = 0;
                        // flag_send 20 arms branch 20 of the receiver.
                        flag_send = 20;           // 串口状态显示系统正忙
                        read_num_now = 0;                       // 已读字节归零
                        command_byte = 9;
                        read_time_out = 20;
                        if (cfgINTERFACE == COMMINTERFACE.INT_NFC)
                        {
                            byte[] rxBytes = new byte[256];
                            Array.Clear(rxBytes, 0, rxBytes.Length);

                            // On NFC, flag_read_ok is set to 20 only after vNFCRead returns,
                            // whereas the three methods above set it before the call.
                            vNFCRead(ref rxBytes, command_byte, NFCtype);
                            flag_send = 0;
                            flag_read_ok = 20;
                        }
                        else
                        {
                            // Stale input is discarded before the write.
                            if (serialPort.BytesToRead > 0)
                            {
                                serialPort.DiscardInBuffer();
                            }
                            serialPort.Write(sendBuffer, 0, send_long);            //下发读取命令
                        }
                    }
                    else
                    {
                        // Busy resets flag_send to 0, which abandons the pending request.
                        flag_send = 0;
                        if (flag_language == 0)
                        {

                            System.Windows.Forms.MessageBox.Show("It is busy now");
                        }
                        else
                        {

                            System.Windows.Forms.MessageBox.Show("系统正忙");
                        }

                    }
                }
                else
                {
                    if (flag_language == 0)
                    {
                        richTextBox1.Text = "Disconnected";
                        System.Windows.Forms.MessageBox.Show("COM is closed,please reconnect.");
                    }
                    else
                    {
                        richTextBox1.Text = "未连接";
                        System.Windows.Forms.MessageBox.Show("端口未打开，请重新连接！");
                    }
                    richTextBox1.ForeColor = Color.Red;
                }
            }
            catch (System.Exception ex)
            {
                // Exceptions are reported with the same message as the other read methods.
                System.Windows.Forms.MessageBox.Show(ex.Message + "  读取驱动失败");
            }
        }
        #endregion
    }
}
