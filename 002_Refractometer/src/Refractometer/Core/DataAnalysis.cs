/*
 * Fits polynomial curves to calibration points and turns them into DevExpress chart series.
 * GetDataSeries drives the pipeline: CalculateFittingFormula copies the points into arrays and
 * GetFitFormulationCoefficients solves the fit. GetFitFormulation then wraps the coefficients as a
 * function plus display text, and that function is sampled both for plotting and for R².
 * SetControlChart draws each series as a styled line plus its raw points. InitDataChart marks one
 * series selected and copies its formula and R² onto DataChartInstance, which must be assigned
 * beforehand.
 */
using Refractometer.Entities;
using System;
using System.Collections.Generic;
using System.Linq;
using DevExpress.XtraCharts;
using System.Data;
using Refractometer.Utils;
using Globalization;
using Tools;
using WebAPI.Tables;
using WebAPI;
using Refractometer.Core;

namespace Refractometer.Core
{
    public class DataAnalysis
    {
        public DataAnalysis()
        {

        }

        /// <summary>
        /// Selection has to come first, because GenerateFuncFitFormulation reads the IsSelected
        /// flags that SetSeriesSelected has just written.
        /// </summary>
        public void InitDataChart(int WenduSelectedIndex)
        {
            SetSeriesSelected(DataChartInstance, WenduSelectedIndex);

            GenerateFuncFitFormulation(DataChartInstance);
        }

        private DataChart GenerateDataChart()
        {
            var dataChart = new DataChart();

            return dataChart;
        }

        public DataChart DataChartInstance { get; set; }

        /// <summary>
        /// Each data series becomes two chart series, a line and a points series, added in
        /// collection order.
        /// </summary>
        public void SetControlChart(ChartControl chartControl,  DataChart dataChart)
        {
            foreach (DataSeries dataSeries in dataChart.SeriesCollection)
            {
                SetSeriesOnCharControl(dataSeries,chartControl);
            }

            return;
        }

        public void SetSeriesOnCharControl(DataSeries dataSeries, ChartControl chartControl)
        {
            Series series = ReformSeries(dataSeries);
            chartControl.Series.Add(series);

            //数据采集点 曲线折点
            var pointSeries = new Series(MultiLanguage.ToMultiLanguage("采集值"), ViewType.Point);
            // The raw collected points get their own point series, coloured and tagged with the
            // same Index as the line, so both map back to one data series.
            pointSeries.Points.AddRange(dataSeries.DataCollectedPoints.Select(p => new SeriesPoint(p.X, p.Y)).ToArray());
            (pointSeries.View).Color = dataSeries.Color;
            pointSeries.Tag = dataSeries.Index;

            chartControl.Series.Add(pointSeries);


            // The Y axis range is taken from every series on the chart, lines and points, so
            // collected values outside the fitted curve and the series drawn before this one stay
            // visible; a null result leaves the axis as it was.
            var result = CoordinateSystemParameters.GetAllSeriesYRange(chartControl.Series.Cast<Series>().ToList());

            if (result != null)
            {
                CoordinateSystemParameters.SetYAxisRange(chartControl, result.Value.MinY, result.Value.MaxY);
            }
        }

        /// <summary>
        /// Styles the DevExpress series already held by the data series rather than a copy, so the
        /// returned object is dataSeries.Series itself. Its View must be a LineSeriesView, which
        /// holds for the Line series built in GetDataSeries.
        /// </summary>
        public Series ReformSeries(DataSeries dataSeries)
        {
            var series = dataSeries.Series;
            series.Name = dataSeries.Name;
            series.Tag = dataSeries.Index;

            (series.View).Color = dataSeries.Color;

            var viewLine = (LineSeriesView)series.View;

            // Fitted curves are drawn solid; lines running straight through the collected points
            // are dash-dot with rounded joins.
            if (dataSeries.isFitLine)
            {
                viewLine.LineStyle.DashStyle = DashStyle.Solid;
                viewLine.LineStyle.Thickness = 1;
            }
            else
            {
                viewLine.LineStyle.Thickness = 1;

                viewLine.LineStyle.DashStyle = DashStyle.DashDot;
                viewLine.LineStyle.LineJoin = System.Drawing.Drawing2D.LineJoin.Round;
            }

            return series;
        }        

        public DataSeries GetSeriesSelected(DataChart dataChart)
        {
            // Gives the first series flagged as selected, or null when none is; dataChart must not
            // be null here.
            var dataSeries = dataChart.SeriesCollection.Where(series => series.IsSelected == true).FirstOrDefault();

            return dataSeries;
        }

        public int GetSeriesSelectedIndex(DataChart dataChart)
        {
            if (dataChart == null)
            {
                return -1;
            }

            var dataSeriesCollection = dataChart.SeriesCollection.Where(series => series.IsSelected == true);

            if (dataSeriesCollection.Any() == false)
            {
                return -1;
            }

            var dataSeries = dataSeriesCollection.FirstOrDefault();

            return dataSeries.Index;
        }

