/*
 * Shapes of a calibration record as Json.NET reads and writes them for GlobalApi. No attributes
 * rename the properties, so the lower-case and PascalCase names are the JSON keys as written. A
 * record holds correction points, the instruments it was downloaded to, a result state and a
 * temperature summary.
 */
using System;
using System.Collections.Generic;

namespace WebAPI.Tables
{
    /// <summary>
    /// 折光仪定标记录
    /// </summary>
    public class RefractionCalibrationRecord
    {
        /// <summary>
        /// Filled from the server's reply; PostCalibrationRecord returns it and
        /// PutCalibrationRecord puts it in the URL path.
        /// </summary>
        public string uid { get; set; }
        public string device_id { get; set; }
        /// <summary>
        /// Not nullable, so a missing or null value in the JSON leaves DateTime.MinValue.
        /// </summary>
        public DateTime created_at { get; set; }
        public DateTime updated_at { get; set; }
        public CoefficientDataDetail coefficient_data { get; set; }
        public RefractionCalibrationRecordDetail detail_data { get; set; }
        /// <summary>2 合格, 1 不合格</summary>
        public int result_state { get; set; }
        public string other_data { get; set; }
        public SummaryData summary_data { get; set; }
    }

    /// <summary>
    /// 修正点:像元位置-折射率
    /// </summary>
    public class RefractionCalibrationRecordRawdata
    {
        public int PixelPosition { get; set; }
        public float Refraction { get; set; }
    }

    public class CoefficientDataDetail
    {
        public List<RefractionCalibrationRecordRawdata> Rawdata { get; set; }
    }

    public class RefractionCalibrationRecordDetail
    {
        public List<CalibrationRecordDownloadDetail> DownloadDetails { get; set; }
    }

    /// <summary>
    /// 下载到仪器的记录
    /// </summary>
    public class CalibrationRecordDownloadDetail
    {
        public string ChipSn { get; set; }
        public int DeviceCode { get; set; }
        public string DeviceUid { get; set; }
        public string InternalNumber { get; set; }
        public string SerialNumber { get; set; }
        public DateTime DownloadTime { get; set; }
    }

    public class SummaryData
    {
        public float Temperature { get; set; }
    }
}
