/*
 * Reply shapes for login, the update check and the device lookup, filled by GlobalApi.Request from
 * the data field of the server's reply.
 */
using System;

namespace WebAPI.Tables
{
    /// <summary>
    /// 登录用户
    /// </summary>
    public class User
    {
        public string name { get; set; }
        /// <summary>试用到期时间</summary>
        public DateTime? trial_expire_in { get; set; }
        public bool is_admin { get; set; }
        /// <summary>
        /// PostLogin copies this into GlobalApi.Token after a successful login.
        /// </summary>
        public string token { get; set; }
    }

    /// <summary>
    /// 版本记录(检查更新)
    /// </summary>
    public class Versions
    {
        public string version { get; set; }
        public string build_version { get; set; }
        public string description { get; set; }
        /// <summary>
        /// VersionUpdate downloads from this URL and names the temporary file after its last path
        /// segment.
        /// </summary>
        public string download_url { get; set; }
    }

    /// <summary>
    /// 线上设备
    /// </summary>
    public class WebDeviceInfo
    {
        public string uid { get; set; }
    }
}
