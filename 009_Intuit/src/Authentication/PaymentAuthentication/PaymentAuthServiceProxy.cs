using System.ComponentModel;
using System.Diagnostics;
using System.Web.Services;
using System.Web.Services.Protocols;
using System.Xml.Serialization;
using System;
using Intuit.Applications.OBIR.API;
using System.Threading;


namespace Intuit.Authentication.PaymentAuthentication {


    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.1432")]
    [System.Web.Services.WebServiceBindingAttribute(Name="PaymentAuthServiceSoap", Namespace="http://tempuri.org/")]
    public class PaymentAuthService : System.Web.Services.Protocols.SoapHttpClientProtocol, IPaymentAuthService {
        
        private System.Threading.SendOrPostCallback authCCOperationCompleted;

        public PaymentAuthService(System.Guid instanceGuid, string url):
            this() {
                if (url != string.Empty) {
                    this.Url = url;
                    }
                InstanceGuid = instanceGuid;
                }


        public Guid InstanceGuid { get; set; }
        public PaymentAuthService() {
            this.Url = "https://qawebservices.paymentvendor.example/authservice/PaymentAuthService.asmx";
        }

        public event authCCCompletedEventHandler authCCCompleted;

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/authCC", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public serviceResponse authCC(string ccNumber, string ccSecurityCode, string expMonth, string expYear, string amount, string orderId, CreditCardType cardType, string cardHolderName) {
            object[] results = this.Invoke("authCC", new object[] {
                        ccNumber,
                        ccSecurityCode,
                        expMonth,
                        expYear,
                        amount,
                        orderId,
                        cardType,
                        cardHolderName});
            return ((serviceResponse)(results[0]));
        }
        
        public System.IAsyncResult BeginauthCC(string ccNumber, string ccSecurityCode, string expMonth, string expYear, string amount, string orderId, CreditCardType cardType, string cardHolderName, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("authCC", new object[] {
                        ccNumber,
                        ccSecurityCode,
                        expMonth,
                        expYear,
                        amount,
                        orderId,
                        cardType,
                        cardHolderName}, callback, asyncState);
        }
        
        public serviceResponse EndauthCC(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((serviceResponse)(results[0]));
        }
        
        public void authCCAsync(string ccNumber, string ccSecurityCode, string expMonth, string expYear, string amount, string orderId, CreditCardType cardType, string cardHolderName) {
            this.authCCAsync(ccNumber, ccSecurityCode, expMonth, expYear, amount, orderId, cardType, cardHolderName, null);
        }
        
        public void authCCAsync(string ccNumber, string ccSecurityCode, string expMonth, string expYear, string amount, string orderId, CreditCardType cardType, string cardHolderName, object userState) {
            if ((this.authCCOperationCompleted == null)) {
                this.authCCOperationCompleted = new System.Threading.SendOrPostCallback(this.OnauthCCOperationCompleted);
            }
            this.InvokeAsync("authCC", new object[] {
                        ccNumber,
                        ccSecurityCode,
                        expMonth,
                        expYear,
                        amount,
                        orderId,
                        cardType,
                        cardHolderName}, this.authCCOperationCompleted, userState);
        }
        
        private void OnauthCCOperationCompleted(object arg) {
            if ((this.authCCCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.authCCCompleted(this, new authCCCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        public new void CancelAsync(object userState) {
            base.CancelAsync(userState);
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.1432")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public class serviceResponse {
        
        private string authCodeField;
        
        private string messageField;
        
        private int responseCodeField;

        public string AuthCode {
            get {
                return this.authCodeField;
            }
            set {
                this.authCodeField = value;
            }
        }
        
        public string Message {
            get {
                return this.messageField;
            }
            set {
                this.messageField = value;
            }
        }
        
        public int ResponseCode {
            get {
                return this.responseCodeField;
            }
            set {
                this.responseCodeField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.1432")]
    public delegate void authCCCompletedEventHandler(object sender, authCCCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.1432")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class authCCCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal authCCCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }

        public serviceResponse Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((serviceResponse)(this.results[0]));
            }
        }
    }
}
