/*
 * Fits straight-line, polynomial, exponential, logarithmic and power models to paired x and y
 * samples, and reports the coefficients with a coefficient of determination. The exponential,
 * logarithmic and power models are reduced to LinearFit by taking natural logs of x, y or both.
 * Where the model multiplies, the intercept is then mapped back with Math.Exp. LinearFit and
 * PolynomialFit hand the fitting to MathNet.Numerics but compute R² themselves from the residuals,
 * and polynomial predictions go through EvaluatePolynomial. Each result class holds its
 * coefficients and writes the fitted equation through ToString.
 */
using System;
using MathNet.Numerics;
using System.Linq;

public class CurveFitting
{
    /// <summary>
    /// SimpleRegression.Fit returns the intercept first and the slope second; x and y are read
    /// pairwise by index, so they should have the same length.
    /// </summary>
    public static LinearFitResult LinearFit(double[] x, double[] y)
    {
        var (a, b) = MathNet.Numerics.LinearRegression.SimpleRegression.Fit(x, y); // y = a + bx
        double rSquared = CalculateRSquared(x, y, a, b);
        return new LinearFitResult { A = a, B = b, RSquared = rSquared };
    }

    /// <summary>
    /// Coefficients come back in ascending power order, which EvaluatePolynomial and
    /// PolynomialFitResult.ToString both rely on.
    /// </summary>
    public static PolynomialFitResult PolynomialFit(double[] x, double[] y, int degree)
    {
        double[] coefficients = MathNet.Numerics.Fit.Polynomial(x, y, degree); // y = a + bx + cx^2 + ...
        double rSquared = CalculatePolynomialRSquared(x, y, coefficients);
        return new PolynomialFitResult { Coefficients = coefficients, Degree = degree, RSquared = rSquared };
    }

    /// <summary>
    /// Fits y = A·e^(Bx) as the line ln y = ln A + Bx, so every y must be positive, since Math.Log
    /// gives NaN for negatives and negative infinity for zero. RSquared is that of the log-space
    /// line, not of the original y.
    /// </summary>
    public static ExponentialFitResult ExponentialFit(double[] x, double[] y)
    {
        double[] logY = y.Select(val => Math.Log(val)).ToArray(); // 对y进行自然对数变换
        LinearFitResult linearFitResult = LinearFit(x, logY);
        double a = Math.Exp(linearFitResult.A); // 对截距进行指数变换
        double b = linearFitResult.B;
        return new ExponentialFitResult { A = a, B = b, RSquared = linearFitResult.RSquared };
    }

    /// <summary>
    /// Fits y = A + B·ln x, so every x must be positive; A and B pass through unchanged because the
    /// model is already linear in ln x.
    /// </summary>
    public static LogarithmicFitResult LogarithmicFit(double[] x, double[] y)
    {
        double[] logX = x.Select(val => Math.Log(val)).ToArray(); // 对x进行自然对数变换
        LinearFitResult linearFitResult = LinearFit(logX, y);
        return new LogarithmicFitResult { A = linearFitResult.A, B = linearFitResult.B, RSquared = linearFitResult.RSquared };
    }

    /// <summary>
    /// Fits y = A·x^B as ln y = ln A + B·ln x, so both x and y must be positive; RSquared again
    /// describes the log-log line.
    /// </summary>
    public static PowerFitResult PowerFit(double[] x, double[] y)
    {
        double[] logX = x.Select(val => Math.Log(val)).ToArray(); // 对x进行自然对数变换
        double[] logY = y.Select(val => Math.Log(val)).ToArray(); // 对y进行自然对数变换
        LinearFitResult linearFitResult = LinearFit(logX, logY);
        double a = Math.Exp(linearFitResult.A); // 对截距进行指数变换
        double b = linearFitResult.B;
        return new PowerFitResult { A = a, B = b, RSquared = linearFitResult.RSquared };
    }

