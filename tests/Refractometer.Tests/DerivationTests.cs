/*
 * Checks DataHandle.CalculateDerivation, which takes a calibration and a measured pixel array and
 * returns one value per pixel, all following the measured/calibration ratio.
 */
using System;
using System.Linq;
using Refractometer.GlobalClass;
using Xunit;

namespace Tests
{
    public class DerivationTests
    {
        // FormDebug "计算求导结果": the edge of measured/calibration shows as the peak.
        [Fact]
        public void DerivativePeaksAtTheEdgeOfTheRatio()
        {
            short[] calibration = Enumerable.Repeat((short)1000, 100).ToArray();
            short[] measured = Enumerable.Range(0, 100).Select(i => (short)(i < 50 ? 200 : 900)).ToArray();

            var series = DataHandle.CalculateDerivation(calibration, measured);

            Assert.Equal(100, series.DataArray.Length);
            Assert.Equal(49, Array.IndexOf(series.DataArray, series.DataArray.Max()));
            // The ratio is 0.2 below pixel 50 and 0.9 from it, so (0.9 − 0.2) / 2 = 0.35 at 49;
            // pixel 50 gives the same, and IndexOf returns the first maximum.
            Assert.Equal(0.35f, series.DataArray[49], 4);
            Assert.Equal(0f, series.DataArray[10]);
        }

        // Dark pixels (0 in either signal) count as ratio 0, as in FormDebug's ratio curve.
        [Fact]
        public void ZeroPixelsGiveFiniteValues()
        {
            short[] calibration = { 1000, 0, 1000, 1000 };
            short[] measured = { 500, 500, 0, 500 };

            var series = DataHandle.CalculateDerivation(calibration, measured);

            // Ratios 0.5, 0, 0, 0.5: the ends give 0 − 0.5 and 0.5 − 0, the inner pixels (0 − 0.5)
            // / 2 and (0.5 − 0) / 2.
            Assert.Equal(new[] { -0.5f, -0.25f, 0.25f, 0.5f }, series.DataArray);
        }
    }
}
