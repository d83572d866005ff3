using System;
using System.Collections.Generic;

namespace Refractometer.Entities
{
    /// <summary>
    /// 扩展版设备信息
    /// </summary>
    public class DeviceInfoEx : DeviceInfo
    {
        /// <summary>
        /// 设备上传详细信息
        /// </summary>
        public UploadingInfoAdditional UploadingInfoAdditional { get; set; }
    }
    /// <summary>
    /// 额外值
    /// </summary>
    public class UploadingInfoAdditional
    {
        /// <summary>
        /// 已发送
        /// </summary>
        public bool HasTransport { get; set; }
        /// <summary>
        /// 上传凭证
        /// </summary>
        public string UUID { get; set; }
        /// <summary>
        /// 创建时间
        /// </summary>
        public DateTime? CreateTime { get; set; }
        /// <summary>
        /// 更新时间
        /// </summary>
        public DateTime? UpdateTime { get; set; }
        /// <summary>
        /// 上次下载时间
        /// </summary>
        public DateTime? DownloadTime { get; set; }
        /// <summary>
        /// 刷新时间
        /// </summary>
        /// <param name="dateTime"></param>
        public void RefreshTime(DateTime dateTime)
        {
            // CreateTime is set once, on the first refresh only; UpdateTime moves on every call.
            if (!CreateTime.HasValue)
            {
                CreateTime = dateTime;
            }
            UpdateTime = dateTime;
        }
        /// <summary>
        /// WEB设备
        /// </summary>
        public WebAPI.Tables.WebDeviceInfo WebDeviceInfo { get; set; }
        /// <summary>
        /// 发送的数据
        /// </summary>
        public List<WebAPI.Tables.CalibrationRecordDownloadDetail> DownloadDetails = new List<WebAPI.Tables.CalibrationRecordDownloadDetail>();
    }
}
