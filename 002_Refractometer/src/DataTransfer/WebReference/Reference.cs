namespace DataTransfer.WebReference {
    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.instrument-maker.example/")]
    public partial class RefractiveTable {
        private uint idField;
        
        private uint scaleIdField;
        
        private long refractiveIndexField;
        
        private int scaleField;
        
        /// <remarks/>
        public uint ID {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }
        
        /// <remarks/>
        public uint ScaleId {
            get {
                return this.scaleIdField;
            }
            set {
                this.scaleIdField = value;
            }
        }
        
        /// <remarks/>
        public long RefractiveIndex {
            get {
                return this.refractiveIndexField;
            }
            set {
                this.refractiveIndexField = value;
            }
        }
        
        /// <remarks/>
        public int Scale {
            get {
                return this.scaleField;
            }
            set {
                this.scaleField = value;
            }
        }
    }

    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.instrument-maker.example/")]
    public partial class ScaleInfo {
        private uint idField;
        
        private short isSystemField;
        
        private uint uIdField;
        
        private string userNameField;
        
        private uint groupIdField;
        
        private string groupNameField;
        
        private string groupName_zhField;
        
        private string scaleNameField;
        
        private string scaleName_zhField;
        
        private string scaleDesField;
        
        private string scaleDes_zhField;
        
        private string attentionField;
        
        private string attention_zhField;
        
        private int scaleUnitField;
        
        private string scaleUnitNameField;

        private int scalePointField;

        private short isOverField;

        private long refractiveIndexLField;

        private long refractiveIndexRField;

        private long scaleLField;

        private long scaleRField;

        private RefractiveTable[] refractiveTableField;
        
        private short isTCField;
        
        private short tcStartWdField;

        private ScaleTemperatureLookUpTable[] scaleTemperatureLookUpTableField;

        private ScaleTemperatureTable[] scaleTemperatureTableField;
        
        private short displayField;
        
        private long sortField;
        
        private int verField;
        
        private short vip_levelField;
        
        private ScaleUserData[] scaleUserDataField;
        
        /// <remarks/>
        public uint ID {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }
        
        /// <remarks/>
        public short IsSystem {
            get {
                return this.isSystemField;
            }
            set {
                this.isSystemField = value;
            }
        }
        
        /// <remarks/>
        public uint uId {
            get {
                return this.uIdField;
            }
            set {
                this.uIdField = value;
            }
        }
        
        /// <remarks/>
        public string UserName {
            get {
                return this.userNameField;
            }
            set {
                this.userNameField = value;
            }
        }
        
        /// <remarks/>
        public uint GroupId {
            get {
                return this.groupIdField;
            }
            set {
                this.groupIdField = value;
            }
        }
        
        /// <remarks/>
        public string GroupName {
            get {
                return this.groupNameField;
            }
            set {
                this.groupNameField = value;
            }
        }
        
        /// <remarks/>
        public string GroupName_zh {
            get {
                return this.groupName_zhField;
            }
            set {
                this.groupName_zhField = value;
            }
        }
        
        /// <remarks/>
        public string ScaleName {
            get {
                return this.scaleNameField;
            }
            set {
                this.scaleNameField = value;
            }
        }
        
        /// <remarks/>
        public string ScaleName_zh {
            get {
                return this.scaleName_zhField;
            }
            set {
                this.scaleName_zhField = value;
            }
        }
        
        /// <remarks/>
        public string ScaleDes {
            get {
                return this.scaleDesField;
            }
            set {
                this.scaleDesField = value;
            }
        }
        
        /// <remarks/>
        public string ScaleDes_zh {
            get {
                return this.scaleDes_zhField;
            }
            set {
                this.scaleDes_zhField = value;
            }
        }
        
        /// <remarks/>
        public string Attention {
            get {
                return this.attentionField;
            }
            set {
                this.attentionField = value;
            }
        }
        
        /// <remarks/>
        public string Attention_zh {
            get {
                return this.attention_zhField;
            }
            set {
                this.attention_zhField = value;
            }
        }
        
        /// <remarks/>
        public int ScaleUnit {
            get {
                return this.scaleUnitField;
            }
            set {
                this.scaleUnitField = value;
            }
        }
        
        /// <remarks/>
        public string ScaleUnitName {
            get {
                return this.scaleUnitNameField;
            }
            set {
                this.scaleUnitNameField = value;
            }
        }
        
        /// <remarks/>
        public int ScalePoint {
            get {
                return this.scalePointField;
            }
            set {
                this.scalePointField = value;
            }
        }
        
        /// <remarks/>
        public short IsOver {
            get {
                return this.isOverField;
            }
            set {
                this.isOverField = value;
            }
        }
        
        /// <remarks/>
        public long RefractiveIndexL {
            get {
                return this.refractiveIndexLField;
            }
            set {
                this.refractiveIndexLField = value;
            }
        }
        
        /// <remarks/>
        public long RefractiveIndexR {
            get {
                return this.refractiveIndexRField;
            }
            set {
                this.refractiveIndexRField = value;
            }
        }
        
        /// <remarks/>
        public long ScaleL {
            get {
                return this.scaleLField;
            }
            set {
                this.scaleLField = value;
            }
        }
        
        /// <remarks/>
        public long ScaleR {
            get {
                return this.scaleRField;
            }
            set {
                this.scaleRField = value;
            }
        }
        
        /// <remarks/>
        public RefractiveTable[] RefractiveTable {
            get {
                return this.refractiveTableField;
            }
            set {
                this.refractiveTableField = value;
            }
        }
        
        /// <remarks/>
        public short IsTC {
            get {
                return this.isTCField;
            }
            set {
                this.isTCField = value;
            }
        }
        
        /// <remarks/>
        public short TcStartWd {
            get {
                return this.tcStartWdField;
            }
            set {
                this.tcStartWdField = value;
            }
        }

        /// <remarks/>
        public ScaleTemperatureLookUpTable[] ScaleTemperatureLookUpTable {
            get {
                return this.scaleTemperatureLookUpTableField;
            }
            set {
                this.scaleTemperatureLookUpTableField = value;
            }
        }
        
        /// <remarks/>
        public ScaleTemperatureTable[] ScaleTemperatureTable {
            get {
                return this.scaleTemperatureTableField;
            }
            set {
                this.scaleTemperatureTableField = value;
            }
        }
        
        /// <remarks/>
        public short Display {
            get {
                return this.displayField;
            }
            set {
                this.displayField = value;
            }
        }
        
        /// <remarks/>
        public long sort {
            get {
                return this.sortField;
            }
            set {
                this.sortField = value;
            }
        }
        
        /// <remarks/>
        public int ver {
            get {
                return this.verField;
            }
            set {
                this.verField = value;
            }
        }
        
        /// <remarks/>
        public short vip_level {
            get {
                return this.vip_levelField;
            }
            set {
                this.vip_levelField = value;
            }
        }
        
        /// <remarks/>
        public ScaleUserData[] ScaleUserData {
            get {
                return this.scaleUserDataField;
            }
            set {
                this.scaleUserDataField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.instrument-maker.example/")]
    public partial class web_user {

        private uint idField;

        private ushort usertypeField;

        private string loginnameField;

        private string loginpassField;

        private string shownameField;

        private string emailField;

        private string phoneField;

        private string locationField;

        private string companyField;

        private string third_idField;

        private System.DateTime register_dateField;

        private System.DateTime member_dateField;

        private bool member_isTimeoutField;

        private short vip_levelField;

        /// <remarks/>
        public uint id {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }

        /// <remarks/>
        public ushort usertype {
            get {
                return this.usertypeField;
            }
            set {
                this.usertypeField = value;
            }
        }

        /// <remarks/>
        public string loginname {
            get {
                return this.loginnameField;
            }
            set {
                this.loginnameField = value;
            }
        }

        /// <remarks/>
        public string loginpass {
            get {
                return this.loginpassField;
            }
            set {
                this.loginpassField = value;
            }
        }

        /// <remarks/>
        public string showname {
            get {
                return this.shownameField;
            }
            set {
                this.shownameField = value;
            }
        }

        /// <remarks/>
        public string email {
            get {
                return this.emailField;
            }
            set {
                this.emailField = value;
            }
        }

        /// <remarks/>
        public string phone {
            get {
                return this.phoneField;
            }
            set {
                this.phoneField = value;
            }
        }

        /// <remarks/>
        public string location {
            get {
                return this.locationField;
            }
            set {
                this.locationField = value;
            }
        }

        /// <remarks/>
        public string company {
            get {
                return this.companyField;
            }
            set {
                this.companyField = value;
            }
        }

        /// <remarks/>
        public string third_id {
            get {
                return this.third_idField;
            }
            set {
                this.third_idField = value;
            }
        }

        /// <remarks/>
        public System.DateTime register_date {
            get {
                return this.register_dateField;
            }
            set {
                this.register_dateField = value;
            }
        }

        /// <remarks/>
        public System.DateTime member_date {
            get {
                return this.member_dateField;
            }
            set {
                this.member_dateField = value;
            }
        }

        /// <remarks/>
        public bool member_isTimeout {
            get {
                return this.member_isTimeoutField;
            }
            set {
                this.member_isTimeoutField = value;
            }
        }

        /// <remarks/>
        public short vip_level {
            get {
                return this.vip_levelField;
            }
            set {
                this.vip_levelField = value;
            }
        }
    }

    // The rest of the generated web reference: the SOAP proxy of the maker's PcInterface_WebService and
    // the types it exchanges. Its Url is the appSetting DataTransfer_WebReference_PcInterface_WebService
    // of DataTransfer.exe.config.
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="PcInterface_WebServiceSoap", Namespace="http://www.instrument-maker.example/")]
    public partial class PcInterface_WebService : System.Web.Services.Protocols.SoapHttpClientProtocol {
        const string NS = "http://www.instrument-maker.example/";

        // Read before the base constructor runs: under Mono, in a second AppDomain (the test runner's), the web
        // services configuration replaces the application settings once it is loaded.
        static readonly string DefaultUrl = System.Configuration.ConfigurationManager.AppSettings["DataTransfer_WebReference_PcInterface_WebService"];

        public PcInterface_WebService() {
            // Mono's Url setter refuses null.
            if (DefaultUrl != null) this.Url = DefaultUrl;
        }

        private void CallAsync(string method, object[] args, object userState, System.Action<object[], System.Exception, bool, object> raise) {
            this.InvokeAsync(method, args, o => { var r = (System.Web.Services.Protocols.InvokeCompletedEventArgs)o; raise(r.Results, r.Error, r.Cancelled, r.UserState); }, userState);
        }

        public event CheckPcVersionCompletedEventHandler CheckPcVersionCompleted;
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute(NS + "CheckPcVersion", RequestNamespace=NS, ResponseNamespace=NS)]
        public pc_version CheckPcVersion(int appVersion) { return (pc_version)this.Invoke("CheckPcVersion", new object[] { appVersion })[0]; }
        public void CheckPcVersionAsync(int appVersion, object userState = null) { CallAsync("CheckPcVersion", new object[] { appVersion }, userState, (r, e, c, s) => CheckPcVersionCompleted?.Invoke(this, new CheckPcVersionCompletedEventArgs(r, e, c, s))); }

        public event CheckUserLoginCompletedEventHandler CheckUserLoginCompleted;
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute(NS + "CheckUserLogin", RequestNamespace=NS, ResponseNamespace=NS)]
        public web_user CheckUserLogin(string loginname, string loginpass, int loginType) { return (web_user)this.Invoke("CheckUserLogin", new object[] { loginname, loginpass, loginType })[0]; }
        public void CheckUserLoginAsync(string loginname, string loginpass, int loginType, object userState = null) { CallAsync("CheckUserLogin", new object[] { loginname, loginpass, loginType }, userState, (r, e, c, s) => CheckUserLoginCompleted?.Invoke(this, new CheckUserLoginCompletedEventArgs(r, e, c, s))); }

        public event RegisterUserCompletedEventHandler RegisterUserCompleted;
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute(NS + "RegisterUser", RequestNamespace=NS, ResponseNamespace=NS)]
        public bool RegisterUser(string loginname, string loginpass, string showname, string email) { return (bool)this.Invoke("RegisterUser", new object[] { loginname, loginpass, showname, email })[0]; }
        public void RegisterUserAsync(string loginname, string loginpass, string showname, string email, object userState = null) { CallAsync("RegisterUser", new object[] { loginname, loginpass, showname, email }, userState, (r, e, c, s) => RegisterUserCompleted?.Invoke(this, new RegisterUserCompletedEventArgs(r, e, c, s))); }

        public event GetPasswordCompletedEventHandler GetPasswordCompleted;
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute(NS + "GetPassword", RequestNamespace=NS, ResponseNamespace=NS)]
        public bool GetPassword(string email) { return (bool)this.Invoke("GetPassword", new object[] { email })[0]; }
        public void GetPasswordAsync(string email, object userState = null) { CallAsync("GetPassword", new object[] { email }, userState, (r, e, c, s) => GetPasswordCompleted?.Invoke(this, new GetPasswordCompletedEventArgs(r, e, c, s))); }

        public event ExchangeCodeCompletedEventHandler ExchangeCodeCompleted;
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute(NS + "ExchangeCode", RequestNamespace=NS, ResponseNamespace=NS)]
        public web_user ExchangeCode(string code) { return (web_user)this.Invoke("ExchangeCode", new object[] { code })[0]; }
        public void ExchangeCodeAsync(string code, object userState = null) { CallAsync("ExchangeCode", new object[] { code }, userState, (r, e, c, s) => ExchangeCodeCompleted?.Invoke(this, new ExchangeCodeCompletedEventArgs(r, e, c, s))); }

        public event getScaleListCompletedEventHandler getScaleListCompleted;
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute(NS + "getScaleList", RequestNamespace=NS, ResponseNamespace=NS)]
        public ScaleInfo[] getScaleList() { return (ScaleInfo[])this.Invoke("getScaleList", new object[0])[0]; }
        public void getScaleListAsync(object userState = null) { CallAsync("getScaleList", new object[0], userState, (r, e, c, s) => getScaleListCompleted?.Invoke(this, new getScaleListCompletedEventArgs(r, e, c, s))); }

        public event getUserRangeListCompletedEventHandler getUserRangeListCompleted;
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute(NS + "getUserRangeList", RequestNamespace=NS, ResponseNamespace=NS)]
        public web_user_setRange[] getUserRangeList() { return (web_user_setRange[])this.Invoke("getUserRangeList", new object[0])[0]; }
        public void getUserRangeListAsync(object userState = null) { CallAsync("getUserRangeList", new object[0], userState, (r, e, c, s) => getUserRangeListCompleted?.Invoke(this, new getUserRangeListCompletedEventArgs(r, e, c, s))); }

        public event saveUserRangeListCompletedEventHandler saveUserRangeListCompleted;
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute(NS + "saveUserRangeList", RequestNamespace=NS, ResponseNamespace=NS)]
        public bool saveUserRangeList(web_user_setRange[] ranges) { return (bool)this.Invoke("saveUserRangeList", new object[] { ranges })[0]; }
        public void saveUserRangeListAsync(web_user_setRange[] ranges, object userState = null) { CallAsync("saveUserRangeList", new object[] { ranges }, userState, (r, e, c, s) => saveUserRangeListCompleted?.Invoke(this, new saveUserRangeListCompletedEventArgs(r, e, c, s))); }

        public event getUserDeviceDataRecordNameListCompletedEventHandler getUserDeviceDataRecordNameListCompleted;
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute(NS + "getUserDeviceDataRecordNameList", RequestNamespace=NS, ResponseNamespace=NS)]
        public string[] getUserDeviceDataRecordNameList() { return (string[])this.Invoke("getUserDeviceDataRecordNameList", new object[0])[0]; }
        public void getUserDeviceDataRecordNameListAsync(object userState = null) { CallAsync("getUserDeviceDataRecordNameList", new object[0], userState, (r, e, c, s) => getUserDeviceDataRecordNameListCompleted?.Invoke(this, new getUserDeviceDataRecordNameListCompletedEventArgs(r, e, c, s))); }

        public event getUserDeviceDataCompletedEventHandler getUserDeviceDataCompleted;
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute(NS + "getUserDeviceData", RequestNamespace=NS, ResponseNamespace=NS)]
        public user_saveddata[] getUserDeviceData(string recordName, double t1, double t2, string date1, string date2) { return (user_saveddata[])this.Invoke("getUserDeviceData", new object[] { recordName, t1, t2, date1, date2 })[0]; }
        public void getUserDeviceDataAsync(string recordName, double t1, double t2, string date1, string date2, object userState = null) { CallAsync("getUserDeviceData", new object[] { recordName, t1, t2, date1, date2 }, userState, (r, e, c, s) => getUserDeviceDataCompleted?.Invoke(this, new getUserDeviceDataCompletedEventArgs(r, e, c, s))); }

        public event getUserDeviceData_ShowCompletedEventHandler getUserDeviceData_ShowCompleted;
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute(NS + "getUserDeviceData_Show", RequestNamespace=NS, ResponseNamespace=NS)]
        public user_saveddata[] getUserDeviceData_Show() { return (user_saveddata[])this.Invoke("getUserDeviceData_Show", new object[0])[0]; }
        public void getUserDeviceData_ShowAsync(object userState = null) { CallAsync("getUserDeviceData_Show", new object[0], userState, (r, e, c, s) => getUserDeviceData_ShowCompleted?.Invoke(this, new getUserDeviceData_ShowCompletedEventArgs(r, e, c, s))); }

        public event saveUserDeviceDataCompletedEventHandler saveUserDeviceDataCompleted;
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute(NS + "saveUserDeviceData", RequestNamespace=NS, ResponseNamespace=NS)]
        public bool saveUserDeviceData(user_saveddata[] data) { return (bool)this.Invoke("saveUserDeviceData", new object[] { data })[0]; }
        public void saveUserDeviceDataAsync(user_saveddata[] data, object userState = null) { CallAsync("saveUserDeviceData", new object[] { data }, userState, (r, e, c, s) => saveUserDeviceDataCompleted?.Invoke(this, new saveUserDeviceDataCompletedEventArgs(r, e, c, s))); }

        public event deleteUserDeviceDataCompletedEventHandler deleteUserDeviceDataCompleted;
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute(NS + "deleteUserDeviceData", RequestNamespace=NS, ResponseNamespace=NS)]
        public bool deleteUserDeviceData(uint id) { return (bool)this.Invoke("deleteUserDeviceData", new object[] { id })[0]; }
        public void deleteUserDeviceDataAsync(uint id, object userState = null) { CallAsync("deleteUserDeviceData", new object[] { id }, userState, (r, e, c, s) => deleteUserDeviceDataCompleted?.Invoke(this, new deleteUserDeviceDataCompletedEventArgs(r, e, c, s))); }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute(NS + "deleteUserDeviceDataByRecordName", RequestNamespace=NS, ResponseNamespace=NS)]
        public bool deleteUserDeviceDataByRecordName(string recordName) { return (bool)this.Invoke("deleteUserDeviceDataByRecordName", new object[] { recordName })[0]; }

        public event execUserScaleInfoCompletedEventHandler execUserScaleInfoCompleted;
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute(NS + "execUserScaleInfo", RequestNamespace=NS, ResponseNamespace=NS)]
        public web_user_setRange[] execUserScaleInfo(string recordName, string deviceId, double temperature, double refractiveIndex) { return (web_user_setRange[])this.Invoke("execUserScaleInfo", new object[] { recordName, deviceId, temperature, refractiveIndex })[0]; }
        public void execUserScaleInfoAsync(string recordName, string deviceId, double temperature, double refractiveIndex, object userState = null) { CallAsync("execUserScaleInfo", new object[] { recordName, deviceId, temperature, refractiveIndex }, userState, (r, e, c, s) => execUserScaleInfoCompleted?.Invoke(this, new execUserScaleInfoCompletedEventArgs(r, e, c, s))); }

        public event GetScaleCategoryCompletedEventHandler GetScaleCategoryCompleted;
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute(NS + "GetScaleCategory", RequestNamespace=NS, ResponseNamespace=NS)]
        public ScaleCategory[] GetScaleCategory() { return (ScaleCategory[])this.Invoke("GetScaleCategory", new object[0])[0]; }
        public void GetScaleCategoryAsync(object userState = null) { CallAsync("GetScaleCategory", new object[0], userState, (r, e, c, s) => GetScaleCategoryCompleted?.Invoke(this, new GetScaleCategoryCompletedEventArgs(r, e, c, s))); }

        public event UpdateScaleCategoryCompletedEventHandler UpdateScaleCategoryCompleted;
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute(NS + "UpdateScaleCategory", RequestNamespace=NS, ResponseNamespace=NS)]
        public bool UpdateScaleCategory(string name, string ids) { return (bool)this.Invoke("UpdateScaleCategory", new object[] { name, ids })[0]; }
        public void UpdateScaleCategoryAsync(string name, string ids, object userState = null) { CallAsync("UpdateScaleCategory", new object[] { name, ids }, userState, (r, e, c, s) => UpdateScaleCategoryCompleted?.Invoke(this, new UpdateScaleCategoryCompletedEventArgs(r, e, c, s))); }

        public event DeleteScaleCategoryCompletedEventHandler DeleteScaleCategoryCompleted;
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute(NS + "DeleteScaleCategory", RequestNamespace=NS, ResponseNamespace=NS)]
        public bool DeleteScaleCategory(string name) { return (bool)this.Invoke("DeleteScaleCategory", new object[] { name })[0]; }
        public void DeleteScaleCategoryAsync(string name, object userState = null) { CallAsync("DeleteScaleCategory", new object[] { name }, userState, (r, e, c, s) => DeleteScaleCategoryCompleted?.Invoke(this, new DeleteScaleCategoryCompletedEventArgs(r, e, c, s))); }
    }

    /// <summary>Result of a completed asynchronous call; Result throws the call's error.</summary>
    public class ResultCompletedEventArgs<T> : System.ComponentModel.AsyncCompletedEventArgs {
        private readonly object[] results;
        internal ResultCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public T Result { get { this.RaiseExceptionIfNecessary(); return (T)this.results[0]; } }
    }
    public class CheckPcVersionCompletedEventArgs(object[] r, System.Exception e, bool c, object s) : ResultCompletedEventArgs<pc_version>(r, e, c, s);
    public class CheckUserLoginCompletedEventArgs(object[] r, System.Exception e, bool c, object s) : ResultCompletedEventArgs<web_user>(r, e, c, s);
    public class RegisterUserCompletedEventArgs(object[] r, System.Exception e, bool c, object s) : ResultCompletedEventArgs<bool>(r, e, c, s);
    public class GetPasswordCompletedEventArgs(object[] r, System.Exception e, bool c, object s) : ResultCompletedEventArgs<bool>(r, e, c, s);
    public class ExchangeCodeCompletedEventArgs(object[] r, System.Exception e, bool c, object s) : ResultCompletedEventArgs<web_user>(r, e, c, s);
    public class getScaleListCompletedEventArgs(object[] r, System.Exception e, bool c, object s) : ResultCompletedEventArgs<ScaleInfo[]>(r, e, c, s);
    public class getUserRangeListCompletedEventArgs(object[] r, System.Exception e, bool c, object s) : ResultCompletedEventArgs<web_user_setRange[]>(r, e, c, s);
    public class saveUserRangeListCompletedEventArgs(object[] r, System.Exception e, bool c, object s) : ResultCompletedEventArgs<bool>(r, e, c, s);
    public class getUserDeviceDataRecordNameListCompletedEventArgs(object[] r, System.Exception e, bool c, object s) : ResultCompletedEventArgs<string[]>(r, e, c, s);
    public class getUserDeviceDataCompletedEventArgs(object[] r, System.Exception e, bool c, object s) : ResultCompletedEventArgs<user_saveddata[]>(r, e, c, s);
    public class getUserDeviceData_ShowCompletedEventArgs(object[] r, System.Exception e, bool c, object s) : ResultCompletedEventArgs<user_saveddata[]>(r, e, c, s);
    public class saveUserDeviceDataCompletedEventArgs(object[] r, System.Exception e, bool c, object s) : ResultCompletedEventArgs<bool>(r, e, c, s);
    public class deleteUserDeviceDataCompletedEventArgs(object[] r, System.Exception e, bool c, object s) : ResultCompletedEventArgs<bool>(r, e, c, s);
    public class execUserScaleInfoCompletedEventArgs(object[] r, System.Exception e, bool c, object s) : ResultCompletedEventArgs<web_user_setRange[]>(r, e, c, s);
    public class GetScaleCategoryCompletedEventArgs(object[] r, System.Exception e, bool c, object s) : ResultCompletedEventArgs<ScaleCategory[]>(r, e, c, s);
    public class UpdateScaleCategoryCompletedEventArgs(object[] r, System.Exception e, bool c, object s) : ResultCompletedEventArgs<bool>(r, e, c, s);
    public class DeleteScaleCategoryCompletedEventArgs(object[] r, System.Exception e, bool c, object s) : ResultCompletedEventArgs<bool>(r, e, c, s);
    public delegate void CheckPcVersionCompletedEventHandler(object sender, CheckPcVersionCompletedEventArgs e);
    public delegate void CheckUserLoginCompletedEventHandler(object sender, CheckUserLoginCompletedEventArgs e);
    public delegate void RegisterUserCompletedEventHandler(object sender, RegisterUserCompletedEventArgs e);
    public delegate void GetPasswordCompletedEventHandler(object sender, GetPasswordCompletedEventArgs e);
    public delegate void ExchangeCodeCompletedEventHandler(object sender, ExchangeCodeCompletedEventArgs e);
    public delegate void getScaleListCompletedEventHandler(object sender, getScaleListCompletedEventArgs e);
    public delegate void getUserRangeListCompletedEventHandler(object sender, getUserRangeListCompletedEventArgs e);
    public delegate void saveUserRangeListCompletedEventHandler(object sender, saveUserRangeListCompletedEventArgs e);
    public delegate void getUserDeviceDataRecordNameListCompletedEventHandler(object sender, getUserDeviceDataRecordNameListCompletedEventArgs e);
    public delegate void getUserDeviceDataCompletedEventHandler(object sender, getUserDeviceDataCompletedEventArgs e);
    public delegate void getUserDeviceData_ShowCompletedEventHandler(object sender, getUserDeviceData_ShowCompletedEventArgs e);
    public delegate void saveUserDeviceDataCompletedEventHandler(object sender, saveUserDeviceDataCompletedEventArgs e);
    public delegate void deleteUserDeviceDataCompletedEventHandler(object sender, deleteUserDeviceDataCompletedEventArgs e);
    public delegate void execUserScaleInfoCompletedEventHandler(object sender, execUserScaleInfoCompletedEventArgs e);
    public delegate void GetScaleCategoryCompletedEventHandler(object sender, GetScaleCategoryCompletedEventArgs e);
    public delegate void UpdateScaleCategoryCompletedEventHandler(object sender, UpdateScaleCategoryCompletedEventArgs e);
    public delegate void DeleteScaleCategoryCompletedEventHandler(object sender, DeleteScaleCategoryCompletedEventArgs e);

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.instrument-maker.example/")]
    public partial class pc_version {
        public int AppVersion { get; set; }
        /// <remarks>1 = the update is forced: the program ends.</remarks>
        public int forceUpdate { get; set; }
        public string updateMessage { get; set; }
        public string updateMessage_zh { get; set; }
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.instrument-maker.example/")]
    public partial class web_user_setRange {
        public uint Id { get; set; }
        public uint uId { get; set; }
        public uint scale_id { get; set; }
        public string ScaleName { get; set; }
        public string ScaleName_zh { get; set; }
        public int ScaleUnit { get; set; }
        public string ScaleUnitName { get; set; }
        public int ScalePoint { get; set; }
        public double uMin { get; set; }
        public double uMax { get; set; }
        public double scaleMin { get; set; }
        public double scaleMax { get; set; }
        public double curValue { get; set; }
        public string curValueStr { get; set; }
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.instrument-maker.example/")]
    public partial class user_saveddata {
        public uint ID { get; set; }
        public uint userId { get; set; }
        public string DeviceID { get; set; }
        public string RecordName { get; set; }
        public uint scaleId { get; set; }
        public double Temperature { get; set; }
        public double RefractiveIndex { get; set; }
        public double resultValue { get; set; }
        public System.DateTime LogTime { get; set; }
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.instrument-maker.example/")]
    public partial class ScaleCategory {
        public string CategoryName { get; set; }
        /// <remarks>Comma-separated scale IDs in slot order.</remarks>
        public string ItemIds { get; set; }
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.instrument-maker.example/")]
    public partial class ScaleUnit {
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.instrument-maker.example/")]
    public partial class ScaleTemperatureTable {
        public long Temperature { get; set; }
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.instrument-maker.example/")]
    public partial class ScaleTemperatureLookUpTable {
        public long TemperatureLookUp { get; set; }
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.instrument-maker.example/")]
    public partial class ScaleUserData {
    }
}
