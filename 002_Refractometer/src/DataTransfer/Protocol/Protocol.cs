/*
 * Builds outgoing command frames and classifies incoming reply frames for a device protocol whose
 * commands are listed in ProtocolType. GetSendCommand sizes the buffer and fills in the command
 * bytes and any marshaled structure payload. It then writes the length field and passes the buffer
 * to setCommandheader, which adds the fixed header, trailer and CRC. CheckCommand runs checkCrc
 * first, then dispatches on the command bytes and an exact frame length, unmarshaling any payload
 * into the ref argument through ByteToStruct. StructToBytes and ByteToStruct copy through
 * unmanaged memory, so a payload's byte layout is the marshaled layout of its structure type.
 */
using System;
using System.Text;
using System.Runtime.InteropServices;

namespace DataTransfer.Protocol
{
    /// <summary>
    /// Has only static members and constants, so calls share no instance state and can be made in
    /// any order.
    /// </summary>
    public class Protocol
    {
        /// <summary>
        /// The numeric values are only identifiers inside this program: the bytes that identify a
        /// command on the wire are chosen separately in GetSendCommand and CheckCommand, and 无 is
        /// the result for any frame that fails to match.
        /// </summary>
        public enum ProtocolType
        {
            无 = 0x00,
            参数查询 = 0x01,
            刻线读取 = 0x02,
            测量采样信息 = 0x03,
            刻线读取温补80度 = 0x04,
            保存测量数据读取 = 0x05,
            出厂参数查询 = 0x06,
            出厂标准表格查询 = 0x07,
            刻线数据修改 = 0x08,
            刻线数据修改温补80度 = 0x09,
            汉字刻线名称设置 = 0x0A,
            测量 = 0x0B,
            校准 = 0x0C,
            参数设置 = 0x0D,
            出厂标准表格写入 = 0x0E,
            空气校准命令 = 0x0F,
            溴代萘校准命令 = 0x10,
            标准点校准命令 = 0x11,
	     /// <summary>
	     /// These two values come only from CheckCommand for error replies; GetSendCommand has no
	     /// case for them and returns an empty array.
	     /// </summary>
	     命令格式错误=0x12,
	     参数超限=0x13,
        }

        /// <summary>
        /// Sizes in bytes of the four-byte header, the two-byte length field and the two-byte CRC;
        /// the length field therefore starts at offset 4, directly after the header.
        /// </summary>
        const int headrLen = 4;
        const int lenLen = 2;
        const int crcLen = 2;

