/*
 * Exercises calibration data upload, using the DataTransportManager singleton and the upload form
 * against a WebApi instance. Each upload test first logs in through RefractometerHelper.PostLogin.
 * It then registers the calibration points and the device with BeforeOpenUploadWindow, which the
 * form reads from the same singleton instance. Results are checked against the status texts sent
 * to the form's message callback and against the records the server has stored. Two tests use
 * their own manager instead, to check device bookkeeping and an upload made without stored upload
 * info.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Refractometer.Core;
using Refractometer.Entities;
using Refractometer.GlobalClass;
using Refractometer.Structs;
using Refractometer.Views;
using Xunit;

namespace Tests
{
    public class UploadTests
    {
        [Fact]
        public void Calibration_upload_posts_a_record_and_a_repeat_updates_it()
        {
            using (var api = new WebApi())
            {
                // A one-day trial is enough for the login.
                api.SetTrial("admin@example.com", DateTime.Now.AddDays(1));
                // The login result is required, and its two out values are ignored.
                Assert.True(RefractometerHelper.PostLogin("admin@example.com", "Admin123", out _, out _));
                // Two calibration points whose pixel positions 812 and 1530 are later expected, in
                // the same order, in the uploaded Rawdata.
                var points = new List<Table_InternalCalibration>
                {
                    new Table_InternalCalibration { POSITION_XIUZHENG = 812, ZHESHELV_XIUZHENG = 1.333f },
                    new Table_InternalCalibration { POSITION_XIUZHENG = 1530, ZHESHELV_XIUZHENG = 1.4f },
                };
                // The form reads the points and the device from this shared instance, so they must
                // be set before it opens.
                SingletonBase<DataTransportManager>.Instance.BeforeOpenUploadWindow(points, new DeviceInfoEx { SerialNumber = "RS20261213001", InternalCode = "IC-0001", InternalChipSerialNumber = "" });
                Ui.Run(() =>
                {
                    var messages = new List<string>();
                    // The form's messages go into the list, and the other three delegates return
                    // fixed values.
                    using (var form = new DataUploadForm(messages.Add, () => true, () => default(ERROR_COMPENSATION), () => true))
                    {
                        form.Show();
                        Ui.Find<Control>(form, "tb_Temperature").Text = "20.5";
                        Ui.Find<RadioButton>(form, "rb_Pass").Checked = true;
                        Ui.Click(form, "btn_UploadDingbiaoData");
                        Assert.Equal(new[] { "数据上传成功" }, messages);
                        var record = api.Server.Data.records.Single();
                        // The record points at the server's first device, so the upload was
                        // matched to a known device.
                        Assert.Equal(api.Server.Data.devices[0].uid, (string)record["device_id"]);
                        // A Pass result is stored as result_state 2.
                        Assert.Equal(2, (int)record["result_state"]);
                        // The temperature typed into the form is stored in the summary data.
                        Assert.Equal(20.5f, (float)record["summary_data"]["Temperature"]);
                        Assert.Equal(new[] { 812, 1530 }, record["coefficient_data"]["Rawdata"].Select(p => (int)p["PixelPosition"]));

                        Ui.Find<RadioButton>(form, "rb_NotPass").Checked = true;
                        Ui.Click(form, "btn_UploadDingbiaoData");
                        Assert.Equal(2, messages.Count(m => m == "数据上传成功"));
                        // Still exactly one record: the repeat upload updates the stored record
                        // instead of adding one, and keeps its uid.
                        var updated = api.Server.Data.records.Single();
                        Assert.Equal((string)record["uid"], (string)updated["uid"]);
                        // A Not Pass result is stored as result_state 1.
                        Assert.Equal(1, (int)updated["result_state"]);
                    }
                });
            }
        }

        [Fact]
        public void Upload_of_a_device_unknown_online_is_refused()
        {
            using (var api = new WebApi())
            {
                Assert.True(RefractometerHelper.PostLogin("admin@example.com", "Admin123", out _, out _));
                // Serial, internal code and chip serial are all unknown to the server, and no
                // calibration points are given.
                SingletonBase<DataTransportManager>.Instance.BeforeOpenUploadWindow(new List<Table_InternalCalibration>(), new DeviceInfoEx { SerialNumber = "UNKNOWN-1", InternalCode = "UNKNOWN-IC", InternalChipSerialNumber = "UNKNOWN-CHIP" });
                Ui.Run(() =>
                {
                    var messages = new List<string>();
                    using (var form = new DataUploadForm(messages.Add, () => true, () => default(ERROR_COMPENSATION), () => true))
                    {
                        form.Show();
                        Ui.Find<Control>(form, "tb_Temperature").Text = "20";
                        Ui.Find<RadioButton>(form, "rb_Pass").Checked = true;
                        Ui.Click(form, "btn_UploadDingbiaoData");
                        // The form reports the refusal and posts nothing.
                        Assert.Equal(new[] { "线上无该设备信息，无法上传数据。" }, messages);
                        Assert.Empty(api.Server.Data.records);
                    }
                });
            }
        }

        // two devices both without an internal code are two devices: the second is added, the first keeps its serial
        [Fact]
        public void A_device_sharing_only_an_empty_internal_code_is_added_as_another_device()
        {
            // A fresh manager, not the singleton, so devices added by other tests don't count
            // here.
            var manager = new DataTransportManager();
            var first = new DeviceInfoEx { SerialNumber = "RS20261213001", InternalCode = "", InternalChipSerialNumber = "CHIP-0001" };
            var second = new DeviceInfoEx { SerialNumber = "RS20261213002", InternalCode = "", InternalChipSerialNumber = "CHIP-0002" };
            manager.BeforeOpenUploadWindow(new List<Table_InternalCalibration>(), first);
            manager.BeforeOpenUploadWindow(new List<Table_InternalCalibration>(), second);
            // The current device is the second object itself, not a copy or a merged entry.
            Assert.Same(second, manager.CurrentDeviceInfo);
            // Both devices are kept in the order added, and the first keeps its own serial.
            Assert.Equal(new[] { "RS20261213001", "RS20261213002" }, manager.DeviceCollection.Select(d => d.SerialNumber));
        }

        // the first upload of a device just added, before any upload info is kept for it, gets the server's answer
        [Fact]
        public void First_upload_of_a_device_without_upload_info_gets_the_server_answer()
        {
            using (var api = new WebApi())
            {
                Assert.True(RefractometerHelper.PostLogin("admin@example.com", "Admin123", out _, out _));
                // A fresh manager has no upload info kept for the device it is given.
                var manager = new DataTransportManager();
                manager.BeforeOpenUploadWindow(new List<Table_InternalCalibration>(), new DeviceInfoEx { SerialNumber = "RS20261213001", InternalCode = "IC-0001", InternalChipSerialNumber = "" });
                // UploadData returns the error text, and its out value is ignored.
                string error = manager.UploadData(false, new DingbiaoUploadInfo { Temperature = 20, DingbiaoResult = 2 }, out _);
                // The server's answer is passed through as the error, and no record is created.
                Assert.Equal("设备不存在", error);
                Assert.Empty(api.Server.Data.records);
            }
        }
    }
}
