namespace Tools
{
    public static class CalculateHelper
    {
        /// <summary>
        /// R² = 1 - SSres/SStot of the predicted values against the actual ones, by CurveFitting's
        /// formula (a line through the origin with slope 1 maps each prediction onto itself).
        /// </summary>
        public static double CalculateRSquared(double[] actual, double[] predicted)
        {
            return CurveFitting.CalculateRSquared(predicted, actual, 0, 1);
        }
    }
}
