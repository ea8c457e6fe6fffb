using System;
using System.Xml.Serialization;

namespace Intuit.Applications.ServiceProxy.DES
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.1432")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://soap.endpoint.des.apd.intuit.com/")]
    public class desResultDocVO : desBaseVO
    {
        
        private string docLocationField;
        
        private long docSizeField;
        
        private bool docSizeFieldSpecified;
        
        private string docStoreField;
        
        private string entityIdField;
        
        private string mimeTypeField;
        
        private string nameField;
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string docLocation
        {
            get
            {
                return this.docLocationField;
            }
            set
            {
                this.docLocationField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public long docSize
        {
            get
            {
                return this.docSizeField;
            }
            set
            {
                this.docSizeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool docSizeSpecified
        {
            get
            {
                return this.docSizeFieldSpecified;
            }
            set
            {
                this.docSizeFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string docStore
        {
            get
            {
                return this.docStoreField;
            }
            set
            {
                this.docStoreField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string entityId
        {
            get
            {
                return this.entityIdField;
            }
            set
            {
                this.entityIdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string mimeType
        {
            get
            {
                return this.mimeTypeField;
            }
            set
            {
                this.mimeTypeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string name
        {
            get
            {
                return this.nameField;
            }
            set
            {
                this.nameField = value;
            }
        }
    }
}
