/*
 * Collects a temperature, a pass or fail result and notes, and uploads them as a calibration
 * record through the shared DataTransportManager, optionally after sending compensation data to
 * the instrument. The owner injects four delegates that show messages, check the connection, check
 * the material selection and build the compensation struct. Both buttons run one chain: input
 * check, device validation, fetching the remote device record (which must carry a uid), then
 * upload and refresh of local device info. Each failed step shows a message and stops.
 */
using Popups;
using Refractometer.Core;
using Refractometer.Entities;
using Refractometer.Structs;
using System;
using System.Threading.Tasks;
using WebAPI.Tables;

namespace Refractometer.Views
{
    public partial class DataUploadForm : BaseForm
    {
        /// <summary>
        /// Each delegate is invoked without a null check, so the caller must supply all four before
        /// any button is clicked.
        /// </summary>
        public DataUploadForm(Action<string> showMessageAction, Func<bool> checkConnectionFunc, Func<ERROR_COMPENSATION> assignToStruct_xiuzhengdianFunc, Func<bool> checkGridView_wuzhi)
        {
            InitializeComponent();
            ShowMessageAction = showMessageAction;
            CheckConnectionFunc = checkConnectionFunc;
            AssignToStruct_xiuzhengdianFunc = assignToStruct_xiuzhengdianFunc;
            CheckGridView_wuzhi = checkGridView_wuzhi;
        }

        private Func<bool> CheckConnectionFunc { get; set; }

        private Func<bool> CheckGridView_wuzhi { get; set; }

        private Func<ERROR_COMPENSATION> AssignToStruct_xiuzhengdianFunc { get; set; }

        private Action<string> ShowMessageAction { get; set; }

        /// <summary>
        /// Returns true when input is missing: either the temperature is empty or neither pass nor
        /// fail is chosen. A true result blocks the upload.
        /// </summary>
        public bool IsParamMissing()
        {
            return string.IsNullOrEmpty(this.tb_Temperature.Text) || (!this.rb_Pass.Checked && !this.rb_NotPass.Checked);
        }

        private void btn_UploadDingbiaoData_Click(object sender, EventArgs e)
        {
            if (IsParamMissing())
            {
                ShowMessageAction(Globalization.MultiLanguage.ToMultiLanguage("请填写数据"));
                return;
            }

            DataTransportManager manager = SingletonBase<DataTransportManager>.Instance;
            if (!manager.CheckDeviceValidation(null))
            {
                ShowMessageAction(Globalization.MultiLanguage.ToMultiLanguage("仪器缺失识别信息，无法上传。"));
                return;
            }

            // A missing UploadingInfoAdditional counts as no transport.
            bool hasTransport = manager.CurrentDeviceInfo.UploadingInfoAdditional?.HasTransport ?? false;
            DingbiaoUploadInfo uploadInfo = new DingbiaoUploadInfo()
            {
                Temperature = (float)Convert.ToDouble(this.tb_Temperature.Text),
                DingbiaoResult = this.rb_Pass.Checked ? 2 : 1,
                Notes = this.rtb_Notes.Text
            };

            WebDeviceInfo webDeviceInfo;
            manager.GetRemoteWebDeviceInfo(out webDeviceInfo);
            // The null-conditional treats a missing remote record like an empty uid: both stop the
            // upload before anything is sent.
            if (string.IsNullOrEmpty(webDeviceInfo?.uid))
            {
                ShowMessageAction(Globalization.MultiLanguage.ToMultiLanguage("线上无该设备信息，无法上传数据。"));
                return;
            }
            // The fetched record is stored on the manager before UploadData runs.
            manager.SetWebDeviceInfo(webDeviceInfo);

            string resultInfo;
            // A null return is read as success by the ?? below. resultInfo is passed to
            // RefreshCurrentDeviceInfo whether or not an error came back.
            string errorMessage = manager.UploadData(hasTransport, uploadInfo, out resultInfo);
            manager.RefreshCurrentDeviceInfo(resultInfo, true);
            ShowMessageAction(errorMessage ?? Globalization.MultiLanguage.ToMultiLanguage("数据上传成功"));
        }

