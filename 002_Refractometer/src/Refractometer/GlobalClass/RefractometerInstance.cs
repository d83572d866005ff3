/*
 * Holds the one instrument connection used across the program. Each read-only property forwards to
 * that object, while PixelNum is stored here instead.
 */
namespace Refractometer.GlobalClass
{
    /// <summary>
    /// 全局唯一的折光仪连接
    /// </summary>
    public static class RefractometerInstance
    {
        public static Refractometer_Class Refractometer { get; } = new Refractometer_Class();

        public static bool IsConnected => Refractometer.IsConnected;

        public static string ConnectName => Refractometer.ConnectName;

        public static int Baud => Refractometer.Baud;

        public static string DisplayModel => Refractometer.Info.DisplayModel;

        public static string SerialNumber => Refractometer.Info.SerialNumber;

        /// <summary>
        /// 像元个数, read from the sensor info after connecting
        /// </summary>
        public static int PixelNum { get; set; }
    }
}
