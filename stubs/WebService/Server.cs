// Stand-in for the maker's SOAP web service PcInterface_WebService, which DataTransfer's web reference
// (WebReference/Reference.cs) calls. An HTTP server on 127.0.0.1 answering its SOAP 1.1 document/literal
// calls; users, scales, user ranges, saved measurements and scale sets live in an XML data file it owns.
// A login sets a session cookie that names the user in later calls. Accounts are unpaid (vip_level 0,
// membership expired) and the version record announces no newer version; only a test's own call
// (SetMembership, SetVersion, AddExchangeCode) changes that.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Web.Services;
using System.Xml;
using System.Xml.Linq;
using System.Xml.Serialization;
using DataTransfer.WebReference;

namespace WebServiceStandIn
{
    public class CategoryRow
    {
        public uint uId;
        public string CategoryName, ItemIds;
    }

    /// <summary>Everything the service keeps; serialized as the data file.</summary>
    public class Store
    {
        public pc_version Version = new pc_version { AppVersion = 0, forceUpdate = 0, updateMessage = "", updateMessage_zh = "" };
        public List<web_user> Users = new List<web_user>();
        public List<ScaleInfo> Scales = new List<ScaleInfo>();
        public List<web_user_setRange> Ranges = new List<web_user_setRange>();
        public List<user_saveddata> Data = new List<user_saveddata>();
        public List<CategoryRow> Categories = new List<CategoryRow>();
        public List<string> ExchangeCodes = new List<string>();
    }

    public class Server
    {
        const string NS = "http://www.instrument-maker.example/";
        const string SoapNS = "http://schemas.xmlsoap.org/soap/envelope/";
        public const string SeedUser = "user@example.com", SeedPassword = "123456";

        readonly HttpListener m_Listener = new HttpListener();
        readonly string m_File;
        readonly Dictionary<string, uint> m_Sessions = new Dictionary<string, uint>();
        readonly Dictionary<string, XmlSerializer> m_Serializers = new Dictionary<string, XmlSerializer>();
        public Store Data;
        uint m_User;          // the caller of the request being answered (0 = not logged in)
        string m_NewSession;  // set by a login, sent back as a cookie

        static void Main(string[] args)
        {
            int port = args.Length > 0 ? int.Parse(args[0]) : 18080;
            string file = args.Length > 1 ? args[1] : Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "WebService.data.xml");
            new Server(port, file).Start();
            Console.WriteLine("PcInterface_WebService stand-in on http://127.0.0.1:" + port + "/, data " + file);
            Thread.Sleep(Timeout.Infinite);
        }

        public Server(int port, string file)
        {
            m_File = file;
            if (File.Exists(file))
                using (Stream s = File.OpenRead(file)) Data = (Store)new XmlSerializer(typeof(Store)).Deserialize(s);
            else
            {
                Data = Seed();
                Save();
            }
            m_Listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
        }

        public void Start()
        {
            m_Listener.Start();
            new Thread(() => { while (m_Listener.IsListening) { try { Handle(m_Listener.GetContext()); } catch (Exception ex) { if (m_Listener.IsListening) Console.WriteLine(ex.Message); } } }) { IsBackground = true }.Start();
        }

        public void Stop() { m_Listener.Stop(); }

        // ---- calls only tests make ----
        public void SetMembership(string loginname, short vipLevel, DateTime memberDate)
        {
            lock (Data) { web_user u = Data.Users.First(x => x.loginname == loginname); u.vip_level = vipLevel; u.member_date = memberDate; Save(); }
        }

        public void SetVersion(int appVersion, int forceUpdate, string message)
        {
            lock (Data) { Data.Version = new pc_version { AppVersion = appVersion, forceUpdate = forceUpdate, updateMessage = message, updateMessage_zh = message }; Save(); }
        }

        public void AddExchangeCode(string code) { lock (Data) { Data.ExchangeCodes.Add(code); Save(); } }

