/*
 * Serializable pair of a refractive index and a scale value for one scale, held as doubles, unlike
 * the integer RefractiveTable; ScaleInfo leaves these out of its JSON.
 */
using System;
namespace DataClass.Model
{
    [Serializable ]
    public class ScaleUserData
    {
        public ScaleUserData()
        {
            this.ID = 0;
            this.ScaleId = 0;
            this.RefractiveIndex = 0;

            this.Scale = 0;
        }
        public long ID { get; set; }
        public long ScaleId { get; set; }
        public double RefractiveIndex { get; set; }
        public double Scale { get; set; }
    }
}
