/*
 * Holds the application's shared static state: UI colours, the baud-rate tables, the UI culture
 * name, one web-service proxy, the logged-in user and the lists fetched from the server for that
 * user. The static constructor reads the UI culture, gives the proxy a cookie container and
 * attaches one completion handler for each of three async calls. Setting LoginUser to a non-null
 * user starts those three calls and then raises OnUserChange. Each completion handler replaces its
 * cached array and raises OnGetServerDataCompleted with a ServerDataType tag, so listeners must
 * subscribe before the replies arrive to hear about them.
 */
using System;
using System.Collections.Generic;
using System.Drawing;

namespace DataTransfer
{
    public class Constant
    {
        // 用户界面默认颜色
        public static Color Blue = Color.FromArgb(255, 255, 255), DarkBlue = Color.FromArgb(255, 255, 255),
                            White = Color.FromArgb(255, 255, 255), lightBlue = Color.FromArgb(212, 242, 254),
                            lightRed = Color.FromArgb(246, 182, 182);
        // 鼠标Enter效果使用的颜色
        public static Color MouseEnterColor = Color.FromArgb(587202559), MouseLeaveColor = Color.Transparent;

        /// <summary>
        /// Entries line up by index with ComBaudList, and each label starts with that index: entry
        /// 3 reads "3： Baud  9600" and ComBaudList[3] is 9600.
        /// </summary>
        public static String[] ComBaudListName = new String[]
        {
            "0： Baud  1200",
            "1： Baud  2400",
            "2： Baud  4800",
            "3： Baud  9600",
            "4： Baud 14400",
            "5： Baud 19200",
            "6： Baud 28800",
            "7： Baud 38400",
            "8： Baud 57600",
            "9： Baud 76800",
            "10：Baud115200",
        };

        /// <summary>
        /// Eleven rates, indices 0 to 10; keep this order and count in step with ComBaudListName.
        /// </summary>
        public static int[] ComBaudList = new int[]
        {
            1200,2400,4800,9600,14400,19200,28800,38400,57600,76800,115200
        };

        /// <summary>
        /// The static constructor overwrites this with the current UI culture name, so "en-US" is
        /// never what callers see.
        /// </summary>
        public static String CultureName = "en-US";
        /// <summary>
        /// This is an exact, case-sensitive comparison, so "zh-TW" or a bare "zh" gives false.
        /// </summary>
        public static Boolean isZhcn
        {
            get
            {
                return CultureName.Equals("zh-CN");
            }
        }
        public static Boolean isDe
        {
            get
            {
                return CultureName.Equals("de-DE");
            }
        }
        // WebSerrvice通信模块
        public static WebReference.PcInterface_WebService interfaceService = new WebReference.PcInterface_WebService();
        /// <summary>
        /// Replaced by the first non-empty record name the server returns for the logged-in user.
        /// </summary>
        public static string currentSaveDataName = Properties.Resources.txt_NewRecord;
        public static bool isDefaultDataName = true;
        // 当前登录用户
        private static WebReference.web_user m_LoginUser = null;

        /// <summary>
        /// These start as empty arrays rather than null, so code can iterate them before any server
        /// reply; LoginUser also passes them as the userState of the async calls.
        /// </summary>
        public static WebReference.ScaleInfo[] ScaleInfos = new WebReference.ScaleInfo[0];
        public static List<WebReference.ScaleUnit> ScaleUnits = new List<WebReference.ScaleUnit>();
        public static WebReference.web_user_setRange[] user_Ranges = new WebReference.web_user_setRange[0];
        public static String[] user_SaveDataNames = new String[0];
        static Constant()
        {
            CultureName = System.Globalization.CultureInfo.CurrentUICulture.Name;

            // A single cookie container on the shared proxy keeps any session cookie across every
            // later call made through it.
            interfaceService.CookieContainer = new System.Net.CookieContainer();
            interfaceService.getUserRangeListCompleted += new DataTransfer.WebReference.getUserRangeListCompletedEventHandler(interfaceService_getUserRangeListCompleted);
            interfaceService.getScaleListCompleted += new DataTransfer.WebReference.getScaleListCompletedEventHandler(interfaceService_getScaleListCompleted);
            interfaceService.getUserDeviceDataRecordNameListCompleted += new DataTransfer.WebReference.getUserDeviceDataRecordNameListCompletedEventHandler(interfaceService_getUserDeviceDataRecordNameListCompleted);
        }

