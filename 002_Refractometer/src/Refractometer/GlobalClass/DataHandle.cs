using System;
using DevExpress.XtraCharts;
using Globalization;
using Refractometer.Entities;

namespace Refractometer.GlobalClass
{
    public static class DataHandle
    {
        /// <summary>
        /// The derivative, pixel by pixel, of the measured signal over the calibration signal (the
        /// ratio the debug chart shows; 0 where either is 0): central differences inside, one-sided
        /// at both ends. The edge of the ratio shows as a spike.
        /// </summary>
        public static SignalChartSeries<float> CalculateDerivation(short[] calibrationSignal, short[] measuredSignal)
        {
            int count = Math.Min(calibrationSignal.Length, measuredSignal.Length);
            var ratio = new float[count];
            for (int i = 0; i < count; i++)
            {
                ratio[i] = calibrationSignal[i] != 0 && measuredSignal[i] != 0 ? (float)measuredSignal[i] / calibrationSignal[i] : 0;
            }
            var derivation = new float[count];
            for (int i = 0; i < count && count > 1; i++)
            {
                int low = Math.Max(i - 1, 0), high = Math.Min(i + 1, count - 1);
                derivation[i] = (ratio[high] - ratio[low]) / (high - low);
            }
            return new SignalChartSeries<float> { Series = new Series("求导结果".ToMultiLanguage(), ViewType.Line), DataArray = derivation, Color = System.Drawing.Color.Blue };
        }
    }
}