        /// <summary>
        /// Each series whose Index equals the argument is selected and all others are cleared. An
        /// index that matches nothing, such as -1, leaves no series selected.
        /// </summary>
        public void SetSeriesSelected(DataChart dataChart, int index)
        {

            if (dataChart?.SeriesCollection == null || dataChart?.SeriesCollection?.Count == 0)
            {
                return;
            }

            foreach (DataSeries series in dataChart.SeriesCollection)
            {
                series.IsSelected = (series.Index == index);
            }

            return;
        }

        public void GenerateFuncFitFormulation(DataChart dataChart)
        {
            if (dataChart == null)
            {
                return;
            }


            // There are three cases. A selected series becomes current. With no selection but an
            // existing current series, the method returns early and keeps the formula and R²
            // already shown. With no selection and no current series, it falls back to the first
            // series, or to null for an empty collection.
            var SeriesSelected = GetSeriesSelected(dataChart);
            if (SeriesSelected == null && dataChart.CurrentDataSeries != null)
            {
                return;
            }

            if (SeriesSelected == null && dataChart.CurrentDataSeries == null)
            {
                SeriesSelected = dataChart.SeriesCollection.FirstOrDefault();
            }


            dataChart.CurrentDataSeries = SeriesSelected;

            // Formula text and R² are copied only for fitted series; for a raw-point line, the
            // previous values stay unchanged.
            if (dataChart?.CurrentDataSeries?.isFitLine == true)
            {
                dataChart.CurrentFittingFormula = SeriesSelected.FitFormulation.ExpressionString;
                dataChart.CurrentR2 = SeriesSelected.R2;
            }
        }

        /// <summary>
        /// Returns null when there are no points. With isFitLine false, the line runs straight
        /// through the collected points and no formula or R² is set. Otherwise the fitted function
        /// is sampled at generated x values for the curve and at the original x values for R².
        /// </summary>
        public DataSeries GetDataSeries(int id, IEnumerable<TDataInterface> table_DingBiaoDians, int dimension, bool isFitLine = true)
        {
            if (table_DingBiaoDians.Count() == 0)
            {
                return null;
            }
            var fittingFormula = CalculateFittingFormula(table_DingBiaoDians, dimension);

            var dsCoordinateSystemParameters = CoordinateSystemParameters.GetCoordinateSystemParameters(fittingFormula.xArray, fittingFormula.yArray, 0);


            DataSeries dataSeries = new DataSeries();
            dataSeries.CurrentFittingParam = fittingFormula;
            dataSeries.DataCollectedPoints = fittingFormula.PointsCollection;
            dataSeries.DSCoordinateSystemParameters = dsCoordinateSystemParameters;
            if (isFitLine == false)
            {
                dataSeries.isFitLine = false;
                dataSeries.Series = new Series(id.ToString(), ViewType.Line);

                dataSeries.Series.Points.AddRange(dataSeries.DataCollectedPoints.Select(p => new SeriesPoint(p.X, p.Y)).ToArray());
                return dataSeries;
            }

            // GenerateXValues fills DSCoordinateSystemParameters.xValues, which GetSeriesPoints
            // reads below, so it has to run first.
            dataSeries.DSCoordinateSystemParameters.GenerateXValues();

            var fittingFormulationCoefficients = GetFitFormulationCoefficients(fittingFormula);
            dataSeries.FitFormulation = GetFitFormulation(fittingFormula, fittingFormulationCoefficients);

            // Predicted values use the collected x values, so each one lines up with the matching
            // y in fittingFormula.yArray for the R² calculation.
            var PredictedValues = GetPredictedValues(fittingFormula.xArray, dataSeries.FitFormulation.FormulationFunc).ToArray();

            var SeriesPoints = GetSeriesPoints(dataSeries.DSCoordinateSystemParameters.xValues, dataSeries.FitFormulation.FormulationFunc);


            dataSeries.isFitLine = isFitLine;
            dataSeries.Series = new Series(id.ToString(), ViewType.Line);

            dataSeries.Series.Points.AddRange(SeriesPoints.Select(p => new SeriesPoint(p.X, p.Y)).ToArray());

            dataSeries.R2 = (float)CalculateHelper.CalculateRSquared(fittingFormula.yArray, PredictedValues);

            return dataSeries;
        }

        /// <summary>
        /// Runs the same fit as GetDataSeries without building any chart data; returns null when
        /// there are no points.
        /// </summary>
        public FitFormulation GetFormulation(IEnumerable<TDataInterface> rawDatas, int dimension)
        {
            if (rawDatas.Count() == 0)
            {
                return null;
            }
            var fittingFormula = CalculateFittingFormula(rawDatas, dimension);

            var fittingFormulationCoefficients = GetFitFormulationCoefficients(fittingFormula);

            return GetFitFormulation(fittingFormula, fittingFormulationCoefficients);
        }