        /// <summary>
        /// A null Result leaves the previous names untouched and raises nothing. Otherwise the
        /// array is replaced and only the first non-empty name is looked at, because both branches
        /// break. For example, ["", "Batch A"] gives currentSaveDataName "Batch A" and
        /// isDefaultDataName false. An empty array, or one with only empty names, leaves both
        /// fields as they were but still raises the event.
        /// </summary>
        private static void interfaceService_getUserDeviceDataRecordNameListCompleted(object sender, WebReference.getUserDeviceDataRecordNameListCompletedEventArgs e)
        {
            try
            {
                if (e.Result != null)
                {
                    user_SaveDataNames = e.Result;
                    foreach (string name in user_SaveDataNames)
                    {
                        if (!string.IsNullOrEmpty(name))
                        {
                            currentSaveDataName = name;
                            if (Properties.Resources.txt_NewRecord.Equals(name))
                            {
                                isDefaultDataName = true;
                                break;
                            }
                            else
                            {
                                isDefaultDataName = false;
                                break;
                            }
                        }
                    }
                    if (OnGetServerDataCompleted != null)
                    {
                        OnGetServerDataCompleted.Invoke(ServerDataType.user_SaveDataNames);
                    }
                }
            }
            catch { }
        }

        /// <summary>
        /// A null Result keeps the old ScaleInfos and raises no event. Any exception, including one
        /// thrown by a listener, is swallowed.
        /// </summary>
        private static void interfaceService_getScaleListCompleted(object sender, WebReference.getScaleListCompletedEventArgs e)
        {
            try
            {
                if (e.Result != null)
                {
                    ScaleInfos = e.Result;
                    if (OnGetServerDataCompleted != null)
                    {
                        OnGetServerDataCompleted.Invoke(ServerDataType.ScaleInfo);
                    }
                }
            }
            catch { }
        }

        /// <summary>
        /// This handler follows the same pattern as the scale list, storing the result in
        /// user_Ranges and tagging the event web_user_setRange.
        /// </summary>
        private static void interfaceService_getUserRangeListCompleted(object sender, WebReference.getUserRangeListCompletedEventArgs e)
        {
            try
            {
                if (e.Result != null)
                {
                    user_Ranges = e.Result;
                    if (OnGetServerDataCompleted != null)
                    {
                        OnGetServerDataCompleted.Invoke(ServerDataType.web_user_setRange);
                    }
                }
            }
            catch { }
        }

        public static event d_UserChange OnUserChange = null;
        public static event d_getServerDataCompleted OnGetServerDataCompleted = null;

        /// <summary>
        /// Assigning null only clears the stored user: it starts no requests and raises no
        /// OnUserChange.
        /// </summary>
        public static WebReference.web_user LoginUser
        {
            get
            {
                return m_LoginUser;
            }
            set
            {
                m_LoginUser = value;
                if (value != null)
                {
                    // These calls only start the requests. Their results arrive later through the
                    // handlers wired in the static constructor, in no order this code fixes.
                    interfaceService.getScaleListAsync(ScaleInfos);
                    interfaceService.getUserRangeListAsync(user_Ranges);
                    interfaceService.getUserDeviceDataRecordNameListAsync(user_SaveDataNames);


                    // An exception from one OnUserChange subscriber is swallowed here, and any
                    // subscribers after it in the invocation list do not run.
                    try
                    {
                        if (OnUserChange != null)
                        {
                            OnUserChange.Invoke(value);
                        }
                    }
                    catch { }
                }
            }
        }
    }
}