        // ---- SOAP ----
        void Handle(HttpListenerContext ctx)
        {
            string body;
            int status = 200;
            lock (Data)
            {
                try
                {
                    XElement call = XDocument.Load(ctx.Request.InputStream).Descendants(XName.Get("Body", SoapNS)).First().Elements().First();
                    MethodInfo m = GetType().GetMethod(call.Name.LocalName);
                    if (m == null || m.GetCustomAttribute<WebMethodAttribute>() == null) throw new InvalidOperationException("Unknown method " + call.Name.LocalName);
                    Cookie c = ctx.Request.Cookies["ASP.NET_SessionId"];
                    m_User = c != null && m_Sessions.ContainsKey(c.Value) ? m_Sessions[c.Value] : 0;
                    m_NewSession = null;
                    object[] args = m.GetParameters().Select(p =>
                    {
                        XElement a = call.Element(XName.Get(p.Name, NS));
                        if (a == null) return p.ParameterType.IsValueType ? Activator.CreateInstance(p.ParameterType) : null;
                        using (XmlReader r = a.CreateReader()) return Serializer(p.ParameterType, p.Name).Deserialize(r);
                    }).ToArray();
                    object result = m.Invoke(this, args);
                    Save();
                    if (m_NewSession != null) ctx.Response.AppendCookie(new Cookie("ASP.NET_SessionId", m_NewSession, "/"));
                    body = Envelope(w =>
                    {
                        w.WriteStartElement(m.Name + "Response", NS);
                        if (result != null) Serializer(m.ReturnType, m.Name + "Result").Serialize(w, result, new XmlSerializerNamespaces(new[] { new XmlQualifiedName("", NS) }));
                        w.WriteEndElement();
                    });
                }
                catch (Exception ex)
                {
                    if (ex is TargetInvocationException) ex = ex.InnerException;
                    Console.WriteLine(ex.ToString());
                    status = 500;
                    body = Envelope(w =>
                    {
                        w.WriteStartElement("soap", "Fault", SoapNS);
                        w.WriteElementString("faultcode", "soap:Server");
                        w.WriteElementString("faultstring", ex.Message);
                        w.WriteEndElement();
                    });
                }
            }
            byte[] buf = Encoding.UTF8.GetBytes(body);
            ctx.Response.StatusCode = status;
            ctx.Response.ContentType = "text/xml; charset=utf-8";
            ctx.Response.ContentLength64 = buf.Length;
            ctx.Response.OutputStream.Write(buf, 0, buf.Length);
            ctx.Response.Close();
        }

        static string Envelope(Action<XmlWriter> content)
        {
            StringBuilder sb = new StringBuilder();
            using (XmlWriter w = XmlWriter.Create(sb, new XmlWriterSettings { Encoding = Encoding.UTF8 }))
            {
                w.WriteStartElement("soap", "Envelope", SoapNS);
                w.WriteAttributeString("xmlns", "xsi", null, "http://www.w3.org/2001/XMLSchema-instance");
                w.WriteAttributeString("xmlns", "xsd", null, "http://www.w3.org/2001/XMLSchema");
                w.WriteStartElement("soap", "Body", SoapNS);
                content(w);
                w.WriteEndElement();
                w.WriteEndElement();
            }
            return sb.ToString().Replace("encoding=\"utf-16\"", "encoding=\"utf-8\"");
        }

        XmlSerializer Serializer(Type t, string element)
        {
            string key = t.FullName + "|" + element;
            if (!m_Serializers.ContainsKey(key)) m_Serializers[key] = new XmlSerializer(t, new XmlRootAttribute(element) { Namespace = NS });
            return m_Serializers[key];
        }

        void Save()
        {
            using (Stream s = File.Create(m_File)) new XmlSerializer(typeof(Store)).Serialize(s, Data);
        }

        static T Clone<T>(T o)
        {
            XmlSerializer x = new XmlSerializer(typeof(T));
            StringWriter sw = new StringWriter();
            x.Serialize(sw, o);
            return (T)x.Deserialize(new StringReader(sw.ToString()));
        }

        web_user Me { get { return Data.Users.FirstOrDefault(u => u.id == m_User && m_User != 0); } }

        // ---- the web methods ----
        [WebMethod]
        public pc_version CheckPcVersion(int appVersion) { return Data.Version; }

        [WebMethod]
        public web_user CheckUserLogin(string loginname, string loginpass, int loginType)
        {
            web_user u = Data.Users.FirstOrDefault(x => x.loginname == loginname && x.loginpass == loginpass);
            if (u == null) return null;
            m_NewSession = Guid.NewGuid().ToString("N");
            m_Sessions[m_NewSession] = u.id;
            web_user r = Clone(u);
            r.loginpass = null;
            r.member_isTimeout = r.member_date < DateTime.Now;
            return r;
        }

