/*
 * Account calls for login, registration, verification codes and password reset. Each is a thin
 * call to GlobalApi.Request and returns null on success or an error message. Only login keeps
 * state: its token becomes GlobalApi.Token, which Request then sends as a Bearer header. Calls
 * whose reply holds nothing needed pass out object _ and discard the data.
 */
using WebAPI.Tables;

namespace WebAPI
{
    /// <summary>
    /// 用户:登录、注册、验证码、重置密码
    /// </summary>
    public static class UserApi
    {
        public static string PostLogin(string account, string password, out User user)
        {
            // The anonymous object's property names become the JSON keys, here account and
            // password.
            string message = GlobalApi.Request("POST", "user/login", new { account, password }, out user);
            // The token is replaced only on success, so a failed login leaves any earlier token in
            // place. A successful reply without data sets it to null.
            if (string.IsNullOrEmpty(message))
                GlobalApi.Token = user?.token;
            return message;
        }

        public static string PostRegister(string account, string verify_code, string password, string name, string company, string remark)
        {
            return GlobalApi.Request("POST", "user/register", new { account, verify_code, password, name, company, remark }, out object _);
        }

        public static string GetMailVerificationCodeForRegister(string mail, string app)
        {
            return GlobalApi.Request("GET", "user/register/mail-code" + GlobalApi.Query("mail", mail, "app", app), null, out object _);
        }

        public static string GetSmsVerificationCodeForRegister(string phone)
        {
            return GlobalApi.Request("GET", "user/register/sms-code" + GlobalApi.Query("phone", phone), null, out object _);
        }

        public static string GetSmsVerificationCodeForResetPassword(string phone)
        {
            return GlobalApi.Request("GET", "user/reset/sms-code" + GlobalApi.Query("phone", phone), null, out object _);
        }

        public static string GetMailVerificationCodeForResetPassword(string mail, string app)
        {
            return GlobalApi.Request("GET", "user/reset/mail-code" + GlobalApi.Query("mail", mail, "app", app), null, out object _);
        }

        public static string PutResetPasswordByPhone(string phone, string verify_code, string password, string confirm)
        {
            // confirm is sent as given; it is not compared with password here.
            return GlobalApi.Request("PUT", "user/password/phone", new { phone, verify_code, password, confirm }, out object _);
        }

        public static string PutResetPasswordByEmail(string email, string verify_code, string password, string confirm)
        {
            return GlobalApi.Request("PUT", "user/password/email", new { email, verify_code, password, confirm }, out object _);
        }
    }
}
