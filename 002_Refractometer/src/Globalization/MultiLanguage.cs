/*
 * Keeps the current language library in a static slot and translates runtime strings by looking up
 * their Chinese source text in its Strings table. ReadLanguageXml sets the current language and
 * builds a library from Languages/<language>.xml under the program folder. String elements fill
 * Strings, and Form elements with nested Item elements fill Forms. The library it returns is not
 * installed in GlobalLanguage by that method.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using Refractometer.Xmls;

namespace Globalization
{
    /// <summary>
    /// 语言类型(zh_cn为代码中的文字,不需翻译)
    /// </summary>
    public enum MultiLanguageType { zh_cn, en_us }

    /// <summary>
    /// 控件文字
    /// </summary>
    public class Item
    {
        public string Key { get; set; }
        public string Value { get; set; }
    }

    /// <summary>
    /// 窗体(或用户控件)的标题和控件文字
    /// </summary>
    public class FormItem
    {
        public string Key { get; set; }
        public string Value { get; set; }
        public List<Item> Controls { get; set; } = new List<Item>();
    }

    /// <summary>
    /// 语言库:窗体文字表和运行时字符串表(键为中文原文)
    /// </summary>
    public class LanguageLibrary
    {
        public List<FormItem> Forms { get; set; } = new List<FormItem>();
        public Dictionary<string, string> Strings { get; set; } = new Dictionary<string, string>();
    }

    public static class GlobalLanguage
    {
        private static LanguageLibrary languageLibrary = new LanguageLibrary();

        public static LanguageLibrary LanguageLibrary
        {
            get => languageLibrary;
            // Assigning null installs an empty library, so lookups do not meet a null library.
            set => languageLibrary = value ?? new LanguageLibrary();
        }

        public static MultiLanguageType Language { get; set; } = MultiLanguageType.zh_cn;
    }

    public static class MultiLanguage
    {
        /// <summary>
        /// 按中文原文查找当前语言的文字,没有时返回原文
        /// </summary>
        public static string ToMultiLanguage(this string text)
        {
            // A null text or a key missing from Strings gives the text back unchanged. With an
            // empty library, every lookup returns the Chinese original.
            if (text != null && GlobalLanguage.LanguageLibrary.Strings.TryGetValue(text, out string value))
                return value;
            return text;
        }

        /// <summary>
        /// 读取语言文件 Languages/{语言}.xml 并设置当前语言;中文没有文件时返回空库
        /// </summary>
        public static LanguageLibrary ReadLanguageXml(EnumLanguage language)
        {
            // Any language other than en_US maps to zh_cn, and the language is set even when no
            // file is found.
            GlobalLanguage.Language = language == EnumLanguage.en_US ? MultiLanguageType.en_us : MultiLanguageType.zh_cn;
            var library = new LanguageLibrary();
            // The file name is the enum name, e.g. en_US reads Languages/en_US.xml.
            string path = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Languages", language + ".xml");
            if (!File.Exists(path))
                return library;
            XElement root = XElement.Load(path);
            foreach (XElement s in root.Elements("String"))
                library.Strings[(string)s.Attribute("Key")] = (string)s.Attribute("Value");
            library.Forms = root.Elements("Form").Select(f => new FormItem
            {
                Key = (string)f.Attribute("Key"),
                Value = (string)f.Attribute("Value"),
                Controls = f.Elements("Item").Select(i => new Item { Key = (string)i.Attribute("Key"), Value = (string)i.Attribute("Value") }).ToList()
            }).ToList();
            return library;
        }
    }
}
