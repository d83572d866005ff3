/*
 * Holds, as a process-wide singleton, the device being calibrated, a list of devices seen so far
 * and the calibration rows for the next upload, and sends that data to the web API. Devices are
 * matched by any one of three identifiers. The calls depend on their order. UploadData reads the
 * rows stored by BeforeOpenUploadWindow and the web device id set by SetWebDeviceInfo.
 * RefreshCurrentDeviceInfo stamps the time that UploadData saved.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Refractometer.Entities;
using log4net;
using log4net.Core;
using WebAPI.Tables;
using WebAPI;
using static Refractometer.Entities.DeviceInfoEx;

namespace Refractometer.Core
{
    public class DataTransportManager : SingletonBase<DataTransportManager>
    {
        /// <summary>
        /// The device that the other methods act on; AddInCollection replaces it with either the
        /// new entry or the stored one.
        /// </summary>
        public DeviceInfoEx CurrentDeviceInfo = new DeviceInfoEx();

        public List<DeviceInfoEx> DeviceCollection = new List<DeviceInfoEx>();

        public List<Table_InternalCalibration> table_InternalCalibrations = new List<Table_InternalCalibration>();

        /// <summary>
        /// Holds the updated_at of the last UploadData so RefreshCurrentDeviceInfo can stamp the
        /// same time; before any upload, it is the time this object was created.
        /// </summary>
        private DateTime TempDateTime = DateTime.Now;


        /// <summary>
        /// Fails only when all three identifiers are null or empty, since any single one is enough.
        /// Without an argument, the current device is checked.
        /// </summary>
        public bool CheckDeviceValidation(DeviceInfoEx _deviceInfoEx = null)
        {
            var deviceInfoEx = _deviceInfoEx == null ? CurrentDeviceInfo : _deviceInfoEx;

            if (string.IsNullOrEmpty(deviceInfoEx.SerialNumber)
                && string.IsNullOrEmpty(deviceInfoEx.InternalCode)
                && string.IsNullOrEmpty(deviceInfoEx.InternalChipSerialNumber))
            {
                return false;
            }

            return true;
        }

        public void SetWebDeviceInfo(WebDeviceInfo webDeviceInfo)
        {
            // The web info is applied only when no upload info exists yet; an existing
            // UploadingInfoAdditional keeps its old WebDeviceInfo.
            if (CurrentDeviceInfo.UploadingInfoAdditional == null)
            {
                CurrentDeviceInfo.UploadingInfoAdditional = new UploadingInfoAdditional()
                {
                    WebDeviceInfo = webDeviceInfo
                };
            }

            UpdateItemInCollection(CurrentDeviceInfo);
        }

        /// <summary>
        /// 新老交替时，采集寄存器值，老机内码、序列号为空，
        /// 操作传感器头标定，新记录项可能为空
        /// </summary>
        /// <param name="deviceInfoEx"></param>
        /// <returns></returns>
        public bool AddInCollection(DeviceInfoEx deviceInfoEx)
        {
            // Returns false when the device is new, after adding it and making it current, and
            // true when it was already known.
            var index = GetIndexOfCollection(deviceInfoEx);

            if (index == -1)
            {
                CurrentDeviceInfo = deviceInfoEx;
                DeviceCollection.Add(deviceInfoEx);
                return false;
            }

            // With a found index the update always returns true. The stored entry, not the
            // argument, becomes current, so it keeps its upload info while its three identifiers
            // take the new values.
            var result = UpdateItemInCollection(deviceInfoEx, index);

            if (result)
            {
                CurrentDeviceInfo = DeviceCollection[index];
            }


            return true;
        }

        public int GetIndexOfCollection(DeviceInfoEx deviceInfoEx)
        {

            // Matching on any one identifier lets a device be found after another ID changes. An
            // empty identifier matches nothing, so two devices that both lack the same code stay
            // apart.
            var index = DeviceCollection.FindIndex(
                    device => !string.IsNullOrEmpty(deviceInfoEx.InternalChipSerialNumber) && device.InternalChipSerialNumber == deviceInfoEx.InternalChipSerialNumber
                        || !string.IsNullOrEmpty(deviceInfoEx.SerialNumber) && device.SerialNumber == deviceInfoEx.SerialNumber
                        || !string.IsNullOrEmpty(deviceInfoEx.InternalCode) && device.InternalCode == deviceInfoEx.InternalCode
                    );

            return index;
        }

        /// <summary>
        /// Copies only the three identifiers onto the stored entry. An index of -1 means search;
        /// any other explicit index must be a valid position.
        /// </summary>
        public bool UpdateItemInCollection(DeviceInfoEx deviceInfoEx, int _index = -1)
        {
            var index = _index == -1 ? GetIndexOfCollection(deviceInfoEx) : _index;
            if (index >= 0)
            {
                DeviceCollection[index].InternalChipSerialNumber = deviceInfoEx.InternalChipSerialNumber;
                DeviceCollection[index].SerialNumber = deviceInfoEx.SerialNumber;
                DeviceCollection[index].InternalCode = deviceInfoEx.InternalCode;
                return true;
            }

            return false;
        }


        /// <summary>
        /// Unlike UpdateItemInCollection, the whole stored object is replaced, upload info
        /// included.
        /// </summary>
        public bool ReplaceItemInCollection(DeviceInfoEx deviceInfoEx, int _index = -1)
        {
            var index = _index == -1 ? GetIndexOfCollection(deviceInfoEx) : _index;
            if (index >= 0)
            {
                DeviceCollection[index] = deviceInfoEx;
                return true;
            }

            return false;
        }

        public void RefreshCurrentDeviceInfo(string UUID, bool hasUpload = true)
        {
            // Upload info is created if missing before the UUID, the transport flag and the saved
            // upload time are written.
            if (CurrentDeviceInfo.UploadingInfoAdditional == null)
            {
                CurrentDeviceInfo.UploadingInfoAdditional = new UploadingInfoAdditional();
            }

            CurrentDeviceInfo.UploadingInfoAdditional.HasTransport = hasUpload;
            CurrentDeviceInfo.UploadingInfoAdditional.UUID = UUID;

            CurrentDeviceInfo.UploadingInfoAdditional.RefreshTime(TempDateTime);

            UpdateItemInCollection(CurrentDeviceInfo);
        }

        public void RefreshCurrentDeviceInfoDownloadDetail(CalibrationRecordDownloadDetail calibrationRecordDownloadDetail)
        {
            // Unlike RefreshCurrentDeviceInfo, this method needs UploadingInfoAdditional to exist
            // already; only the download list is created on demand.
            if (CurrentDeviceInfo.UploadingInfoAdditional.DownloadDetails == null)
            {
                CurrentDeviceInfo.UploadingInfoAdditional.DownloadDetails
                    = new List<CalibrationRecordDownloadDetail>();
            }

            CurrentDeviceInfo.UploadingInfoAdditional.DownloadDetails.Add(calibrationRecordDownloadDetail);
            CurrentDeviceInfo.UploadingInfoAdditional.DownloadTime = calibrationRecordDownloadDetail.DownloadTime;

            UpdateItemInCollection(CurrentDeviceInfo);
        }

        public void BeforeOpenUploadWindow(List<Table_InternalCalibration> _table_InternalCalibrations, DeviceInfoEx deviceInfoEx)
        {
            table_InternalCalibrations = _table_InternalCalibrations;

            AddInCollection(deviceInfoEx);
        }


        public string GetRemoteWebDeviceInfo(out WebDeviceInfo deviceInfo)
        {
            var result = DeviceApi.GetWebDeviceInfo(CurrentDeviceInfo.InternalChipSerialNumber, CurrentDeviceInfo.InternalCode, CurrentDeviceInfo.SerialNumber, out deviceInfo);

            return result;
        }

        public string UploadData(bool isRepeat, DingbiaoUploadInfo dingbiaoUploadInfo, out string uuid)
        {

            // A new record goes out with an empty uid; a repeat reuses the stored UUID, which
            // PutCalibrationRecord also receives.
            var iRefractionCalibration = new RefractionCalibrationRecord()
            {
                uid = isRepeat ? CurrentDeviceInfo.UploadingInfoAdditional?.UUID : string.Empty,
                device_id = CurrentDeviceInfo.UploadingInfoAdditional?.WebDeviceInfo?.uid,

                updated_at = DateTime.Now
            };
            // created_at keeps the first creation time on repeats and falls back to now for a new
            // record or a device with no upload info yet.
            iRefractionCalibration.created_at = CurrentDeviceInfo.UploadingInfoAdditional?.CreateTime
                ?? iRefractionCalibration.updated_at;


            // Saved so that RefreshCurrentDeviceInfo later records this same instant.
            TempDateTime = iRefractionCalibration.updated_at;


            // Each stored calibration row becomes one raw-data entry, with its position converted
            // by Convert.ToInt32.
            var mRawdata = table_InternalCalibrations.Select(x => new RefractionCalibrationRecordRawdata()
            {
                PixelPosition = Convert.ToInt32(x.POSITION_XIUZHENG),
                Refraction = x.ZHESHELV_XIUZHENG,
            }).ToList();

            iRefractionCalibration.coefficient_data = new CoefficientDataDetail()
            {
                Rawdata = mRawdata
            };

            iRefractionCalibration.detail_data = new RefractionCalibrationRecordDetail()
            {
                DownloadDetails = CurrentDeviceInfo.UploadingInfoAdditional?.DownloadDetails
            };



            iRefractionCalibration.result_state = dingbiaoUploadInfo.DingbiaoResult;
            iRefractionCalibration.other_data = dingbiaoUploadInfo.Notes;
            iRefractionCalibration.summary_data = new SummaryData()
            {
                Temperature = dingbiaoUploadInfo.Temperature,
            };


            // New records are posted and uuid comes back from the API. Repeats are put, uuid is
            // the existing one, and UploadingInfoAdditional must not be null.
            if (isRepeat == false)
            {
                return RefractionCalibrationApi.PostCalibrationRecord(iRefractionCalibration, out uuid);
            }


            uuid = CurrentDeviceInfo.UploadingInfoAdditional.UUID;

            return RefractionCalibrationApi.PutCalibrationRecord(CurrentDeviceInfo.UploadingInfoAdditional.UUID, iRefractionCalibration);
        }
    }
}
