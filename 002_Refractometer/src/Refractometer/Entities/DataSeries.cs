using Refractometer.Globalization;

namespace Refractometer.Entities
{
    /// <summary>
    /// 数据系列
    /// </summary>
    public class DataSeries : ChartSeries
    {
        /// <summary>
        /// 是否曲线
        /// </summary>
        public bool isFitLine { get; set; }
        /// <summary>
        /// 颜色
        /// </summary>
        public System.Drawing.Color Color { get; set; }
        /// <summary>
        /// R2
        /// </summary>
        public double R2 { get; set; }
        /// <summary>
        /// 点位
        /// </summary>
        public CoordinateSystemParameters DSCoordinateSystemParameters { get; set; }
        /// <summary>
        /// 当前拟合参数
        /// </summary>
        public FittingParam CurrentFittingParam { get; set; }
        /// <summary>
        /// 拟合方式
        /// </summary>
        public FitFormulation FitFormulation { get; set; }
    }
}