        /// <summary>
        /// Returns a complete frame: header at 0 to 3, length at 4 to 5, command bytes from 6,
        /// payload from 8 when present, CRC low and high bytes six and five bytes from the end, and
        /// a four-byte trailer.
        /// </summary>
        public static byte[] GetSendCommand(ProtocolType type, object param)
        {
            byte[] send=null;
            int length;
            switch (type)
            {
                // A query frame has three command bytes and no payload: 4 header + 2 length + 3
                // command + 2 CRC + 4 trailer = 15 bytes.
                case ProtocolType.参数查询: send = new byte[15]; send[6] = 0x43; send[7] = 0x52;send[8] = 0x50; break;
                case ProtocolType.刻线读取: 
                    send = new byte[16]; 
                    send[6] = 0x43; send[7] = 0x52; send[8] = 0x53; 
                    // param must be a boxed int, or the unboxing throws; the byte cast keeps only
                    // the low eight bits, so an id of 300 is sent as 44.
                    int id = (int)param; 
                    send[9] = (byte)id; 
                    break;
                case ProtocolType.刻线读取温补80度: 
                    send = new byte[16]; 
                    send[6] = 0x43; send[7] = 0x52; send[8] = 0x45; 
                    int id80 = (int)param; 
                    send[9] = (byte)id80;
                    break;
               case ProtocolType.测量采样信息: send = new byte[15]; send[6] = 0x43; send[7] = 0x52; send[8] = 0x4D; break;
               case ProtocolType.保存测量数据读取: send = new byte[15]; send[6] = 0x43; send[7] = 0x52; send[8] = 0x44; break;
               case ProtocolType.出厂参数查询: send = new byte[15]; send[6] = 0x43; send[7] = 0x52; send[8] = 0x43; break;
               case ProtocolType.出厂标准表格查询: send = new byte[15]; send[6] = 0x43; send[7] = 0x52; send[8] = 0x54; break;
               case ProtocolType.参数设置:
                    // Frames that carry a structure have two command bytes, so the payload starts
                    // at 8 and the frame is 14 bytes plus the marshaled structure size; param must
                    // be an instance of the cast type.
                    int size = Marshal.SizeOf(typeof(ParamSet));
                    send = new byte[14+size];
                    send[6] = 0x43; send[7] = 0x53;
                    byte[] infoSet1 = StructToBytes((ParamSet)param);
                    Array.Copy(infoSet1, 0, send, 8, infoSet1.Length); break;
               case ProtocolType.刻线数据修改:
                    send = new byte[14 + Marshal.SizeOf(typeof(ScaleInfo_set))];
                    send[6] = 0x43; send[7] = 0x44;
                    byte[] infoSet =StructToBytes((ScaleInfo_set)param);
                    Array.Copy(infoSet, 0, send, 8, infoSet.Length);
                    break;
               case ProtocolType.刻线数据修改温补80度:
                    send = new byte[14 + Marshal.SizeOf(typeof(ScaleInfo_80_set))];
                    send[6] = 0x43; send[7] = 0x45;
                    byte[] info80Set = StructToBytes((ScaleInfo_80_set)param);
                    Array.Copy(info80Set,0, send,8, info80Set.Length);break;
               case ProtocolType.汉字刻线名称设置:
                    send = new byte[14 + Marshal.SizeOf(typeof(ScaleInfo_zk))];
                    send[6] = 0x43; send[7] = 0x4E;
                    byte[] infoZkSet =StructToBytes((ScaleInfo_zk)param);
                    Array.Copy(infoZkSet,0, send,8,infoZkSet.Length);break;
               case ProtocolType.校准:
                    // Plain commands have two command bytes and no payload, which gives the
                    // 14-byte minimum frame that checkCrc accepts.
                    send = new byte[14];
                    send[6] = 0x43; send[7] = 0x43;
                    break;
               case ProtocolType.空气校准命令:
                    send = new byte[14];
                    send[6] = 0x43; send[7] = 0x41;
                    break;
               case ProtocolType.溴代萘校准命令:
                    send = new byte[14];
                    send[6] = 0x43; send[7] = 0x58;
                    break;
               case ProtocolType.标准点校准命令:
                    int bzsize = Marshal.SizeOf(typeof(Jiaozhun_Biaozhun));
                    send = new byte[14+bzsize];
                    send[6] = 0x43; send[7] = 0x50;
                    byte[] jiaozhun_Dian = StructToBytes((Jiaozhun_Biaozhun)param);
                    Array.Copy(jiaozhun_Dian, 0, send, 8, jiaozhun_Dian.Length);
                    break;
               case ProtocolType.测量:
                    send = new byte[14];
                    send[6] = 0x43; send[7] = 0x4D;
                    break;
               case ProtocolType.出厂标准表格写入:
                    int tablesize = Marshal.SizeOf(typeof(InitalTableInfo));
                    send = new byte[14 + tablesize];
                    send[6] = 0x43; send[7] = 0x54;
                    byte[] inittable = StructToBytes((InitalTableInfo)param);
                    Array.Copy(inittable, 0, send, 8, inittable.Length);
                    break;
                // Types without a case, such as 无 and the two error types, produce an empty array
                // and skip framing.
                default: return new byte[0];
            }
            // The length field holds the total size minus 8, written low byte first; for example,
            // a 15-byte query stores 7, as bytes 0x07 then 0x00.
            length=send.Length-0x8;
            send[headrLen] = (byte)length; send[headrLen + 1] = (byte)(length >> 8);
            // Must run last, because the CRC it computes starts at offset 4 and so covers the
            // length field and the bytes written above.
            setCommandheader(send);
            return send;
        }

        /// <summary>
        /// 数据包封装
        /// </summary>
        static void setCommandheader(byte[] buf)
        {
            // The trailer is the header bytes in reverse order, so a frame starts AA 55 98 EA and
            // ends EA 98 55 AA.
            buf[0] = 0xAA; buf[1] = 0x55; buf[2] = 0x98; buf[3] = 0xEA;
            buf[buf.Length - 1] = 0xAA; buf[buf.Length - 2] = 0x55; buf[buf.Length - 3] = 0x98; buf[buf.Length - 4] = 0xEA;
            // The CRC uses the same start offset and length arguments as checkCrc, so a frame
            // built here passes checkCrc; it is stored low byte first.
            ushort crc = Crc.CRC16(buf, headrLen, buf.Length - 7);
            buf[buf.Length-6] = (byte)(crc); buf[buf.Length-5] = (byte)(crc >> 8);
        }


