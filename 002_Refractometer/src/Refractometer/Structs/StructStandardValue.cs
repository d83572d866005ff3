using System.Runtime.InteropServices;


namespace Refractometer.Structs
{
    /// <summary>
    /// 标一标二数据结构体
    /// </summary>
    public struct StructStandardValue
    {
        /// <summary>
        /// 是否初始化标志
        /// </summary>
        public char Flag;
        /// <summary>
        /// 标液个数
        /// </summary>
        public ushort Num;

        /// <summary>
        /// Standards[i] pairs with Measures[i]; Num gives how many of the 10 slots are in use.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 10)]
        public float[] Standards;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 10)]
        public float[] Measures;
        /// <summary>
        /// 标液中最大的值
        /// </summary>
        public float MaxValue;  
    }
}