        [WebMethod]
        public bool RegisterUser(string loginname, string loginpass, string showname, string email)
        {
            if (string.IsNullOrEmpty(loginname) || string.IsNullOrEmpty(loginpass) || Data.Users.Any(x => x.loginname == loginname)) return false;
            Data.Users.Add(new web_user { id = Data.Users.Max(x => x.id) + 1, loginname = loginname, loginpass = loginpass, showname = showname, email = email, register_date = DateTime.Now, member_date = DateTime.Now, vip_level = 0 });
            return true;
        }

        [WebMethod]
        public bool GetPassword(string email)
        {
            web_user u = Data.Users.FirstOrDefault(x => !string.IsNullOrEmpty(email) && (x.email == email || x.loginname == email));
            if (u == null) return false;
            Console.WriteLine("[mail] To: " + (u.email ?? u.loginname) + " | Subject: your password | Body: the password of " + u.loginname + " is " + u.loginpass);
            return true;
        }

        /// <summary>Redeems a code the service holds (one year of VIP level 1); unknown codes are refused.</summary>
        [WebMethod]
        public web_user ExchangeCode(string code)
        {
            web_user u = Me;
            if (u == null || !Data.ExchangeCodes.Remove(code)) return null;
            u.vip_level = 1;
            u.member_date = (u.member_date > DateTime.Now ? u.member_date : DateTime.Now).AddYears(1);
            web_user r = Clone(u);
            r.loginpass = null;
            return r;
        }

        [WebMethod]
        public ScaleInfo[] getScaleList()
        {
            return Me == null ? null : Data.Scales.Where(s => s.IsSystem == 1 || s.uId == m_User).ToArray();
        }

        [WebMethod]
        public web_user_setRange[] getUserRangeList()
        {
            return Me == null ? null : Data.Ranges.Where(r => r.uId == m_User).ToArray();
        }

        /// <summary>Replaces the user's ranges; names, unit and limits come from the scale.</summary>
        [WebMethod]
        public bool saveUserRangeList(web_user_setRange[] ranges)
        {
            if (Me == null || ranges == null) return false;
            Data.Ranges.RemoveAll(r => r.uId == m_User);
            foreach (web_user_setRange r in ranges)
            {
                ScaleInfo s = Data.Scales.FirstOrDefault(x => x.ID == r.scale_id);
                if (s == null) continue;
                Data.Ranges.Add(Range(s, m_User, r.uMin, r.uMax));
            }
            return true;
        }

        [WebMethod]
        public string[] getUserDeviceDataRecordNameList()
        {
            return Me == null ? null : Mine().Select(d => d.RecordName).Distinct().ToArray();
        }

