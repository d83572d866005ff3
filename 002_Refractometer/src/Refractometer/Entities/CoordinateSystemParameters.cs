/*
 * Holds X and Y axis bounds for a DevExpress chart and builds the X tick values, while the static
 * helpers read Y ranges from series and apply them to an XYDiagram. GetCoordinateSystemParameters
 * fills the bounds and xRawDataArray from data arrays. GenerateXValues or GetXValueArray needs
 * those to be filled first: xRawDataArray must be non-null. The Y-range helpers return null when
 * no points exist, so callers check before calling SetYAxisRange.
 */
using DevExpress.XtraCharts;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Refractometer.Entities
{
    /// <summary>
    /// 坐标系 坐标值参数
    /// </summary>
    public class CoordinateSystemParameters
    {
        /// <summary>
        /// X最大值
        /// </summary>
        public double MaxXValue { get; set; }
        /// <summary>
        ///  X最小值
        /// </summary>
        public double MinXValue { get; set; }
        /// <summary>
        /// Y最大值
        /// </summary>
        public double MaxYValue { get; set; }
        /// <summary>
        /// Y最小值
        /// </summary>
        public double MinYValue { get; set; }
        /// <summary>
        /// X轴数据信号
        /// </summary>
        public double[] xRawDataArray { get; set; }
        /// <summary>
        /// 坐标值信号
        /// </summary>
        public double[] xValues { get; set; }
        /// <summary>
        /// 生成点 
        /// </summary>
        public void GenerateXValues(double xValueInterval = 0)
        {
            // Overwrites any earlier xValues with a fresh array.
            xValues = GetXValueArray(xValueInterval);
        }
        /// <summary>
        /// X轴间隔数
        /// </summary>
        public int XValueIntervalCount { get; set; } = 20;
        /// <summary>
        /// Number of decimal places passed to Math.Round for the step and for each generated tick.
        /// </summary>
        public int xAccuracy { get; set; } = 4;
        /// <summary>
        /// 生成点
        /// </summary>
        public double[] GetXValueArray(double xValueInterval = 0)
        {
            List<double> list = new List<double>();
            int intervalCount = XValueIntervalCount;
            // Example: Min 1.33, Max 1.53 and 20 intervals give step 0.01, so the list is 1.32,
            // then 1.33 to 1.52, then 1.54.
            double step = Math.Round(((MaxXValue - MinXValue) / intervalCount), xAccuracy);
            //左边留空
            list.Add(MinXValue - step);
            //正常值
            for (int i = 0; i < intervalCount; i++)
            {
                // The loop stops at Min + (count-1)*step, so MaxXValue itself is present only if
                // it appears in xRawDataArray. The two padding values are not rounded.
                list.Add(Math.Round(MinXValue + i * step, xAccuracy));
            }
            //右边留空
            list.Add(MaxXValue + step);
            //信号点和正常值合并 
            //判断是否有相同的信号
            list = list.Union(xRawDataArray.ToList()).ToList();
            // Union drops exact duplicates but does not sort. Generated ticks come first, then raw
            // values not already present, in their original order.
            return list.ToArray();
        }
        /// <summary>
        /// 获取坐标系上下限
        /// </summary>
        public static CoordinateSystemParameters GetCoordinateSystemParameters(double[] xValues, double[] yValues, double xIntervale = 0)
        {
            CoordinateSystemParameters coordinateSystemParameters = new CoordinateSystemParameters();
            // Max and Min throw InvalidOperationException on an empty array. ToArray gives
            // xRawDataArray its own copy of the input.
            coordinateSystemParameters.MaxXValue = xValues.Max();
            coordinateSystemParameters.MinXValue = xValues.Min();
            coordinateSystemParameters.MaxYValue = yValues.Max();
            coordinateSystemParameters.MinYValue = yValues.Min();
            coordinateSystemParameters.xRawDataArray = xValues.ToArray();
            return coordinateSystemParameters;
        }
        /// <summary>
        /// 获取series中的Y值的Range
        /// </summary>
        public static (double MinY, double MaxY)? GetSeriesYRange(Series series)
        {
            // A null series, null Points or zero points all give null.
            if (series?.Points == null || series.Points.Count == 0)
                return null;

            // Only the first Y value of each point is used.
            var yValues = series
                .Points
                .Select(point => ((SeriesPoint)point).Values[0]);

            double minY = yValues.Min();
            double maxY = yValues.Max();
            // The range is padded by span divided by point count. Example: Y from 10 to 20 over 5
            // points gives 2, so the result is (8, 22).
            double range = (maxY - minY) / series.Points.Count;

            return (minY - range, maxY + range);
        }
        /// <summary>
        /// 获取图表中所有Y值的Range
        /// </summary>
        public static (double MinY, double MaxY)? GetChartControlYRange(ChartControl chart)
        {
            // Unlike GetSeriesYRange, this adds no padding. The query is deferred and runs once
            // for Any, Min and Max.
            var allYValues = chart.Series
            .Cast<Series>()
            .SelectMany(s => s.Points)
            .Select(p => ((SeriesPoint)p).Values[0]);

            if (allYValues.Any())
            {
                return (allYValues.Min(), allYValues.Max());
            }
            return null;
        }

        /// <summary>
        /// 获取所有series中的Y值的Range
        /// </summary>
        public static (double MinY, double MaxY)? GetAllSeriesYRange(List<Series> SeriesColllection)
        {
            // Uses each series' padded range and skips series without points. A null or empty list
            // makes this null, and the result is null.
            var allYMin = SeriesColllection?.Select(s => GetSeriesYRange(s)).Where(p => p.HasValue).Select(p => p.Value.MinY);
            var allYMax = SeriesColllection?.Select(s => GetSeriesYRange(s)).Where(p => p.HasValue).Select(p => p.Value.MaxY);

            if (allYMin != null && allYMin.Any())
            {
                // Combines the smallest padded minimum with the largest padded maximum.
                return (allYMin.Min(), allYMax.Max());
            }
            else
            {
                return null;
            }
        }
        /// <summary>
        /// 设置坐标系Y轴范围
        /// </summary>
        public static void SetYAxisRange(ChartControl chart, double minValue, double maxValue)
        {
            // Diagrams that are not an XYDiagram are left unchanged.
            if (chart.Diagram is XYDiagram diagram)
            {
                diagram.AxisY.WholeRange.MinValue = minValue;
                diagram.AxisY.WholeRange.MaxValue = maxValue;
            }
        }

    }
}
