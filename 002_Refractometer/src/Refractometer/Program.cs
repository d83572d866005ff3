/*
 * Starts the refractometer desktop app: it sets visual styles, logging and the UI language from
 * stored settings, then uses a named mutex so only one instance shows the login form, while a
 * second launch shows a message and exits.
 */
using DevExpress.LookAndFeel;
using DevExpress.XtraEditors;
using log4net;
using static Refractometer.Xmls.GlobalSettings;
using System;
using System.Threading;
using System.Windows.Forms;


namespace Refractometer
{ 
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            // Set log file path in environment
            Environment.SetEnvironmentVariable("MyDocuments", ApplyInfo.LogsPath);
            // The environment variable is set first so that a log4net config that refers to it
            // resolves to the logs folder.
            GlobalClass.LogHelper.SetConfig(new System.IO.FileInfo("log4net.config"));

            // Set language
            System.Threading.Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo((int)ApplySetting.Language);
            Globalization.GlobalLanguage.LanguageLibrary = Globalization.MultiLanguage.ReadLanguageXml(ApplySetting.Language);



            // Single application instance control using mutex
            string instance = "RefractometerAppMutex";
            // Asking for initial ownership and then calling WaitOne(0) checks without blocking: it
            // returns true when this process holds the mutex and false when another running
            // instance holds it.
            System.Threading.Mutex mutex = new System.Threading.Mutex(true, instance);
            try
            {
                if (mutex.WaitOne(0, false))
                {
                    Application.Run(new FormLogin());
                    mutex.ReleaseMutex();
                }
                else
                {
                    XtraMessageBox.Show("程序已经在运行!");
                    Application.Exit();
                }
            }
            catch (AbandonedMutexException)
            {
                // WaitOne throws this when an earlier instance ended without releasing the mutex,
                // and this thread then owns it, so the app still starts.
                Application.EnableVisualStyles();
                Application.Run(new FormLogin());
            }
            finally
            {
                // Runs on every path, including after the message box, to free the mutex handle.
                mutex.Close();
            }
        }
    }
}
