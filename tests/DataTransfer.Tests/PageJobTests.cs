using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using DataTransfer;
using DataTransfer.myControl;
using DataTransfer.Properties;
using DataTransfer.WebReference;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using Xunit;
using static Tests.Ui;

namespace Tests
{
    /// <summary>
    /// The record name, range, Excel export and exchange jobs of DataTransfer's pages, logged in to the web service
    /// stand-in as its starter account. Dialogs and message boxes the jobs open are answered by <see cref="Answer"/>.
    /// </summary>
    public class PageJobTests : IDisposable
    {
        readonly Formain form;
        /// <summary>
        /// Today's date, for the day-wide query of the rows a test saves.
        /// </summary>
        readonly string today = DateTime.Now.ToString("yyyy-MM-dd");

        public PageJobTests()
        {
            StandInServer.Ensure();
            // Logs in directly, without the login dialog.
            Constant.LoginUser = Constant.interfaceService.CheckUserLogin(StandInServer.User, StandInServer.Password, 2);
            // Both lists fill in later; the pages need them, so the form is built only once both
            // are non-empty.
            Pump(() => Constant.ScaleInfos.Length > 0 && Constant.user_Ranges.Length > 0);
            form = new Formain();
            form.m_CurDevice = new DataTransfer.DeviceInfo("USB Serial (COM3)", em_DevType.Com) { 仪表编号 = "DT-TEST-1" };
            // the scales the instrument holds; uc_Measurement labels the ranges of these
            foreach (string n in new[] { "Brix", "Salinity", "nD" })
                form.m_CurDevice.有效刻线.Add(new DataTransfer.ScaleInfo(0, form.m_CurDevice.有效刻线.Count) { 刻线名称 = n, 刻线中文名称 = "" });
            form.Show();
            Application.DoEvents();
        }

        public void Dispose() { form.Dispose(); }

        [Fact]
        public void MeasurementIsSavedUnderTheChosenRecordName()
        {
            uc_Measurement uc = Page<uc_Measurement>(form);
            string name = "Batch " + Guid.NewGuid().ToString("N").Substring(0, 6);
            // the record name icon opens FormSaveDialog over a dimmed backdrop
            Answer(() => Call(uc, "pic_RecordName_Click"), f =>
            {
                // Answer passes every other visible form to this callback on every tick, the main
                // window included, so only FormSaveDialog is acted on.
                if (!(f is FormSaveDialog)) return;
                f.Controls.OfType<ComboBox>().First().Text = name;
                ((Button)f.AcceptButton).PerformClick();
            });
            Assert.Equal(name, uc.RecordName);
            Assert.Equal(name, Constant.currentSaveDataName);

            // the instrument's reply to 测量: 1.3478 nD at 25.0 °C; the service computes the ranges' values
            Call(uc, "SetDeviceInfo", DataTransfer.Protocol.Protocol.ProtocolType.测量,
                new DataTransfer.Protocol.MesureInfo { 测量值 = 13478, 小数点位数 = 4, 温度测量值 = 250 });
            Button save = Field<Button>(uc, "bt_SaveData");
            // Waits until the page has taken the reading and Save is enabled; an alarm reading
            // leaves Save off (see NewReadingIsNotSavedWithTheLastReadingsScaleValues).
            Pump(() => save.Enabled);
            // Waits until the button text reads btn_Save again, so that the save has run its
            // course before the shown messages are checked.
            List<string> shown = Answer(() => { save.PerformClick(); Pump(() => save.Text == Resources.btn_Save); });

            Assert.Equal(new[] { Resources.info_SaveOK }, shown);
            user_saveddata[] rows = Constant.interfaceService.getUserDeviceData(name, -20, 100, today + " 00:00:00", today + " 23:59:59");
            // One row for each configured range, matched by scale ID, all under the made-up serial
            // number.
            Assert.Equal(Constant.user_Ranges.Select(r => r.scale_id).OrderBy(x => x), rows.Select(r => r.scaleId).OrderBy(x => x));
            Assert.All(rows, r => Assert.Equal("DT-TEST-1", r.DeviceID));
            // The new name heads the saved-names list.
            Assert.Equal(name, Constant.user_SaveDataNames[0]);
        }

