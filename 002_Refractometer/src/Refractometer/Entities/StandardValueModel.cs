namespace Refractometer.Entities
{
    /// <summary>
    /// 同一温度下浓度对应糖度
    /// </summary>
    public class StandardValueModel
    {
        /// <summary>
        /// 浓度
        /// </summary>
        public float StandardValue { get; set; }
        /// <summary>
        /// 折射率
        /// </summary>
        public float MeasureValue { get; set; }
    }
}
