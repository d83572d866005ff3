/*
 * Three bytes, four byte arrays and two reserve bytes; with no MarshalAs attributes, the arrays
 * have no fixed marshalled length.
 */
namespace Refractometer.Structs
{
    public struct SYS_STRUCT
    {
        public byte Flag;
        public byte DeviceCode;
        public byte OriginalNum;
        public byte[] InstrumentModel;
        public byte[] InstrumentSerial;
        public byte[] SoftwareVersion;
        public byte[] HardwareVersion;

        public byte reserve1;
        public byte reserve2;
    }
}
