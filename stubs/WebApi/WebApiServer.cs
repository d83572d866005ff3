// Stand-in for the Refractometer program's web API (the maker's JSON server, which cannot be had here).
// Answers the calls of the WebAPI client (002_Refractometer/src/WebAPI) on 127.0.0.1 with the envelope
// {status, errmsg, data}. Users, devices, calibration records and the announced version live in a JSON data file.
// Trials: every account's trial_expire_in is stored and answered as it is (the starter accounts' trials have run out,
// a new account's trial ends when it is registered); only the test route PUT /api/test/trial sets another date, kept in
// this process's memory only (never saved), and only PUT /api/test/version announces a newer version. Verification
// codes are written to the console, not sent.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading.Tasks;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace WebApiStandIn
{
    public class Account
    {
        public string account { get; set; }
        public string password { get; set; }
        public string name { get; set; }
        public bool is_admin { get; set; }
        public DateTime trial_expire_in { get; set; }
    }

    public class Device
    {
        public string uid { get; set; }
        public string chip_sn { get; set; }
        public string internal_code { get; set; }
        public string serial_number { get; set; }
    }

    public class Data
    {
        public List<Account> users { get; set; } = new List<Account>();
        public List<Device> devices { get; set; } = new List<Device>();
        public List<JObject> records { get; set; } = new List<JObject>();
        public JObject version { get; set; }
    }

    public class WebApiServer
    {
        readonly HttpListener listener = new HttpListener();
        readonly string dataFile;
        readonly Dictionary<string, string> codes = new Dictionary<string, string>();   // purpose|target -> code
        readonly Dictionary<string, string> tokens = new Dictionary<string, string>();  // token -> account
        readonly Dictionary<string, DateTime> trials = new Dictionary<string, DateTime>();  // account -> trial end set by the test route
        readonly Random random = new Random();
        public Data Data { get; }

        public WebApiServer(int port, string dataFile)
        {
            this.dataFile = dataFile;
            Data = File.Exists(dataFile) ? JsonConvert.DeserializeObject<Data>(File.ReadAllText(dataFile)) : new Data();
            listener.Prefixes.Add($"http://127.0.0.1:{port}/");
        }

        public void Start()
        {
            listener.Start();
            Task.Run(async () =>
            {
                while (listener.IsListening)
                {
                    HttpListenerContext context;
                    try { context = await listener.GetContextAsync(); }
                    catch (Exception) { break; }
                    lock (Data) Handle(context);
                }
            });
        }

        public void Stop() => listener.Close();

        void Save() => File.WriteAllText(dataFile, JsonConvert.SerializeObject(Data, Formatting.Indented));

        void Handle(HttpListenerContext context)
        {
            var request = context.Request;
            string path = request.Url.AbsolutePath.TrimEnd('/');
            string body = new StreamReader(request.InputStream, Encoding.UTF8).ReadToEnd();
            JObject json = body.Length > 0 ? JObject.Parse(body) : new JObject();
            Func<string, string> q = n => request.QueryString[n] ?? "";
            Console.WriteLine($"{request.HttpMethod} {request.Url.PathAndQuery}");
            object reply;
            try
            {
                reply = Route(request.HttpMethod + " " + path, path, json, q, request.Headers["Authorization"]);
            }
            catch (Exception ex)
            {
                reply = Fail(ex.Message);
            }
            byte[] bytes = reply as byte[] ?? Encoding.UTF8.GetBytes(JsonConvert.SerializeObject(reply));
            context.Response.ContentType = reply is byte[] ? "application/octet-stream" : "application/json; charset=utf-8";
            context.Response.ContentLength64 = bytes.Length;
            context.Response.OutputStream.Write(bytes, 0, bytes.Length);
            context.Response.Close();
        }

        static object Ok(object data = null) => new { status = true, errmsg = "", data };
        static object Fail(string message) => new { status = false, errmsg = message, data = (object)null };

        object Route(string route, string path, JObject j, Func<string, string> q, string authorization)
        {
            switch (route)
            {
                case "POST /api/user/login":
                    {
                        var user = Find((string)j["account"]);
                        if (user == null || user.password != (string)j["password"])
                            return Fail("账号或密码错误");
                        string token = Guid.NewGuid().ToString("N");
                        tokens[token] = user.account;
                        return Ok(new { user.name, trial_expire_in = trials.TryGetValue(user.account, out DateTime trial) ? trial : user.trial_expire_in, user.is_admin, token });
                    }
                case "POST /api/user/register":
                    {
                        string account = (string)j["account"];
                        if (Find(account) != null)
                            return Fail("账号已存在");
                        if (!TakeCode("register|" + account, (string)j["verify_code"]))
                            return Fail("验证码错误");
                        Data.users.Add(new Account { account = account, password = (string)j["password"], name = (string)j["name"] ?? account, trial_expire_in = DateTime.Now });
                        Save();
                        return Ok();
                    }
                case "GET /api/user/register/mail-code": return SendCode("register", q("mail"), false);
                case "GET /api/user/register/sms-code": return SendCode("register", q("phone"), false);
                case "GET /api/user/reset/mail-code": return SendCode("reset", q("mail"), true);
                case "GET /api/user/reset/sms-code": return SendCode("reset", q("phone"), true);
                case "PUT /api/user/password/phone":
                case "PUT /api/user/password/email":
                    {
                        string account = (string)(j["phone"] ?? j["email"]);
                        var user = Find(account);
                        if (user == null)
                            return Fail("账号不存在");
                        if ((string)j["password"] != (string)j["confirm"])
                            return Fail("两次密码不一致");
                        if (!TakeCode("reset|" + account, (string)j["verify_code"]))
                            return Fail("验证码错误");
                        user.password = (string)j["password"];
                        Save();
                        return Ok();
                    }
                case "GET /api/system/update":
                    {
                        var v = Data.version;
                        return Ok(v != null && Newer((string)v["build_version"], q("build_version")) ? v : null);
                    }
                case "PUT /api/test/trial":   // test-only: set an account's trial end
                    {
                        var user = Find((string)j["account"]);
                        if (user == null)
                            return Fail("账号不存在");
                        trials[user.account] = (DateTime)j["trial_expire_in"];
                        return Ok();
                    }
                case "PUT /api/test/version":   // test-only: announce a version (an empty body clears it)
                    Data.version = j.HasValues ? j : null;
                    Save();
                    return Ok();
            }
            if (route.StartsWith("GET /files/"))
                return File.ReadAllBytes(Path.Combine(Path.GetDirectoryName(Path.GetFullPath(dataFile)), "files", Path.GetFileName(path)));
            if (authorization == null || !authorization.StartsWith("Bearer ") || !tokens.ContainsKey(authorization.Substring(7)))
                return Fail("未登录");
            if (route == "GET /api/devices")
            {
                string chip = q("chip_sn"), code = q("internal_code"), serial = q("serial_number");
                var device = Data.devices.FirstOrDefault(d => (chip != "" && d.chip_sn == chip) || (code != "" && d.internal_code == code) || (serial != "" && d.serial_number == serial));
                return Ok(device == null ? null : new { device.uid });
            }
            if (route == "POST /api/refraction-calibration-records")
            {
                if (!Data.devices.Any(d => d.uid == (string)j["device_id"]))
                    return Fail("设备不存在");
                j["uid"] = Guid.NewGuid().ToString();
                Data.records.Add(j);
                Save();
                return Ok(new { uid = (string)j["uid"] });
            }
            if (route.StartsWith("PUT /api/refraction-calibration-records/"))
            {
                string uid = Uri.UnescapeDataString(path.Substring("/api/refraction-calibration-records/".Length));
                int index = Data.records.FindIndex(r => (string)r["uid"] == uid);
                if (index < 0)
                    return Fail("记录不存在");
                j["uid"] = uid;
                Data.records[index] = j;
                Save();
                return Ok();
            }
            return Fail("未知接口: " + route);
        }

        Account Find(string account) => Data.users.FirstOrDefault(u => account != null && u.account == account);

        object SendCode(string purpose, string target, bool mustExist)
        {
            if (string.IsNullOrEmpty(target))
                return Fail("手机号或邮箱为空");
            if (mustExist && Find(target) == null)
                return Fail("账号不存在");
            string code = random.Next(100000, 1000000).ToString();
            codes[purpose + "|" + target] = code;
            Console.WriteLine($"verification code ({purpose}) for {target}: {code}");
            return Ok();
        }

        bool TakeCode(string key, string code) => code != null && codes.TryGetValue(key, out string c) && c == code && codes.Remove(key);

        static bool Newer(string candidate, string current) =>
            long.TryParse(candidate, out long a) && long.TryParse(current, out long b) ? a > b : string.CompareOrdinal(candidate, current) > 0;
    }
}
