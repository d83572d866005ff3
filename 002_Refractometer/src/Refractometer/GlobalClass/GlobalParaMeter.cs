/*
 * Static, application-wide state shared by the forms: the logged-in user, the admin flag, the
 * measurement state and the instrument's substances.
 */
using System.Collections.Generic;

namespace Refractometer.GlobalClass
{
    /// <summary>
    /// 全局参数:登录用户和测量状态
    /// </summary>
    public static class GlobalParaMeter
    {
        public static string UserName { get; set; }

        public static bool IsAdmin { get; set; }

        public static bool IsActiveMeasurementing { get; set; }

        /// <summary>
        /// 仪器中的物质(序号,名称)
        /// </summary>
        public static List<(int Id, string Name)> WuZhiList { get; set; } = new List<(int Id, string Name)>();

        /// <summary>
        /// The user record that the login form reads once login succeeds, to set IsAdmin.
        /// </summary>
        public static WebAPI.Tables.User userinfo { get; set; }
    }
}
