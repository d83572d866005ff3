using System.Linq;

namespace Tools
{
    /// <summary>
    /// Polynomial least-squares fit through CurveFitting.PolynomialFit.
    /// </summary>
    public class DataFitHelper
    {
        /// <summary>
        /// Fits the first length points with a polynomial of the given degree; the coefficients
        /// come back lowest power first (length dimension + 1).
        /// </summary>
        public double[] MultiLine(double[] x, double[] y, int length, int dimension)
        {
            return CurveFitting.PolynomialFit(x.Take(length).ToArray(), y.Take(length).ToArray(), dimension).Coefficients;
        }
    }
}