        public List<Point> GetSeriesPoints(double[] xValues, Func<double, double> funcCalculation)
        {
            // Y values are rounded to 4 decimals, the same rounding GetPredictedValues applies to
            // the R² inputs.
            return xValues.Select(x => new Point()
            {
                X = x,
                Y = Math.Round(funcCalculation(x), 4)

            }).ToList();
        }

        public List<double> GetPredictedValues(double[] xValues, Func<double, double> funcCalculation)
        {
            return xValues.Select(x =>
                Math.Round(funcCalculation(x), 4)
            ).ToList();
        }
        public double[] GetFitFormulationCoefficients(FittingParam fittingParam)
        {
            var dataFitHelper = new DataFitHelper();

            // Dimension and Length go unchanged to DataFitHelper.MultiLine. Each returned
            // coefficient is then passed through PrecisionCoefficient.GetPrecisionCoefficient with
            // 6, and those adjusted values are what the function, the text and R² all use.
            double[] coefficients = dataFitHelper.MultiLine(fittingParam.xArray, fittingParam.yArray, fittingParam.Length, fittingParam.Dimension);

            for (int i = 0; i < coefficients.Length; i++)
            {
                coefficients[i] = PrecisionCoefficient.GetPrecisionCoefficient(coefficients[i], 6);
            }

            return coefficients;
        }

        public FitFormulation GetFitFormulation(FittingParam fittingParam, double[] coefficients)
        {
            FitFormulation fitFormulation = new FitFormulation();

            // Coefficient i multiplies x to the power i, so the array runs in ascending order:
            // {1.5, -2, 0, 1} evaluates 1.5 - 2x + x³.
            Func<double, double> funcCalculationGetY = x =>
            {
                double yAnswer = 0;
                for (int index = 0; index < coefficients.Length; index++)
                {
                    int step = index;
                    yAnswer += coefficients[index] * Math.Pow(x, step);
                }

                return yAnswer;
            };

            // The epsilon test drops only coefficients that are exactly zero, and a coefficient of
            // 1 is written as a bare power of x. So {1.5, -2, 0, 1} gives "y = 1.5-2*x+x^3". A
            // zero constant leaves the next term's sign in place, so {0, 2} gives "y = +2*x".
            Func<FittingParam, double[], string> Expression = (fit, coe) =>
            {
                if (coe == null || coe.Length == 0)
                {
                    return "y = 0";
                }

                string strExp = "y = ";

                for (int index = 0; index < coe.Length; index++)
                {
                    int step = index;
                    double coefficient = coe[index];

                    // 跳过系数为0的项
                    if (Math.Abs(coefficient) < double.Epsilon) continue;

                    // 处理符号
                    string sign = index == 0
                        ? (coefficient < 0 ? "-" : "")
                        : (coefficient > 0 ? "+" : "-");

                    // 格式化系数绝对值
                    double absCoeff = Math.Abs(coefficient);

                    // 构建每一项
                    string term;

                    // 常数项（x^0）
                    if (step == 0)
                    {
                        term = $"{absCoeff}";
                    }
                    // 一次项（x^1）
                    else if (step == 1)
                    {
                        term = absCoeff == 1 ? "x" : $"{absCoeff}*x";
                    }
                    // 高次项（x^2及以上）
                    else
                    {
                        term = absCoeff == 1 ? $"x^{step}" : $"{absCoeff}*x^{step}";
                    }

                    // 组合表达式
                    strExp += $"{sign}{term}";
                }

                // 处理全零系数情况（如{0,0,0}）
                return strExp == "y = " ? "y = 0" : strExp;
            };

            fitFormulation.FormulationFunc = funcCalculationGetY;
            fitFormulation.Expression = Expression;

            // ExpressionString is computed once here; the stored Expression delegate can rebuild
            // text for other coefficients.
            fitFormulation.ExpressionString = fitFormulation.Expression(fittingParam, coefficients);
            return fitFormulation;
        }

        /// <summary>
        /// The i-th entries of xArray, yArray and PointsCollection all come from the i-th item of
        /// rawDatas. That sequence is enumerated four times: once for each array, once for the list
        /// and once for the count.
        /// </summary>
        public FittingParam CalculateFittingFormula(IEnumerable<TDataInterface> rawDatas, int iDimension)
        {
            var xArray = rawDatas.Select(x => x.GetXValue()).ToArray();
            var yArray = rawDatas.Select(y => y.GetYValue()).ToArray();

            var pointsCollection = rawDatas.Select(x => new Point()
            {
                X = x.GetXValue(),
                Y = x.GetYValue()
            }).ToList();

            var result = new FittingParam()
            {
                xArray = xArray,
                yArray = yArray,
                Length = rawDatas.Count(),
                Dimension = iDimension,
                PointsCollection = pointsCollection
            };

            return result;
        }
    }
}
