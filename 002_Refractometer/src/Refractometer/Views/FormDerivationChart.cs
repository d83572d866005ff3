/*
 * Displays a series handed in by the caller: the constructor only stores it, and the chart is
 * filled and attached on load, so the series must be complete before the form is shown. Any error
 * in that step is shown as a message rather than thrown.
 */
using System;
using Refractometer.Entities;

namespace Refractometer.Views
{
    /// <summary>
    /// Shows the derivative curve that DataHandle.CalculateDerivation gives.
    /// </summary>
    public partial class FormDerivationChart : BaseForm
    {
        private readonly SignalChartSeries<float> DerivationSeries;

        public FormDerivationChart(SignalChartSeries<float> derivationSeries)
        {
            InitializeComponent();
            DerivationSeries = derivationSeries;
        }

        private void FormDerivationChart_Load(object sender, EventArgs e)
        {
            try
            {
                DerivationSeries.FillPoints();
                DerivationSeries.SetOnChartContol(chartControl1);
                chartControl1.RefreshData();
            }
            catch (Exception ex)
            {
                ShowErrorMessage(ex);
            }
        }
    }
}
