/*
 * Data-contract entry tying one integer Temperature to a scale by ScaleId, kept in
 * ScaleInfo.ScaleTemperatureTable; the constructor zeroes all three members.
 */
using System.Runtime.Serialization;
namespace DataClass.Model
{
    [DataContract]
    public class ScaleTemperatureTable
    {
        public ScaleTemperatureTable()
        {
            ID = 0;
            ScaleId = 0;
            Temperature   = 0;
        }
        [DataMember]
        public long ID { get; set; }

        [DataMember]
        public long ScaleId { get; set; }

        [DataMember]
        public long Temperature { get; set; }
    }
}
