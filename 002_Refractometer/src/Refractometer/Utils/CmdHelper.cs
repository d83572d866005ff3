using System;
using System.Collections.Generic;
using System.Text;

namespace Refractometer.Utils
{
    /// <summary>
    /// 命令帧辅助方法
    /// </summary>
    public static class CmdHelper
    {
        /// <summary>
        /// 校验和: low byte of the sum of all bytes (the checksum slot is still 0 when called)
        /// </summary>
        public static byte Sum(byte[] buf)
        {
            int sum = 0;
            foreach (byte b in buf)
            {
                sum += b;
            }
            return (byte)sum;
        }

        /// <summary>
        /// 字节转字符串, up to the first NUL
        /// </summary>
        public static string Bytes2String(byte[] bytes)
        {
            if (bytes == null)
            {
                return string.Empty;
            }
            int len = Array.IndexOf(bytes, (byte)0);
            return Encoding.UTF8.GetString(bytes, 0, len < 0 ? bytes.Length : len);
        }

        /// <summary>
        /// 字符串转定长字节, cut or padded with NUL to len
        /// </summary>
        public static byte[] String2Bytes(string str, int len, string encoding = "utf-8")
        {
            byte[] result = new byte[len];
            byte[] bytes = Encoding.GetEncoding(encoding).GetBytes(str ?? string.Empty);
            Array.Copy(bytes, result, Math.Min(len, bytes.Length));
            return result;
        }

        /// <summary>
        /// 分包: chunks of size bytes, the last one shorter
        /// </summary>
        public static void SubPackage(int size, byte[] data, out List<byte[]> packages)
        {
            packages = new List<byte[]>();
            for (int i = 0; i < data.Length; i += size)
            {
                byte[] pack = new byte[Math.Min(size, data.Length - i)];
                Array.Copy(data, i, pack, 0, pack.Length);
                packages.Add(pack);
            }
        }
    }
}