        [Fact]
        public void FailedSaveCanBeTriedAgain()
        {
            uc_Measurement uc = Page<uc_Measurement>(form);
            Call(uc, "SetDeviceInfo", DataTransfer.Protocol.Protocol.ProtocolType.测量,
                new DataTransfer.Protocol.MesureInfo { 测量值 = 13478, 小数点位数 = 4, 温度测量值 = 250 });
            Button save = Field<Button>(uc, "bt_SaveData");
            Pump(() => save.Enabled);
            // The session cookies and URL are kept and restored in finally, since interfaceService
            // is shared by all tests.
            System.Net.CookieContainer session = Constant.interfaceService.CookieContainer;
            string url = Constant.interfaceService.Url;
            try
            {
                // the service refuses the save (no session): Save is offered again
                Constant.interfaceService.CookieContainer = new System.Net.CookieContainer();
                // A refused save shows no message and only enables Save again.
                Assert.Empty(Answer(() => { save.PerformClick(); Pump(() => save.Enabled); }));
                Constant.interfaceService.CookieContainer = session;
                // the service cannot be reached: the failure is shown and Save is offered again
                Constant.interfaceService.Url = "http://127.0.0.1:9/PcInterface_WebService.asmx";
                Assert.Equal(new[] { Resources.info_SaveError }, Answer(() => { save.PerformClick(); Pump(() => save.Enabled); }));
            }
            finally
            {
                Constant.interfaceService.CookieContainer = session;
                Constant.interfaceService.Url = url;
            }
            // With the session and URL back, the same reading saves.
            Assert.Equal(new[] { Resources.info_SaveOK }, Answer(() => { save.PerformClick(); Pump(() => save.Text == Resources.btn_Save); }));
        }

        [Fact]
        public void NewReadingIsNotSavedWithTheLastReadingsScaleValues()
        {
            uc_Measurement uc = Page<uc_Measurement>(form);
            Call(uc, "SetDeviceInfo", DataTransfer.Protocol.Protocol.ProtocolType.测量,
                new DataTransfer.Protocol.MesureInfo { 测量值 = 13478, 小数点位数 = 4, 温度测量值 = 250 });
            Button save = Field<Button>(uc, "bt_SaveData");
            Pump(() => save.Enabled);
            // an index alarm: the service computes no scale values for it
            Call(uc, "SetDeviceInfo", DataTransfer.Protocol.Protocol.ProtocolType.测量,
                new DataTransfer.Protocol.MesureInfo { 测量值 = 15000, 小数点位数 = 4, 温度测量值 = 260, 光路测量报警状态 = 1 });
            // The alarm reading turns Save off at once, so the earlier values cannot be saved with
            // it.
            Assert.False(save.Enabled);
        }

        [Fact]
        public void ReadingIsShownAgainWhenThePageOpensAgain()
        {
            uc_Measurement uc = Page<uc_Measurement>(form);
            Call(uc, "SetDeviceInfo", DataTransfer.Protocol.Protocol.ProtocolType.测量,
                new DataTransfer.Protocol.MesureInfo { 测量值 = 13478, 小数点位数 = 4, 温度测量值 = 250 });
            string temperature = Field<Label>(uc, "lb_Temperature").Text;
            // The Measure button is the first button with that text in the first FlowLayoutPanel
            // of the main window.
            Button measure = form.Controls.OfType<FlowLayoutPanel>().First().Controls.OfType<Button>().First(b => b.Text == Resources.btn_Measure);
            measure.PerformClick();
            uc_Measurement again = Page<uc_Measurement>(form);
            // Clicking builds a new page, and the earlier reading shows there without a new
            // measurement.
            Assert.NotSame(uc, again);
            Assert.Equal("1.3478", Field<Label>(again, "lb_RefractiveIndex").Text);
            Assert.Equal(temperature, Field<Label>(again, "lb_Temperature").Text);
            // Guards against both labels merely showing an empty default.
            Assert.NotEqual("0.0", temperature);
        }

