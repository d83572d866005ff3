using System.Runtime.InteropServices;


namespace Refractometer.Structs
{
    /// <summary>
    /// 4-20mA 目标参数结构体
    /// </summary>
    public struct Struct420Calibration
    {
        /// <summary>
        /// 标志
        /// </summary>
        public char Flag;// 0遥控 1非遥控

        /// <summary>
        /// Five paired entries, where Standards[i] goes with Measures[i]; both arrays must hold
        /// exactly 5.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 5)]
        public float[] Standards;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 5)]
        public float[] Measures;
    }
}
