/*
 * Holds one plottable curve for a DevExpress chart. FillPoints copies the collected X/Y points
 * into the owned Series. SetOnChartContol puts that Series on a ChartControl in place of any
 * series with the same name.
 */
using DevExpress.XtraCharts;
using Refractometer.Entities.DataAnalysisInfos;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Refractometer.Entities
{
    public class ChartSeries : IChartSeries
    {
        public int Index { get; set; }

        public string Name { get; set; }
        /// <summary>
        /// 图表中显示的Name
        /// </summary>
        public string TagName { get; set; }

        public bool IsSelected { get; set; }

        public Series Series { get; set; } = new Series();

        public System.Drawing.Color Color { get; set; }

        /// <summary>
        /// Raw samples, which reach the chart only after FillPoints rebuilds Series.Points from
        /// them.
        /// </summary>
        public List<Point> DataCollectedPoints = new List<Point>();

        public void FillPoints()
        {
            Series.Points.Clear();
            DataCollectedPoints.ForEach(p => Series.Points.Add(new SeriesPoint(p.X, p.Y)));
        }

        public void SetOnChartContol(ChartControl chartControl)
        {
            // Matching by Series.Name means repeated calls replace the earlier series instead of
            // stacking duplicates on the chart.
            Series oldSeries = chartControl.Series.Cast<Series>().FirstOrDefault(s => s.Name == Series.Name);
            if (oldSeries != null)
            {
                chartControl.Series.Remove(oldSeries);
            }

            Series.View.Color = Color;
            chartControl.Series.Add(Series);
        }
    }

    public class Point
    {
        public double X;
        public double Y;
    }

}
