/*
 * Two independent checks. The first is that LogHelper's log4net configuration writes info and
 * error entries to a file under the folder given by the MyDocuments environment variable. The
 * second is that LoadingHelper's popup disables its owner and closes on a request from another
 * thread.
 */
using System;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using Popups;
using Refractometer.GlobalClass;
using Xunit;

namespace Tests
{
    public class MiscTests
    {
        [Fact]
        public void Log_goes_to_the_file_named_by_log4net_config_under_the_logs_path()
        {
            string dir = Path.Combine(Path.GetTempPath(), "refr-logs-" + Guid.NewGuid().ToString("N"));
            // The variable is set before SetConfig reads the configuration, so the log path
            // resolves under the temporary folder.
            Environment.SetEnvironmentVariable("MyDocuments", dir);
            LogHelper.SetConfig(new FileInfo(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "log4net.config")));
            LogHelper.WriteLog("measurement saved");
            LogHelper.WriteErrorLog("port failed", new InvalidOperationException("no reply"));
            // Shutdown flushes and closes the appenders so that the file can be read in full.
            log4net.LogManager.Shutdown();
            string text = File.ReadAllText(Path.Combine(dir, "Refractometer.log"));
            Assert.Contains("INFO  Refractometer.GlobalClass.LogHelper - measurement saved", text);
            Assert.Contains("System.InvalidOperationException: no reply", text);
        }

        [Fact]
        public void Loading_popup_shows_its_text_and_closes_from_another_thread()
        {
            Ui.Run(() =>
            {
                using (var owner = new Form())
                {
                    owner.Show();
                    LoadingHelper.ShowLoading(owner, "读取中...", null, 0, true);
                    // The popup is found among the open forms by a label showing the text it was
                    // given.
                    var popup = Application.OpenForms.Cast<Form>().Single(f => f.Controls.OfType<Label>().Any(l => l.Text == "读取中..."));
                    Assert.False(owner.Enabled);
                    // CloseLoading runs on a pool thread, and Wait blocks the UI thread until that
                    // call returns. The popup's disposal is then awaited while WaitFor pumps.
                    Task.Run(() => LoadingHelper.CloseLoading()).Wait();
                    Ui.WaitFor(() => popup.IsDisposed);
                    Assert.True(owner.Enabled);
                }
            });
        }
    }
}
