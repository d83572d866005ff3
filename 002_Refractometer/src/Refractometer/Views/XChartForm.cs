/*
 * Plots a fitted curve for the internal calibration points and shows its R2 and formula. Callers
 * fill InternalCalibration; the Load event or a change of degree then rebuilds the chart through
 * the shared DataAnalysis, which keeps the current chart for the R2 step. Exceptions go to the
 * injected message action.
 */
using Refractometer.Core;
using Refractometer.Entities;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace Refractometer.Views
{
    public partial class XChartForm : BaseForm
    {
        /// <summary>
        /// Callers fill this list before the form is shown. An empty list leaves the chart cleared
        /// and the R2 and formula boxes unchanged.
        /// </summary>
        public List<Table_InternalCalibration> InternalCalibration = new List<Table_InternalCalibration>();

        DataAnalysis InternalDataAnalysis = new DataAnalysis();
        public XChartForm(Action<string> _ShowMessageAction)
        {
            InitializeComponent();
            ShowMessageAction = _ShowMessageAction;
        }

        private Action<string> ShowMessageAction { get; set; }

        private void XChartForm_Load(object sender, EventArgs e)
        {
            RefreshChart();
        }

        public void RefreshChart()
        {
            try
            {
                this.Chart_FitEx.Series.Clear();
                if (InternalCalibration.Count() == 0)
                {
                    return;
                }

                DataChart InternalDataChart = new DataChart();

                // The combo lists degrees 1 to 5 in order, so index 0 gives degree 1. With nothing
                // selected, index -1 gives degree 0.
                int dimension = this.cbb_FitFormulateDimensionEx.SelectedIndex + 1;
                DataSeries FitData = InternalDataAnalysis.GetDataSeries(0, InternalCalibration, dimension, true);
                if (FitData == null)
                {
                    return;
                }

                FitData.Name = Globalization.MultiLanguage.ToMultiLanguage("拟合值");
                FitData.Index = 0;
                FitData.Color = System.Drawing.Color.Red;
                InternalDataChart.SeriesCollection.Add(FitData);

                InternalDataAnalysis.SetControlChart(Chart_FitEx, InternalDataChart);
                // This must be set before RefreshR2Data, which reads it to compute R2 and the
                // formula.
                InternalDataAnalysis.DataChartInstance = InternalDataChart;
                RefreshR2Data();
                Chart_FitEx.Refresh();

            }
            catch (Exception e)
            {
                ShowMessageAction(e.Message);
            }

        }

        private void RefreshR2Data()
        {
            InternalDataAnalysis.GenerateFuncFitFormulation(InternalDataAnalysis.DataChartInstance);
            // F6 keeps six decimals, so 0.9987654321 shows as 0.998765.
            this.tb_R2.Text = InternalDataAnalysis.DataChartInstance.CurrentR2.ToString("F6");
            this.tb_FitFormulaExpress.Text = InternalDataAnalysis.DataChartInstance.CurrentFittingFormula;
        }

        private void cbb_FitFormulateDimensionEx_SelectedIndexChanged(object sender, EventArgs e)
        {
            RefreshChart();
        }
    }
}
