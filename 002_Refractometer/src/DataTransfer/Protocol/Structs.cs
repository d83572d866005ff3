/*
 * Defines the payloads of the instrument's frames as structs with sequential layout and Pack = 1,
 * so Marshal places each field at the next byte with no padding. Two helpers sit beside them: a
 * CRC-16 over frame bytes and a renderer that turns a name into display glyphs.
 * DataTransfer.ScaleInfo copies to and from ScaleInfo and ScaleInfo_80 and picks one by the
 * device's 温度补偿温度范围模式. The constructors allocate every array at its SizeConst length, since
 * marshalling a by-value array needs exactly that many elements. A default instance leaves the
 * arrays null.
 */
using System;
using System.Drawing;
using System.Drawing.Text;
using System.Runtime.InteropServices;
using System.Text;

namespace DataTransfer.Protocol
{
    // Wire layouts of the instrument's frames (byte-packed, little-endian as Marshal gives on x86/Arm).
    // Names are 16 bytes of GBK text, as DeviceInfo.fromStruct/ScaleInfo.fromStruct read at most 16 bytes.

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct DeviceInfo
    {
        /// <summary>
        /// With Pack = 1 this struct is 191 bytes: 16 for 仪表编号, five single bytes, four shorts (8),
        /// two more bytes and ten 16-byte names (160).
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)] public byte[] 仪表编号;
        public byte 自动测量次数;
        public byte 有效刻线条数;
        public byte 当前刻线位置;
        public byte 当前保存数据条数;
        public byte 温度补偿温度范围模式;
        public short 仪表测量下限;
        public short 仪表测量上限;
        public short 对应数值4mA;
        public short 对应数值20mA;
        public byte 中英文显示标志;
        public byte 设备地址;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)] public byte[] 刻线1;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)] public byte[] 刻线2;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)] public byte[] 刻线3;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)] public byte[] 刻线4;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)] public byte[] 刻线5;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)] public byte[] 刻线6;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)] public byte[] 刻线7;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)] public byte[] 刻线8;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)] public byte[] 刻线9;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)] public byte[] 刻线10;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct ScaleInfo
    {
        /// <summary>
        /// ScaleInfo is 441 bytes: 1 + 16 + 16 + 3, two ints (8), two shorts (4), 64 shorts (128),
        /// one byte, three ints (12) and 126 shorts (252).
        /// </summary>
        public byte 厂家刻线标识;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)] public byte[] 刻线名称;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)] public byte[] 刻线中文名称;
        public byte 刻线单位;
        public byte 刻线小数点;
        public byte 超限报警允许标志;
        public int 折射率上限;
        public int 折射率下限;
        public short 刻线值上限;
        public short 刻线值下限;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 64)] public short[] 刻线表格;
        public byte 温补允许标志;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)] public int[] 温补查表值;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 126)] public short[] 温补表格;

        /// <summary>
        /// Chains to this() so every field starts at zero before the names are encoded and the
        /// arrays are sized.
        /// </summary>
        public ScaleInfo(string 刻线名称, string 刻线中文名称) : this()
        {
            this.刻线名称 = Name16(刻线名称);
            this.刻线中文名称 = Name16(刻线中文名称);
            刻线表格 = new short[64];
            温补查表值 = new int[3];
            温补表格 = new short[126];
        }

        /// <summary>GBK bytes of a name in a 16-byte field, cut at a character boundary.</summary>
        internal static byte[] Name16(string s)
        {
            byte[] b = new byte[16];
            Encoding enc = Encoding.GetEncoding(936);
            // n counts the bytes written so far; bytes past n stay zero, so a shorter name ends in
            // zeros, where fromStruct stops reading.
            int n = 0;
            foreach (char c in s ?? "")
            {
                byte[] cb = enc.GetBytes(c.ToString());
                // A character that would cross byte 16 ends the name: 'A' plus seven double-byte
                // characters take 15 bytes, and an eighth would need 17, so byte 15 stays zero. A
                // null string gives 16 zero bytes.
                if (n + cb.Length > b.Length) break;
                Array.Copy(cb, 0, b, n, cb.Length);
                n += cb.Length;
            }
            return b;
        }
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct ScaleInfo_80
    {
        public byte 厂家刻线标识;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)] public byte[] 刻线名称;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)] public byte[] 刻线中文名称;
        public byte 刻线单位;
        public byte 刻线小数点;
        public byte 超限报警允许标志;
        public int 折射率上限;
        public int 折射率下限;
        public short 刻线值上限;
        public short 刻线值下限;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 64)] public short[] 刻线表格;
        public byte 温补允许标志;
        /// <summary>
        /// Only here does the layout differ from ScaleInfo: this extra byte shifts 温补查表值 and the
        /// table down by one, and the table has 243 entries, for 676 bytes in all.
        /// </summary>
        public byte 温补温度起始点;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)] public int[] 温补查表值;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 243)] public short[] 温补表格;

        public ScaleInfo_80(string 刻线名称, string 刻线中文名称) : this()
        {
            this.刻线名称 = ScaleInfo.Name16(刻线名称);
            this.刻线中文名称 = ScaleInfo.Name16(刻线中文名称);
            刻线表格 = new short[64];
            温补查表值 = new int[3];
            温补表格 = new short[243];
        }
    }

    /// <summary>刻线数据修改: slot number, flag (0 write, 1 blank the slot) and the scale.</summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct ScaleInfo_set
    {
        public byte 刻线序号;
        public byte 操作标志;
        /// <summary>
        /// Laid in place after the two header bytes with no padding, so this payload is 443 bytes;
        /// ScaleInfo_80_set is 678 the same way.
        /// </summary>
        public ScaleInfo scale;

        public ScaleInfo_set(int 刻线序号, int 操作标志, string 刻线名称, string 刻线中文名称)
        {
            // The cast keeps only the low 8 bits, so a slot number of 256 would go out as 0.
            this.刻线序号 = (byte)刻线序号;
            this.操作标志 = (byte)操作标志;
            scale = new ScaleInfo(刻线名称, 刻线中文名称);
        }
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct ScaleInfo_80_set
    {
        public byte 刻线序号;
        public byte 操作标志;
        public ScaleInfo_80 scale;

        public ScaleInfo_80_set(int 刻线序号, int 操作标志, string 刻线名称, string 刻线中文名称)
        {
            this.刻线序号 = (byte)刻线序号;
            this.操作标志 = (byte)操作标志;
            scale = new ScaleInfo_80(刻线名称, 刻线中文名称);
        }
    }

    /// <summary>汉字刻线名称设置: the slot and the 16x16 dot-matrix glyphs of its name (8 characters).</summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct ScaleInfo_zk
    {
        public byte 刻线序号;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 256)] public byte[] 刻线汉字字库;

        public ScaleInfo_zk(int 刻线序号)
        {
            this.刻线序号 = (byte)刻线序号;
            // 256 bytes hold eight double-byte glyphs of 32 bytes from ZikuClass, or sixteen
            // 8-pixel ones of 16 bytes.
            刻线汉字字库 = new byte[256];
        }
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct MesureInfo
    {
        /// <summary>
        /// MesureInfo is 11 bytes; MesureInfo_Saved adds the 序号 byte in front, for 12.
        /// </summary>
        public int 测量值;
        public short 温度测量值;
        public byte 小数点位数;
        public byte 温度单位;
        public byte 光路测量报警状态;
        public byte 温度测量报警状态;
        public byte 电池报警状态;
    }

    /// <summary>参数设置: the user-settable device parameters; 波特率 is an index into Constant.ComBaudList.</summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct ParamSet
    {
        /// <summary>
        /// Five single bytes and two shorts, 9 bytes in all.
        /// </summary>
        public byte 自动测量次数;
        public byte 当前刻线位置;
        public short 对应数值4mA;
        public short 对应数值20mA;
        public byte 中英文显示标志;
        public byte 设备地址;
        public byte 波特率;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct MesureInfo_Saved
    {
        public byte 序号;
        public MesureInfo 测量数据;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct InitalParameter
    {
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)] public byte[] 仪表编号;
        public byte 温度补偿温度范围模式;
        public short 仪表测量下限;
        public short 仪表测量上限;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct InitalTableInfo
    {
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 64)] public int[] 标准表格;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct Jiaozhun_Biaozhun
    {
        public int 标准折射率;
        public short 温度测量值;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct Jiaozhun_Biaozhun_Replay
    {
        /// <summary>
        /// Pack = 1 puts the int right after the result byte at offset 1, for 5 bytes; default
        /// packing would put it at offset 4, for 8. The three reply structs share this layout.
        /// </summary>
        public byte 校准结果;
        public int 测量值;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct Jiaozhun_KongQi_Replay
    {
        public byte 校准结果;
        public int 测量值;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct Jiaozhun_Xiu_Replay
    {
        public byte 校准结果;
        public int 测量值;
    }

    /// <summary>CRC-16/MODBUS (reflected poly 0xA001, initial 0xFFFF) over buf[start..end], end inclusive.</summary>
    public static class Crc
    {
        public static ushort CRC16(byte[] buf, int start, int end)
        {
            // Starting at 0xFFFF, each byte is XORed into the low byte and then shifted out bit by
            // bit, with 0xA001 XORed in whenever a 1 falls off. Over the ASCII bytes "123456789"
            // this gives 0x4B37. With start greater than end no byte is read and 0xFFFF comes
            // back.
            ushort crc = 0xFFFF;
            for (int i = start; i <= end; i++)
            {
                crc ^= buf[i];
                for (int k = 0; k < 8; k++)
                    crc = (crc & 1) != 0 ? (ushort)((crc >> 1) ^ 0xA001) : (ushort)(crc >> 1);
            }
            return crc;
        }
    }

    /// <summary>
    /// Dot-matrix glyphs of a name for the device display: per GBK character, 16 rows of 16 pixels (32 bytes)
    /// for a double-byte character or 16 rows of 8 pixels (16 bytes) for ASCII, rows top down, MSB leftmost.
    /// </summary>
    public static class ZikuClass
    {
        public static byte[] getStringBuf(string name)
        {
            Encoding enc = Encoding.GetEncoding(936);
            System.Collections.Generic.List<byte> ret = new System.Collections.Generic.List<byte>();
            StringFormat sf = StringFormat.GenericTypographic;
            // Uses SimSun at 15 pixels when it is installed, otherwise WenQuanYi Zen Hei; the one
            // font serves every character and is disposed at the end.
            using (Font font = new Font(Array.Exists(FontFamily.Families, f => f.Name == "SimSun") ? "SimSun" : "WenQuanYi Zen Hei", 15f, GraphicsUnit.Pixel))
            foreach (char c in name ?? "")
            {
                // A character that GBK encodes in two bytes gets 16 columns; any other character
                // gets 8.
                int w = enc.GetByteCount(c.ToString()) > 1 ? 16 : 8;
                using (Bitmap bmp = new Bitmap(w, 16))
                {
                    using (Graphics g = Graphics.FromImage(bmp))
                    {
                        g.Clear(Color.White);
                        // Single-bit grid-fit rendering draws without anti-aliasing, so each pixel
                        // is black or white and the 0.5 brightness cut below reads it
                        // unambiguously.
                        g.TextRenderingHint = TextRenderingHint.SingleBitPerPixelGridFit;
                        // Centred horizontally by the measured width and vertically by the font's
                        // line height within the 16-pixel cell.
                        g.DrawString(c.ToString(), font, Brushes.Black, (w - g.MeasureString(c.ToString(), font, 0, sf).Width) / 2, (16 - font.GetHeight(g)) / 2, sf);
                    }
                    for (int y = 0; y < 16; y++)
                        for (int x = 0; x < w; x += 8)
                        {
                            byte b = 0;
                            for (int k = 0; k < 8; k++)
                                if (bmp.GetPixel(x + k, y).GetBrightness() < 0.5f) b |= (byte)(0x80 >> k);
                            ret.Add(b);
                        }
                }
            }
            // Eight double-byte characters give 256 bytes; a null name gives an empty array.
            return ret.ToArray();
        }
    }
}
