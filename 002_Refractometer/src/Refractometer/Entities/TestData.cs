/*
 * A measurement row with an id, plus time, template, refractive index and concentration held as
 * strings.
 */
namespace Refractometer.Entities
{
    public class TestData
    {
        public int Id { get; set; }
        
        public string MeasureTime { get; set; }

        public string Template { get; set; }

        public string RefractiveIndex { get; set; }
       
        public string Concentration { get; set; }
       
    }
}