        /// <summary>
        /// 协议匹配
        /// </summary>
        public static Protocol.ProtocolType CheckCommand(byte[] buf,ref object ret)
        {
            // A failed CRC, or a frame shorter than 14 bytes, is rejected before any command byte
            // is read, so indexes 6 to 8 are always in range below.
            if (!checkCrc(buf))
            {
                return ProtocolType.无;
            }
            // Every recognised reply has 0x52 at offset 6; any other value falls through to 无.
            if (buf[6] == 0x52)
            {
                // offset counts the command bytes after the length field: 2 for acknowledgements
                // and 3 for read replies, whose extra byte at 8 selects the data type.
                int offset = 2;
                if (buf[7] == 0x73)
                {
                    return ProtocolType.命令格式错误;
                }
                else if (buf[7] == 0x70)
                {
                    return ProtocolType.参数超限;
                }
                else if (buf[7] == 0x52)
                {
                    offset = 3;
                    if (buf[8] == 0x50)
                    {
                        // Expected size is 4 header + 2 length + offset command bytes + payload +
                        // 2 CRC + 4 trailer; a frame of any other length falls through to 无, and
                        // the payload starts at 6 + offset.
                        if (buf.Length == (12 + offset + Marshal.SizeOf(typeof(DeviceInfo))))
                        {
                            ret = ByteToStruct(buf, 6 + offset, typeof(DeviceInfo));
                            if (ret == null)
                            {
                                return ProtocolType.无;
                            }
                            return ProtocolType.参数查询;
                        }
                    }
                    else if (buf[8] == 0x53)
                    {
                        if (buf.Length == (12 + offset + Marshal.SizeOf(typeof(ScaleInfo))))
                        {
                            ret = ByteToStruct(buf, 6 + offset, typeof(ScaleInfo));
                            if (ret == null)
                            {
                                return ProtocolType.无;
                            }
                            return ProtocolType.刻线读取;
                        }
                    }
                    else if (buf[8] == 0x45)
                    {
                        if (buf.Length == (12 + offset + Marshal.SizeOf(typeof(ScaleInfo_80))))
                        {
                            ret = ByteToStruct(buf, 6 + offset, typeof(ScaleInfo_80));
                            if (ret == null)
                            {
                                return ProtocolType.无;
                            }
                            return ProtocolType.刻线读取温补80度;
                        }
                    }
                    else if (buf[8] == 0x4D)
                    {
                        // The sampling reply holds 127 four-byte values, so the frame must be 12 +
                        // 3 + 508 = 523 bytes long.
                        if (buf.Length == (12 + offset + 127 * 4))
                        {
                            int[] bsinfo = new int[127];
                            for (int i = 0; i < bsinfo.Length; i++)
                            {
                                // Each value is assembled low byte first as a signed int; bytes 01
                                // 00 00 80 give 0x80000001, which is negative.
                                bsinfo[i] = buf[6 + offset + i * 4] | buf[6 + offset + i * 4 + 1] << 8 | buf[6 + offset + i * 4 + 2] << 16 | buf[6 + offset + i * 4 + 3] << 24;
                            }
                            ret = bsinfo;
                            return ProtocolType.测量采样信息;
                        }
                    }
                    else if (buf[8] == 0x44)
                    {
                        if (buf.Length == (12 + offset +Marshal.SizeOf(typeof(MesureInfo_Saved))))
                        {
                            ret = ByteToStruct(buf, 6 + offset, typeof(MesureInfo_Saved));
                            if (ret == null)
                            {
                                return ProtocolType.无;
                            }
                            return ProtocolType.保存测量数据读取;
                        }
                    }
                    else if (buf[8] == 0x43)
                    {
                        if (buf.Length == (12 + offset +Marshal.SizeOf(typeof(InitalParameter))))
                        {
                            ret = ByteToStruct(buf, 6 + offset, typeof(InitalParameter));
                            if (ret == null)
                            {
                                return ProtocolType.无;
                            }
                            return ProtocolType.出厂参数查询;
                        }
                    }
                    else if (buf[8] == 0x54)
                    {
                        if (buf.Length == (12 + offset + Marshal.SizeOf(typeof(InitalTableInfo))))
                        {
                            ret = ByteToStruct(buf, 6 + offset, typeof(InitalTableInfo));
                            if (ret == null)
                            {
                                return ProtocolType.无;
                            }
                            return ProtocolType.出厂标准表格查询;
                        }
                    }
                }
                else
                {
                    // In acknowledgements the byte at 7 echoes the second command byte of the
                    // request; the data, scale-name, parameter and table writes are matched on
                    // that byte alone, with no length check.
                    if (buf[7] == 0x44)
                    {
                        return ProtocolType.刻线数据修改;
                    }
                    else if (buf[7] == 0x45)
                    {
                        return ProtocolType.刻线数据修改温补80度;
                    }
                    else if (buf[7] == 0x4E)
                    {
                        return ProtocolType.汉字刻线名称设置;
                    }
                    else if (buf[7] == 0x4D)
                    {
                        if (buf.Length == (12 + offset +Marshal.SizeOf(typeof(MesureInfo))))
                        {
                            ret = ByteToStruct(buf, 6 + offset, typeof(MesureInfo));
                            if (ret == null)
                            {
                                return ProtocolType.无;
                            }
                            return ProtocolType.测量;
                        }
                    }
                    else if (buf[7] == 0x43)
                    {
                        // A calibration reply is 17 bytes: a 14-byte frame plus three bytes,
                        // starting at offset 8, that are decoded as ASCII text.
                        if (buf.Length == 14+ 3)
                        {
                            // ASCII decoding in .NET replaces any byte above 0x7F with '?'.
                            ret = Encoding.ASCII.GetString(buf, 8, 3);
                            return ProtocolType.校准;
                        }
                    }
                    else if (buf[7] == 0x53)
                    {
                        return ProtocolType.参数设置;
                    }
                    else if (buf[7] == 0x54)
                    {
                        return ProtocolType.出厂标准表格写入;
                    }
                    else if (buf[7] == 0x41)
                    {
                        if (buf.Length == (12 + offset +Marshal.SizeOf(typeof(Jiaozhun_KongQi_Replay))))
                        {
                            ret = ByteToStruct(buf, 6 + offset, typeof(Jiaozhun_KongQi_Replay));
                            if (ret == null)
                            {
                                return ProtocolType.无;
                            }
                            return ProtocolType.空气校准命令;
                        }
                    }
                    else if (buf[7] == 0x58)
                    {
                        if (buf.Length == (12 + offset +Marshal.SizeOf(typeof(Jiaozhun_Xiu_Replay))))
                        {
                            ret = ByteToStruct(buf, 6 + offset, typeof(Jiaozhun_Xiu_Replay));
                            if (ret == null)
                            {
                                return ProtocolType.无;
                            }
                            return ProtocolType.溴代萘校准命令;
                        }
                    }
                    else if (buf[7] == 0x50)
                    {
                        if (buf.Length == (12 + offset +Marshal.SizeOf(typeof(Jiaozhun_Biaozhun_Replay))))
                        {
                            ret = ByteToStruct(buf, 6 + offset, typeof(Jiaozhun_Biaozhun_Replay));
                            if (ret == null)
                            {
                                return ProtocolType.无;
                            }
                            return ProtocolType.标准点校准命令;
                        }
                    }
                }
            }

            // Reached by a recognised command byte with the wrong frame length as well as by
            // unknown command bytes.
            return ProtocolType.无;
        }

