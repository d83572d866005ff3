namespace Refractometer.Entities
{
    /// <summary>
    /// 绘制表格
    /// </summary>
    public class LineChart
    {
        /// <summary>
        /// 物质类型
        /// </summary>
        public byte wuzhiType { get; set; }

        /// <summary>
        /// 温度值
        /// </summary>
        public float wendu { get; set; }

        /// <summary>
        /// x轴
        /// </summary>
        public float pointX { get; set; }

        /// <summary>
        /// Y轴
        /// </summary>
        public float pointY { get; set; }
    }
}
