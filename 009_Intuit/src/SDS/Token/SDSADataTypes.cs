using System;
using System.ComponentModel;
using System.Web.Services.Protocols;
using System.Xml.Serialization;

namespace Intuit.SDS.Token
{
    [Serializable()]
    [DesignerCategory("code")]
    [XmlType(Namespace = "http://sdsa.example/ias/sdsa-common/1.0")]
    [XmlRoot("SDSAHeader", Namespace = "http://sdsa.example/ias/sdsa-common/1.0", IsNullable = false)]
    [System.CodeDom.Compiler.GeneratedCode("wsdl", "2.0.50727.1432")]
    [System.Diagnostics.DebuggerStepThrough()]
    public class SDSAHeaderDataType : SoapHeader
    {
        private bool sourceMetaDataField;

        private bool sourceMetaDataFieldSpecified;

        private string correlationIdField;

        private DateTime creationDateTimeField;

        private bool creationDateTimeFieldSpecified;

        private string callerSystemField;

        private string sourceSystemField;

        private System.Xml.XmlElement[] anyField;

        private string versionField;

        private System.Xml.XmlAttribute[] anyAttrField;

        public bool SourceMetaData
        {
            get
            {
                return this.sourceMetaDataField;
            }
            set
            {
                this.sourceMetaDataField = value;
            }
        }

        [XmlIgnore()]
        public bool SourceMetaDataSpecified
        {
            get
            {
                return this.sourceMetaDataFieldSpecified;
            }
            set
            {
                this.sourceMetaDataFieldSpecified = value;
            }
        }

        public string CorrelationId
        {
            get
            {
                return this.correlationIdField;
            }
            set
            {
                this.correlationIdField = value;
            }
        }

        public DateTime CreationDateTime
        {
            get
            {
                return this.creationDateTimeField;
            }
            set
            {
                this.creationDateTimeField = value;
            }
        }

        [XmlIgnore()]
        public bool CreationDateTimeSpecified
        {
            get
            {
                return this.creationDateTimeFieldSpecified;
            }
            set
            {
                this.creationDateTimeFieldSpecified = value;
            }
        }

        public string CallerSystem
        {
            get
            {
                return this.callerSystemField;
            }
            set
            {
                this.callerSystemField = value;
            }
        }

        public string SourceSystem
        {
            get
            {
                return this.sourceSystemField;
            }
            set
            {
                this.sourceSystemField = value;
            }
        }

        [XmlAnyElement()]
        public System.Xml.XmlElement[] Any
        {
            get
            {
                return this.anyField;
            }
            set
            {
                this.anyField = value;
            }
        }

        [XmlAttribute()]
        public string Version
        {
            get
            {
                return this.versionField;
            }
            set
            {
                this.versionField = value;
            }
        }

        [XmlAnyAttribute()]
        public System.Xml.XmlAttribute[] AnyAttr
        {
            get
            {
                return this.anyAttrField;
            }
            set
            {
                this.anyAttrField = value;
            }
        }
    }

    [XmlInclude(typeof(CreditCardDataType))]
    [Serializable()]
    [XmlType(Namespace = "http://sdsa.example/ias/sdsa-common/1.0")]
    [System.Diagnostics.DebuggerStepThrough()]
    [DesignerCategory("code")]
    [System.CodeDom.Compiler.GeneratedCode("wsdl", "2.0.50727.1432")]
    public abstract class RecordDataType
    {
    }

    [Serializable()]
    [System.CodeDom.Compiler.GeneratedCode("wsdl", "2.0.50727.1432")]
    [XmlType(Namespace = "http://sdsa.example/ias/sdsa-common/1.0")]
    [System.Diagnostics.DebuggerStepThrough()]
    [DesignerCategory("code")]
    public class CreditCardDataType : RecordDataType
    {
        private string ccField;

        private string metaDataField;

        private string[] cCTokenField;

        private string errorField;

        public string CC
        {
            get
            {
                return this.ccField;
            }
            set
            {
                this.ccField = value;
            }
        }

        public string MetaData
        {
            get
            {
                return this.metaDataField;
            }
            set
            {
                this.metaDataField = value;
            }
        }

        [XmlElement("CCToken")]
        public string[] CCToken
        {
            get
            {
                return this.cCTokenField;
            }
            set
            {
                this.cCTokenField = value;
            }
        }

        public string Error
        {
            get
            {
                return this.errorField;
            }
            set
            {
                this.errorField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCode("wsdl", "2.0.50727.1432")]
    [System.Diagnostics.DebuggerStepThrough()]
    [DesignerCategory("code")]
    public class TokenizeCompletedEventArgs : AsyncCompletedEventArgs
    {
        private object[] results;

        internal TokenizeCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState)
            : base(exception, cancelled, userState)
        {
            this.results = results;
        }

        public RecordDataType[] Result
        {
            get
            {
                this.RaiseExceptionIfNecessary();
                return (RecordDataType[])this.results[0];
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCode("wsdl", "2.0.50727.1432")]
    [System.Diagnostics.DebuggerStepThrough()]
    [DesignerCategory("code")]
    public class LookupTokenCompletedEventArgs : AsyncCompletedEventArgs
    {
        private object[] results;

        internal LookupTokenCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState)
            : base(exception, cancelled, userState)
        {
            this.results = results;
        }

        public RecordDataType[] Result
        {
            get
            {
                this.RaiseExceptionIfNecessary();
                return (RecordDataType[])this.results[0];
            }
        }
    }
}
