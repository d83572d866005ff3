/*
 * Seven floats, A through F followed by a temperature compensation value, taking 28 bytes when
 * marshalled.
 */
namespace Refractometer.Structs
{
    /// <summary>
    /// 折射率自均匀标定系数
    /// </summary>
    public struct StructSelfCalibration
    {
        public float A;
        public float B;
        public float C;
        public float D;
        public float E;
        public float F;

        public float Temperature_compensation_value;//温度补偿值
    }
}
