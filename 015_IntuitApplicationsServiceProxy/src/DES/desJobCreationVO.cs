using System.Xml.Serialization;

namespace Intuit.Applications.ServiceProxy.DES
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.1432")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://soap.endpoint.des.apd.intuit.com/")]
    public class desJobCreationVO : desBaseVO {
        
        private string acsClientIdField;
        
        private string acsEngagementIdField;
        
        private string acsFirmIdField;
        
        private string adapterIdField;
        
        private string appIdField;
        
        private desInputDocVO[] docListField;
        
        private desJobExtraInfoVO[] extraJobInfoField;
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string acsClientId {
            get {
                return this.acsClientIdField;
            }
            set {
                this.acsClientIdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string acsEngagementId {
            get {
                return this.acsEngagementIdField;
            }
            set {
                this.acsEngagementIdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string acsFirmId {
            get {
                return this.acsFirmIdField;
            }
            set {
                this.acsFirmIdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string adapterId {
            get {
                return this.adapterIdField;
            }
            set {
                this.adapterIdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string appId {
            get {
                return this.appIdField;
            }
            set {
                this.appIdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("docList", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=true)]
        public desInputDocVO[] docList {
            get {
                return this.docListField;
            }
            set {
                this.docListField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("extraJobInfo", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=true)]
        public desJobExtraInfoVO[] extraJobInfo {
            get {
                return this.extraJobInfoField;
            }
            set {
                this.extraJobInfoField = value;
            }
        }
    }
}