    /// <summary>
    /// Computes R² = 1 − SSres/SStot. Example: for x = {1,2,3}, y = {2,4,7}, intercept −0.667 and
    /// slope 2.5, SSres is 0.167 and SStot is 12.667, giving about 0.987. If all y are equal, SStot
    /// is zero and the division yields NaN or negative infinity.
    /// </summary>
    internal static double CalculateRSquared(double[] x, double[] y, double intercept, double slope)
    {
        double meanY = y.Average();
        double ssTotal = y.Sum(val => Math.Pow(val - meanY, 2));

        double[] residuals = new double[y.Length];
        for (int i = 0; i < y.Length; i++)
        {
            double yPredict = intercept + slope * x[i];
            residuals[i] = y[i] - yPredict;
        }

        double ssResidual = residuals.Sum(val => Math.Pow(val, 2));
        double rSquared = 1 - (ssResidual / ssTotal);

        return rSquared;
    }

    /// <summary>
    /// Works like CalculateRSquared but predicts through EvaluatePolynomial, so any degree works.
    /// </summary>
    private static double CalculatePolynomialRSquared(double[] x, double[] y, double[] coefficients)
    {
        double meanY = y.Average();
        double ssTotal = y.Sum(val => Math.Pow(val - meanY, 2));

        double[] residuals = new double[y.Length];
        for (int i = 0; i < y.Length; i++)
        {
            double yPredict = EvaluatePolynomial(x[i], coefficients);
            residuals[i] = y[i] - yPredict;
        }

        double ssResidual = residuals.Sum(val => Math.Pow(val, 2));
        double rSquared = 1 - (ssResidual / ssTotal);

        return rSquared;
    }

    /// <summary>
    /// Sums coefficients[i]·x^i; for example, {1,2,3} at x = 2 gives 1 + 4 + 12 = 17. Empty
    /// coefficients give 0.
    /// </summary>
    public static double EvaluatePolynomial(double x, double[] coefficients)
    {
        double result = 0;
        for (int i = 0; i < coefficients.Length; i++)
        {
            result += coefficients[i] * Math.Pow(x, i);
        }
        return result;
    }
}

public class LinearFitResult
{
    public double A { get; set; }
    public double B { get; set; }
    public double RSquared { get; set; }

    public override string ToString()
    {
        return $"y = {A:F6} + {B:F6} * x (R² = {RSquared:F6})";
    }
}

public class PolynomialFitResult
{
    public double[] Coefficients { get; set; }
    public int Degree { get; set; }
    public double RSquared { get; set; }

    /// <summary>
    /// Writes the terms in ascending power, so a negative coefficient appears as "+ -value".
    /// </summary>
    public override string ToString()
    {
        string equation = "y = ";
        for (int i = 0; i < Coefficients.Length; i++)
        {
            if (i == 0)
                equation += $"{Coefficients[i]:F6}";
            else
                equation += $" + {Coefficients[i]:F6} * x^{i}";
        }
        return equation + $" (R² = {RSquared:F6})";
    }
}

/// <summary>
/// A is the multiplier and B the rate in the exponent, matching ExponentialFit.
/// </summary>
public class ExponentialFitResult
{
    public double A { get; set; }
    public double B { get; set; }
    public double RSquared { get; set; }

    public override string ToString()
    {
        return $"y = {A:F6} * e^({B:F6} * x) (R² = {RSquared:F6})";
    }
}

public class LogarithmicFitResult
{
    public double A { get; set; }
    public double B { get; set; }
    public double RSquared { get; set; }

    public override string ToString()
    {
        return $"y = {A:F6} + {B:F6} * ln(x) (R² = {RSquared:F6})";
    }
}

public class PowerFitResult
{
    public double A { get; set; }
    public double B { get; set; }
    public double RSquared { get; set; }

    public override string ToString()
    {
        return $"y = {A:F6} * x^{B:F6} (R² = {RSquared:F6})";
    }
}
