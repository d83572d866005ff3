/*
 * Record uploaded by SendCorrected: two single bytes followed by two inline twenty-element float
 * arrays of fixed marshalled length.
 */
using System.Runtime.InteropServices;


namespace Refractometer.Structs
{
    /// <summary>
    /// 误差补偿结构体
    /// </summary>
    public struct ERROR_COMPENSATION
    {
        public byte Error_compensation_flag;

        public byte Num;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 20)]
        public float[] position_Result_position;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 20)]
        public float[] Customer_perceived_value;
    }
}
