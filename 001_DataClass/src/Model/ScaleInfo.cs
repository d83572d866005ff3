/*
 * Describes one measuring scale as a data contract: names, descriptions and attention texts each
 * with a _zh counterpart, a unit code, a decimal count, range bounds, temperature-compensation
 * flags and the lists of table entries that belong to the scale. The constructor sets text to ""
 * and every list to an empty list, so callers can add to them at once. toJson turns the object
 * into JSON text with the data-contract serializer. Members without DataMember, such as
 * ScaleUserData and ScaleUnitName, are left out of the JSON.
 */
using System;

using System.Collections.Generic;
using System.IO;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Json;
using System.Text;

namespace DataClass.Model
{
    [DataContract()]
    public class ScaleInfo
    {
        public ScaleInfo()
        {
            this.ID = 0;
            this.IsSystem = 0;

            this.ScaleName = "";
            this.ScaleName_zh = "";
            this.ScaleDes = "";
            this.ScaleDes_zh = "";
            this.Attention = "";
            this.Attention_zh = "";
            // ScalePoint starts at 3, and Display, sort and ver at 1. Members not set here, such
            // as IsOver and the L and R bounds, stay 0.
            this.ScalePoint = 3;
            this.ScaleUnit = 0;
            this.IsTC = 0;
            this.TcStartWd = 0;
            this.Display = 1;
            this.sort = 1;
            this.ver = 1;

            this.RefractiveTable = new List<RefractiveTable>();
            this.ScaleTemperatureTable = new List<ScaleTemperatureTable>();
            this.ScaleTemperatureLookUpTable = new List<ScaleTemperatureLookUpTable>();
            this.ScaleUserData = new List<ScaleUserData>();
        }
        [DataMember]
        public uint ID { get; set; }
        [DataMember]
        public Int16 IsSystem { get; set; }
        [DataMember]
        public string ScaleName { get; set; }
        [DataMember]
        public string ScaleName_zh { get; set; }
        [DataMember]
        public string ScaleDes { get; set; }
        [DataMember]
        public string ScaleDes_zh { get; set; }
        [DataMember]
        public string Attention { get; set; }
        [DataMember]
        public string Attention_zh { get; set; }

        [DataMember]
        public int ScaleUnit { get; set; }

        /// <summary>
        /// Codes 1 to 5 and 99 map to unit symbols; any other code, including the default 0, gives
        /// "". The value is computed on each read and is not serialized.
        /// </summary>
        public string ScaleUnitName
        {
            get {
                if (ScaleUnit == 1) return "%";
                if (ScaleUnit == 2) return "‰";
                if (ScaleUnit == 3) return "RI";
                if (ScaleUnit == 4) return "℃";
                if (ScaleUnit == 5) return "℉";
                if (ScaleUnit == 99) return "°Bé";
                return "";
            }
        }

        [DataMember]
        public int ScalePoint { get; set; }

        [DataMember]
        public Int16 IsOver { get; set; }
        [DataMember]
        public long RefractiveIndexL { get; set; }
        [DataMember]
        public long RefractiveIndexR { get; set; }
        [DataMember]
        public long ScaleL { get; set; }
        [DataMember]
        public long ScaleR { get; set; }

        [DataMember]
        public List<RefractiveTable> RefractiveTable { get; set; }

        [DataMember]
        public Int16 IsTC { get; set; }
        [DataMember]
        public Int16 TcStartWd { get; set; }

        [DataMember]
        public List<ScaleTemperatureLookUpTable> ScaleTemperatureLookUpTable { get; set; }
        [DataMember]
        public List<ScaleTemperatureTable> ScaleTemperatureTable { get; set; }

        [DataMember]
        public Int16 Display { get; set; }
        [DataMember]
        public long sort { get; set; }
        [DataMember]
        public int ver { get; set; }

        public List<ScaleUserData> ScaleUserData { get; set; }

        /// <summary>
        /// The serializer writes UTF-8 JSON into a memory stream, which is rewound and read back
        /// whole. Property names become keys and the lists become arrays.
        /// </summary>
        public string toJson()
        {
            var serializer = new DataContractJsonSerializer(this.GetType());
            var ms = new MemoryStream();
            serializer.WriteObject(ms, this);
            byte[] jsonBytes = new byte[ms.Length];
            ms.Position = 0;
            ms.Read(jsonBytes, 0, (int)ms.Length);
            return Encoding.UTF8.GetString(jsonBytes);
        }
    }
}
