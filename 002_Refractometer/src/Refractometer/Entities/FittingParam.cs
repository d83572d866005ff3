/*
 * Carries fit input as separate X and Y arrays, a Length and Dimension, plus a point list.
 */
using System.Collections.Generic;

namespace Refractometer.Entities
{
    public class FittingParam 
    {
        public double[] xArray { get; set; }
        public double[] yArray { get; set; }
        public int Length { get; set; }
        public int Dimension { get; set; }
        public List<Point> PointsCollection = new List<Point>();
    }
}
