namespace jp.co.selsatro.WorkingHours.Client.ClientLib.WebService {
    using System.Diagnostics;
    using System.Xml.Serialization;
    using System;
    using System.Web.Services.Protocols;
    using System.Xml.Schema;
    using System.ComponentModel;


    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3056.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public partial class StampScheduleInf_V80 {
        
        private string clientKeyField;
        
        private string iCIdField;
        
        private string iCCardTypeField;
        
        private string terminalIdField;
        
        private string terminalKeyField;
        
        private string kindIdField;
        
        private string kindNameField;
        
        private string statusCodeField;
        
        private string remarkField;
        
        private System.DateTime terminalTimeField;
        
        private bool isPrevCarryOverField;
        
        private string modeTypeField;
        
        private System.DateTime timestampField;

        private string lineDataField;

        private string fileNameField;

        private string worktimeNoField;

        public string ClientKey {
            get {
                return this.clientKeyField;
            }
            set {
                this.clientKeyField = value;
            }
        }
        
        public string ICId {
            get {
                return this.iCIdField;
            }
            set {
                this.iCIdField = value;
            }
        }
        
        public string ICCardType {
            get {
                return this.iCCardTypeField;
            }
            set {
                this.iCCardTypeField = value;
            }
        }
        
        public string TerminalId {
            get {
                return this.terminalIdField;
            }
            set {
                this.terminalIdField = value;
            }
        }
        
        public string TerminalKey {
            get {
                return this.terminalKeyField;
            }
            set {
                this.terminalKeyField = value;
            }
        }
        
        public string KindId {
            get {
                return this.kindIdField;
            }
            set {
                this.kindIdField = value;
            }
        }
        
        public string kindName {
            get {
                return this.kindNameField;
            }
            set {
                this.kindNameField = value;
            }
        }
        
        public string StatusCode {
            get {
                return this.statusCodeField;
            }
            set {
                this.statusCodeField = value;
            }
        }
        
        public string Remark {
            get {
                return this.remarkField;
            }
            set {
                this.remarkField = value;
            }
        }
        
        public System.DateTime TerminalTime {
            get {
                return this.terminalTimeField;
            }
            set {
                this.terminalTimeField = value;
            }
        }
        
        public bool IsPrevCarryOver {
            get {
                return this.isPrevCarryOverField;
            }
            set {
                this.isPrevCarryOverField = value;
            }
        }
        
        public string ModeType {
            get {
                return this.modeTypeField;
            }
            set {
                this.modeTypeField = value;
            }
        }
        
        public System.DateTime Timestamp {
            get {
                return this.timestampField;
            }
            set {
                this.timestampField = value;
            }
        }

        public string LineData {
            get {
                return this.lineDataField;
            }
            set {
                this.lineDataField = value;
            }
        }

        public string fileName {
            get {
                return this.fileNameField;
            }
            set {
                this.fileNameField = value;
            }
        }

        public string worktimeNo {
            get {
                return this.worktimeNoField;
            }
            set {
                this.worktimeNoField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3056.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public partial class StampScheduleInf_V62 {
        
        private string clientKeyField;
        
        private string iCIdField;
        
        private string iCCardTypeField;
        
        private string terminalIdField;
        
        private string terminalKeyField;
        
        private string kindIdField;
        
        private string kindNameField;
        
        private string statusCodeField;
        
        private string remarkField;
        
        private System.DateTime terminalTimeField;
        
        private bool isPrevCarryOverField;
        
        private string modeTypeField;
        
        private System.DateTime timestampField;

        private string lineDataField;

        private string fileNameField;
        
        public string ClientKey {
            get {
                return this.clientKeyField;
            }
            set {
                this.clientKeyField = value;
            }
        }
        
        public string ICId {
            get {
                return this.iCIdField;
            }
            set {
                this.iCIdField = value;
            }
        }
        
        public string ICCardType {
            get {
                return this.iCCardTypeField;
            }
            set {
                this.iCCardTypeField = value;
            }
        }
        
        public string TerminalId {
            get {
                return this.terminalIdField;
            }
            set {
                this.terminalIdField = value;
            }
        }
        
        public string TerminalKey {
            get {
                return this.terminalKeyField;
            }
            set {
                this.terminalKeyField = value;
            }
        }
        
        public string KindId {
            get {
                return this.kindIdField;
            }
            set {
                this.kindIdField = value;
            }
        }
        
        public string kindName {
            get {
                return this.kindNameField;
            }
            set {
                this.kindNameField = value;
            }
        }
        
        public string StatusCode {
            get {
                return this.statusCodeField;
            }
            set {
                this.statusCodeField = value;
            }
        }
        
        public string Remark {
            get {
                return this.remarkField;
            }
            set {
                this.remarkField = value;
            }
        }
        
        public System.DateTime TerminalTime {
            get {
                return this.terminalTimeField;
            }
            set {
                this.terminalTimeField = value;
            }
        }
        
        public bool IsPrevCarryOver {
            get {
                return this.isPrevCarryOverField;
            }
            set {
                this.isPrevCarryOverField = value;
            }
        }
        
        public string ModeType {
            get {
                return this.modeTypeField;
            }
            set {
                this.modeTypeField = value;
            }
        }
        
        public System.DateTime Timestamp {
            get {
                return this.timestampField;
            }
            set {
                this.timestampField = value;
            }
        }

        public string LineData {
            get {
                return this.lineDataField;
            }
            set {
                this.lineDataField = value;
            }
        }

        public string fileName {
            get {
                return this.fileNameField;
            }
            set {
                this.fileNameField = value;
            }
        }
    }
}
