/*
 * Asks the user whether to install an offered version. On yes, it downloads the installer into the
 * temporary folder, starts it and exits the application.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Globalization;
using WebAPI.Tables;

namespace WebAPI
{
    /// <summary>
    /// 新版本提示:确认后下载安装包并启动它,然后退出程序
    /// </summary>
    public class VersionUpdate
    {
        public void ShowUpgradeProgramForm(Versions version)
        {
            string text = string.Format("发现新版本 {0}，是否下载并安装?".ToMultiLanguage(), version.version) + Environment.NewLine + version.description;
            if (XtraMessageBox.Show(text, "检查更新".ToMultiLanguage(), MessageBoxButtons.YesNo) != DialogResult.Yes)
                return;
            try
            {
                // The file name is the last segment of the URL path; for example,
                // ".../files/setup.exe" becomes setup.exe in the temporary folder.
                string file = Path.Combine(Path.GetTempPath(), Path.GetFileName(new Uri(version.download_url).LocalPath));
                using (var client = new WebClient())
                    client.DownloadFile(version.download_url, file);
                Process.Start(file);
                Application.Exit();
            }
            catch (Exception ex)
            {
                // A failed download or start shows the message and leaves the program running.
                XtraMessageBox.Show("更新失败".ToMultiLanguage() + ": " + ex.Message);
            }
        }
    }
}
