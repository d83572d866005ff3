/*
 * Tests DataAnalysis fitting. GetDataSeries turns calibration points into a series carrying its
 * fit and R². InitDataChart and SetControlChart put series onto a chart. GetFormulation fits pixel
 * positions to refractive index.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Refractometer.Core;
using Refractometer.Entities;
using Xunit;

namespace Tests
{
    public class FittingTests
    {
        /// <summary>
        /// Pairs ri[i] with brix[i] as calibration points; brix must be at least as long as ri.
        /// </summary>
        private static List<Table_DingBiaoDian> Points(double[] ri, double[] brix)
        {
            return ri.Select((x, i) => new Table_DingBiaoDian { ZHESHELV_DINGBIAO = (float)x, NONGDU_DINGBIAO = (float)brix[i] }).ToList();
        }

        // FormScaling.AddLineChart → SetSeriesVisible → RefreshR2Data: fit, select, formula and R².
        [Fact]
        public void CalibrationPointsGiveFormulaAndR2OfTheSelectedTemperature()
        {
            var analysis = new DataAnalysis();
            var chart = new DataChart();
            var series = analysis.GetDataSeries(0, Points(new[] { 1.333, 1.343, 1.353, 1.363 }, new[] { 0.0, 7.0, 14.0, 21.0 }), 1, true);
            series.Index = 0;
            chart.SeriesCollection.Add(series);
            // The series index and the chart are set before InitDataChart(0), which then fills the
            // chart's current formula and R² that the asserts read.
            analysis.DataChartInstance = chart;

            analysis.InitDataChart(0);

            // The points lie on one line: slope 7 / 0.01 = 700 and intercept 0 − 700 × 1.333 =
            // −933.1, so R² is 1 and x = 1.348 gives −933.1 + 943.6 = 10.5.
            Assert.Equal("y = -933.1+700*x", chart.CurrentFittingFormula);
            Assert.Equal(1.0, chart.CurrentR2, 6);
            Assert.Equal(10.5, series.FitFormulation.FormulationFunc(1.348), 3);
        }

        // FormScaling's "采集点折线图": one series per temperature on one chart; the Y axis holds the points of all of them.
        [Fact]
        public void AChartOfSeveralSeriesShowsThePointsOfEach()
        {
            var analysis = new DataAnalysis();
            var chart = new DataChart();
            var low = analysis.GetDataSeries(0, Points(new[] { 1.333, 1.343, 1.353 }, new[] { 0.0, 7.0, 14.0 }), 0, false);
            var high = analysis.GetDataSeries(1, Points(new[] { 1.40, 1.42, 1.44 }, new[] { 45.0, 55.0, 65.0 }), 0, false);
            (low.Index, high.Index) = (0, 1);
            chart.SeriesCollection.Add(low);
            chart.SeriesCollection.Add(high);
            using (var control = new DevExpress.XtraCharts.ChartControl())
            {
                analysis.SetControlChart(control, chart);
                // The Y range must reach from at most 0, the lowest concentration of the low
                // series, to at least 65, the highest of the high series.
                var axis = ((DevExpress.XtraCharts.XYDiagram)control.Diagram).AxisY.WholeRange;
                Assert.InRange(Convert.ToDouble(axis.MinValue), double.MinValue, 0.0);
                Assert.InRange(Convert.ToDouble(axis.MaxValue), 65.0, double.MaxValue);
            }
        }

        [Fact]
        public void R2OfAScatteredLineIsOneMinusResidualOverTotal()
        {
            var series = new DataAnalysis().GetDataSeries(0, Points(new[] { 1.333, 1.340, 1.350, 1.360, 1.370 }, new[] { 0.0, 5.0, 12.0, 19.0, 26.5 }), 1, true);

            // These points are off a straight line, so R² falls just below 1; it is compared to 4
            // decimals.
            Assert.Equal(0.99982, series.R2, 4);
        }

        // Coefficients keep 6 significant digits: a pixel → refractive index curve has an x² term
        // near 1e-9 that rounding to 6 decimals would drop.
        [Fact]
        public void SmallHighOrderCoefficientsSurviveThePrecisionRule()
        {
            double[] pixel = { 300, 900, 1500, 2100, 2700, 3300 };
            var points = pixel.Select(p => new Table_InternalCalibration { POSITION_XIUZHENG = (float)p, ZHESHELV_XIUZHENG = (float)(1.30 + 1.2e-4 * p + 2e-9 * p * p) }).ToList();

            var formulation = new DataAnalysis().GetFormulation(points, 2);

            // At x = 3000 the x² term adds 2e-9 × 9e6 = 0.018; a coefficient rounded to 6 decimals
            // would be 0 and miss this 4-decimal check.
            Assert.Equal(1.30 + 1.2e-4 * 3000 + 2e-9 * 3000 * 3000, formulation.FormulationFunc(3000), 4);
            Assert.Contains("*x^2", formulation.ExpressionString);
        }
    }
}
