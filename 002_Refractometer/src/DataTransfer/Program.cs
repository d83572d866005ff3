/*
 * Starts the application. It first chooses the culture from the stored language setting, before
 * any localized resource is read. It then asks a web service whether a newer client exists and may
 * stop there. Finally it shows the login dialog and runs the main form only after a successful
 * login.
 */
using System;
using System.Windows.Forms;
using DataTransfer.Login;

namespace DataTransfer
{
    static class Program
    {
        /// <summary>
        /// 应用程序的主入口点。
        /// </summary>
        [STAThread]
        static void Main()
        {
            //Formain获取资源比较特殊，需区分下初始化语言
            string language = DataClass.sys_Parameter.Language;
            // An empty stored language keeps the default culture name; any other value replaces
            // it, so later code that reads Constant.CultureName sees the chosen one.
            if (string.IsNullOrEmpty(language))
            {
                language = Constant.CultureName;
            }
            else if(!language.Equals(Constant.CultureName))
            {
                Constant.CultureName = language;
            }

            System.Globalization.CultureInfo newCulture = new System.Globalization.CultureInfo(Constant.CultureName);
            System.Threading.Thread.CurrentThread.CurrentCulture = newCulture;
            // Setting Resources.Culture makes the generated resource properties return text for
            // this culture; the default record name is read afterwards so it comes out in that
            // language.
            DataTransfer.Properties.Resources.Culture = newCulture;
            Constant.currentSaveDataName = DataTransfer.Properties.Resources.txt_NewRecord;
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            // The update check runs after visual styles are enabled because it may open a dialog;
            // returning false ends the program.
            if (!checkVersion()) return;
            
            Login.Login login = new Login.Login(2);
            // Any result other than OK from the login dialog ends the program without opening the
            // main form.
            if (login.ShowDialog() == DialogResult.OK)
            {
                Application.Run(new Formain());
            }
            
        }

        private static bool checkVersion()
        {
            try
            {
                Version version = System.Reflection.Assembly.GetExecutingAssembly().GetName().Version;
                // Packs the version into one integer for comparison with the server: 1.2.3 becomes
                // 10000 + 200 + 3 = 10203, which keeps the ordering correct only while minor and
                // build stay below 100.
                int appversion = version.Major * 10000 + version.Minor * 100 + Convert.ToInt32(version.Build);

                WebReference.pc_version pv = Constant.interfaceService.CheckPcVersion(appversion);


                // An update dialog appears only when the server reports a larger number; the
                // Chinese message is used when Constant.isZhcn is set.
                if (pv.AppVersion > appversion)
                {
                    upd.FormUpdateDialog upg;
                    if (Constant.isZhcn)
                    {
                        upg = new upd.FormUpdateDialog(pv.updateMessage_zh, pv.forceUpdate==1);
                    }
                    else
                    {
                        upg = new upd.FormUpdateDialog(pv.updateMessage, pv.forceUpdate==1);
                    }
                    upg.ShowDialog();
                    // Only a forced update stops startup; otherwise startup goes on once the
                    // dialog is closed.
                    if (pv.forceUpdate == 1)
                    {
                        return false;
                    }
                }
            }
            catch (Exception ee)
            {
                // Any failure, such as an unreachable service, is written to the console and
                // startup continues as if no update existed.
                Console.WriteLine(ee.ToString());
            }

            return true;
        }
    }
}
