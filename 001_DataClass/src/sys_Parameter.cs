/*
 * Keeps the program's user settings as appSettings entries in a config file under the user's
 * application-data folder, the directory where DataConn also keeps its database. Each setting
 * pairs a static string cache with a property. The getter reads the file only while the cache is
 * null or empty and writes a default back when the file has none. The setter writes to the file
 * only when the new value differs from the cache. Booleans are stored as "1" or "0", and
 * GetDataValue and SetDataValue open the file afresh on each call, reporting errors only to the
 * console.
 */
using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using System.Windows.Forms;


using System.Configuration;

namespace DataClass
{
    public class sys_Parameter
    {
        /// <summary>
        /// Also names the folder that DataConn uses for its database.
        /// </summary>
        public const string AppDirName = "Refractometer";

        /// <summary>
        /// Fixed once by the static constructor; both file helpers open this path.
        /// </summary>
        private static string configPath;
        static sys_Parameter()
        {
            string appDataDir = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), AppDirName);
            configPath = Path.Combine(appDataDir, "Refractometer.exe.config");
        }

        /// <summary>
        /// Null until the first get or set. The cached text, not the file, answers later reads.
        /// </summary>
        private static string m_bUseSheshidu;
        public static bool bUseSheshidu
        {
            get
            {
                if (string.IsNullOrEmpty(m_bUseSheshidu))
                {
                    m_bUseSheshidu = GetDataValue("bUseSheshidu");
                }
                if (string.IsNullOrEmpty(m_bUseSheshidu))
                {
                    m_bUseSheshidu = "1";
                    SetDataValue("bUseSheshidu", "1");
                }
                // Any stored text other than "1" reads as false.
                return m_bUseSheshidu.Equals("1");
            }
            set
            {
                string v = value ? "1" : "0";
                // If the getter has not run yet, the cache is null, so the first set always writes
                // to the file.
                if (!v.Equals(m_bUseSheshidu))
                {
                    SetDataValue("bUseSheshidu", v);
                }
                m_bUseSheshidu = v;
            }
        }

        private static string m_bRemember;
        public static bool isRemember
        {
            get
            {
                if (string.IsNullOrEmpty(m_bRemember))
                {
                    m_bRemember = GetDataValue("isRemember");
                }
                if (string.IsNullOrEmpty(m_bRemember))
                {
                    m_bRemember = "1";
                    SetDataValue("isRemember", m_bRemember);
                }
                return m_bRemember.Equals("1");
            }
            set
            {
                string v = value ? "1" : "0";
                if (!v.Equals(m_bRemember))
                {
                    SetDataValue("isRemember", v);
                }
                m_bRemember = v;
            }
        }


        private static string m_bAutoLogin;
        public static bool bAutoLogin
        {
            get
            {
                if (string.IsNullOrEmpty(m_bAutoLogin))
                {
                    m_bAutoLogin = GetDataValue("bAutoLogin");
                }
                if (string.IsNullOrEmpty(m_bAutoLogin))
                {
                    m_bAutoLogin = "0";
                    SetDataValue("bAutoLogin", m_bAutoLogin);
                }
                // Unlike the two settings above, this one defaults to "0", so it reads false until
                // set.
                return m_bAutoLogin.Equals("1");
            }
            set
            {
                string v = value ? "1" : "0";
                if (!v.Equals(m_bAutoLogin))
                {
                    SetDataValue("bAutoLogin", v);
                }
                m_bAutoLogin = v;
            }
        }

        private static string m_UserName;
        public static string UserName
        {
            get
            {
                if (string.IsNullOrEmpty(m_UserName))
                {
                    m_UserName = GetDataValue("m_UserName");
                }
                // Because "" counts as not cached, every read while the name is empty reads the
                // file again and writes "" back.
                if (string.IsNullOrEmpty(m_UserName))
                {
                    m_UserName = "";
                    SetDataValue("m_UserName", "");
                }
                return m_UserName;
            }
            set
            {
                // value must not be null, since Equals is called on it.
                if (!value.Equals(m_UserName))
                {
                    SetDataValue("m_UserName", value);
                }
                m_UserName = value;
            }
        }

        private static string m_UserPass;
        /// <summary>
        /// The password is stored in the settings file encrypted for the current user (DPAPI); a
        /// value that does not decrypt reads as "".
        /// </summary>
        public static string UserPass
        {
            get
            {
                if (string.IsNullOrEmpty(m_UserPass))
                {
                    // The stored text is Base64-decoded, unprotected for the current Windows user
                    // and read as UTF-8. Any failure along the way leaves "".
                    try { m_UserPass = Encoding.UTF8.GetString(ProtectedData.Unprotect(Convert.FromBase64String(GetDataValue("m_UserPass")), null, DataProtectionScope.CurrentUser)); }
                    catch { m_UserPass = ""; }
                }
                if (string.IsNullOrEmpty(m_UserPass))
                {
                    m_UserPass = "";
                    // An empty or undecryptable stored value is replaced in the file by "".
                    SetDataValue("m_UserPass", "");
                }
                return m_UserPass;
            }
            set
            {
                if (!value.Equals(m_UserPass))
                {
                    // The reverse of the read: UTF-8 bytes, protected for the current user, then
                    // Base64 text.
                    SetDataValue("m_UserPass", Convert.ToBase64String(ProtectedData.Protect(Encoding.UTF8.GetBytes(value), null, DataProtectionScope.CurrentUser)));
                }
                m_UserPass = value;
            }
        }

        private static string m_Language;
        public static string Language
        {
            get
            {
                if (string.IsNullOrEmpty(m_Language))
                {
                    m_Language = GetDataValue("m_Language");
                }
                // No default is written to the file for this setting, so an unset language stays
                // absent there.
                if (string.IsNullOrEmpty(m_Language))
                {
                    m_Language = "";
                }
                return m_Language;
            }
            set
            {
                if (!value.Equals(m_Language))
                {
                    SetDataValue("m_Language", value);
                }
                m_Language = value;
            }
        }

        /// <summary>
        /// Returns "" for a missing file, a missing key, a null value or any error, so callers
        /// cannot tell a missing setting from an empty one.
        /// </summary>
        private static string GetDataValue(string DataName)
        {
            string strValue = "";

            try
            {
                if (File.Exists(configPath))
                {
                    System.Configuration.ExeConfigurationFileMap file = new System.Configuration.ExeConfigurationFileMap();
                    file.ExeConfigFilename = configPath;

                    Configuration configuration = ConfigurationManager.OpenMappedExeConfiguration(file, ConfigurationUserLevel.None);

                    if (configuration.AppSettings.Settings[DataName] == null)
                    {
                        strValue = "";
                    }
                    else
                    {
                        strValue = configuration.AppSettings.Settings[DataName].Value;

                        if (strValue == null)
                        {
                            strValue = "";
                        }
                    }
                }
            }
            catch (Exception E)
            {
                Console.WriteLine(E.ToString());
                strValue = "";

            }

            return strValue;
        }

        /// <summary>
        /// Updates the key if it exists, otherwise adds it. A failed save is only logged, and the
        /// property setters still update their cache, so the new value then lasts only for this
        /// process.
        /// </summary>
        private static void SetDataValue(string DataName, string DataValue)
        {
            try
            {

                System.Configuration.ExeConfigurationFileMap file = new System.Configuration.ExeConfigurationFileMap();
                file.ExeConfigFilename = configPath;


                Configuration configuration = ConfigurationManager.OpenMappedExeConfiguration(file, ConfigurationUserLevel.None);
              
                if (configuration.AppSettings.Settings[DataName] != null)
                {
                    configuration.AppSettings.Settings[DataName].Value = DataValue;
                }
                else
                {
                    configuration.AppSettings.Settings.Add(DataName, DataValue);
                }

                // Modified mode saves only the settings that changed.
                configuration.Save(ConfigurationSaveMode.Modified);

            }
            catch (Exception e)
            {
                Console.WriteLine(e.ToString());
            }
        }
    }
}
