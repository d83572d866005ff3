/*
 * Data-contract entry tying one TemperatureLookUp integer to a scale by ScaleId; ScaleInfo carries
 * a list of these, and the constructor zeroes all three members.
 */
using System.Runtime.Serialization;
namespace DataClass.Model
{
    [DataContract]
    public class ScaleTemperatureLookUpTable
    {
        public ScaleTemperatureLookUpTable()
        {
            ID = 0;
            ScaleId = 0;
          TemperatureLookUp  = 0;
        }
        [DataMember]
        public long ID { get; set; }

        [DataMember]
        public long ScaleId { get; set; }

        [DataMember]
        public long TemperatureLookUp { get; set; }
    }
}