        [Fact]
        public void SetupPanelSavesTheRangesAndTheLabelsFollow()
        {
            uc_Measurement uc = Page<uc_Measurement>(form);
            Call(uc, "bt_Setup_Click");
            uc_SetRange set = uc.Parent.Controls.OfType<uc_SetRange>().Single();
            // The main window blocks clicks while the setup panel is open.
            Assert.False(form.bCanClick);
            DataTransfer.WebReference.ScaleInfo nd = Constant.ScaleInfos.First(s => s.ScaleName == "nD");
            Field<ComboBox>(set, "cb_Scale").SelectedItem = nd;
            Field<TextBox>(set, "tx_Min").Text = "0.02";
            Field<TextBox>(set, "tx_Max").Text = "0.05";
            // bt_Update_Click runs before bt_Save_Click, as the panel's buttons are used. The
            // panel then disposes itself, which the pump waits for.
            Call(set, "bt_Update_Click");
            Call(set, "bt_Save_Click");
            Pump(() => set.IsDisposed);

            Assert.True(form.bCanClick);
            web_user_setRange saved = Constant.interfaceService.getUserRangeList().Single(r => r.scale_id == nd.ID);
            // An exact comparison works because the texts "0.02" and "0.05" parse to the same
            // doubles as these literals.
            Assert.Equal(new[] { 0.02, 0.05 }, new[] { saved.uMin, saved.uMax });
            // The cached ranges are refreshed later, so this pumps until the saved range appears
            // with the service's ID.
            Pump(() => Constant.user_Ranges.Any(r => r.scale_id == nd.ID && r.Id == saved.Id));
            Assert.Equal(Constant.interfaceService.getUserRangeList().Length, Constant.user_Ranges.Length);
            // The page's labels follow: one label for nD carries the new upper limit in its tag.
            Pump(() => uc.Controls.OfType<Label>().Any(l => l.Name.StartsWith("lb_Scalename") && l.Visible && l.Tag is web_user_setRange r && r.scale_id == nd.ID && r.uMax == 0.05));
        }

        [Fact]
        public void DataViewExportsTheFoundRowsToExcel()
        {
            string name = "Export " + Guid.NewGuid().ToString("N").Substring(0, 6);
            // A fresh row under a unique name, so the search finds exactly what this test made.
            Assert.True(Constant.interfaceService.saveUserDeviceData(new[] {
                new user_saveddata { RecordName = name, DeviceID = "DT-TEST-1", scaleId = Constant.ScaleInfos[0].ID, Temperature = 21.5, RefractiveIndex = 1.3478, resultValue = 10, LogTime = DateTime.Now } }));
            Form host = Host(new uc_Data(form));
            uc_Data uc = (uc_Data)host.Controls[0];
            Field<ComboBox>(uc, "tx_RecordName").Text = name;
            Call(uc, "bt_Search_Click");
            ListView list = Field<ListView>(uc, "listView1");
            // Search is disabled while it runs; this waits until it is enabled again and rows are
            // listed.
            Pump(() => Field<Button>(uc, "bt_Search").Enabled && list.Items.Count > 0);

            string file = Path.Combine(Path.GetTempPath(), name.Replace(' ', '_') + ".xls");
            // The save dialog is given the temp path, and the job answers with a single OK.
            // message.
            Assert.Equal(new[] { "OK." }, BesideTheRunner("DataList", () => Answer(() => Call(uc, "bt_Export_Click"), null, file)));
            ISheet sheet = Sheet(file);
            // Row 0 of the sheet holds the column titles; row 1 is the first data row.
            Assert.Equal(list.Columns[3].Text, sheet.GetRow(0).GetCell(3).StringCellValue);
            Assert.Equal(name, sheet.GetRow(1).GetCell(3).StringCellValue);
            Assert.Equal(list.Items[0].SubItems[6].Text, sheet.GetRow(1).GetCell(6).StringCellValue);
            host.Dispose();
        }

