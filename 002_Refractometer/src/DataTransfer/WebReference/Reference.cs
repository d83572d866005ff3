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
}
