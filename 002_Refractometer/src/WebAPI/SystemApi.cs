/*
 * Sends the platform code and build version to system/update; a null return means success, with
 * any offered version in result.
 */
using WebAPI.Tables;

namespace WebAPI
{
    public static class SystemApi
    {
        /// <summary>
        /// 检查更新:有更新的版本时 result 不为null
        /// </summary>
        public static string GetCheckUpdate(string platform_code, string build_version, out Versions result)
        {
            return GlobalApi.Request("GET", "system/update" + GlobalApi.Query("platform_code", platform_code, "build_version", build_version), null, out result);
        }
    }
}