        [Fact]
        public void ScaleLibraryExportsEverySystemScaleToExcel()
        {
            Form host = Host(new uc_Scale_Server());
            uc_Scale_Server uc = (uc_Scale_Server)host.Controls[0];
            ListView list = Field<ListView>(uc, "listView1");
            // The library lists only the scales with IsSystem == 1.
            Assert.Equal(Constant.ScaleInfos.Count(s => s.IsSystem == 1), list.Items.Count);

            string file = Path.Combine(Path.GetTempPath(), "scales_" + Guid.NewGuid().ToString("N").Substring(0, 6) + ".xls");
            Assert.Equal(new[] { "OK." }, BesideTheRunner("ScaleList", () => Answer(() => Call(uc, "bt_Export_Click"), null, file)));
            ISheet sheet = Sheet(file);
            // LastRowNum is zero-based, so with a header row it equals the number of data rows.
            Assert.Equal(list.Items.Count, sheet.LastRowNum);
            for (int i = 0; i < list.Items.Count; i++)
            {
                // List column 1 lands in sheet column 2.
                Assert.Equal(list.Items[i].SubItems[1].Text, sheet.GetRow(i + 1).GetCell(2).StringCellValue);
                // the provider column stays out; the VIP column moves into its place
                Assert.Equal(list.Items[i].SubItems[8].Text, sheet.GetRow(i + 1).GetCell(8).StringCellValue);
            }
            host.Dispose();
        }

        [Fact]
        public void ExchangeOfAnUnknownCodeIsRefused()
        {
            Form host = Host(new uc_Scale_Server());
            uc_Scale_Server uc = (uc_Scale_Server)host.Controls[0];
            web_user before = Constant.LoginUser;
            // Opens the exchange panel inside the library page.
            Call(uc, "bt_recharge_Click");
            uc_Exchange ex = uc.Controls.OfType<uc_Exchange>().Single();
            Field<TextBox>(ex, "tx_Code").Text = "NO-SUCH-CODE";
            Button bt = Field<Button>(ex, "bt_Exchange");
            // bt_Exchange is enabled again once the service has answered.
            List<string> shown = Answer(() => { Call(ex, "bt_Exchange_Click"); Pump(() => bt.Enabled); });

            Assert.Equal(new[] { Resources.txt_ExchangeError }, shown);
            // The refused code leaves the logged-in user object in place, and a fresh login still
            // shows vip_level 0.
            Assert.Same(before, Constant.LoginUser);
            Assert.Equal(0, Constant.interfaceService.CheckUserLogin(StandInServer.User, StandInServer.Password, 2).vip_level);
            host.Dispose();
        }

        // ---- helpers ----

        static T Page<T>(Formain f) where T : Control
        {
            // page is assigned inside the pump's condition, so the found control is kept when the
            // wait ends.
            Control page = null;
            Pump(() => (page = Find<T>(f)) != null);
            return (T)page;
        }

        static Control Find<T>(Control c) where T : Control
        {
            // Depth-first, testing the control itself first, and returning the first match in
            // Controls order, or null.
            if (c is T) return c;
            foreach (Control x in c.Controls) { Control r = Find<T>(x); if (r != null) return r; }
            return null;
        }

