/*
 * A base class connects the shared RefractometerInstance.Refractometer to a device process it
 * starts on a fresh pty path, and closes both in Dispose. OnPage shows a page on a UI thread.
 * Before the page opens, it removes MeasurePara handlers left by disposed forms; afterwards, it
 * removes the page's own handler. Idle pumps until the serial link's command lock has stayed free
 * for 300 ms, so that no command is still awaiting when a page or its thread goes.
 * MeasurementPageTests drives FormMain's single, continuous and active measurement, paging and
 * Excel export. It checks the grid, the private list_TestData field and TestData rows in SQLite,
 * and it deletes the rows it added in Dispose.
 */
using System;
using System.Collections.Generic;
using System.Data.SQLite;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using DataClass;
using Globalization;
using OfficeOpenXml;
using Refractometer;
using Refractometer.Entities;
using Refractometer.GlobalClass;
using Refractometer.Structs;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The instrument stand-in on a pty of its own, connected; and what the page tests share: a UI thread whose
    /// awaits come back to it, message boxes answered, file dialogs answered with a path.
    /// </summary>
    public abstract class PageTestBase : IDisposable
    {
        /// <summary>
        /// An eight-character random suffix gives each test its own pty path, so a device process
        /// left by an earlier test cannot be reached.
        /// </summary>
        readonly string link = "/tmp/ttyTrfa" + Guid.NewGuid().ToString("N").Substring(0, 8);
        readonly Process device;
        /// <summary>
        /// OnPage replaces this list on each run with the one that records that run's message
        /// boxes.
        /// </summary>
        protected List<string> Messages;

        /// <summary>
        /// ri is passed to the device process as the refractive index it reports; the tests'
        /// measured ranges sit around the default. The loop above climbs from the test's base
        /// directory to the first folder that holds the start script.
        /// </summary>
        protected PageTestBase(string ri = "1.34783")
        {
            string repo = AppDomain.CurrentDomain.BaseDirectory;
            while (!File.Exists(Path.Combine(repo, "stubs/RefractometerDevice/start.sh"))) repo = Path.GetDirectoryName(repo.TrimEnd('/'));
            // The shared instance is closed first so that a link still held from an earlier test
            // does not block the Open below.
            RefractometerInstance.Refractometer.Close();
            device = Process.Start(new ProcessStartInfo("sh", $"{Path.Combine(repo, "stubs/RefractometerDevice/start.sh")} {link} {ri} 20") { UseShellExecute = false, RedirectStandardInput = true });
            // This polls for up to 5 s (100 × 50 ms) for the pty to appear. It carries on either
            // way and leaves the failure to the Open assert.
            for (int i = 0; i < 100 && !File.Exists(link); i++) Thread.Sleep(50);
            var open = RefractometerInstance.Refractometer.Open(link, 115200);
            // The open is limited to 20 s. Because of &&, Result is read only once the task has
            // completed.
            Assert.True(open.Wait(20000) && open.Result, "the link did not open (a command of an earlier test still holds it?)");
        }

        /// <summary>
        /// Virtual so that a subclass can do its own cleanup first and then call this.
        /// </summary>
        public virtual void Dispose()
        {
            RefractometerInstance.Refractometer.Close();
            // The process is killed by id with the external kill command, and the test then waits
            // up to 5 s for it to exit.
            Process.Start("kill", device.Id.ToString()).WaitForExit();
            device.WaitForExit(5000);
        }

        /// <summary>Runs body on a UI thread with the page shown.</summary>
        protected void OnPage<T>(Action<T> body, Func<string, DialogResult> answer = null) where T : Form, new()
        {
            Ui.Run(() =>
            {
                // answer is passed through as given, including when it is null.
                Messages = Ui.AnswerMessageBoxes(answer);
                // pages of earlier tests, disposed but still subscribed, would stop pushed readings reaching this one
                var pushed = typeof(Refractometer_Class).GetField("MeasurePara", BindingFlags.NonPublic | BindingFlags.Instance);
                // The event's private backing delegate is read to find every handler whose target
                // is a disposed Form, and each one is removed. With no subscribers, the field is
                // null and the empty array keeps the loop valid.
                foreach (var stale in ((Delegate)pushed.GetValue(RefractometerInstance.Refractometer))?.GetInvocationList().Where(d => (d.Target as Form)?.IsDisposed == true) ?? new Delegate[0])
                    RefractometerInstance.Refractometer.MeasurePara -= (MeasureParaEvent)stale;
                // The page is disposed after body, on the same UI thread that created it.
                using (var page = new T())
                {
                    page.Show();
                    // Idle after Show lets the commands the page sends while loading finish before
                    // the body starts.
                    Idle();
                    // The finally builds a delegate equal to the page's own Refra_MeasurePara
                    // handler, since delegates compare by target and method, and unsubscribes it.
                    // Because throwOnBindFailure is false, a page without that method yields null,
                    // and the removal changes nothing.
                    try { body(page); Idle(); }
                    finally { RefractometerInstance.Refractometer.MeasurePara -= (MeasureParaEvent)Delegate.CreateDelegate(typeof(MeasureParaEvent), page, "Refra_MeasurePara", false, false); }
                }
            });
        }

        /// <summary>
        /// Reads a private instance field declared on the object's own type. An unknown name makes
        /// GetField return null, and the GetValue call then throws.
        /// </summary>
        protected static T Field<T>(object o, string name) => (T)o.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(o);

        /// <summary>Answers the next file dialog with path (typed into its name box, then its Open/Save button).</summary>
        protected static void AnswerFileDialog(string path)
        {
            // Mono's file dialog opens in the last folder it used, else on the desktop, and stops with a message where that folder is missing
            Directory.CreateDirectory(Environment.GetFolderPath(Environment.SpecialFolder.Desktop));
            // The Windows Forms assembly's internal dialog form type, looked up by name.
            var type = typeof(Form).Assembly.GetType("System.Windows.Forms.CommonDialog+DialogForm");
            // The timer ticks on the UI thread every 100 ms, also while the dialog's modal loop
            // runs. So it must be started before the click that opens the dialog.
            var timer = new System.Windows.Forms.Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                // If no dialog is visible yet, the tick returns and the next tick tries again.
                var form = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType() == type && f.Visible);
                if (form == null) return;
                timer.Stop();
                // The dialog form's owner field leads back to the FileDialog. Its file-name combo
                // box gets the path, and then its open/save handler runs as a button click would.
                var dialog = (FileDialog)type.GetField("owner", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
                ((ComboBox)typeof(FileDialog).GetField("fileNameComboBox", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(dialog)).Text = path;
                typeof(FileDialog).GetMethod("OnClickOpenSaveButton", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(dialog, new object[] { null, EventArgs.Empty });
            };
            timer.Start();
        }

        /// <summary>
        /// Pumps until no command is on the serial link for 300 ms: a command still awaiting when the page and its
        /// thread go would hold the link's lock for good (its continuation is posted to this thread).
        /// </summary>
        protected static void Idle()
        {
            // The page's serial link and its cmdLock semaphore. A CurrentCount of 0 means a
            // command holds the lock.
            var link = typeof(Refractometer_Class).GetField("serialPort", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(RefractometerInstance.Refractometer);
            var busy = (SemaphoreSlim)link.GetType().GetField("cmdLock", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(link);
            // quiet is the last moment the lock was seen busy. The loop ends once 300 ms pass with
            // the lock free, or after 20 s in all. For example, if the lock is busy until 1.0 s,
            // the loop returns at about 1.3 s.
            var quiet = DateTime.Now;
            for (var until = DateTime.Now.AddSeconds(20); DateTime.Now < until && (DateTime.Now - quiet).TotalMilliseconds < 300;)
            {
                if (busy.CurrentCount == 0) quiet = DateTime.Now;
                Application.DoEvents();
                Thread.Sleep(10);
            }
        }

        /// <summary>Lets the UI thread run for a while (pushed readings, awaits).</summary>
        protected static void Pump(int milliseconds)
        {
            // The UI thread handles posted work every 20 ms until the time is up, whatever
            // arrives.
            var until = DateTime.Now.AddMilliseconds(milliseconds);
            while (DateTime.Now < until) { Application.DoEvents(); Thread.Sleep(20); }
        }
    }

    public class MeasurementPageTests : PageTestBase
    {
        /// <summary>
        /// The highest DataId before this class's first test, taken once by the static initializer;
        /// ifnull turns an empty table into 0. Dispose deletes only rows after it whose
        /// concentration starts with 9.9 or 10.0, the readings these tests produce.
        /// </summary>
        static readonly long FirstId = Convert.ToInt64(DataConn.ExecuteSql("select ifnull(max(DataId),0) from TestData", null, true) ?? 0);

        static List<TestData> Shown(FormMain page) => Field<List<TestData>>(page, "list_TestData");
        static DataGridView Grid(FormMain page) => Ui.Find<DataGridView>(page, "gridControl1");
        static string Caption(string text) => MultiLanguage.ToMultiLanguage(text);

        /// <summary>
        /// Counts the TestData rows added after the given id.
        /// </summary>
        static long StoredSince(long id) => Convert.ToInt64(DataConn.ExecuteSql("select count(*) from TestData where DataId>@id", new[] { new SQLiteParameter("@id", id) }, true));

        static long LastId() => Convert.ToInt64(DataConn.ExecuteSql("select ifnull(max(DataId),0) from TestData", null, true));

        public override void Dispose()
        {
            // The rows are deleted before base.Dispose closes the link and stops the device
            // process.
            DataConn.ExecuteSql("delete from TestData where DataId>@id and (Concentration like '9.9%' or Concentration like '10.0%')", new[] { new SQLiteParameter("@id", FirstId) });
            base.Dispose();
        }

        /// <summary>Continuous measurement with these fields; waits for the run to end by itself.</summary>
        static void Continuous(FormMain page, string count, string interval)
        {
            Ui.Find<Control>(page, "tb_measureNum").Text = count;
            Ui.Find<Control>(page, "tb_measureJianGe").Text = interval;
            Ui.Click(page, "btn_ContinuousMeasure");
            // Waits up to 60 s for the private IsMeasuring flag to clear, which shows the run
            // stopped by itself.
            Ui.WaitFor(() => !Field<bool>(page, "IsMeasuring"), 60000);
        }

        [Fact]
        public void MeasureOnceAddsAGridRowAndATestDataRow()
        {
            OnPage<FormMain>(page =>
            {
                // The highest id before the click. The query below then finds only the row this
                // measurement stored.
                long before = LastId();
                Ui.Click(page, "btn_MeasureOne");
                Ui.WaitFor(() => Grid(page).Rows.Count == 1);

                var row = Grid(page).Rows[0];
                // The first reading gets row number 1.
                Assert.Equal(1, row.Cells["COLXUHAO"].Value);
                // The shown refractive index must fall in a narrow band around the default passed
                // to the device. Its concentration must be about 10.
                Assert.InRange(float.Parse((string)row.Cells["COLZHESHELV"].Value), 1.3468f, 1.3489f);
                Assert.InRange(float.Parse((string)row.Cells["COLNONGDU"].Value), 9.9f, 10.1f);
                object stored = DataConn.ExecuteSql("select RefractiveIndex from TestData where DataId>@id", new[] { new SQLiteParameter("@id", before) }, true);
                // The database holds the index as text, which is parsed with the invariant
                // culture.
                Assert.InRange(float.Parse((string)stored, System.Globalization.CultureInfo.InvariantCulture), 1.3468f, 1.3489f);
                Assert.Empty(Messages);
            });
        }

        [Fact]
        public void ContinuousMeasurementTakesTheCountAndTheSameButtonStopsIt()
        {
            OnPage<FormMain>(page =>
            {
                long before = LastId();
                Continuous(page, "3", "50");
                // Three readings are listed newest first (ids 3, 2, 1), and exactly three rows are
                // stored.
                Assert.Equal(new[] { 3, 2, 1 }, Shown(page).Select(t => t.Id));
                Assert.Equal(3, StoredSince(before));
                Assert.Equal(Caption("连续测量"), Ui.Find<Control>(page, "btn_ContinuousMeasure").Text);

                // empty count and interval take the code's defaults; the button, now "停止测量", stops the run
                Ui.Find<Control>(page, "tb_measureNum").Text = "";
                Ui.Find<Control>(page, "tb_measureJianGe").Text = "";
                Ui.Click(page, "btn_ContinuousMeasure");
                // When the run starts, the empty fields are replaced with 999999 readings and a
                // 1000 interval.
                Assert.Equal("999999", Ui.Find<Control>(page, "tb_measureNum").Text);
                Assert.Equal("1000", Ui.Find<Control>(page, "tb_measureJianGe").Text);
                Assert.Equal(Caption("停止测量"), Ui.Find<Control>(page, "btn_ContinuousMeasure").Text);
                // Single measurement is disabled while a continuous run is going.
                Assert.False(Ui.Find<Control>(page, "btn_MeasureOne").Enabled);
                // After five readings, a second click on the same button stops the run.
                Ui.WaitFor(() => Shown(page).Count == 5, 5000);
                Ui.Click(page, "btn_ContinuousMeasure");
                Ui.WaitFor(() => !Field<bool>(page, "IsMeasuring"), 5000);
                int stopped = Shown(page).Count;
                // The count stays the same over 1.5 s of pumping, which shows that no reading
                // arrives after the stop.
                Pump(1500);
                Assert.Equal(stopped, Shown(page).Count);
                Assert.True(Ui.Find<Control>(page, "btn_MeasureOne").Enabled);
                Assert.Equal(Caption("连续测量"), Ui.Find<Control>(page, "btn_ContinuousMeasure").Text);
            });
        }

        // The count and interval fields take digits and editing keys only: a typed letter is refused.
        [Fact]
        public void ALetterTypedIntoTheCountIsRefused()
        {
            OnPage<FormMain>(page =>
            {
                var count = Ui.Find<Control>(page, "tb_measureNum");
                // OnKeyPress is invoked by reflection to raise the field's KeyPress handlers.
                // Handled set to true means the key was refused.
                var onKeyPress = typeof(Control).GetMethod("OnKeyPress", BindingFlags.NonPublic | BindingFlags.Instance);
                var letter = new KeyPressEventArgs('a');
                var digit = new KeyPressEventArgs('7');
                var backspace = new KeyPressEventArgs('\b');
                onKeyPress.Invoke(count, new object[] { letter });
                onKeyPress.Invoke(count, new object[] { digit });
                onKeyPress.Invoke(count, new object[] { backspace });
                Assert.True(letter.Handled);
                Assert.False(digit.Handled);
                Assert.False(backspace.Handled);
            });
        }

        [Fact]
        public void ActiveModeShowsPushedReadingsUntilStopped()
        {
            OnPage<FormMain>(page =>
            {
                var button = Ui.Find<Control>(page, "btn_ActiveMeasurement");
                Ui.Click(page, "btn_ActiveMeasurement");
                // At least two rows show that readings keep being pushed, not just one.
                Ui.WaitFor(() => Grid(page).Rows.Count >= 2);
                Assert.True(GlobalParaMeter.IsActiveMeasurementing);
                Assert.Equal(Caption("关闭主动模式测量"), button.Text);
                // Continuous measurement is disabled while active mode runs, and enabled again
                // after the stop, as checked at the end.
                Assert.False(Ui.Find<Control>(page, "btn_ContinuousMeasure").Enabled);

                Ui.Click(page, "btn_ActiveMeasurement");
                Ui.WaitFor(() => button.Text == Caption("开始主动模式测量"));
                Assert.False(GlobalParaMeter.IsActiveMeasurementing);
                // A 300 ms pump lets a reading posted just before the stop land before the count
                // is taken.
                Pump(300);
                int stopped = Shown(page).Count;
                Pump(2000);
                Assert.Equal(stopped, Shown(page).Count);
                Assert.True(Ui.Find<Control>(page, "btn_ContinuousMeasure").Enabled);
            });
        }

        // A pushed reading changes the grid's list on the UI thread only: while that thread is busy, the list stays.
        [Fact]
        public void PushedReadingsWaitForTheUiThread()
        {
            OnPage<FormMain>(page =>
            {
                Ui.Click(page, "btn_ActiveMeasurement");
                Ui.WaitFor(() => Grid(page).Rows.Count >= 1);
                int shown = Shown(page).Count;
                // Thread.Sleep blocks the UI thread without pumping, so readings posted to it
                // cannot run and the list cannot change.
                Thread.Sleep(2500);   // longer than the instrument's push interval
                Assert.Equal(shown, Shown(page).Count);
                Ui.Click(page, "btn_ActiveMeasurement");
                // Active mode is stopped here so that its pushes do not outlive the page.
                Ui.WaitFor(() => !GlobalParaMeter.IsActiveMeasurementing);
            });
        }

        // 41 readings: 20 a page, newest first; previous/next stop at the ends; a jump outside 1..3 is ignored;
        // "清空数据" empties the grid and resets the pages.
        [Fact]
        public void PagesOfTwentyThenClearingTheGrid()
        {
            OnPage<FormMain>(page =>
            {
                // The label shows the current page and the page count.
                var pages = Field<DevExpress.XtraLayout.SimpleLabelItem>(page, "txtYeMa");
                var jump = Ui.Find<Control>(page, "tb_YeMa");
                // 41 readings in pages of 20 give 3 pages: page 1 holds ids 41 to 22, page 2 holds
                // 21 to 2, and page 3 holds id 1.
                Continuous(page, "41", "1");
                IEnumerable<int> Ids() => Grid(page).Rows.Cast<DataGridViewRow>().Select(r => (int)r.Cells["COLXUHAO"].Value);

                Assert.Equal("1/3", pages.Text);
                Assert.Equal(Enumerable.Range(22, 20).Reverse(), Ids());
                // a page is handed to the grid as a list, which the grid binds
                Assert.IsAssignableFrom<System.Collections.IList>(((DevExpress.XtraGrid.GridControl)Grid(page)).DataSource);
                Ui.Click(page, "btn_NextPage");
                Assert.Equal("2/3", pages.Text);
                Assert.Equal(Enumerable.Range(2, 20).Reverse(), Ids());
                Ui.Click(page, "btn_NextPage");
                // Two more clicks go from page 2 to 3 and then stay on 3, so next stops at the
                // last page.
                Ui.Click(page, "btn_NextPage");
                Assert.Equal("3/3", pages.Text);
                Assert.Equal(new[] { 1 }, Ids());
                Ui.Click(page, "btn_Previous");
                Assert.Equal("2/3", pages.Text);
                jump.Text = "1";
                Ui.Click(page, "btn_Skip");
                Assert.Equal("1/3", pages.Text);
                // Previous on page 1 stays on page 1.
                Ui.Click(page, "btn_Previous");
                Assert.Equal("1/3", pages.Text);
                // 4 is past the last page, 0 is before the first, and x is not a number; each
                // leaves page 1 shown.
                foreach (string wrong in new[] { "4", "0", "x" })
                {
                    jump.Text = wrong;
                    Ui.Click(page, "btn_Skip");
                    Assert.Equal("1/3", pages.Text);
                }

                Ui.Click(page, "btn_DelAll");
                Assert.Equal(0, Grid(page).Rows.Count);
                // An empty grid reports one page, not zero.
                Assert.Equal("1/1", pages.Text);
            });
        }

        [Fact]
        public void SaveToExcelWritesTheGridRows()
        {
            // A unique temporary path, so parallel or repeated runs do not share a file.
            string path = Path.Combine(Path.GetTempPath(), "rfa-" + Guid.NewGuid().ToString("N") + ".xlsx");
            List<TestData> rows = null;
            OnPage<FormMain>(page =>
            {
                Continuous(page, "2", "1");
                rows = Shown(page).ToList();
                // The answer is armed before the click, because the dialog blocks inside the click
                // handler.
                AnswerFileDialog(path);
                Ui.Click(page, "btn_SaveToExcel");
                // Every message shown is the save-success text.
                Assert.Equal(new[] { Caption("保存成功") }, Messages.Distinct());
            });
            using (var package = new ExcelPackage(new FileInfo(path)))
            {
                // Row 1 holds the translated headers. Rows 2 and 3 hold the two readings in grid
                // order, and row 4 is empty.
                var sheet = package.Workbook.Worksheets["Sheet1"];
                Assert.Equal(new[] { "序号", "测量时间", "温度(℃)", "折射率", "浓度" }.Select(Caption), Enumerable.Range(1, 5).Select(c => (string)sheet.Cells[1, c].Value));
                for (int i = 0; i < 2; i++)
                    Assert.Equal(new[] { rows[i].Id.ToString(), rows[i].MeasureTime, rows[i].Template, rows[i].RefractiveIndex, rows[i].Concentration },
                        Enumerable.Range(1, 5).Select(c => Convert.ToString(sheet.Cells[i + 2, c].Value)));
                Assert.Null(sheet.Cells[4, 1].Value);
            }
            // The file is deleted only when every assert passed.
            File.Delete(path);
        }
    }
}
