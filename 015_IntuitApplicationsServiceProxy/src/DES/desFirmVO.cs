using System;
using System.Xml.Serialization;

namespace Intuit.Applications.ServiceProxy.DES
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.1432")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://soap.endpoint.des.apd.intuit.com/")]
    public class desFirmVO : desBaseVO
    {
        
        private string acsFirmIdField;
        
        private desFirmClientVO[] clientsField;

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string acsFirmId
        {
            get
            {
                return this.acsFirmIdField;
            }
            set
            {
                this.acsFirmIdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("clients", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=true)]
        public desFirmClientVO[] clients
        {
            get
            {
                return this.clientsField;
            }
            set
            {
                this.clientsField = value;
            }
        }
    }
}
