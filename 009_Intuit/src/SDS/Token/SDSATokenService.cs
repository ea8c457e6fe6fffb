using System;
using System.ComponentModel;
using System.Threading;
using System.Web.Services;
using System.Web.Services.Description;
using System.Web.Services.Protocols;
using System.Xml.Serialization;

namespace Intuit.SDS.Token
{
    [System.Diagnostics.DebuggerStepThrough()]
    [DesignerCategory("code")]
    [System.CodeDom.Compiler.GeneratedCode("wsdl", "2.0.50727.1432")]
    [WebServiceBinding(Name = "SDSATokenServiceSOAPBinding", Namespace = "http://sdsa.example/ias/sdsa-token/wsdl/1.0")]
    public class SDSATokenService : Microsoft.Web.Services3.WebServicesClientProtocol, ITokenService
    {
        private SDSAHeaderDataType sDSAHeaderField;

        private SendOrPostCallback TokenizeOperationCompleted;

        private SendOrPostCallback LookupTokenOperationCompleted;

        public SDSATokenService(Guid instanceGuid, string url)
            : this()
        {
            if (url != string.Empty)
            {
                this.Url = url;
            }
            InstanceGuid = instanceGuid;
        }

        public Guid InstanceGuid { get; set; }

        public SDSATokenService()
        {
            this.Url = "http://tokenservice.example/TokenServiceHTTP";
        }

        public SDSAHeaderDataType SDSAHeader
        {
            get
            {
                return this.sDSAHeaderField;
            }
            set
            {
                this.sDSAHeaderField = value;
            }
        }

        public event TokenizeCompletedEventHandler TokenizeCompleted;

        public event LookupTokenCompletedEventHandler LookupTokenCompleted;

        [SoapDocumentMethod("http://sdsa.example/ias/sdsa-token/1.0/Tokenize", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Bare)]
        [SoapHeaderAttribute("SDSAHeader", Direction = SoapHeaderDirection.InOut)]
        [return: XmlArrayItem("Token", IsNullable = false)]
        [return: XmlArray("TokenizeResponse", Namespace = "http://sdsa.example/ias/sdsa-token/wsdl/1.0")]
        public RecordDataType[] Tokenize([XmlArrayItem("Source", IsNullable = false)] [XmlArray("Tokenize", Namespace = "http://sdsa.example/ias/sdsa-token/wsdl/1.0")] RecordDataType[] Tokenize1)
        {
            object[] results = this.Invoke("Tokenize", new object[] { Tokenize1 });
            return (RecordDataType[])results[0];
        }

        public IAsyncResult BeginTokenize(RecordDataType[] Tokenize1, AsyncCallback callback, object asyncState)
        {
            return this.BeginInvoke("Tokenize", new object[] { Tokenize1 }, callback, asyncState);
        }

        public RecordDataType[] EndTokenize(IAsyncResult asyncResult)
        {
            object[] results = this.EndInvoke(asyncResult);
            return (RecordDataType[])results[0];
        }

        public void TokenizeAsync(RecordDataType[] Tokenize1)
        {
            this.TokenizeAsync(Tokenize1, null);
        }

        public void TokenizeAsync(RecordDataType[] Tokenize1, object userState)
        {
            if (this.TokenizeOperationCompleted == null)
            {
                this.TokenizeOperationCompleted = new SendOrPostCallback(this.OnTokenizeOperationCompleted);
            }
            this.InvokeAsync("Tokenize", new object[] { Tokenize1 }, this.TokenizeOperationCompleted, userState);
        }

        private void OnTokenizeOperationCompleted(object arg)
        {
            if (this.TokenizeCompleted != null)
            {
                InvokeCompletedEventArgs invokeArgs = (InvokeCompletedEventArgs)arg;
                this.TokenizeCompleted(this, new TokenizeCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        [SoapHeaderAttribute("SDSAHeader", Direction = SoapHeaderDirection.InOut)]
        [SoapDocumentMethod("http://sdsa.example/ias/sdsa-token/1.0/LookupToken", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Bare)]
        [return: XmlArrayItem("Token", IsNullable = false)]
        [return: XmlArray("LookupTokenResponse", Namespace = "http://sdsa.example/ias/sdsa-token/wsdl/1.0")]
        public RecordDataType[] LookupToken([XmlArray("LookupToken", Namespace = "http://sdsa.example/ias/sdsa-token/wsdl/1.0")] [XmlArrayItem("Source", IsNullable = false)] RecordDataType[] LookupToken1)
        {
            object[] results = this.Invoke("LookupToken", new object[] { LookupToken1 });
            return (RecordDataType[])results[0];
        }

        public IAsyncResult BeginLookupToken(RecordDataType[] LookupToken1, AsyncCallback callback, object asyncState)
        {
            return this.BeginInvoke("LookupToken", new object[] { LookupToken1 }, callback, asyncState);
        }

        public RecordDataType[] EndLookupToken(IAsyncResult asyncResult)
        {
            object[] results = this.EndInvoke(asyncResult);
            return (RecordDataType[])results[0];
        }

        public void LookupTokenAsync(RecordDataType[] LookupToken1)
        {
            this.LookupTokenAsync(LookupToken1, null);
        }

        public void LookupTokenAsync(RecordDataType[] LookupToken1, object userState)
        {
            if (this.LookupTokenOperationCompleted == null)
            {
                this.LookupTokenOperationCompleted = new SendOrPostCallback(this.OnLookupTokenOperationCompleted);
            }
            this.InvokeAsync("LookupToken", new object[] { LookupToken1 }, this.LookupTokenOperationCompleted, userState);
        }

        private void OnLookupTokenOperationCompleted(object arg)
        {
            if (this.LookupTokenCompleted != null)
            {
                InvokeCompletedEventArgs invokeArgs = (InvokeCompletedEventArgs)arg;
                this.LookupTokenCompleted(this, new LookupTokenCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        public new void CancelAsync(object userState)
        {
            base.CancelAsync(userState);
        }
    }
}
