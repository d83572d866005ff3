/*
 * Drives the calibration page through its buttons and grids, then checks the page's private lists,
 * the messages it raised, and what the instrument or the local web API holds afterwards. Each test
 * opens the page with OnPage, acts on it and asserts inside the callback; some read the instrument
 * directly once the page has closed. Helpers read private fields by name, so items are edited in
 * the page's own lists. The tests cover limits on materials, temperatures and points, measuring,
 * reading, deleting and downloading, files, correction points and upload. IsAdmin is global, so
 * each test instance saves it and restores it on dispose.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using System.Windows.Forms;
using Globalization;
using Refractometer;
using Refractometer.Core;
using Refractometer.Entities;
using Refractometer.GlobalClass;
using Refractometer.Utils;
using Refractometer.Views;
using DevExpress.XtraGrid.Views.Grid;
using Xunit;

namespace Tests
{
    /// <summary>FormScaling ("定标") against the instrument stand-in (sample 1.34783 at 20 °C; slot 1 holds "Brix").</summary>
    public class CalibrationPageTests : PageTestBase
    {
        /// <summary>
        /// Captured when xUnit builds the instance for one test, before that test sets IsAdmin, so
        /// Dispose can put the global flag back and admin tests do not carry over into later ones.
        /// </summary>
        readonly bool wasAdmin = GlobalParaMeter.IsAdmin;

        public override void Dispose()
        {
            GlobalParaMeter.IsAdmin = wasAdmin;
            base.Dispose();
        }

        /// <summary>
        /// Expected messages pass through the same translation the page uses, so the assertions
        /// hold in whichever language is active.
        /// </summary>
        static string T(string text) => MultiLanguage.ToMultiLanguage(text);
        /// <summary>
        /// Both return the list held in the named private field of the page, so setting a property
        /// on an item changes what the page later saves, downloads or uploads.
        /// </summary>
        static List<Table_WuZhi> Materials(FormScaling page) => Field<List<Table_WuZhi>>(page, "WuZhis");
        static List<Table_InternalCalibration> Corrections(FormScaling page) => Field<List<Table_InternalCalibration>>(page, "InternalCalibration");

        static void Clicks(FormScaling page, string button, int times)
        {
            // Used to click one step past a limit: the extra click must add nothing and must raise
            // the limit message instead.
            for (int i = 0; i < times; i++) Ui.Click(page, button);
        }

        /// <summary>Clicks the button cell of that column in the first row of the grid, as the grid's "测量" button.</summary>
        static void ClickCell(FormScaling page, string grid, string column, int row = 0)
        {
            // CurrentCell is set first so handlers that read the grid's current row act on this
            // row. The protected OnCellContentClick is then invoked by reflection to raise
            // CellContentClick, as a click on the button cell would.
            var g = Ui.Find<DataGridView>(page, grid);
            g.CurrentCell = g.Rows[row].Cells[column];
            typeof(DataGridView).GetMethod("OnCellContentClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(g, new object[] { new DataGridViewCellEventArgs(g.Columns[column].Index, row) });
        }

        /// <summary>A material of one temperature with the points (RI, concentration) added through the page's buttons.</summary>
        static Table_WuZhi AddMaterial(FormScaling page, string name, float temperature, params (float ri, float c)[] points)
        {
            // A new material is appended to the list, so Last() returns it. Its single temperature
            // is WenDus[0], and each point added lands on that temperature as the last entry of
            // its list. Points keep the order given, which lets the download test show that they
            // reach the instrument sorted by index.
            Ui.Click(page, "btnAddMaterial");
            var material = Materials(page).Last();
            material.NAME = name;
            Ui.Click(page, "btnAddTemperature");
            material.WenDus[0].WENDU = temperature;
            foreach (var (ri, c) in points)
            {
                Ui.Click(page, "btnADD");
                // Each point is also given the material's temperature as its own.
                var p = material.WenDus[0].DingBiaoDians.Last();
                (p.ZHESHELV_DINGBIAO, p.NONGDU_DINGBIAO, p.WENDU_DINGBIAO) = (ri, c, temperature);
            }
            return material;
        }

        [Fact]
        public void MaterialsUpToFiveTemperaturesUpToTenPointsUpToTwenty()
        {
            // The second argument answers Yes to every prompt text, so the delete confirmations
            // below go through.
            OnPage<FormScaling>(page =>
            {
                // a point needs a temperature: none is added to a material without one
                Ui.Click(page, "btnAddMaterial");
                // A new material has no temperature yet, so this click adds no point.
                Ui.Click(page, "btnADD");
                Assert.Empty(Materials(page)[0].WenDus);

                // With the click above, this makes six clicks. They give five materials typed 1 to
                // 5, and so far the limit message is the only distinct message.
                Clicks(page, "btnAddMaterial", 5);
                Assert.Equal(new byte[] { 1, 2, 3, 4, 5 }, Materials(page).Select(m => m.Type));
                Assert.Equal(new[] { T("最多添加5种物质") }, Messages.Distinct());
                // Delete acts on the focused material. The last message is its confirmation, which
                // was answered Yes.
                Ui.Click(page, "btnDeleteMaterial");
                Assert.Equal(4, Materials(page).Count);
                Assert.StartsWith("当前操作只会清除当前列表中的数据", Messages.Last());

                // Focusing the first row makes it the material that the temperature buttons act
                // on.
                Field<GridView>(page, "gridView_wuzhi").FocusedRowHandle = 0;
                var material = Materials(page)[0];
                // Eleven clicks give ten temperatures, each with its own color, and the
                // ten-temperature limit message.
                Clicks(page, "btnAddTemperature", 11);
                Assert.Equal(10, material.WenDus.Count);
                Assert.Equal(10, material.WenDus.Select(w => w.TemperatureItem.Color).Distinct().Count());
                Assert.Equal(T("最多添加10种温度"), Messages.Last());
                Ui.Click(page, "btnDeleteTemperature");
                Assert.Equal(9, material.WenDus.Count);
                // Points are added to the focused temperature, here the first one.
                Field<GridView>(page, "gridView_wendu").FocusedRowHandle = 0;

                // Twenty-one clicks give twenty points. Deleting one also removes its row from the
                // points grid.
                Clicks(page, "btnADD", 21);
                Assert.Equal(20, material.WenDus[0].DingBiaoDians.Count);
                Assert.Equal(T("最多添加20种定标点"), Messages.Last());
                Ui.Click(page, "btnDelete");
                Assert.Equal(19, material.WenDus[0].DingBiaoDians.Count);
                Assert.Equal(19, Ui.Find<DataGridView>(page, "gridControl_DingBiaoDian").Rows.Count);
            }, text => DialogResult.Yes);
        }

        [Fact]
        public void APointIsMeasuredFromItsGridButton()
        {
            OnPage<FormScaling>(page =>
            {
                // The first point's index is 0, so the wait ends only once the measurement has
                // written a reading. Idle then lets queued UI updates run before the grid is read.
                var point = AddMaterial(page, "Sucrose", 20, (0, 10), (1.36f, 20), (1.37f, 30)).WenDus[0].DingBiaoDians[0];
                ClickCell(page, "gridControl_DingBiaoDian", "COLCELIANG");
                Ui.WaitFor(() => point.ZHESHELV_DINGBIAO != 0);
                Idle();
                // The reading must fall near the sample's 1.34783 at 20 °C, and the button cell
                // then shows the measured text.
                Assert.InRange(point.ZHESHELV_DINGBIAO, 1.3468f, 1.3489f);
                Assert.InRange(point.WENDU_DINGBIAO, 19.9f, 20.1f);
                Assert.Equal(T("已测量"), Ui.Find<DataGridView>(page, "gridControl_DingBiaoDian").Rows[0].Cells["COLCELIANG"].Value);
                Assert.Empty(Messages);
            });
        }

        [Fact]
        public void ReadingAllThenRemovingTheSelectedMaterialFromTheInstrument()
        {
            OnPage<FormScaling>(page =>
            {
                // Reading finishes asynchronously. The wait ends once the single material held by
                // the instrument is in the list.
                Ui.Click(page, "btnReadConfigFromDevice");
                Ui.WaitFor(() => Materials(page).Count == 1);
                Idle();
                var brix = Materials(page).Single();
                Assert.Equal((1, "Brix"), (brix.Type, brix.NAME));
                Assert.Equal(20f, brix.WenDus.Single().WENDU);
                // Slot 1's Brix table has nine points at concentrations 0 to 80 in steps of 10,
                // with the third point at index 1.36384. The R² box is filled too.
                Assert.Equal(new[] { 0f, 10, 20, 30, 40, 50, 60, 70, 80 }, brix.WenDus[0].DingBiaoDians.Select(p => p.NONGDU_DINGBIAO));
                Assert.Equal(1.36384f, brix.WenDus[0].DingBiaoDians[2].ZHESHELV_DINGBIAO);
                Assert.NotEqual("", Ui.Find<Control>(page, "tb_R2").Text);

                // Deleting on the instrument also empties the page's list, and the success message
                // is the only distinct message.
                Ui.Click(page, "btnDeleteMaterialInDevice");
                Ui.WaitFor(() => Messages.Count > 0);
                Assert.Equal(new[] { T("删除成功") }, Messages.Distinct());
                Assert.Empty(Materials(page));
            });
            // Checked directly on the instrument after the page closes: slot 1's flag1 no longer
            // reads 0x55, the value a slot carries after the download in the next test.
            Assert.NotEqual(0x55, RefractometerInstance.Refractometer.ReadDownLoadToInstrument(1).Result.flag1);
        }

        [Fact]
        public void DownloadingTheSelectedMaterialWritesItAndTheCorrectionPoints()
        {
            // Set before OnPage, so the page opens as admin.
            GlobalParaMeter.IsAdmin = true;
            OnPage<FormScaling>(page =>
            {
                // The points are entered out of index order as 1.36/20, 1.34/5 and 1.35/12. On the
                // instrument they read as 1.34, 1.35 and 1.36, with 5, 12 and 20 following their
                // indices.
                AddMaterial(page, "Glucose", 25, (1.36f, 20), (1.34f, 5), (1.35f, 12));
                // The two correction points get their pixel position and index by hand rather than
                // by measuring.
                Clicks(page, "btnAddCali", 2);
                (Corrections(page)[0].POSITION_XIUZHENG, Corrections(page)[0].ZHESHELV_XIUZHENG) = (560, 1.333f);
                (Corrections(page)[1].POSITION_XIUZHENG, Corrections(page)[1].ZHESHELV_XIUZHENG) = (1800, 1.5f);
                Ui.Click(page, "btnDownLoadConfigToDevice");
                Idle();
                Assert.Empty(Messages);
            });
            // Read from the instrument after the page has closed. Slot 1 holds flag 0x55, the
            // name, one temperature of 25 and three points. Only as many entries as there are
            // points are compared.
            var cal = RefractometerInstance.Refractometer.ReadDownLoadToInstrument(1).Result;
            Assert.Equal((0x55, "Glucose", 1, 25f, 3), (cal.flag1, CmdHelper.Bytes2String(cal.name), cal.TemperatureNum, cal.Temperature[0], cal.Num[0]));
            Assert.Equal(new[] { 1.34f, 1.35f, 1.36f }, cal.zheshelv[0].Values.Take(3));
            Assert.Equal(new[] { 5f, 12f, 20f }, cal.nongdu[0].Values.Take(3));
            // The correction table carries its own 0x55 flag, a count of 2 and both pixel
            // positions.
            var corrected = RefractometerInstance.Refractometer.ReadCorrected().Result;
            Assert.Equal((0x55, 2), (corrected.Error_compensation_flag, corrected.Num));
            Assert.Equal(new[] { 560f, 1800f }, corrected.position_Result_position.Take(2));
        }

        [Theory]
        [InlineData(".xlsx")]
        [InlineData(".ninf")]
        public void CoefficientsSavedToAFileOpenAgain(string extension)
        {
            // A unique temporary name means no earlier file can be opened by mistake. The
            // extension selects the file format.
            string path = Path.Combine(Path.GetTempPath(), "rfa-" + Guid.NewGuid().ToString("N") + extension);
            OnPage<FormScaling>(page =>
            {
                AddMaterial(page, "Salt", 22.5f, (1.333f, 0), (1.35f, 11.5f), (1.37f, 24));
                // The same path answers both the save dialog and the open dialog, so the file read
                // back is the file just written.
                AnswerFileDialog(path);
                Ui.Click(page, "btnSaveMaterialDataToDevice");
                Assert.Equal(new[] { T("保存成功") }, Messages.Distinct());
                AnswerFileDialog(path);
                Ui.Click(page, "btnOpenCaliConfigFile");
                Assert.Equal(T("导入成功"), Messages.Last());
                // Opening adds to the list instead of replacing it. The opened copy is therefore
                // the second material and must match the first in name, temperature and every
                // point.
                var opened = Materials(page).Last();
                Assert.Equal(2, Materials(page).Count);
                Assert.Equal(("Salt", 22.5f), (opened.NAME, opened.WenDus.Single().WENDU));
                Assert.Equal(new[] { 0f, 11.5f, 24 }, opened.WenDus[0].DingBiaoDians.Select(p => p.NONGDU_DINGBIAO));
                Assert.Equal(new[] { 1.333f, 1.35f, 1.37f }, opened.WenDus[0].DingBiaoDians.Select(p => p.ZHESHELV_DINGBIAO));
            });
            File.Delete(path);
        }

        // a .ninf file holds a calibration table: one holding an object of another type is refused before that object is made
        [Fact]
        public void ACoefficientFileHoldingAnotherTypeIsRefused()
        {
            // Written with BinaryFormatter outside the page, so the file is well formed but holds
            // a NotACalibration.
            string path = Path.Combine(Path.GetTempPath(), "rfa-" + Guid.NewGuid().ToString("N") + ".ninf");
            using (var file = File.Create(path))
                new BinaryFormatter().Serialize(file, new NotACalibration());
            // Made is static and outlives single runs, so it is cleared before the page reads the
            // file. Writing the file does not set it, because only deserializing runs the
            // callback.
            NotACalibration.Made = false;
            OnPage<FormScaling>(page =>
            {
                AnswerFileDialog(path);
                Ui.Click(page, "btnOpenCaliConfigFile");
                // The parse-failure message is the only message and nothing is added. Made staying
                // false shows that no NotACalibration was deserialized.
                Assert.Equal(new[] { T("解析文件失败") }, Messages);
                Assert.Empty(Materials(page));
            });
            File.Delete(path);
            Assert.False(NotACalibration.Made);
        }

        /// <summary>
        /// Serializable so that BinaryFormatter can write it. The OnDeserialized callback records
        /// in Made any deserialization of it.
        /// </summary>
        [Serializable]
        public class NotACalibration
        {
            public static bool Made;
            [OnDeserialized] void Deserialized(StreamingContext context) => Made = true;
        }

        // Admin: correction points get their pixel position from the grid's button; a pixel position gives the
        // refractive index of their straight line; "显示拟合图形" shows their fit.
        [Fact]
        public void CorrectionPointsPixelPositionsAndTheirFit()
        {
            GlobalParaMeter.IsAdmin = true;
            OnPage<FormScaling>(page =>
            {
                // Three added and one deleted leave two correction points.
                Clicks(page, "btnAddCali", 3);
                Ui.Click(page, "btnDeleteCali");
                var points = Corrections(page);
                Assert.Equal(2, points.Count);
                // The status cell's button measures the first point's pixel position, and the wait
                // ends once that position is nonzero.
                ClickCell(page, "gridControl_XiuZhengDian", "COLZHUANGTAI_XIUZHENG");
                Ui.WaitFor(() => points[0].POSITION_XIUZHENG != 0);
                // Worked number: 300 + (1.34783 − 1.30) × 7500 = 300 + 358.7 ≈ 658.7, which gives
                // the range 658 to 660.
                Idle();
                // the stand-in puts index n at pixel 300 + (n - 1.30) * 7500
                Assert.InRange(points[0].POSITION_XIUZHENG, 658, 660);
                (points[0].POSITION_XIUZHENG, points[0].ZHESHELV_XIUZHENG) = (600, 1.34f);
                (points[1].POSITION_XIUZHENG, points[1].ZHESHELV_XIUZHENG) = (1350, 1.44f);

                ((NumericUpDown)Ui.Find<Control>(page, "spinPixelPosition")).Value = 975;
                // The points above define the line through (600, 1.34) and (1350, 1.44). Pixel 975
                // is halfway along it, so 1.34 + 375 × 0.1 / 750 = 1.39, compared to four decimal
                // places.
                Assert.Equal(1.39, Convert.ToDouble(Ui.Find<Control>(page, "textRefractive").Text), 4);

                // The fit window opens without blocking the click and fills R² asynchronously. A
                // fit through two points is exact, so R² reads 1.000000.
                Ui.Click(page, "btn_ShowXChart");
                var chart = Application.OpenForms.OfType<XChartForm>().Single();
                Ui.WaitFor(() => Ui.Find<Control>(chart, "tb_R2").Text != "");
                Assert.Equal("1.000000", Ui.Find<Control>(chart, "tb_R2").Text);
                Assert.NotEqual("", Ui.Find<Control>(chart, "tb_FitFormulaExpress").Text);
                chart.Close();
                Assert.Empty(Messages);
            });
        }

        [Fact]
        public void UploadingCalibrationDataAlsoDownloadsItToTheInstrument()
        {
            GlobalParaMeter.IsAdmin = true;
            // what the program keeps in memory of earlier uploads (of other tests) would be lost on a restart
            var uploads = SingletonBase<DataTransportManager>.Instance.DeviceCollection;
            // Cleared here and again at the end, so this test sees only its own upload and leaves
            // none behind.
            uploads.Clear();
            using (var api = new WebApi())
            {
                // The local web API is given an account whose trial ends a day from now, so the
                // login below must succeed.
                api.SetTrial("admin@example.com", DateTime.Now.AddDays(1));
                Assert.True(RefractometerHelper.PostLogin("admin@example.com", "Admin123", out _, out _));
                // Set again after the login, so the page opens as admin whatever the login did to
                // the flag.
                GlobalParaMeter.IsAdmin = true;
                OnPage<FormScaling>(page =>
                {
                    AddMaterial(page, "Brix", 20, (1.333f, 0));
                    Clicks(page, "btnAddCali", 2);
                    (Corrections(page)[0].POSITION_XIUZHENG, Corrections(page)[0].ZHESHELV_XIUZHENG) = (560, 1.333f);
                    (Corrections(page)[1].POSITION_XIUZHENG, Corrections(page)[1].ZHESHELV_XIUZHENG) = (1800, 1.5f);
                    // The upload dialog holds up the Ui.Click below until it closes, so a
                    // UI-thread timer fills it in. The first tick that finds the dialog visible
                    // enters 20.5 °C, checks pass and uploads. Later ticks close the dialog once a
                    // message has arrived.
                    var timer = new System.Windows.Forms.Timer { Interval = 200 };
                    int step = 0;
                    timer.Tick += (s, e) =>
                    {
                        var dialog = Application.OpenForms.OfType<DataUploadForm>().FirstOrDefault(f => f.Visible);
                        if (dialog == null) return;
                        // step advances only after the dialog has been found, so the first branch
                        // runs exactly once.
                        if (step++ == 0)
                        {
                            Ui.Find<Control>(dialog, "tb_Temperature").Text = "20.5";
                            Ui.Find<RadioButton>(dialog, "rb_Pass").Checked = true;
                            Ui.Click(dialog, "btn_UploadAndDownLoad");
                        }
                        else if (Messages.Count > 0)
                        {
                            timer.Stop();
                            dialog.Close();
                        }
                    };
                    timer.Start();
                    Ui.Click(page, "btnUploadCali");
                    Assert.Equal(new[] { T("数据下载到设备完成并成功上传") }, Messages.Distinct());
                });
                // Afterwards the instrument's correction table holds both indices. The server
                // holds one record, with result_state 2 for the pass chosen and both pixel
                // positions in Rawdata.
                var corrected = RefractometerInstance.Refractometer.ReadCorrected().Result;
                Assert.Equal(new[] { 1.333f, 1.5f }, corrected.Customer_perceived_value.Take(corrected.Num));
                var record = api.Server.Data.records.Single();
                Assert.Equal(2, (int)record["result_state"]);
                Assert.Equal(new[] { 560, 1800 }, record["coefficient_data"]["Rawdata"].Select(p => (int)p["PixelPosition"]));
            }
            uploads.Clear();
        }
    }
}
