/*
 * A flag byte followed by two twenty-element float arrays, each marshalled inline at a fixed
 * length.
 */
using System.Runtime.InteropServices;


namespace Refractometer.Structs
{
    public struct CALIBRATIONPOINT
    {
        public byte flag1;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 20)]
        public float[] position__Result_position;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 20)]
        public float[] Refractometer__Result_position;
    }
}