        private async Task UploadAndDownLoad()
        {
            if (IsParamMissing())
            {
                ShowMessageAction(Globalization.MultiLanguage.ToMultiLanguage("请填写数据"));
                return;
            }

            // The instrument download runs first, and nothing is uploaded if it fails. A failed
            // connection check returns here with no message from this form.
            if (!await DownloadDataToDevice())
            {
                return;
            }

            DataTransportManager manager = SingletonBase<DataTransportManager>.Instance;
            // Reaching this point means the download already succeeded, so a validation failure
            // leaves data on the instrument with no upload record.
            if (!manager.CheckDeviceValidation(null))
            {
                ShowMessageAction(Globalization.MultiLanguage.ToMultiLanguage("数据下载到设备完成，但仪器缺失识别信息无法上传。"));
                return;
            }

            DingbiaoUploadInfo uploadInfo = new DingbiaoUploadInfo()
            {
                Temperature = (float)Convert.ToDouble(this.tb_Temperature.Text),
                DingbiaoResult = this.rb_Pass.Checked ? 2 : 1,
                Notes = this.rtb_Notes.Text
            };

            WebDeviceInfo webDeviceInfo;
            manager.GetRemoteWebDeviceInfo(out webDeviceInfo);
            if (string.IsNullOrEmpty(webDeviceInfo?.uid))
            {
                ShowMessageAction(Globalization.MultiLanguage.ToMultiLanguage("线上无该设备信息，无法上传数据。"));
                return;
            }
            manager.SetWebDeviceInfo(webDeviceInfo);

            // Records what was written to the device, stamped with local time. DeviceUid is null
            // when UploadingInfoAdditional or its WebDeviceInfo is null.
            CalibrationRecordDownloadDetail downloadDetail = new CalibrationRecordDownloadDetail()
            {
                ChipSn = manager.CurrentDeviceInfo.InternalChipSerialNumber,
                DeviceCode = manager.CurrentDeviceInfo.DeviceCode,
                DeviceUid = manager.CurrentDeviceInfo.UploadingInfoAdditional?.WebDeviceInfo?.uid,
                InternalNumber = manager.CurrentDeviceInfo.InternalCode,
                SerialNumber = manager.CurrentDeviceInfo.SerialNumber,
                DownloadTime = DateTime.Now
            };
            manager.RefreshCurrentDeviceInfoDownloadDetail(downloadDetail);

            // Unlike the plain upload, transport here also needs a non-empty UUID. Because &&
            // short-circuits, UUID is read only when UploadingInfoAdditional is non-null.
            bool hasTransport = (manager.CurrentDeviceInfo.UploadingInfoAdditional?.HasTransport ?? false)
                && !string.IsNullOrEmpty(manager.CurrentDeviceInfo.UploadingInfoAdditional.UUID);

            string resultInfo;
            string errorMessage = manager.UploadData(hasTransport, uploadInfo, out resultInfo);
            manager.RefreshCurrentDeviceInfo(resultInfo, true);
            ShowMessageAction(errorMessage ?? Globalization.MultiLanguage.ToMultiLanguage("数据下载到设备完成并成功上传"));
        }

        /// <summary>
        /// Returns true only when the connection check passes, a material is selected and
        /// SendCorrected reports success. Every other path returns false, and all of them except
        /// the failed connection check show a message.
        /// </summary>
        private async Task<bool> DownloadDataToDevice()
        {
            try
            {
                if (!CheckConnectionFunc())
                {
                    return false;
                }

                if (CheckGridView_wuzhi())
                {
                    // The overlay opens only after both checks pass, so the early returns never
                    // have to close it.
                    LoadingHelper.ShowLoading(this, Globalization.MultiLanguage.ToMultiLanguage("正在下载数据到仪器..."), null, 2, false, null, true, true);
                    ERROR_COMPENSATION compensation = AssignToStruct_xiuzhengdianFunc();
                    // If SendCorrected throws, CloseLoading below is skipped; the catch's
                    // ShowMessageAction (the page's ShowMessage) closes the loading overlay.
                    bool success = await GlobalClass.RefractometerInstance.Refractometer.SendCorrected(compensation);
                    if (!success)
                    {
                        ShowMessageAction(Globalization.MultiLanguage.ToMultiLanguage("下载数据到仪器失败"));
                    }
                    LoadingHelper.CloseLoading();
                    return success;
                }

                ShowMessageAction(Globalization.MultiLanguage.ToMultiLanguage("请选择物质"));
                return false;
            }
            catch (Exception ex)
            {
                ShowMessageAction(ex.Message);
                return false;
            }
        }

        private void btn_Cancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// An async void handler lets the click event await the download-then-upload chain.
        /// </summary>
        private async void btn_UploadAndDownLoad_Click(object sender, EventArgs e)
        {
            await UploadAndDownLoad();
        }
    }
}
