/*
 * Bundles a fit's formula text, an expression-string builder taking FittingParam and a double
 * array, and the fitted function.
 */
using System;

namespace Refractometer.Entities
{
    public class FitFormulation
    {
        public string ExpressionString { get; set; }
        public Func<FittingParam, double[], string> Expression { get; set; }
        public Func<double, double> FormulationFunc { get; set; }
    }
}
