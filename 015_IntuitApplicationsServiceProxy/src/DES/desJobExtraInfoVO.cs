using System;
using System.Xml.Serialization;

namespace Intuit.Applications.ServiceProxy.DES
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.1432")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://soap.endpoint.des.apd.intuit.com/")]
    public class desJobExtraInfoVO : desBaseVO
    {
        
        private string configNameField;
        
        private string configValueField;
        
        private bool transientInfoField;
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string configName
        {
            get
            {
                return this.configNameField;
            }
            set
            {
                this.configNameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string configValue
        {
            get
            {
                return this.configValueField;
            }
            set
            {
                this.configValueField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public bool transientInfo
        {
            get
            {
                return this.transientInfoField;
            }
            set
            {
                this.transientInfoField = value;
            }
        }
    }
}
