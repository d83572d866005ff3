/*
 * Record of a flag byte, a ushort code, five inline 30-byte arrays, three flag bytes and five
 * ushorts. Under default sequential layout, one padding byte follows Flag, so DeviceCode starts at
 * offset 2. The arrays span 4..153 and the three bytes 154..156. Another padding byte precedes
 * LimitTimes at 158, giving 168 bytes in all.
 */
using System.Runtime.InteropServices;

namespace Refractometer.Structs
{
    /// <summary>
    /// 光分分析仪基本信息结构体
    /// </summary>
    public struct StructDeviceInfo
    {
        /// <summary>
        /// 标志
        /// </summary>
        public byte Flag;
        /// <summary>
        /// 器件代码
        /// </summary>
        public ushort DeviceCode;
        /// <summary>
        /// 原厂编号
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 30)]
        public byte[] OriginalNum;
        /// <summary>
        /// 仪表型号
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 30)]
        public byte[] InstrumentModel;
        /// <summary>
        /// 仪表编号
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 30)]
        public byte[] InstrumentSerial;
        /// <summary>
        /// 软件版本
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 30)]
        public byte[] SoftwareVersion;
        /// <summary>
        /// 硬件版本
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 30)]
        public byte[] HardwareVersion;

        public byte ModelDisplayFlag;
        public byte PrototypeFlag;
        public byte NeutralFlag;


        public ushort LimitTimes; //   探头使用次数
        public ushort Camera_Xstart;
        public ushort Camera_Ystart;
        public ushort reserve3;
        public ushort reserve4;
    }
}