        /// <summary>
        /// The exports open their template in Application.StartupPath, the folder of the program's exe; under the test
        /// runner that is the runner's folder, so the template shipped beside the tests is put there for the job.
        /// </summary>
        static T BesideTheRunner<T>(string template, Func<T> job)
        {
            // The Chinese template carries a _cn suffix, chosen by Constant.isZhcn at the time of
            // the call.
            string name = template + (Constant.isZhcn ? "_cn" : "") + ".xls", there = Path.Combine(Application.StartupPath, name);
            // Only a copy that this helper put there is deleted afterwards; a template already in
            // place is left alone.
            bool put = !File.Exists(there);
            if (put) File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, name), there);
            try { return job(); }
            finally { if (put) File.Delete(there); }
        }

        static ISheet Sheet(string file)
        {
            using (FileStream fs = File.OpenRead(file)) return new HSSFWorkbook(fs).GetSheetAt(0);
        }

        /// <summary>
        /// Runs a job while answering the modal windows it opens: message boxes are closed with their first button (their
        /// texts are returned), a save-file dialog saves as <paramref name="saveAs"/>, other forms go to <paramref name="other"/>.
        /// </summary>
        static List<string> Answer(Action job, Action<Form> other = null, string saveAs = null)
        {
            // Mono's file dialog opens in the last folder it used, else on the desktop, and stops with a message where that folder is missing
            Directory.CreateDirectory(Environment.GetFolderPath(Environment.SpecialFolder.Desktop));
            List<string> texts = new List<string>();
            // A WinForms timer ticks on the UI thread, also while a modal window runs its own
            // message loop inside the job.
            System.Windows.Forms.Timer t = new System.Windows.Forms.Timer { Interval = 200 };
            t.Tick += delegate
            {
                // ToArray takes a snapshot, since answering a window closes it and changes
                // OpenForms.
                foreach (Form f in Application.OpenForms.Cast<Form>().Where(x => x.Visible).ToArray())
                {
                    string type = f.GetType().Name;
                    if (type == "MessageBoxForm")
                    {
                        texts.Add(Field<string>(f, "msgbox_text"));
                        // Clicking the first non-null button answers the box with its first
                        // button.
                        Field<Button[]>(f, "buttons").First(b => b != null).PerformClick();
                    }
                    else if (type == "DialogForm" && saveAs != null)
                    {
                        // The dialog form's owner is the FileDialog; its private file name box and
                        // save button are used as a user would use them.
                        object dialog = f.GetType().GetField("owner", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(f);
                        FieldInfo name = typeof(FileDialog).GetField("fileNameComboBox", BindingFlags.NonPublic | BindingFlags.Instance);
                        ((ComboBox)name.GetValue(dialog)).Text = saveAs;
                        ((Button)typeof(FileDialog).GetField("openSaveButton", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(dialog)).PerformClick();
                    }
                    else if (other != null) other(f);
                }
            };
            t.Start();
            // The timer is stopped in finally, so it answers nothing after the job returns, even
            // when the job throws.
            try { job(); }
            finally { t.Stop(); t.Dispose(); }
            return texts;
        }
    }

    /// <summary>
    /// The see-through panel of the pages (myControl.TransparentPanel), painted on a bitmap.
    /// </summary>
    public class TransparentPanelTests
    {
        [Fact]
        public void PartialRepaintDrawsTheBorderOnThePanelsEdges()
        {
            // With Opacity 0 and a red border, only the border should reach the bitmap.
            using (TransparentPanel panel = new TransparentPanel { Size = new System.Drawing.Size(40, 30), Opacity = 0, BorderColor = System.Drawing.Color.Red })
            using (System.Drawing.Bitmap bmp = new System.Drawing.Bitmap(40, 30))
            using (System.Drawing.Graphics g = System.Drawing.Graphics.FromImage(bmp))
            {
                g.Clear(System.Drawing.Color.White);
                // only the lower right part of the panel is repainted
                typeof(TransparentPanel).GetMethod("OnPaint", BindingFlags.NonPublic | BindingFlags.Instance)
                    .Invoke(panel, new object[] { new PaintEventArgs(g, new System.Drawing.Rectangle(10, 10, 30, 20)) });
                // Both corners are red although (0,0) lies outside the repaint rectangle, so the
                // border is drawn on the panel's full outline.
                Assert.Equal(System.Drawing.Color.Red.ToArgb(), bmp.GetPixel(39, 29).ToArgb());
                Assert.Equal(System.Drawing.Color.Red.ToArgb(), bmp.GetPixel(0, 0).ToArgb());
                // (10,20) is inside the repaint rectangle and off the border; it stays white, so
                // nothing is filled there.
                Assert.Equal(System.Drawing.Color.White.ToArgb(), bmp.GetPixel(10, 20).ToArgb());
            }
        }
    }
}
