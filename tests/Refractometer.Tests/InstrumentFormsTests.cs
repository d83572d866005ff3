/*
 * Drives the dialogs of the settings and debug pages on the UI thread while a device process on a
 * private pty answers the instrument link, then reads the instrument back to check what each
 * dialog wrote. Each test instance starts its own device and opens the shared
 * RefractometerInstance link to it; Dispose closes the link and ends the process. WithDialog opens
 * a page and presses the button that shows the dialog. A timer then lets a callback fill and
 * submit it, and message box texts are recorded for the asserts.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Globalization;
using Refractometer;
using Refractometer.Entities;
using Refractometer.GlobalClass;
using Refractometer.Views;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The dialogs of the settings and debug pages (user-defined equation, standard values, 4-20 mA) against the
    /// device stand-in on a pty of their own (run with LD_PRELOAD=ptyshim.so, as the README test command does).
    /// </summary>
    public class InstrumentFormsTests : IDisposable
    {
        /// <summary>
        /// xUnit builds one instance per test, so each test's device gets a pty link path of its
        /// own.
        /// </summary>
        readonly string link = "/tmp/ttyRF" + Guid.NewGuid().ToString("N").Substring(0, 8);
        Process device;

        public InstrumentFormsTests()
        {
            string repo = AppDomain.CurrentDomain.BaseDirectory;
            while (!File.Exists(Path.Combine(repo, "stubs/RefractometerDevice/start.sh"))) repo = Path.GetDirectoryName(repo.TrimEnd('/'));
            // The link is one shared object; closing it first drops any port a previous test left
            // open.
            RefractometerInstance.Refractometer.Close();
            device = Process.Start(new ProcessStartInfo("sh", Path.Combine(repo, "stubs/RefractometerDevice/start.sh") + " " + link) { UseShellExecute = false, RedirectStandardInput = true });
            // Waits up to 100 × 50 ms = 5 s for the start script to create the pty link before
            // opening it.
            for (int i = 0; i < 100 && !File.Exists(link); i++) Thread.Sleep(50);
            Assert.True(RefractometerInstance.Refractometer.Open(link, 115200).Result);
        }

        public void Dispose()
        {
            RefractometerInstance.Refractometer.Close();
            // Sends a plain kill to the sh process, then gives it up to 5 s to exit.
            Process.Start("kill", device.Id.ToString()).WaitForExit();
            device.WaitForExit(5000);
        }

        /// <summary>
        /// Opens the dialog through the page's button and, a second after it shows (its own reading done), lets act
        /// drive it until act returns true; then after looks at the page.
        /// </summary>
        static List<string> WithDialog<TPage, TDialog>(string button, Func<TDialog, List<string>, bool> act, Action<TPage> after = null) where TPage : Form, new() where TDialog : Form
        {
            var messages = new List<string>();
            Ui.Run(() =>
            {
                // Reassigned before the timer starts, so both act and the returned list see the
                // recorded texts.
                messages = Ui.AnswerMessageBoxes();
                using (var page = new TPage())
                {
                    page.Show();
                    int ticks = 0;
                    var timer = new System.Windows.Forms.Timer { Interval = 100 };
                    timer.Tick += (s, e) =>
                    {
                        var dialog = Application.OpenForms.OfType<TDialog>().FirstOrDefault(f => f.Visible);
                        // ticks counts only ticks that find a visible dialog, so act first runs on
                        // the 11th, about 1.1 s after the dialog shows; returning false keeps the
                        // timer polling.
                        if (dialog != null && ++ticks > 10 && act(dialog, messages)) timer.Stop();
                    };
                    timer.Start();
                    Ui.Click(page, button);
                    // Runs once Click has returned, so it sees the page as the dialog left it.
                    after?.Invoke(page);
                }
            });
            return messages;
        }

        /// <summary>
        /// Reads a private instance field by reflection; a wrong name gives a null FieldInfo and a
        /// NullReferenceException.
        /// </summary>
        static T Field<T>(object o, string name) => (T)o.GetType().GetField(name, System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(o);

        [Fact]
        public void UserDefinedEquationIsSentAndShown()
        {
            string equation = null;
            WithDialog<FormSetting, FormSelf_calibration>("btn_ScalingForSelf", (d, shown) =>
            {
                string[] values = { "0", "0", "0", "0.5", "1.02", "-0.3" };
                for (int i = 0; i < 6; i++) Ui.Find<Control>(d, "tb_" + "ABCDEF"[i]).Text = values[i];
                Ui.Click(d, "btn_OK");
                return true;
            }, page => equation = Ui.Find<Control>(page, "tb_equation").Text);

            // With A, B and C at 0 the page text holds only the D, E and F terms, and a negative F
            // stays after the plus; the instrument read confirms that all six were sent.
            Assert.Equal("y = 0.5x²+1.02x+-0.3", equation);
            var read = RefractometerInstance.Refractometer.ReadSelfCalibration().Result;
            Assert.Equal(new[] { 0f, 0f, 0f, 0.5f, 1.02f, -0.3f }, new[] { read.A, read.B, read.C, read.D, read.E, read.F });
        }

        [Fact]
        public void StandardValuesAreWrittenToTheInstrument()
        {
            int step = 0;
            var messages = WithDialog<FormSetting, SetStandardValueForm>("btnSetStandardValue", (d, shown) =>
            {
                var rows = Field<List<StandardValueModel>>(d, "StandardValues");
                // The first call fills the dialog's private rows and sends them. Later calls wait
                // until the success text has been shown, then close the dialog.
                if (step == 0)
                {
                    rows.Clear();
                    rows.Add(new StandardValueModel { StandardValue = 10, MeasureValue = 10.4f });
                    rows.Add(new StandardValueModel { StandardValue = 20, MeasureValue = 20.5f });
                    Ui.Click(d, "btn_Send");
                    step = 1;
                    return false;
                }
                if (!shown.Contains(MultiLanguage.ToMultiLanguage("设置成功"))) return false;
                d.Close();
                return true;
            });

            Assert.Contains(MultiLanguage.ToMultiLanguage("设置成功"), messages);
            var (ok, value) = RefractometerInstance.Refractometer.ReadStandardValues().Result;
            Assert.True(ok);
            Assert.Equal(2, value.Num);
            Assert.Equal(new[] { 10f, 20f }, value.Standards.Take(2));
            Assert.Equal(new[] { 10.4f, 20.5f }, value.Measures.Take(2));
            // Two rows were sent, and MaxValue is expected to equal the larger standard, 20.
            Assert.Equal(20f, value.MaxValue);
        }

        [Fact]
        public void FourToTwentyDialogReadsOnOpenAndIsUsableUnderAWindowManager()
        {
            // a desktop's window manager makes the dialog the active form, which Mono's Form.Close respects
            string ready = Path.Combine(Path.GetTempPath(), "openbox-" + Guid.NewGuid().ToString("N"));
            var openbox = Process.Start(new ProcessStartInfo("openbox", "--startup \"touch " + ready + "\"") { UseShellExecute = false });
            // openbox runs its startup command once it is ready, so the touched file signals that;
            // the wait is up to 200 × 50 ms = 10 s.
            for (int i = 0; i < 200 && !File.Exists(ready); i++) Thread.Sleep(50);
            bool usable = false;
            try
            {
                WithDialog<FormDebug, Adjust420Form>("btn420Adjust", (d, shown) =>
                {
                    // Usable means the dialog accepts input and no open form still shows the
                    // reading label, checked about a second after the dialog appeared.
                    usable = d.Enabled && !Application.OpenForms.Cast<Form>().Any(f => f.Controls.OfType<Label>().Any(l => l.Text == "读取中..."));
                    // Cancel ends the dialog, so WithDialog can return.
                    d.DialogResult = DialogResult.Cancel;
                    return true;
                });
            }
            finally
            {
                openbox.Kill();
                openbox.WaitForExit();
                File.Delete(ready);
            }
            Assert.True(usable);
        }

        [Fact]
        public void FourToTwentyTableIsWrittenToTheInstrument()
        {
            int step = 0;
            var messages = WithDialog<FormDebug, Adjust420Form>("btn420Adjust", (d, shown) =>
            {
                if (step == 0)
                {
                    var points = Field<List<StandardValueModel>>(d, "Points");
                    // Five points: standards 4, 8, 12, 16 and 20, with measures 0.1 higher; the
                    // dialog's Points list must already hold at least five entries.
                    for (int i = 0; i < 5; i++) { points[i].StandardValue = 4 + 4 * i; points[i].MeasureValue = 4.1f + 4 * i; }
                    Ui.Click(d, "btn_Send");
                    step = 1;
                    return false;
                }
                if (!shown.Contains(MultiLanguage.ToMultiLanguage("设置成功"))) return false;
                d.Close();
                return true;
            });

            Assert.Contains(MultiLanguage.ToMultiLanguage("设置成功"), messages);
            var (ok, value) = RefractometerInstance.Refractometer.Read420Calibration().Result;
            Assert.True(ok);
            Assert.Equal(new[] { 4f, 8f, 12f, 16f, 20f }, value.Standards);
            Assert.Equal(new[] { 4.1f, 8.1f, 12.1f, 16.1f, 20.1f }, value.Measures);
        }
    }
}
