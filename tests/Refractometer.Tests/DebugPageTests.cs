/*
 * Tests the instrument debug page by comparing what it shows and keeps with what Device returns
 * when read directly. Helpers read the page's private lists and controls by name. Because
 * calibration and measurement finish asynchronously, they wait for either the calibration list to
 * grow or the measured-count label to advance. The tests cover sensor parameters, air calibration,
 * single and continuous measurement, losing the link mid-measurement, the light, fixed-integration
 * measurement, reading the stored calibration, dropping rows, Excel export, curve checkboxes and
 * the derivative chart. Each test gets the page and its list of shown messages from OnPage.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.XtraCharts;
using DevExpress.XtraEditors;
using Globalization;
using OfficeOpenXml;
using Refractometer;
using Refractometer.GlobalClass;
using Refractometer.Structs;
using Refractometer.Utils;
using Refractometer.Views;
using Xunit;

namespace Tests
{
    /// <summary>FormDebug ("仪器调试") against the instrument stand-in, whose sample edge lies near pixel 659.</summary>
    public class DebugPageTests : InstrumentPage
    {
        /// <summary>
        /// The sensor's pixel count, as read back into the pixel-count box. It is also the length
        /// of every signal row and of every full chart series.
        /// </summary>
        const int Pixels = 3648;

        /// <summary>
        /// Returns the page's own list from the named private field. Rows are compared by value
        /// with direct reads, or by reference to show that a row was kept.
        /// </summary>
        static List<short[]> Rows(FormDebug page, string list) => Get<List<short[]>>(page, list);
        /// <summary>
        /// This label counts measurements only; calibrations leave it unchanged. Measure parses it.
        /// </summary>
        static string Count(FormDebug page) => Get<Control>(page, "lb_YiCeLiangNum").Text;
        /// <summary>
        /// The names of the chart's series in order, which are the curves currently shown.
        /// </summary>
        static string[] Curves(FormDebug page) => Get<ChartControl>(page, "chartControl1").Series.Select(s => s.Name).ToArray();

        static void Calibrate(FormDebug page)
        {
            // The count is taken before the click, so the wait ends on exactly one new calibration
            // row, allowing up to 30 seconds.
            int n = Rows(page, "list_AirCalibrationData_Sign").Count;
            Ui.Click(page, "btn_JiaoZhun");
            Ui.WaitFor(() => Rows(page, "list_AirCalibrationData_Sign").Count == n + 1, 30000);
        }

        static void Measure(FormDebug page, string button = "btn_MeasureOne")
        {
            // The expected label value is computed before the click, so this helper works for any
            // button that adds one measurement.
            string next = (int.Parse(Count(page)) + 1).ToString();
            Ui.Click(page, button);
            Ui.WaitFor(() => Count(page) == next, 30000);
        }

        /// <summary>
        /// Raises Leave through the protected OnLeave, where the box's value is checked, as moving
        /// focus away would.
        /// </summary>
        static void Leave(Control box) => typeof(Control).GetMethod("OnLeave", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(box, new object[] { EventArgs.Empty });

        [Fact]
        public void SensorParametersAreReadAndSetAndAnIntegrationTimeOutOfRangeIsRefused()
        {
            OnPage<FormDebug>((page, messages) =>
            {
                // The instrument's starting values are IntegrationTime 100, CumulativeNum 10,
                // turningPoint 0 and 3648 pixels, and the dynamic integration box shows 100.
                ClickUntil(page, "btn_ReadPara", messages, "读取成功");
                Assert.Equal("100,10,0,3648,100", Join(Get<TextEdit>(page, "tb_JiFenShiJian").Text, Get<TextEdit>(page, "tb_LeiJiaCiShu").Text,
                    Get<TextEdit>(page, "tb_GuaiDianYuZhi").Text, Get<TextEdit>(page, "tb_XiangYuanGeShu").Text, Get<TextEdit>(page, "txtDynamicIntegration").Text));

                // 20000 lies outside the range 10 to 10000 named in the message. Leaving the box
                // reports this and empties the box, and setting with a box empty is refused, so
                // the instrument stays at 100.
                var time = Get<TextEdit>(page, "tb_JiFenShiJian");
                time.Text = "20000";
                Leave(time);
                Assert.Contains("积分时间的范围为10-10000", messages);
                Assert.Equal("", time.Text);
                ClickUntil(page, "btn_SetPara", messages, "填写不完整");
                Assert.Equal(100u, Wait(Device.ReadSensorInfo()).Item2.IntegrationTime);

                // With valid values, including a negative turning point, the set reaches the
                // instrument and reads back unchanged. The pixel count stays 3648.
                time.Text = "250";
                Get<TextEdit>(page, "tb_LeiJiaCiShu").Text = "20";
                Get<TextEdit>(page, "tb_GuaiDianYuZhi").Text = "-5";
                ClickUntil(page, "btn_SetPara", messages, "设置成功");
                var info = Wait(Device.ReadSensorInfo()).Item2;
                Assert.Equal("250,20,-5,3648", Join(info.IntegrationTime, info.CumulativeNum, info.turningPoint, info.NumberOfPixels));
            });
        }

        // Air calibration keeps the instrument's signal and dark current as the calibration curves.
        [Fact]
        public void AirCalibrationKeepsTheInstrumentsSignal()
        {
            OnPage<FormDebug>((page, messages) =>
            {
                // The calibration rows equal the instrument's signal (read with 9) and dark
                // current (read with 8). The chart shows the calibration dark curve over every
                // pixel and no raw signal points, and the counter stays 0.
                Calibrate(page);
                Assert.Equal(Wait(Device.ReadMeasuringData(Pixels, 9)), Rows(page, "list_AirCalibrationData_Sign").Single());
                Assert.Equal(Wait(Device.ReadMeasuringData(Pixels, 8)), Rows(page, "list_AirCalibrationData_Dark").Single());
                var chart = Get<ChartControl>(page, "chartControl1");
                Assert.Equal(Pixels, chart.Series.First(c => c.Name == "校准暗电流").Points.Count);
                Assert.Empty(chart.Series.First(c => c.Name == "原始信号值").Points);
                Assert.Equal("0", Count(page));
            });
        }

        // One measurement adds a row and, once calibrated, its ratio to the calibration (0 where either is 0).
        [Fact]
        public void MeasureOnceAddsTheSignalAndItsRatio()
        {
            OnPage<FormDebug>((page, messages) =>
            {
                // Measuring before any calibration adds no ratio row.
                Measure(page);
                Assert.Empty(Get<List<float[]>>(page, "list_BiZhi_Sign"));
                Calibrate(page);
                Measure(page);
                var signal = Rows(page, "list_MeasureData_Sign");
                Assert.Equal(Wait(Device.ReadMeasuringData(Pixels, 9)), signal[1]);
                var cal = Rows(page, "list_AirCalibrationData_Sign")[0];
                var ratio = Get<List<float[]>>(page, "list_BiZhi_Sign").Single();
                // The ratio is the signal divided by the calibration in decimal and then cast to
                // float, so repeating that arithmetic here must match exactly, for example at
                // pixel 100.
                Assert.Equal((float)((decimal)signal[1][100] / cal[100]), ratio[100]);
                // Pixel 300 lies before the edge near 659 and stays near the calibration level.
                // Pixel 1500 lies past the edge and falls to at most 0.2.
                Assert.InRange(ratio[300], 0.95f, 1.01f);
                Assert.InRange(ratio[1500], 0f, 0.2f);
                // Both measurements are counted, and the chart then holds six series.
                Assert.Equal("2", Count(page));
                var chart = Get<ChartControl>(page, "chartControl1");
                Assert.Equal(6, chart.Series.Count);
                Assert.Equal(Pixels, chart.Series.First(s => s.Name == "原始信号值").Points.Count);
            });
        }

        [Fact]
        public void ContinuousMeasurementRunsTheCountOrUntilStopped()
        {
            OnPage<FormDebug>((page, messages) =>
            {
                // While a run is going the button shows the stop label, and it returns to its
                // normal label when the run ends.
                var button = Get<SimpleButton>(page, "btn_ContinuousMeasure");
                Get<TextEdit>(page, "tb_CiShu").Text = "3";
                Get<TextEdit>(page, "tb_JianGe").Text = "100";
                // Three measurements at 100 ms intervals end on their own, leaving the counter at
                // 3.
                Ui.Click(page, "btn_ContinuousMeasure");
                Assert.Equal("停止测量", button.Text);
                Ui.WaitFor(() => button.Text == "连续测量", 60000);
                Assert.Equal("3", Count(page));

                // An empty count is filled with 999999, so the run continues until stopped.
                Get<TextEdit>(page, "tb_CiShu").Text = "";
                Ui.Click(page, "btn_ContinuousMeasure");
                Assert.Equal("999999", Get<TextEdit>(page, "tb_CiShu").Text);
                Ui.WaitFor(() => Count(page) == "4", 30000);
                Ui.Click(page, "btn_ContinuousMeasure");
                Ui.WaitFor(() => button.Text == "连续测量", 30000);
                // After the stop, 1.5 seconds with no change show that nothing is still running.
                // The count may be 4 or 5, because a measurement under way at the click can still
                // finish.
                string stopped = Count(page);
                var until = DateTime.Now.AddMilliseconds(1500);
                Ui.WaitFor(() => DateTime.Now > until);
                Assert.Equal(stopped, Count(page));
                Assert.InRange(int.Parse(stopped), 4, 5);
            });
        }

        // The link to the instrument going after a calibrated measurement is taken, before its readings are read, is reported and leaves the page ready.
        [Theory]
        [InlineData("btn_MeasureOne")]
        [InlineData("btn_ContinuousMeasure")]
        public void AnInstrumentLostDuringAMeasurementIsReported(string button)
        {
            OnPage<FormDebug>((page, messages) =>
            {
                Calibrate(page);
                Get<TextEdit>(page, "tb_CiShu").Text = "3";
                Get<TextEdit>(page, "tb_JianGe").Text = "100";
                // Reflection reaches the device's serial link and the SemaphoreSlim named cmdLock
                // inside it.
                var link = (SerialPortHelper)typeof(Refractometer_Class).GetField("serialPort", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(Device);
                var busy = (System.Threading.SemaphoreSlim)typeof(SerialPortHelper).GetField("cmdLock", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(link);
                // Messages are counted before the click, so the wait below ends only on a new one.
                int before = messages.Count;
                Ui.Click(page, button);
                // next in line after the measure command: the link goes before the readings are read
                var turn = busy.WaitAsync();
                // Once the test holds the semaphore, no other holder can run. Closing the link
                // before releasing it makes the page's next use of the link fail. The page must
                // then report this, clear IsMeasuring, restore the button label and leave
                // LoadingHelper's loading field null.
                Ui.WaitFor(() => turn.IsCompleted, 30000);
                link.Close();
                busy.Release();
                Ui.WaitFor(() => messages.Count > before && !Get<bool>(page, "IsMeasuring"), 30000);
                Assert.Equal("连续测量", Get<SimpleButton>(page, "btn_ContinuousMeasure").Text);
                Assert.Null(typeof(Popups.LoadingHelper).GetField("loading", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null));
            });
        }

        [Fact]
        public void LightIsTurnedOnAndOff()
        {
            OnPage<FormDebug>((page, messages) =>
            {
                // Each click toggles the light and the button label follows. The probe diagnosis
                // reads status code 0 with the light on and 3 with it off.
                var button = Get<SimpleButton>(page, "btn_KaiDeng");
                Ui.Click(page, "btn_KaiDeng");
                Ui.WaitFor(() => button.Text == "关灯");
                Assert.Equal("状态码:0 合理", Wait(Device.SendProbeStatusDiagnosis()));
                Ui.Click(page, "btn_KaiDeng");
                Ui.WaitFor(() => button.Text == "开灯");
                Assert.Equal("状态码:3 信号异常", Wait(Device.SendProbeStatusDiagnosis()));
            });
        }

        // The fixed-integration measurement ignores the integration time set (400): its dark current is that of 100.
        [Fact]
        public void FixedIntegrationTimeMeasurementIgnoresTheSetTime()
        {
            // Set on the instrument before the page opens, so the normal measurement below runs at
            // 400.
            Assert.True(Wait(Device.SendSensorInfo(new StructSensorInfo { IntegrationTime = 400, CumulativeNum = 10, NumberOfPixels = Pixels })));
            OnPage<FormDebug>((page, messages) =>
            {
                Measure(page);
                Measure(page, "btn_ReadAirJiaoZhun");
                var dark = Rows(page, "list_MeasureData_Dark");
                // The first dark values differ: 190 from the measurement at 400 and 160 from the
                // fixed one. The fixed measurement's signal matches a direct read.
                Assert.Equal(new short[] { 190, 160 }, dark.Select(r => r[0]));
                Assert.Equal(Wait(Device.ReadMeasuringData(Pixels, 9)), Rows(page, "list_MeasureData_Sign")[1]);
            });
        }

        // The calibration stored in the instrument is read back as float blocks (10; 11 then 12) into the calibration curves.
        [Fact]
        public void CalibrationSignalIsReadFromTheInstrument()
        {
            // The calibration is stored on the instrument, and its signal and dark current are
            // read directly before the page opens, to serve as the expected values.
            Assert.True(Wait(Device.SendMeasureAndJiaoZhun(85)));
            short[] signal = Wait(Device.ReadMeasuringData(Pixels, 9)), dark = Wait(Device.ReadMeasuringData(Pixels, 8));
            OnPage<FormDebug>((page, messages) =>
            {
                Ui.Click(page, "btnReadCalibrationSignal");
                // Reading the stored calibration can take a while, hence the 60-second wait. The
                // calibration signal curve then shows the same values as doubles.
                Ui.WaitFor(() => Rows(page, "list_AirCalibrationData_Sign").Count == 1, 60000);
                Assert.Equal(signal, Rows(page, "list_AirCalibrationData_Sign")[0]);
                Assert.Equal(dark, Rows(page, "list_AirCalibrationData_Dark").Single());
                Assert.Equal(signal.Select(v => (double)v), Get<ChartControl>(page, "chartControl1").Series.First(s => s.Name == "校准信号值").Points.Select(p => p.Values[0]));
            });
        }

        // Minus one drops the last measurement; clear drops all measurements and keeps the calibration.
        [Fact]
        public void MinusOneAndClearDropMeasurementRows()
        {
            OnPage<FormDebug>((page, messages) =>
            {
                Calibrate(page);
                Measure(page);
                short[] first = Rows(page, "list_MeasureData_Sign")[0];
                Measure(page);
                // Minus one removes the second measurement and its dark row. Assert.Same shows
                // that the first row object is kept rather than rebuilt.
                Ui.Click(page, "btn_JianYi");
                Assert.Equal("1", Count(page));
                Assert.Same(first, Rows(page, "list_MeasureData_Sign").Single());
                Assert.Single(Rows(page, "list_MeasureData_Dark"));
                // Clearing drops every measurement but keeps the single calibration row. Minus one
                // with no measurements leaves the counter at 0.
                Ui.Click(page, "btn_Restart");
                Assert.Equal("0", Count(page));
                Assert.Empty(Rows(page, "list_MeasureData_Sign"));
                Assert.Single(Rows(page, "list_AirCalibrationData_Sign"));
                Ui.Click(page, "btn_JianYi");
                Assert.Equal("0", Count(page));
            });
        }

        /// <summary>Exports with the type and count chosen, saving as path through the save dialog.</summary>
        static void Export(FormDebug page, List<string> messages, int type, int count, string path)
        {
            // As these tests use them, the type index selects raw signal (0), calibration (1) or
            // ratio (2), and the count index selects all rows (0) or the last row only (1).
            Get<RadioGroup>(page, "rg_DaoChuType").SelectedIndex = type;
            Get<RadioGroup>(page, "rg_DaoChuNum").SelectedIndex = count;
            // Mono's file dialog opens in the last folder it used, else on the desktop, and stops with a message where that folder is missing
            Directory.CreateDirectory(Environment.GetFolderPath(Environment.SpecialFolder.Desktop));
            // The save dialog holds up the click, so a timer finds the dialog form by type name
            // and reaches the FileDialog through its private owner field. It types the path into
            // the dialog's private name box and presses its save button. The timer stops on
            // finding the form, so it acts only once.
            var timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                var form = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Visible && f.GetType().Name == "DialogForm");
                if (form == null) return;
                timer.Stop();
                object dialog = form.GetType().GetField("owner", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
                ((ComboBox)typeof(FileDialog).GetField("fileNameComboBox", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(dialog)).Text = path;
                ((Button)typeof(FileDialog).GetField("openSaveButton", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(dialog)).PerformClick();
            };
            timer.Start();
            ClickUntil(page, "btn_DaoChu", messages, "保存成功");
        }

        static object[,] Sheet(string path)
        {
            // EPPlus opens the file and reads the first worksheet. Its whole used range comes back
            // as one zero-based object array, indexed by row and then column.
            using (var package = new ExcelPackage(new FileInfo(path)))
            {
                var sheet = package.Workbook.Worksheets.First();
                return (object[,])sheet.Cells[1, 1, sheet.Dimension.End.Row, sheet.Dimension.End.Column].Value;
            }
        }

        [Fact]
        public void RowsAreExportedToExcel()
        {
            // A fresh folder for the exports, removed with all its files in finally even when an
            // assertion fails.
            string dir = Path.Combine(Path.GetTempPath(), "debug-export-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            try
            {
                OnPage<FormDebug>((page, messages) =>
                {
                    Get<RadioGroup>(page, "rg_DaoChuType").SelectedIndex = 0;
                    // A raw export with no measurement yet only reports that no raw signal data
                    // exists.
                    ClickUntil(page, "btn_DaoChu", messages, "无原始信号数据");
                    Calibrate(page);
                    Measure(page);
                    Measure(page);
                    var signal = Rows(page, "list_MeasureData_Sign");
                    var cal = Rows(page, "list_AirCalibrationData_Sign")[0];
                    var ratio = Get<List<float[]>>(page, "list_BiZhi_Sign");

                    Export(page, messages, 0, 0, Path.Combine(dir, "raw.xlsx"));
                    var raw = Sheet(Path.Combine(dir, "raw.xlsx"));
                    // The sheet has a header row plus two measurement rows, and a label column
                    // plus 3648 pixel columns. The header numbers the pixels from 0.
                    Assert.Equal(new[] { 3, Pixels + 1 }, new[] { raw.GetLength(0), raw.GetLength(1) });
                    Assert.Equal(new object[] { "像元", 0.0, 1.0 }, new[] { raw[0, 0], raw[0, 1], raw[0, 2] });
                    Assert.Equal("信号", raw[2, 0]);
                    for (int r = 0; r < 2; r++)
                        Assert.Equal(signal[r].Select(v => (double)v), Enumerable.Range(1, Pixels).Select(c => Convert.ToDouble(raw[r + 1, c])));

                    Export(page, messages, 1, 1, Path.Combine(dir, "cal.xlsx"));
                    var calSheet = Sheet(Path.Combine(dir, "cal.xlsx"));
                    Assert.Equal(2, calSheet.GetLength(0));
                    // The calibration export has a header and one row equal to the calibration.
                    Assert.Equal(cal.Select(v => (double)v), Enumerable.Range(1, Pixels).Select(c => Convert.ToDouble(calSheet[1, c])));

                    Export(page, messages, 2, 1, Path.Combine(dir, "ratio.xlsx"));
                    var one = Sheet(Path.Combine(dir, "ratio.xlsx"));
                    Assert.Equal("比值", one[1, 0]);
                    // Ratios are written as text, each being the float's ToString(). The last-only
                    // export takes the last ratio row.
                    Assert.Equal(ratio.Last().Select(v => v.ToString()), Enumerable.Range(1, Pixels).Select(c => (string)one[1, c]));

                    Export(page, messages, 2, 0, Path.Combine(dir, "ratios.xlsx"));
                    // The export of all ratios has a header plus one row for each ratio.
                    Assert.Equal(ratio.Count + 1, Sheet(Path.Combine(dir, "ratios.xlsx")).GetLength(0));
                });
            }
            finally
            {
                Directory.Delete(dir, true);
            }
        }

        [Fact]
        public void CurvesAreShownAndHiddenByTheirBoxes()
        {
            OnPage<FormDebug>((page, messages) =>
            {
                Calibrate(page);
                Measure(page);
                // After a calibration and one measurement all six curves are shown, in this order.
                Assert.Equal(new[] { "原始信号值", "原始暗电流", "校准信号值", "校准暗电流", "比值信号值", "比值暗电流" }, Curves(page));
                // Unchecking ratio and dark leaves the raw and calibration signal curves.
                // Unchecking calibration then leaves only the raw signal.
                Get<CheckEdit>(page, "checkRatio").Checked = false;
                Get<CheckEdit>(page, "check_AnDianLiu").Checked = false;
                Assert.Equal(new[] { "原始信号值", "校准信号值" }, Curves(page));
                Get<CheckEdit>(page, "checkCalibrationSignal").Checked = false;
                Assert.Equal(new[] { "原始信号值" }, Curves(page));
                // one of signal and dark current stays shown
                Get<CheckEdit>(page, "check_XinHao").Checked = false;
                // With the dark box off, unchecking the signal box is refused with a message and
                // the box is checked again. Once dark is on, unchecking signal leaves only the raw
                // dark curve.
                Assert.Contains("至少保留一项", messages);
                Assert.True(Get<CheckEdit>(page, "check_XinHao").Checked);
                Assert.Equal(new[] { "原始信号值" }, Curves(page));
                Get<CheckEdit>(page, "check_AnDianLiu").Checked = true;
                Get<CheckEdit>(page, "check_XinHao").Checked = false;
                Assert.Equal(new[] { "原始暗电流" }, Curves(page));
            });
        }

        // The derivative of the last measurement over the calibration is shown as a chart; it peaks at the sample's edge.
        [Fact]
        public void DerivativeChartOpensFromThePage()
        {
            OnPage<FormDebug>((page, messages) =>
            {
                // Without a measurement, the button only reports that there is none.
                ClickUntil(page, "btn_CalculateDerivation", messages, "无原始信号测量数据，无法计算求导结果");
                Calibrate(page);
                Measure(page);
                double[] shown = null;
                // The chart window holds up the click, so a timer copies its single series' values
                // and closes the window, which lets the click return.
                var timer = new Timer { Interval = 100 };
                timer.Tick += (s, e) =>
                {
                    var chart = Application.OpenForms.OfType<FormDerivationChart>().FirstOrDefault(f => f.Visible);
                    if (chart == null) return;
                    timer.Stop();
                    shown = chart.Controls.OfType<ChartControl>().Single().Series.Single().Points.Select(p => p.Values[0]).ToArray();
                    chart.Close();
                };
                timer.Start();
                Ui.Click(page, "btn_CalculateDerivation");
                Assert.Equal(Pixels, shown.Length);
                // The index of the lowest derivative value must lie between 645 and 675, around
                // the edge near pixel 659.
                int edge = Array.IndexOf(shown, shown.Min());
                Assert.InRange(edge, 645, 675);
            });
        }
    }
}
