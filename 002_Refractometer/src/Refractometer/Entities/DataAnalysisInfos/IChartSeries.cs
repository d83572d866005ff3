/*
 * Contract for objects that fill their points and place themselves on a DevExpress ChartControl.
 */
using DevExpress.XtraCharts;

namespace Refractometer.Entities.DataAnalysisInfos
{
    public interface IChartSeries
    {
        void FillPoints();
        void SetOnChartContol(ChartControl chartControl);
    }
}
