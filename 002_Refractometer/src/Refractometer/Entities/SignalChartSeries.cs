/*
 * Fills the inherited Series with one point per DataArray element, using the element's index as
 * the X argument and its numeric value as Y.
 */
using DevExpress.XtraCharts;
using Refractometer.Globalization;
using System;

namespace Refractometer.Entities
{
    /// <summary>
    /// 信号系列
    /// </summary>
    public class SignalChartSeries<T> : ChartSeries where T : struct, IConvertible
    {
        /// <summary>
        /// 数据集合
        /// </summary>
        public T[] DataArray { get; set; }
        /// <summary>
        /// 填充序列
        /// </summary>
        /// <exception cref="ArgumentNullException"></exception>
        public void FillPoints()
        {
            // A null or empty DataArray or a missing Series throws ArgumentNullException with a
            // localized message.
            if (this.DataArray == null || this.DataArray.Length == 0 || this.Series == null)
            {
                throw new ArgumentNullException(MultiLanguage.ToMultiLanguage("集合数据为空"));
            }
            // Clearing first means each call replaces the points instead of appending to them.
            this.Series.Points.Clear();
            for (int i = 0; i < this.DataArray.Length; i++)
            {
                T singlePointValue = this.DataArray[i];
                // Floats are rounded to 4 decimals (1.333333f becomes 1.3333). Other types convert
                // without rounding.
                double value = typeof(T) == typeof(float) ? Math.Round(Convert.ToSingle(singlePointValue), 4) : Convert.ToDouble(singlePointValue);
                this.Series.Points.Add(new SeriesPoint(i, new double[] { value }));
            }
        }
    }
}
