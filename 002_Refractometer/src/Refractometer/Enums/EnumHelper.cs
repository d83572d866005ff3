/*
 * Provides enum extension helpers. One turns enum values into their Description text and falls
 * back to the member name. Another maps signal kinds to fixed drawing colours.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Reflection;

namespace Refractometer.Enums
{
    public static class EnumHelper
    {
        public static string GetDescriptionFromValue<T>(this int value) where T : Enum
        {
            // An int that names no member of T gives null rather than throwing, so callers must
            // handle null.
            if (!Enum.IsDefined(typeof(T), value)) return null;
            return GetDescription((T)Enum.ToObject(typeof(T), value));
        }

        public static string GetDescription(this Enum value)
        {
            if (value == null) return string.Empty;
            // A combined or unnamed value has no matching field, so info is null and the ToString
            // text is returned.
            FieldInfo info = value.GetType().GetField(value.ToString());
            object attribute = info?.GetCustomAttributes(typeof(DescriptionAttribute), false).FirstOrDefault();
            return (attribute as DescriptionAttribute)?.Description ?? value.ToString();
        }
    }

    public static class SignalColorExtensions
    {
        private static readonly Dictionary<EnumSignalColor, Color> ColorMap = new Dictionary<EnumSignalColor, Color>
        {
            { EnumSignalColor.RawSignal, Color.Green },
            { EnumSignalColor.CaliSignal, Color.Red },
            { EnumSignalColor.RatioSignal, Color.Yellow },
            { EnumSignalColor.RawDarkSignal, Color.Purple },
            { EnumSignalColor.CaliDarkSignal, Color.Brown },
            { EnumSignalColor.RatioDarkSignal, Color.Blue },
        };

        public static Color ToColor(this EnumSignalColor colorEnum)
        {
            // Any kind not listed in ColorMap is drawn in black.
            return ColorMap.TryGetValue(colorEnum, out Color color) ? color : System.Drawing.Color.Black;
        }
    }
}
