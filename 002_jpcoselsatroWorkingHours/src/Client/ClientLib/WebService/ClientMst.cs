using System.Xml.Serialization;

namespace jp.co.selsatro.WorkingHours.Client.ClientLib.WebService
{
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3056.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public class ClientMst : IcDto {
        
        private string clientIdField;
        
        private string clientNameField;
        
        private string clientKeyField;
        
        private bool clientAdminFlgField;
        
        private string clientWebKeyField;
        
        private WorktimeMst worktimeField;

        private int expungeFlgField;

        /// <remarks/>
        public string ClientId {
            get {
                return this.clientIdField;
            }
            set {
                this.clientIdField = value;
            }
        }
        
        /// <remarks/>
        public string ClientName {
            get {
                return this.clientNameField;
            }
            set {
                this.clientNameField = value;
            }
        }
        
        /// <remarks/>
        public string ClientKey {
            get {
                return this.clientKeyField;
            }
            set {
                this.clientKeyField = value;
            }
        }
        
        /// <remarks/>
        public bool ClientAdminFlg {
            get {
                return this.clientAdminFlgField;
            }
            set {
                this.clientAdminFlgField = value;
            }
        }
        
        /// <remarks/>
        public string ClientWebKey {
            get {
                return this.clientWebKeyField;
            }
            set {
                this.clientWebKeyField = value;
            }
        }

        /// <remarks/>
        public WorktimeMst Worktime {
            get {
                return this.worktimeField;
            }
            set {
                this.worktimeField = value;
            }
        }

        /// <remarks/>
        public int ExpungeFlg {
            get
            {
                return this.expungeFlgField;
            }
            set
            {
                this.expungeFlgField = value;
            }
        }
    }
}
