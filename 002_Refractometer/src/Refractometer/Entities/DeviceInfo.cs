/*
 * Holds the identity and version details of one instrument, with model, serial numbers and
 * hardware and software versions kept as separate fields, plus two flags.
 */
namespace Refractometer.Entities
{
    /// <summary>
    /// 设备信息, as read from the instrument at connect
    /// </summary>
    public class DeviceInfo
    {
        public ushort DeviceCode { get; set; }
        public string DisplayModel { get; set; }
        public string HardwareVersion { get; set; }
        public string InternalCode { get; set; }
        public string SerialNumber { get; set; }
        public string SoftwareVersion { get; set; }
        public string InternalChipSerialNumber { get; set; }
        public bool IsNeutral { get; set; }
        public bool IsPrototype { get; set; }
    }
}
