/*
 * Record uploaded by SendDownLoadToInstrument, which also copies its type byte into byte 4 of
 * every frame. Each array has a fixed inline length: 30 name bytes, 10 Num bytes, 10 temperatures,
 * and four tables of ten Temperature_Values rows. Under these attributes the record occupies 3284
 * bytes: 44 bytes up to Temperature, 40 for Temperature itself, and 800 for each table.
 */
using System.Runtime.InteropServices;

namespace Refractometer.Structs
{
    [System.Serializable]
    public struct CAL_PARA
    {
        public byte flag1;
        /// <summary>
        /// 1标准参数 2特殊参数
        /// </summary>
        public byte type;


        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 30)]
        public byte[] name;

        public byte InstrumentVersion;
        public byte TemperatureNum;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 10, ArraySubType = UnmanagedType.Struct)]
        public byte[] Num;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 10)]
        public float[] Temperature;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 10, ArraySubType = UnmanagedType.Struct)]
        public Temperature_Values[] celiangzhi;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 10, ArraySubType = UnmanagedType.Struct)]
        public Temperature_Values[] zheshelv;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 10, ArraySubType = UnmanagedType.Struct)]
        public Temperature_Values[] wendu;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 10, ArraySubType = UnmanagedType.Struct)]
        public Temperature_Values[] nongdu;

        /// <summary>
        /// One row of twenty inline floats, 80 bytes, repeated ten times in each table.
        /// </summary>
        [System.Serializable]
        public struct Temperature_Values
        {
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 20, ArraySubType = UnmanagedType.Struct)]
            public float[] Values;
        }
    }  
}
