/*
 * Creates and updates refraction calibration records on the server through GlobalApi.Request.
 */
using WebAPI.Tables;

namespace WebAPI
{
    /// <summary>
    /// 折光仪定标记录
    /// </summary>
    public static class RefractionCalibrationApi
    {
        public static string PostCalibrationRecord(RefractionCalibrationRecord record, out string uuid)
        {
            string message = GlobalApi.Request("POST", "refraction-calibration-records", record, out RefractionCalibrationRecord created);
            // The server's reply supplies the new uid, which PutCalibrationRecord takes as its
            // path key. It is null when the request fails or the reply has no data.
            uuid = created?.uid;
            return message;
        }

        public static string PutCalibrationRecord(string uuid, RefractionCalibrationRecord record)
        {
            return GlobalApi.Request("PUT", "refraction-calibration-records/" + System.Uri.EscapeDataString(uuid ?? ""), record, out object _);
        }
    }
}
