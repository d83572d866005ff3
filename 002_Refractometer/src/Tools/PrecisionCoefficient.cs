using System.Globalization;

namespace Tools
{
    public static class PrecisionCoefficient
    {
        /// <summary>
        /// Rounds to the given number of significant digits, e.g. 0.000123456789 with 6 digits
        /// gives 0.000123457.
        /// </summary>
        public static double GetPrecisionCoefficient(double value, int digits)
        {
            return double.Parse(value.ToString("G" + digits, CultureInfo.InvariantCulture), CultureInfo.InvariantCulture);
        }
    }
}
