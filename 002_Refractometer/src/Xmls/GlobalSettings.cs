/*
 * Loads program info and user settings from XML files in an Xmls folder beside the executable,
 * using XmlSerializer. Nothing is cached: each read of ApplyInfo or ApplySetting opens the file
 * and returns a fresh object. A change to a property of the returned object is therefore lost
 * unless the whole object is assigned back to ApplySetting, which rewrites the file. A missing
 * file yields the property defaults below.
 */
using System;
using System.IO;
using System.Xml.Serialization;

namespace Refractometer.Xmls
{
    /// <summary>
    /// 语言,值为LCID(Program用它建立CultureInfo)
    /// </summary>
    public enum EnumLanguage { zh_CN = 2052, en_US = 1033 }

    /// <summary>
    /// 程序信息(Xmls/ApplyInfo.xml,随程序发布,只读)
    /// </summary>
    public class ApplyInfo
    {
        public string ApplyName { get; set; } = "Refractometer";
        public string VersionInfo { get; set; } = "";
        public string PlatformCode { get; set; } = "refractometer";
        public string BuildVersion { get; set; } = "0";
        public string LogsPath { get; set; } = "Logs";
        /// <summary>网络接口地址</summary>
        public string ApiBaseUrl { get; set; } = "http://127.0.0.1:18090/api/";
    }

    /// <summary>
    /// 用户设置(Xmls/ApplySetting.xml,读写)
    /// </summary>
    public class ApplySetting
    {
        public EnumLanguage Language { get; set; } = EnumLanguage.zh_CN;
        public int TimeInterval { get; set; } = 2000;
        public int TriggerMode { get; set; }
        public byte communicationType { get; set; } = 72;
        public int WuZhiType { get; set; }
        public float DigitalQuantity_4mA { get; set; }
        public float DigitalQuantity_20mA { get; set; } = 100;
        public int BaudRate_232 { get; set; }
        public int BaudRate_485 { get; set; }
        public bool IsUseUser_defined_flag_slots { get; set; }
        public int OutputType { get; set; }
    }

    /// <summary>
    /// 全局配置:每次读取都从文件读出,赋值ApplySetting即保存到文件
    /// </summary>
    public static class GlobalSettings
    {
        private static readonly string SettingsDirectory = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Xmls");

        /// <summary>
        /// A new read on each access, whereas GlobalApi.BaseUrl reads it only once.
        /// </summary>
        public static ApplyInfo ApplyInfo => Read<ApplyInfo>("ApplyInfo.xml");

        public static ApplySetting ApplySetting
        {
            get => Read<ApplySetting>("ApplySetting.xml");
            set
            {
                // Made first because File.Create fails when the folder does not exist.
                Directory.CreateDirectory(SettingsDirectory);
                // File.Create truncates an existing file, so the whole settings object is
                // rewritten each time.
                using (var stream = File.Create(Path.Combine(SettingsDirectory, "ApplySetting.xml")))
                    new XmlSerializer(typeof(ApplySetting)).Serialize(stream, value);
            }
        }

        private static T Read<T>(string fileName) where T : new()
        {
            string path = Path.Combine(SettingsDirectory, fileName);
            // A missing file gives defaults, but malformed XML makes Deserialize throw
            // InvalidOperationException to the caller.
            if (!File.Exists(path))
                return new T();
            using (var stream = File.OpenRead(path))
                return (T)new XmlSerializer(typeof(T)).Deserialize(stream);
        }
    }
}
