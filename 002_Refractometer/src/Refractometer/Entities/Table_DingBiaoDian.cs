using System;

namespace Refractometer.Entities
{
    /// <summary>
    /// 表_标定点
    /// </summary>
    public class Table_DingBiaoDian : TDataInterface
    {
        /// <summary>
        /// 温度1
        /// </summary>
        public float WENDU_DINGBIAO { get; set; }
        /// <summary>
        /// 折射率1
        /// </summary>
        public float ZHESHELV_DINGBIAO { get; set; }
        /// <summary>
        /// 浓度33
        /// </summary>
        public float NONGDU_DINGBIAO { get; set; }
        /// <summary>
        /// 取X值
        /// </summary>
        public double GetXValue()
        {
            // Refractive index is the chart X value, rounded to 4 places as the float is widened.
            return Math.Round((double)ZHESHELV_DINGBIAO, 4);
        }
        /// <summary>
        /// 取Y值
        /// </summary>
        public double GetYValue()
        {
            // Concentration is the chart Y value, rounded the same way.
            return Math.Round((double)NONGDU_DINGBIAO, 4);
        }
        /// <summary>
        /// 测量类型
        /// </summary>
        public string CELIANG { get; set; }
    }

}
