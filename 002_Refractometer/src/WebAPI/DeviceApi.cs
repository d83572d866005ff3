/*
 * Looks up a server device record by chip serial, internal code or serial number through
 * GlobalApi.Request, returning null or an error message.
 */
using WebAPI.Tables;

namespace WebAPI
{
    public static class DeviceApi
    {
        /// <summary>
        /// 按芯片序列号、内码或序列号查找线上设备;没有时 info 为null
        /// </summary>
        public static string GetWebDeviceInfo(string chip_sn, string internal_code, string serial_number, out WebDeviceInfo info)
        {
            return GlobalApi.Request("GET", "devices" + GlobalApi.Query("chip_sn", chip_sn, "internal_code", internal_code, "serial_number", serial_number), null, out info);
        }
    }
}
