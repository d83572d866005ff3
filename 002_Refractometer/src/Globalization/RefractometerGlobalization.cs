/*
 * Exposes the translation call, the language-file reader and the current library under the
 * program's namespace by forwarding each to the global Globalization classes, so both names reach
 * the same static state.
 */
namespace Refractometer.Globalization
{
    /// <summary>
    /// 程序命名空间内的多语言入口,转到全局命名空间 Globalization
    /// </summary>
    public static class MultiLanguage
    {
        public static string ToMultiLanguage(string text) => global::Globalization.MultiLanguage.ToMultiLanguage(text);

        public static global::Globalization.LanguageLibrary ReadLanguageXml(Xmls.EnumLanguage language) => global::Globalization.MultiLanguage.ReadLanguageXml(language);
    }

    public static class GlobalLanguage
    {
        public static global::Globalization.LanguageLibrary LanguageLibrary
        {
            get => global::Globalization.GlobalLanguage.LanguageLibrary;
            set => global::Globalization.GlobalLanguage.LanguageLibrary = value;
        }
    }
}
