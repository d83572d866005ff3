/*
 * A base class starts a device process on its own pty path and opens the shared
 * RefractometerInstance.Refractometer on it. It stores the sensor's pixel count in
 * RefractometerInstance.PixelNum and shuts both down in Dispose. OnPage shows a page on a UI
 * thread with its message boxes recorded. ClickUntil waits for a translated message added after
 * its click. Wait pumps the UI thread while an instrument task completes, because the task's
 * continuations resume there. SettingPageTests drives FormSetting's instrument parameters, saved
 * configuration, baud change, calibration, probe diagnosis, material list and interval unit. It
 * checks the page against values read straight from the device and against GlobalSettings and
 * GlobalParaMeter.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Globalization;
using Refractometer;
using Refractometer.GlobalClass;
using Refractometer.Structs;
using Refractometer.Utils;
using Refractometer.Xmls;
using Xunit;

namespace Tests
{
    /// <summary>
    /// A connected instrument stand-in on a pty of its own (the pixel count read as FormConnect does), and a page of the
    /// program opened on a UI thread whose message boxes are answered (run with LD_PRELOAD=ptyshim.so).
    /// </summary>
    public abstract class InstrumentPage : IDisposable
    {
        protected readonly string link = "/tmp/ttyTrfb" + Guid.NewGuid().ToString("N").Substring(0, 8);
        readonly Process device;
        /// <summary>
        /// Every test in the process shares this one instance, which is why each constructor closes
        /// it first.
        /// </summary>
        protected Refractometer_Class Device => RefractometerInstance.Refractometer;

        protected InstrumentPage(string ri = "1.34783")
        {
            string repo = AppDomain.CurrentDomain.BaseDirectory;
            while (!File.Exists(Path.Combine(repo, "stubs/RefractometerDevice/start.sh"))) repo = Path.GetDirectoryName(repo.TrimEnd('/'));
            Device.Close();
            device = Process.Start(new ProcessStartInfo("sh", $"{repo}/stubs/RefractometerDevice/start.sh {link} {ri} 20") { UseShellExecute = false, RedirectStandardInput = true });
            for (int i = 0; i < 100 && !File.Exists(link); i++) Thread.Sleep(50);
            // The constructor runs on the test thread without a Windows Forms context, so blocking
            // on Result here needs no pumping.
            Assert.True(Device.Open(link, 115200).Result);
            // The sensor info's second item carries NumberOfPixels.
            RefractometerInstance.PixelNum = Device.ReadSensorInfo().Result.Item2.NumberOfPixels;
        }

        public void Dispose()
        {
            Device.Close();
            Process.Start("kill", device.Id.ToString()).WaitForExit();
            device.WaitForExit(5000);
        }

        /// <summary>Shows the page and hands it to test with the list of message-box texts shown so far.</summary>
        protected static void OnPage<T>(Action<T, List<string>> test) where T : Form, new() => Ui.Run(() =>
        {
            // A new list records only this page's message boxes.
            var messages = Ui.AnswerMessageBoxes();
            using (var page = new T())
            {
                page.Show();
                test(page, messages);
            }
        });

        /// <summary>Clicks and waits until the page shows the message.</summary>
        protected static void ClickUntil(Form page, string button, List<string> messages, string expected)
        {
            // Only messages added after this count are searched, so the same text from an earlier
            // click cannot satisfy the wait. expected is translated before the comparison, and the
            // wait gives up after 30 s.
            int before = messages.Count;
            Ui.Click(page, button);
            Ui.WaitFor(() => messages.Skip(before).Contains(expected.ToMultiLanguage()), 30000);
        }

        /// <summary>Waits for the instrument's reply; on the UI thread, whose context its awaits resume on, while pumping.</summary>
        protected static T Wait<T>(System.Threading.Tasks.Task<T> task)
        {
            // Off the UI thread, Result can block directly. On the UI thread, blocking would stop
            // the posted continuation from ever running, so WaitFor pumps until the task
            // completes.
            if (!(SynchronizationContext.Current is WindowsFormsSynchronizationContext)) return task.Result;
            Ui.WaitFor(() => task.IsCompleted, 30000);
            return task.Result;
        }

        /// <summary>
        /// Joins the values with commas so that many fields can be compared in one assert.
        /// </summary>
        protected static string Join(params object[] values) => string.Join(",", values);

        /// <summary>
        /// Reads a private instance field declared on the page's own type.
        /// </summary>
        protected static T Get<T>(Form page, string name) => (T)page.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(page);
    }

    public class SettingPageTests : InstrumentPage
    {
        void AddMaterial3()
        {
            // Material 1's record is read and given type 3 and a new 30-byte UTF-8 name, then sent
            // back. The device then holds a second material.
            var cal = Wait(Device.ReadDownLoadToInstrument(1));
            cal.type = 3;
            cal.name = CmdHelper.String2Bytes("蔗糖", 30, "utf-8");
            Assert.True(Wait(Device.SendDownLoadToInstrument(cal)));
        }

        /// <summary>
        /// The page has finished loading once its trigger combo holds three items.
        /// </summary>
        static void Loaded(FormSetting page) => Ui.WaitFor(() => Get<ComboBoxEdit>(page, "cb_ChuFaType").Properties.Items.Count == 3);

        [Fact]
        public void InstrumentParametersAreSentAndReadBackThroughThePage()
        {
            AddMaterial3();
            // The coefficients D=2, E=1 and F=3 show up at the end as the equation text "y =
            // 2x²+x+3".
            Assert.True(Wait(Device.SendSelfCalibration(new StructSelfCalibration { D = 2, E = 1, F = 3 })));
            OnPage<FormSetting>((page, messages) =>
            {
                Loaded(page);
                Get<ComboBoxEdit>(page, "cb_Unit").SelectedIndex = 1;
                Get<SpinEdit>(page, "tb_ShiJianJianGe").Value = 2500;
                Get<ComboBoxEdit>(page, "cb_ChuFaType").SelectedIndex = 2;
                Get<RadioGroup>(page, "rg_TongXunJieKou").SelectedIndex = 0;
                Get<ComboBoxEdit>(page, "cb_CeLiangWuZhi").SelectedIndex = 1;
                Get<ComboBoxEdit>(page, "cb_232Band").SelectedIndex = 1;
                Get<ComboBoxEdit>(page, "cb_485Band").SelectedIndex = 0;
                Get<RadioButton>(page, "radioButton2").Checked = true;
                Get<RadioGroup>(page, "radioOutPutType").SelectedIndex = 2;
                Get<TextEdit>(page, "tb_4mA").Text = "1.333";
                // The empty 20 mA field makes the next click refuse with the incomplete-parameters
                // message.
                Get<TextEdit>(page, "tb_20mA").Text = "";
                // an empty field is refused before anything is sent
                ClickUntil(page, "btn_SetYiQiPara", messages, "参数填写不完整");
                // The interval read back is still 2000, not the 2500 typed, which shows the
                // refused click sent nothing.
                Assert.Equal(2000, Wait(Device.ReadYiQiPara()).TimeInterval);
                Get<TextEdit>(page, "tb_20mA").Text = "1.5";
                ClickUntil(page, "btn_SetYiQiPara", messages, "设置成功");

                var sent = Wait(Device.ReadYiQiPara());
                // In order: interval 2500, trigger index 2, communication type 136 for interface
                // index 0, material 3, then 1.333 and 1.5, baud indexes 1 and 0, user-defined flag
                // 1 from radioButton2, and output type 2.
                Assert.Equal("2500,2,136,3,1.333,1.5,1,0,1,2", Join(sent.TimeInterval, sent.TriggerMode, sent.communicationType, sent.WuZhiType,
                    sent.DigitalQuantity_4mA, sent.DigitalQuantity_20mA, sent.BaudRate_232, sent.BaudRate_485, sent.User_defined_flag_slots, sent.OutPutType));

                // The controls are changed away from the sent values, so each one must be restored
                // by the read.
                Get<ComboBoxEdit>(page, "cb_Unit").SelectedIndex = 0;
                Get<ComboBoxEdit>(page, "cb_ChuFaType").SelectedIndex = 0;
                Get<RadioGroup>(page, "rg_TongXunJieKou").SelectedIndex = 1;
                Get<ComboBoxEdit>(page, "cb_CeLiangWuZhi").SelectedIndex = 0;
                Get<RadioButton>(page, "radioButton1").Checked = true;
                Get<TextEdit>(page, "tb_4mA").Text = "0";
                ClickUntil(page, "btn_ReadYiQiPara", messages, "读取成功");
                Assert.Equal(1, Get<ComboBoxEdit>(page, "cb_Unit").SelectedIndex);
                Assert.Equal(2500m, Get<SpinEdit>(page, "tb_ShiJianJianGe").Value);
                Assert.Equal(2, Get<ComboBoxEdit>(page, "cb_ChuFaType").SelectedIndex);
                Assert.Equal(0, Get<RadioGroup>(page, "rg_TongXunJieKou").SelectedIndex);
                // After the read, the material combo shows its item as "3:蔗糖", with no spaces
                // around the colon.
                Assert.Equal("3:蔗糖", Get<ComboBoxEdit>(page, "cb_CeLiangWuZhi").SelectedItem);
                Assert.Equal("1.333", Get<TextEdit>(page, "tb_4mA").Text);
                Assert.True(Get<RadioButton>(page, "radioButton2").Checked);
                Assert.Equal(2, Get<RadioGroup>(page, "radioOutPutType").SelectedIndex);
                Assert.Equal("y = 2x²+x+3", Get<TextEdit>(page, "tb_equation").Text);
            });
        }

        // A new RS485 baud rate closes the link and asks for a new connection.
        [Fact]
        public void ANewBaudRateClosesTheLinkAndOpensTheConnectDialog()
        {
            OnPage<FormSetting>((page, messages) =>
            {
                Loaded(page);
                Get<ComboBoxEdit>(page, "cb_485Band").SelectedIndex = 1;
                bool? connected = null;
                // The timer watches for a visible FormConnect, records IsConnected, then closes
                // it. It is started before the click so that it runs while the click's dialog is
                // open.
                var timer = new System.Windows.Forms.Timer { Interval = 100 };
                timer.Tick += (s, e) =>
                {
                    var dialog = Application.OpenForms.OfType<FormConnect>().FirstOrDefault(f => f.Visible);
                    if (dialog == null) return;
                    timer.Stop();
                    connected = RefractometerInstance.IsConnected;
                    dialog.Close();
                };
                timer.Start();
                ClickUntil(page, "btn_SetYiQiPara", messages, "波特率已改变，请重新连接");
                Ui.WaitFor(() => connected != null);
                // The link was already closed when the connect dialog appeared.
                Assert.False(connected);
                // After reopening, BaudRate_485 reads back as index 1, which shows the new setting
                // reached the device before the link closed.
                Assert.True(Wait(Device.Open(link, 115200)));
                Assert.Equal(1, Wait(Device.ReadYiQiPara()).BaudRate_485);
            });
        }

        [Fact]
        public void ConfigurationFileParametersAreSavedAndReadBack()
        {
            // The global settings are restored in finally, since saving through the page replaces
            // them.
            var original = GlobalSettings.ApplySetting;
            try
            {
                OnPage<FormSetting>((page, messages) =>
                {
                    Loaded(page);
                    Get<ComboBoxEdit>(page, "cb_Unit").SelectedIndex = 1;
                    Get<SpinEdit>(page, "tb_ShiJianJianGe").Value = 3500;
                    Get<ComboBoxEdit>(page, "cb_ChuFaType").SelectedIndex = 1;
                    Get<RadioGroup>(page, "rg_TongXunJieKou").SelectedIndex = 0;
                    Get<ComboBoxEdit>(page, "cb_232Band").SelectedIndex = 2;
                    Get<ComboBoxEdit>(page, "cb_485Band").SelectedIndex = 3;
                    Get<RadioButton>(page, "radioButton2").Checked = true;
                    Get<RadioGroup>(page, "radioOutPutType").SelectedIndex = 1;
                    Get<TextEdit>(page, "tb_4mA").Text = "2.5";
                    Get<TextEdit>(page, "tb_20mA").Text = "18.5";
                    ClickUntil(page, "btn_SetPeiZhiPara", messages, "保存成功");
                    var saved = GlobalSettings.ApplySetting;
                    // In order: interval 3500, trigger 1, communication type 136 for interface
                    // index 0, material 0, 4 mA value 2.5, baud indexes 2 and 3, user-defined
                    // slots on from radioButton2, and output type 1.
                    Assert.Equal("3500,1,136,0,2.5,2,3,True,1", Join(saved.TimeInterval, saved.TriggerMode, saved.communicationType, saved.WuZhiType,
                        saved.DigitalQuantity_4mA, saved.BaudRate_232, saved.BaudRate_485, saved.IsUseUser_defined_flag_slots, saved.OutputType));
                    // The save is checked in the XML file as well as in memory.
                    Assert.Contains("<TimeInterval>3500</TimeInterval>", File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Xmls", "ApplySetting.xml")));

                    // Changing every control first means the read must restore each saved value.
                    Get<ComboBoxEdit>(page, "cb_Unit").SelectedIndex = 0;
                    Get<ComboBoxEdit>(page, "cb_ChuFaType").SelectedIndex = 0;
                    Get<ComboBoxEdit>(page, "cb_485Band").SelectedIndex = 0;
                    Get<RadioButton>(page, "radioButton1").Checked = true;
                    Get<RadioGroup>(page, "radioOutPutType").SelectedIndex = 0;
                    Get<RadioGroup>(page, "rg_TongXunJieKou").SelectedIndex = 1;
                    Get<TextEdit>(page, "tb_4mA").Text = "0";
                    Get<TextEdit>(page, "tb_20mA").Text = "100";
                    ClickUntil(page, "btn_ReadPeiZhiPara", messages, "读取成功");
                    Assert.Equal(1, Get<ComboBoxEdit>(page, "cb_Unit").SelectedIndex);
                    Assert.Equal(3500m, Get<SpinEdit>(page, "tb_ShiJianJianGe").Value);
                    Assert.Equal(1, Get<ComboBoxEdit>(page, "cb_ChuFaType").SelectedIndex);
                    Assert.Equal(3, Get<ComboBoxEdit>(page, "cb_485Band").SelectedIndex);
                    Assert.True(Get<RadioButton>(page, "radioButton2").Checked);
                    Assert.Equal(1, Get<RadioGroup>(page, "radioOutPutType").SelectedIndex);
                    Assert.Equal(0, Get<RadioGroup>(page, "rg_TongXunJieKou").SelectedIndex);
                    Assert.Equal("2.5,18.5", Join(Get<TextEdit>(page, "tb_4mA").Text, Get<TextEdit>(page, "tb_20mA").Text));

                    // the saved choice of the instrument's own equation is read back over the user-defined one
                    Get<RadioButton>(page, "radioButton1").Checked = true;
                    ClickUntil(page, "btn_SetPeiZhiPara", messages, "保存成功");
                    Get<RadioButton>(page, "radioButton2").Checked = true;
                    ClickUntil(page, "btn_ReadPeiZhiPara", messages, "读取成功");
                    Assert.Equal("True,False", Join(Get<RadioButton>(page, "radioButton1").Checked, Get<RadioButton>(page, "radioButton2").Checked));
                });
            }
            finally
            {
                GlobalSettings.ApplySetting = original;
            }
        }

        // Calibration zeroes the instrument on the sample (as water); with the light off the instrument refuses it.
        [Fact]
        public void InstrumentCalibrationZeroesTheReading()
        {
            // Before calibration, the reading sits around the default index given to the device.
            Assert.InRange(Wait(Device.SendMeasureMain(0)).Item2.RefractiveIndexOrConcentration, 1.3468f, 1.3489f);
            OnPage<FormSetting>((page, messages) =>
            {
                Loaded(page);
                ClickUntil(page, "btn_JiaoZhun", messages, "校准成功");
                // After calibration, the same sample reads within 1.3325 to 1.3335.
                Assert.InRange(Wait(Device.SendMeasureMain(0)).Item2.RefractiveIndexOrConcentration, 1.3325f, 1.3335f);
                // With the light off, the second calibration fails.
                Assert.True(Wait(Device.SendTurnOffLight()));
                ClickUntil(page, "btn_JiaoZhun", messages, "校准失败");
            });
        }

        [Fact]
        public void ProbeDiagnosisShowsTheStatusCode()
        {
            OnPage<FormSetting>((page, messages) =>
            {
                Loaded(page);
                // The probe reports status 0 with the light on, and 3 after it is turned off.
                ClickUntil(page, "btn_ProbeStatusDiagnosis", messages, "状态码:0 合理");
                Assert.True(Wait(Device.SendTurnOffLight()));
                ClickUntil(page, "btn_ProbeStatusDiagnosis", messages, "状态码:3 信号异常");
            });
        }

        [Fact]
        public void RefreshListsTheMaterialsTheInstrumentHolds()
        {
            OnPage<FormSetting>((page, messages) =>
            {
                Loaded(page);
                var combo = Get<ComboBoxEdit>(page, "cb_CeLiangWuZhi");
                // On load the combo lists only material 1, in the "1:Brix" form.
                Assert.Equal(new object[] { "1:Brix" }, combo.Properties.Items.Cast<object>());
                AddMaterial3();
                Ui.Click(page, "btn_Refresh");
                Ui.WaitFor(() => combo.Properties.Items.Count == 2);
                // After a refresh the items read "n : name", with spaces around the colon, and the
                // first one is selected.
                Assert.Equal(new object[] { "1 : Brix", "3 : 蔗糖" }, combo.Properties.Items.Cast<object>());
                Assert.Equal(0, combo.SelectedIndex);
                // The refresh also stores the number and name pairs in GlobalParaMeter.WuZhiList.
                Assert.Equal(new[] { (1, "Brix"), (3, "蔗糖") }, GlobalParaMeter.WuZhiList);
            });
        }

        // The unit sets the shortest interval (2 S or 2000 MS); an interval in S is sent in milliseconds.
        [Fact]
        public void TheUnitSetsTheShortestIntervalAndSecondsAreSentAsMilliseconds()
        {
            OnPage<FormSetting>((page, messages) =>
            {
                Loaded(page);
                var unit = Get<ComboBoxEdit>(page, "cb_Unit");
                var interval = Get<SpinEdit>(page, "tb_ShiJianJianGe");
                unit.SelectedIndex = 1;
                // In unit index 1 the minimum is 2000, so 500 becomes 2000. In unit index 0 the
                // minimum is 2, so 1 becomes 2.
                interval.Value = 500;
                Assert.Equal(2000m, interval.Value);
                unit.SelectedIndex = 0;
                interval.Value = 1;
                Assert.Equal(2m, interval.Value);
                interval.Value = 7;
                ClickUntil(page, "btn_SetYiQiPara", messages, "设置成功");
                // 7 in unit index 0 is sent as 7000 milliseconds.
                Assert.Equal(7000, Wait(Device.ReadYiQiPara()).TimeInterval);
            });
        }
    }
}
