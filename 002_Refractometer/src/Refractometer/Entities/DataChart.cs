using System.Collections.Generic;

namespace Refractometer.Entities
{
    /// <summary>
    /// The fitted series of one chart, the series selected among them and its formula and R².
    /// </summary>
    public class DataChart
    {
        public List<DataSeries> SeriesCollection { get; set; } = new List<DataSeries>();

        public DataSeries CurrentDataSeries { get; set; }

        public string CurrentFittingFormula { get; set; }

        public double CurrentR2 { get; set; }
    }
}
