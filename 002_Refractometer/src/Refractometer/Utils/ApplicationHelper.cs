/*
 * Restarts the program by starting a new copy of its executable, then killing the current process
 * without a normal shutdown.
 */
using System.Diagnostics;
using System.Windows.Forms;

namespace Refractometer.Utils
{
    /// <summary>
    /// Application Utilities
    /// </summary>
    public class ApplicationHelper
    {
        /// <summary>
        /// Restart Application
        /// </summary>
        public static void RestartApplication()
        {
            Process.Start(Application.ExecutablePath);
            Process.GetCurrentProcess().Kill();
        }
    }
}
