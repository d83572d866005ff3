/*
 * Carries every web call of the API classes. Request sends JSON to BaseUrl plus a path, adds the
 * Platform and Bearer token headers when they are set, and unwraps the server's status/errmsg/data
 * reply. Query builds the escaped query strings that the GET calls append to their paths. Errors
 * never throw to callers: they come back as the returned string, with data left at its default.
 */
using System;
using System.IO;
using System.Net;
using System.Text;
using Newtonsoft.Json;
using Refractometer.Xmls;

namespace WebAPI
{
    /// <summary>
    /// 接口返回的统一格式(与 DataTransfer 的 ApiReturnClass 相同:status, errmsg, data)
    /// </summary>
    public class ApiReturnClass<T>
    {
        public bool status { get; set; }
        public string errmsg { get; set; } = "";
        public T data { get; set; }
    }

    /// <summary>
    /// 网络接口的公共部分:地址(配置文件 ApplyInfo.ApiBaseUrl)、平台、登录凭证和请求
    /// </summary>
    public static class GlobalApi
    {
        public static string Platform { get; set; }

        /// <summary>
        /// Read from ApplyInfo.xml once, when the class is first used; later edits to that file are
        /// not seen unless this property is set again.
        /// </summary>
        public static string BaseUrl { get; set; } = GlobalSettings.ApplyInfo.ApiBaseUrl;

        /// <summary>
        /// 登录后服务器给出的凭证,之后的请求都带上
        /// </summary>
        public static string Token { get; set; }

        internal static string Query(params string[] nameValues)
        {
            var sb = new StringBuilder();
            // Takes the arguments as name, value pairs, so an odd trailing name is dropped and a
            // null value becomes empty. For example, ("phone", "1 2") gives "?phone=1%202".
            for (int i = 0; i + 1 < nameValues.Length; i += 2)
                sb.Append(i == 0 ? "?" : "&").Append(nameValues[i]).Append('=').Append(Uri.EscapeDataString(nameValues[i + 1] ?? ""));
            return sb.ToString();
        }

        /// <summary>
        /// 发送请求;成功返回null并从 data 取出结果,失败返回错误信息
        /// </summary>
        internal static string Request<T>(string method, string path, object body, out T data)
        {
            // Set before anything can fail, so every error path leaves callers with the default
            // (null for the reply classes).
            data = default(T);
            try
            {
                // Trimming then adding one slash gives exactly one separator whether or not the
                // base URL ends in '/'. For example, ".../api/" + "devices" gives
                // ".../api/devices".
                var request = (HttpWebRequest)WebRequest.Create(BaseUrl.TrimEnd('/') + "/" + path);
                request.Method = method;
                request.Timeout = 15000;
                if (!string.IsNullOrEmpty(Platform))
                    request.Headers["Platform"] = Platform;
                if (!string.IsNullOrEmpty(Token))
                    request.Headers["Authorization"] = "Bearer " + Token;
                if (body != null)
                {
                    byte[] bytes = Encoding.UTF8.GetBytes(JsonConvert.SerializeObject(body));
                    request.ContentType = "application/json; charset=utf-8";
                    request.ContentLength = bytes.Length;
                    using (Stream stream = request.GetRequestStream())
                        stream.Write(bytes, 0, bytes.Length);
                }
                string text;
                // HTTP error statuses throw a WebException that carries a Response. Their body is
                // read like a normal reply so the server's errmsg reaches the caller. Failures
                // without a response, such as a timeout, go to the outer catch.
                try
                {
                    using (var response = request.GetResponse())
                    using (var reader = new StreamReader(response.GetResponseStream(), Encoding.UTF8))
                        text = reader.ReadToEnd();
                }
                catch (WebException ex) when (ex.Response != null)
                {
                    using (var reader = new StreamReader(ex.Response.GetResponseStream(), Encoding.UTF8))
                        text = reader.ReadToEnd();
                }
                var reply = JsonConvert.DeserializeObject<ApiReturnClass<T>>(text);
                // An empty body deserializes to null.
                if (reply == null)
                    return "服务器无响应";
                if (!reply.status)
                    return string.IsNullOrEmpty(reply.errmsg) ? "请求失败" : reply.errmsg;
                data = reply.data;
                return null;
            }
            catch (Exception ex)
            {
                // Network, JSON and any other exceptions come back as their message.
                return ex.Message;
            }
        }
    }
}
