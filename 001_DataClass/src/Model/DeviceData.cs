/*
 * Holds one stored measurement of the DeviceData table, as read by DataConn.GetListFromDataTable
 * and written by DataSave.UpdateDeviceData; an ID of 0 marks a measurement not yet stored.
 */
using System;
namespace DataClass.Model
{
    [Serializable ]
    public class DeviceData
    {
        public
        DeviceData()
        {
            this.ID = 0;
            this.DeviceID = this.RecordName = this.ScaleName = this.CalcValue = "";
            this.Temperature = this.RefractiveIndex = 0;
            // The current local time is kept as text in M-d-yyyy H:m form, without leading zeros,
            // and is stored and compared as that text.
            this.LogTime = DateTime.Now.ToString("M-d-yyyy H:m");
        }
        public long ID { get; set; }

        public string DeviceID { get; set; }

        public string RecordName { get; set; }

        public string ScaleName { get; set; }

        public double Temperature { get; set; }
     
        public double RefractiveIndex { get; set; }

        public double resultValue { get; set; }

        public string CalcValue { get; set; }

        public string LogTime { get; set; }
    }
}