        static bool checkCrc(byte[] buf)
        {
            // Rejects frames shorter than 14 bytes, the smallest frame GetSendCommand builds; this
            // also keeps the CRC indexes below from going negative.
            if (buf.Length < (headrLen + lenLen + crcLen+6) )
            {
                return false;
            }
            ushort crc = Crc.CRC16(buf,headrLen, buf.Length - 7);
            // Reads the received CRC low byte first; for example, 0x34 then 0x12 gives 0x1234,
            // which is compared with the value computed over the frame.
            int recrc = (buf[buf.Length - 5] << 8 )| buf[buf.Length - 6];
            if (crc == recrc)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// The result follows the marshaled layout of the object's type, including any packing or
        /// padding that its layout attributes imply, and its length equals Marshal.SizeOf of the
        /// object.
        /// </summary>
        public static byte[] StructToBytes(object structObj)
        {
            //得到结构体的大小  
            int size = Marshal.SizeOf(structObj);
            //创建byte数组  
            byte[] bytes = new byte[size];
            //分配结构体大小的内存空间  
            IntPtr structPtr = Marshal.AllocHGlobal(size);
            //将结构体拷到分配好的内存空间  
            Marshal.StructureToPtr(structObj, structPtr, false);
            //从内存空间拷到byte数组  
            Marshal.Copy(structPtr, bytes, 0, size);
            //释放内存空间  
            Marshal.FreeHGlobal(structPtr);
            //返回byte数组  
            return bytes;
        }
        /// <summary>
        /// Returns null when fewer than the marshaled size of type remain after offset; for
        /// example, size 20 at offset 9 needs 29 bytes, so a 28-byte buffer gives null.
        /// </summary>
        public static object ByteToStruct(byte[] bytes, int offset, Type type)
        {
            int size = Marshal.SizeOf(type);
            if (size + offset > bytes.Length)
            {              
                return null;
            }
            //分配结构体大小的内存空间  
            IntPtr structPtr = Marshal.AllocHGlobal(size);

            //将byte数组拷到分配好的内存空间  
            Marshal.Copy(bytes, offset, structPtr, size);
            //将内存空间转换为目标结构体  
            object obj = Marshal.PtrToStructure(structPtr, type);
            //释放内存空间  
            Marshal.FreeHGlobal(structPtr);
            //返回结构体  
            return obj;
        }
    }
}
