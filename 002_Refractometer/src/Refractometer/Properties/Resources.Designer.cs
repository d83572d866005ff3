namespace Refractometer.Properties
{
    using System.Drawing;

    /// <summary>
    /// 强类型资源类(对应 Properties/Resources.resx)
    /// </summary>
    internal class Resources
    {
        private static global::System.Resources.ResourceManager resourceMan;

        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                {
                    resourceMan = new global::System.Resources.ResourceManager("Refractometer.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        internal static global::System.Globalization.CultureInfo Culture { get; set; }

        internal static Bitmap bitbug_favicon => (Bitmap)ResourceManager.GetObject("bitbug_favicon", Culture);

        internal static DevExpress.Utils.Svg.SvgImage bo_address => (DevExpress.Utils.Svg.SvgImage)ResourceManager.GetObject("bo_address", Culture);

        internal static Bitmap groupfieldcollection_32x32 => (Bitmap)ResourceManager.GetObject("groupfieldcollection_32x32", Culture);

        internal static Bitmap pageinfo_32x32 => (Bitmap)ResourceManager.GetObject("pageinfo_32x32", Culture);

        internal static Bitmap pagesetup_32x32 => (Bitmap)ResourceManager.GetObject("pagesetup_32x32", Culture);

        internal static Bitmap properties_32x32 => (Bitmap)ResourceManager.GetObject("properties_32x32", Culture);
    }
}
