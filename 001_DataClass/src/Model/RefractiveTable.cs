/*
 * Data-contract entry linking a scale, by ScaleId, to one refractive index and one scale value,
 * both held as integers; the constructor zeroes every member.
 */
using System.Runtime.Serialization;
namespace DataClass.Model
{
    [DataContract]
    public class RefractiveTable
    {
        public RefractiveTable()
        {
            ID = 0;
            ScaleId = 0;
            RefractiveIndex = 0; Scale=0;
        }
        [DataMember]
        public long ID { get; set; }

        [DataMember]
        public long ScaleId { get; set; }

        [DataMember]
        public long RefractiveIndex { get; set; }

        [DataMember]
        public int Scale { get; set; }
    }
}
