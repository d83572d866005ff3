namespace Refractometer.Structs
{
    /// <summary>
    /// 测量结果
    /// </summary>
    public struct MeasurePara
    {
        /// <summary>
        /// 像素位置
        /// </summary>
        public float PixelPosition;
        /// <summary>
        /// 温度
        /// </summary>
        public float Temperature;
    }
}