        [WebMethod]
        public user_saveddata[] getUserDeviceData(string recordName, double t1, double t2, string date1, string date2)
        {
            if (Me == null) return null;
            DateTime from = DateTime.ParseExact(date1, "yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture);
            DateTime to = DateTime.ParseExact(date2, "yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture);
            return Mine().Where(d => (string.IsNullOrEmpty(recordName) || d.RecordName == recordName)
                && d.Temperature >= t1 && d.Temperature <= t2 && d.LogTime >= from && d.LogTime <= to).ToArray();
        }

        [WebMethod]
        public user_saveddata[] getUserDeviceData_Show() { return Me == null ? null : Mine().Take(200).ToArray(); }

        [WebMethod]
        public bool saveUserDeviceData(user_saveddata[] data)
        {
            if (Me == null || data == null) return false;
            foreach (user_saveddata d in data)
            {
                d.ID = Data.Data.Count == 0 ? 1 : Data.Data.Max(x => x.ID) + 1;
                d.userId = m_User;
                Data.Data.Add(d);
            }
            return true;
        }

        [WebMethod]
        public bool deleteUserDeviceData(uint id) { return Data.Data.RemoveAll(d => d.ID == id && d.userId == m_User && m_User != 0) > 0; }

        [WebMethod]
        public bool deleteUserDeviceDataByRecordName(string recordName) { return Data.Data.RemoveAll(d => d.RecordName == recordName && d.userId == m_User && m_User != 0) > 0; }

        /// <summary>
        /// The user's ranges, each with the value of its scale for this temperature (°C) and refractive
        /// index, or LLL/HHH outside the scale, --- when it cannot be computed.
        /// </summary>
        [WebMethod]
        public web_user_setRange[] execUserScaleInfo(string recordName, string deviceId, double temperature, double refractiveIndex)
        {
            if (Me == null) return null;
            foreach (web_user_setRange r in Data.Ranges.Where(x => x.uId == m_User))
            {
                ScaleInfo s = Data.Scales.FirstOrDefault(x => x.ID == r.scale_id);
                double v = 0;
                DataTransfer.myClass.ClassExecScale.retType ret = DataTransfer.myClass.ClassExecScale.retType.系统错误;
                try { if (s != null) ret = DataTransfer.myClass.ClassExecScale.execScaleInfo(temperature, refractiveIndex, Model(s), ref v); }
                catch (Exception ex) { Console.WriteLine(ex.Message); }
                switch (ret)
                {
                    case DataTransfer.myClass.ClassExecScale.retType.正常: r.curValue = v; r.curValueStr = v.ToString("f" + r.ScalePoint, CultureInfo.InvariantCulture); break;
                    case DataTransfer.myClass.ClassExecScale.retType.超出下限: r.curValue = r.scaleMin; r.curValueStr = "LLL"; break;
                    case DataTransfer.myClass.ClassExecScale.retType.超出上限: r.curValue = r.scaleMax; r.curValueStr = "HHH"; break;
                    default: r.curValue = r.scaleMin; r.curValueStr = "---"; break;
                }
            }
            return getUserRangeList();
        }

        [WebMethod]
        public ScaleCategory[] GetScaleCategory()
        {
            return Me == null ? null : Data.Categories.Where(c => c.uId == m_User).Select(c => new ScaleCategory { CategoryName = c.CategoryName, ItemIds = c.ItemIds }).ToArray();
        }

        [WebMethod]
        public bool UpdateScaleCategory(string name, string ids)
        {
            if (Me == null || string.IsNullOrEmpty(name)) return false;
            CategoryRow c = Data.Categories.FirstOrDefault(x => x.uId == m_User && x.CategoryName == name);
            if (c == null) Data.Categories.Add(c = new CategoryRow { uId = m_User, CategoryName = name });
            c.ItemIds = ids ?? "";
            return true;
        }

        [WebMethod]
        public bool DeleteScaleCategory(string name) { return Data.Categories.RemoveAll(c => c.uId == m_User && m_User != 0 && c.CategoryName == name) > 0; }

        IEnumerable<user_saveddata> Mine()
        {
            return Data.Data.Where(d => d.userId == m_User).OrderByDescending(d => d.LogTime).ThenByDescending(d => d.ID);
        }

        static DataClass.Model.ScaleInfo Model(ScaleInfo s)
        {
            return new DataClass.Model.ScaleInfo
            {
                ID = s.ID, ScaleUnit = s.ScaleUnit, ScalePoint = s.ScalePoint, IsTC = s.IsTC, TcStartWd = s.TcStartWd,
                RefractiveIndexL = s.RefractiveIndexL, RefractiveIndexR = s.RefractiveIndexR, ScaleL = s.ScaleL, ScaleR = s.ScaleR,
                RefractiveTable = s.RefractiveTable.Select(t => new DataClass.Model.RefractiveTable { Scale = t.Scale, RefractiveIndex = t.RefractiveIndex }).ToList(),
                ScaleTemperatureLookUpTable = s.ScaleTemperatureLookUpTable.Select(t => new DataClass.Model.ScaleTemperatureLookUpTable { TemperatureLookUp = t.TemperatureLookUp }).ToList(),
                ScaleTemperatureTable = s.ScaleTemperatureTable.Select(t => new DataClass.Model.ScaleTemperatureTable { Temperature = t.Temperature }).ToList(),
            };
        }

        static readonly string[] UnitNames = { "", "%", "‰", "RI", "℃", "℉" };

        static web_user_setRange Range(ScaleInfo s, uint uid, double uMin, double uMax)
        {
            double p = Math.Pow(10, s.ScalePoint);
            return new web_user_setRange
            {
                Id = s.ID, uId = uid, scale_id = s.ID, ScaleName = s.ScaleName, ScaleName_zh = s.ScaleName_zh, ScaleUnit = s.ScaleUnit,
                ScaleUnitName = s.ScaleUnitName, ScalePoint = s.ScalePoint, scaleMin = s.ScaleL / p, scaleMax = s.ScaleR / p,
                uMin = uMin, uMax = uMax, curValue = s.ScaleL / p, curValueStr = ""
            };
        }

        // ---- the first data file ----
        /// <summary>
        /// A system scale: 64 table points spread evenly over riL..riR, each the scale value f(RI) in units
        /// of 10^-(point+1), the form ClassExecScale interpolates.
        /// </summary>
        static ScaleInfo Scale(uint id, string group, string group_zh, string name, string name_zh, string des, string des_zh, int unit, int point, double riL, double riR, Func<double, double> f, short vip)
        {
            long l = (long)Math.Round((riL - 1.33) * 100000), r = (long)Math.Round((riR - 1.33) * 100000);
            return new ScaleInfo
            {
                ID = id, IsSystem = 1, GroupName = group, GroupName_zh = group_zh, ScaleName = name, ScaleName_zh = name_zh,
                ScaleDes = des, ScaleDes_zh = des_zh, Attention = "", Attention_zh = "", ScaleUnit = unit, ScaleUnitName = UnitNames[unit],
                ScalePoint = point, IsOver = 1, RefractiveIndexL = l, RefractiveIndexR = r,
                // For unit 3 (RI) ClassExecScale adds 1.33 to the table value; the limits are shown as values.
                ScaleL = (long)Math.Round((f(riL) + (unit == 3 ? 1.33 : 0)) * Math.Pow(10, point)), ScaleR = (long)Math.Round((f(riR) + (unit == 3 ? 1.33 : 0)) * Math.Pow(10, point)),
                RefractiveTable = Enumerable.Range(0, 64).Select(i => new RefractiveTable
                {
                    ID = (uint)(id * 100 + i), ScaleId = id, RefractiveIndex = l + (r - l) * i / 63,
                    Scale = (int)Math.Round(f(1.33 + (l + (r - l) * i / 63.0) / 100000) * Math.Pow(10, point + 1))
                }).ToArray(),
                IsTC = 0, ScaleTemperatureLookUpTable = new ScaleTemperatureLookUpTable[0], ScaleTemperatureTable = new ScaleTemperatureTable[0],
                ScaleUserData = new ScaleUserData[0], Display = 1, sort = id, ver = 1, vip_level = vip, UserName = ""
            };
        }

        /// <summary>Piecewise-linear through (RI, value) points.</summary>
        static Func<double, double> Through(params double[] pts)
        {
            return ri =>
            {
                int i = 0;
                while (i < pts.Length - 4 && ri > pts[i + 2]) i += 2;
                return pts[i + 1] + (ri - pts[i]) * (pts[i + 3] - pts[i + 1]) / (pts[i + 2] - pts[i]);
            };
        }

        static Store Seed()
        {
            Store s = new Store();
            // Sucrose solutions at 20 °C (refractive index of 0..85 %Brix).
            s.Scales.Add(Scale(1, "Sugar", "糖类", "Brix", "糖度", "Sucrose content", "蔗糖含量", 1, 1, 1.33299, 1.50394,
                Through(1.33299, 0, 1.34783, 10, 1.36384, 20, 1.38115, 30, 1.39986, 40, 1.42009, 50, 1.44193, 60, 1.46546, 70, 1.49071, 80, 1.50394, 85), 0));
            s.Scales.Add(Scale(2, "Salt", "盐类", "Salinity", "盐度", "Salt in water", "水中含盐量", 2, 0, 1.33300, 1.35150,
                ri => (ri - 1.333) / 0.0001850, 0));
            s.Scales.Add(Scale(3, "General", "通用", "nD", "折射率", "Refractive index", "折射率", 3, 4, 1.33000, 1.53000,
                ri => ri - 1.33, 0));
            s.Scales.Add(Scale(4, "Antifreeze", "防冻液", "Ethylene glycol", "乙二醇", "Glycol in coolant", "冷却液中乙二醇含量", 1, 1, 1.33300, 1.39050,
                ri => (ri - 1.333) / 0.0009583, 1));
            DateTime reg = new DateTime(2026, 1, 1);
            s.Users.Add(new web_user { id = 1, usertype = 0, loginname = SeedUser, loginpass = SeedPassword, showname = "Demo user", email = SeedUser, register_date = reg, member_date = reg, vip_level = 0 });
            s.Ranges.Add(Range(s.Scales[0], 1, 10, 30));
            s.Ranges.Add(Range(s.Scales[1], 1, 0, 50));
            return s;
        }
    }
}
