namespace Refractometer.Structs
{
    /// <summary>
    /// IntegrationTime, CumulativeNum, turningPoint and NumberOfPixels are the fields
    /// SendSensorInfo packs into bytes 6..17.
    /// </summary>
    public struct StructSensorInfo
    {
        /// <summary>
        /// 积分时间
        /// </summary>
        public uint IntegrationTime;
        /// <summary>
        /// 积累次数
        /// </summary>
        public uint CumulativeNum;
        /// <summary>
        /// 转折点
        /// </summary>
        public short turningPoint;
        /// <summary>
        /// 像素点个数
        /// </summary>
        public ushort NumberOfPixels;
        /// <summary>
        /// This field is not part of the frame SendSensorInfo sends.
        /// </summary>
        public uint DynamicIntegration;
    }
}
