using System;
using System.Runtime.InteropServices;

namespace Refractometer.Utils
{
    /// <summary>
    /// 结构体与字节数组互转 (marshalled layout, as DataTransfer's Protocol.StructToBytes/ByteToStruct)
    /// </summary>
    public static class StructHelper
    {
        public static byte[] StructToBytes(object structObj)
        {
            //得到结构体的大小  
            int size = Marshal.SizeOf(structObj);
            byte[] bytes = new byte[size];
            IntPtr structPtr = Marshal.AllocHGlobal(size);
            Marshal.StructureToPtr(structObj, structPtr, false);
            Marshal.Copy(structPtr, bytes, 0, size);
            Marshal.FreeHGlobal(structPtr);
            return bytes;
        }

        /// <summary>
        /// Null when fewer bytes than the struct's size are given; bytes beyond it are ignored.
        /// </summary>
        public static object BytesToStuct(byte[] bytes, Type type)
        {
            int size = Marshal.SizeOf(type);
            if (size > bytes.Length)
            {
                return null;
            }
            IntPtr structPtr = Marshal.AllocHGlobal(size);
            Marshal.Copy(bytes, 0, structPtr, size);
            object structObj = Marshal.PtrToStructure(structPtr, type);
            Marshal.FreeHGlobal(structPtr);
            return structObj;
        }
    }
}
