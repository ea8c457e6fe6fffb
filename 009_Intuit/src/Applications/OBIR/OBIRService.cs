#pragma warning disable 1591

namespace Intuit.Applications.OBIR {
    using System.Diagnostics;
    using System.Xml.Serialization;
    using System;
    using System.Web.Services.Protocols;
    using System.ComponentModel;
    using System.Web.Services;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.1432")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="OBIRServiceEndPointBinding", Namespace="http://obir.adp.engine.intuit.com/")]
    public class OBIRService : System.Web.Services.Protocols.SoapHttpClientProtocol, IOBIRService {
        public Guid InstanceGuid { get; set; }
        int IOBIRService.Timeout { get { return this.Timeout; } set { this.Timeout = value; } }
        string IOBIRService.echo(string echoData) 
        {
            echo2 echo2 = new echo2();
            echo2.arg0 = echoData;

            echo2Response response = this.echo2(echo2);
            return response.@return; 
        }
        
        private System.Threading.SendOrPostCallback GetFirmCredentials2OperationCompleted;
        
        private System.Threading.SendOrPostCallback RegisterFirmOperationCompleted;
        
        private System.Threading.SendOrPostCallback RegisterFirm2OperationCompleted;
        
        private System.Threading.SendOrPostCallback downloadJobOperationCompleted;
        
        private System.Threading.SendOrPostCallback downloadJob2OperationCompleted;
        
        private System.Threading.SendOrPostCallback downloadStreamedJobOperationCompleted;
        
        private System.Threading.SendOrPostCallback echoOperationCompleted;
        
        private System.Threading.SendOrPostCallback echo2OperationCompleted;
        
        private System.Threading.SendOrPostCallback getJobStatusesOperationCompleted;
        
        private System.Threading.SendOrPostCallback getJobStatuses2OperationCompleted;
        
        private System.Threading.SendOrPostCallback markJobDownloadedOperationCompleted;
        
        private System.Threading.SendOrPostCallback markJobDownloaded2OperationCompleted;
        
        private System.Threading.SendOrPostCallback submitDocumentMetaDataOperationCompleted;
        
        private System.Threading.SendOrPostCallback submitJobOperationCompleted;
        
        private System.Threading.SendOrPostCallback submitJob2OperationCompleted;
        
        private System.Threading.SendOrPostCallback submitStreamedJobOperationCompleted;
        
        public OBIRService(Guid instanceGuid, string url) : this() {
            if (url != string.Empty) {
                this.Url = url;
            }
            InstanceGuid = instanceGuid;
        }

        public OBIRService() {
            this.Url = "http://localhost:8080/OBIRServiceService/OBIRService";
        }
        
        public event GetFirmCredentials2CompletedEventHandler GetFirmCredentials2Completed;
        
        public event RegisterFirmCompletedEventHandler RegisterFirmCompleted;
        
        public event RegisterFirm2CompletedEventHandler RegisterFirm2Completed;
        
        public event downloadJobCompletedEventHandler downloadJobCompleted;
        
        public event downloadJob2CompletedEventHandler downloadJob2Completed;
        
        public event downloadStreamedJobCompletedEventHandler downloadStreamedJobCompleted;
        
        public event echoCompletedEventHandler echoCompleted;
        
        public event echo2CompletedEventHandler echo2Completed;
        
        public event getJobStatusesCompletedEventHandler getJobStatusesCompleted;
        
        public event getJobStatuses2CompletedEventHandler getJobStatuses2Completed;
        
        public event markJobDownloadedCompletedEventHandler markJobDownloadedCompleted;
        
        public event markJobDownloaded2CompletedEventHandler markJobDownloaded2Completed;
        
        public event submitDocumentMetaDataCompletedEventHandler submitDocumentMetaDataCompleted;
        
        public event submitJobCompletedEventHandler submitJobCompleted;
        
        public event submitJob2CompletedEventHandler submitJob2Completed;

        public event submitStreamedJobCompletedEventHandler submitStreamedJobCompleted;
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("GetFirmCredentials2Response", Namespace="http://obir.adp.engine.intuit.com/")]
        public GetFirmCredentials2Response GetFirmCredentials2([System.Xml.Serialization.XmlElementAttribute("GetFirmCredentials2", Namespace="http://obir.adp.engine.intuit.com/")] GetFirmCredentials2 GetFirmCredentials21) {
            object[] results = this.Invoke("GetFirmCredentials2", new object[] {
                        GetFirmCredentials21});
            return ((GetFirmCredentials2Response)(results[0]));
        }
        
        public System.IAsyncResult BeginGetFirmCredentials2(GetFirmCredentials2 GetFirmCredentials21, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetFirmCredentials2", new object[] {
                        GetFirmCredentials21}, callback, asyncState);
        }
        
        public GetFirmCredentials2Response EndGetFirmCredentials2(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((GetFirmCredentials2Response)(results[0]));
        }
        
        public void GetFirmCredentials2Async(GetFirmCredentials2 GetFirmCredentials21) {
            this.GetFirmCredentials2Async(GetFirmCredentials21, null);
        }
        
        public void GetFirmCredentials2Async(GetFirmCredentials2 GetFirmCredentials21, object userState) {
            if ((this.GetFirmCredentials2OperationCompleted == null)) {
                this.GetFirmCredentials2OperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetFirmCredentials2OperationCompleted);
            }
            this.InvokeAsync("GetFirmCredentials2", new object[] {
                        GetFirmCredentials21}, this.GetFirmCredentials2OperationCompleted, userState);
        }
        
        private void OnGetFirmCredentials2OperationCompleted(object arg) {
            if ((this.GetFirmCredentials2Completed != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetFirmCredentials2Completed(this, new GetFirmCredentials2CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("RegisterFirmResponse", Namespace="http://obir.adp.engine.intuit.com/")]
        public RegisterFirmResponse RegisterFirm([System.Xml.Serialization.XmlElementAttribute("RegisterFirm", Namespace="http://obir.adp.engine.intuit.com/")] RegisterFirm RegisterFirm1) {
            object[] results = this.Invoke("RegisterFirm", new object[] {
                        RegisterFirm1});
            return ((RegisterFirmResponse)(results[0]));
        }
        
        public System.IAsyncResult BeginRegisterFirm(RegisterFirm RegisterFirm1, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("RegisterFirm", new object[] {
                        RegisterFirm1}, callback, asyncState);
        }
        
        public RegisterFirmResponse EndRegisterFirm(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((RegisterFirmResponse)(results[0]));
        }
        
        public void RegisterFirmAsync(RegisterFirm RegisterFirm1) {
            this.RegisterFirmAsync(RegisterFirm1, null);
        }
        
        public void RegisterFirmAsync(RegisterFirm RegisterFirm1, object userState) {
            if ((this.RegisterFirmOperationCompleted == null)) {
                this.RegisterFirmOperationCompleted = new System.Threading.SendOrPostCallback(this.OnRegisterFirmOperationCompleted);
            }
            this.InvokeAsync("RegisterFirm", new object[] {
                        RegisterFirm1}, this.RegisterFirmOperationCompleted, userState);
        }
        
        private void OnRegisterFirmOperationCompleted(object arg) {
            if ((this.RegisterFirmCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.RegisterFirmCompleted(this, new RegisterFirmCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("RegisterFirm2Response", Namespace="http://obir.adp.engine.intuit.com/")]
        public RegisterFirm2Response RegisterFirm2([System.Xml.Serialization.XmlElementAttribute("RegisterFirm2", Namespace="http://obir.adp.engine.intuit.com/")] RegisterFirm2 RegisterFirm21) {
            object[] results = this.Invoke("RegisterFirm2", new object[] {
                        RegisterFirm21});
            return ((RegisterFirm2Response)(results[0]));
        }
        
        public System.IAsyncResult BeginRegisterFirm2(RegisterFirm2 RegisterFirm21, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("RegisterFirm2", new object[] {
                        RegisterFirm21}, callback, asyncState);
        }
        
        public RegisterFirm2Response EndRegisterFirm2(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((RegisterFirm2Response)(results[0]));
        }
        
        public void RegisterFirm2Async(RegisterFirm2 RegisterFirm21) {
            this.RegisterFirm2Async(RegisterFirm21, null);
        }
        
        public void RegisterFirm2Async(RegisterFirm2 RegisterFirm21, object userState) {
            if ((this.RegisterFirm2OperationCompleted == null)) {
                this.RegisterFirm2OperationCompleted = new System.Threading.SendOrPostCallback(this.OnRegisterFirm2OperationCompleted);
            }
            this.InvokeAsync("RegisterFirm2", new object[] {
                        RegisterFirm21}, this.RegisterFirm2OperationCompleted, userState);
        }
        
        private void OnRegisterFirm2OperationCompleted(object arg) {
            if ((this.RegisterFirm2Completed != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.RegisterFirm2Completed(this, new RegisterFirm2CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("downloadJobResponse", Namespace="http://obir.adp.engine.intuit.com/")]
        public downloadJobResponse downloadJob([System.Xml.Serialization.XmlElementAttribute("downloadJob", Namespace="http://obir.adp.engine.intuit.com/")] downloadJob downloadJob1) {
            object[] results = this.Invoke("downloadJob", new object[] {
                        downloadJob1});
            return ((downloadJobResponse)(results[0]));
        }
        
        public System.IAsyncResult BegindownloadJob(downloadJob downloadJob1, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("downloadJob", new object[] {
                        downloadJob1}, callback, asyncState);
        }
        
        public downloadJobResponse EnddownloadJob(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((downloadJobResponse)(results[0]));
        }
        
        public void downloadJobAsync(downloadJob downloadJob1) {
            this.downloadJobAsync(downloadJob1, null);
        }
        
        public void downloadJobAsync(downloadJob downloadJob1, object userState) {
            if ((this.downloadJobOperationCompleted == null)) {
                this.downloadJobOperationCompleted = new System.Threading.SendOrPostCallback(this.OndownloadJobOperationCompleted);
            }
            this.InvokeAsync("downloadJob", new object[] {
                        downloadJob1}, this.downloadJobOperationCompleted, userState);
        }
        
        private void OndownloadJobOperationCompleted(object arg) {
            if ((this.downloadJobCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.downloadJobCompleted(this, new downloadJobCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("downloadJob2Response", Namespace="http://obir.adp.engine.intuit.com/")]
        public downloadJob2Response downloadJob2([System.Xml.Serialization.XmlElementAttribute("downloadJob2", Namespace="http://obir.adp.engine.intuit.com/")] downloadJob2 downloadJob21) {
            object[] results = this.Invoke("downloadJob2", new object[] {
                        downloadJob21});
            return ((downloadJob2Response)(results[0]));
        }
        
        public System.IAsyncResult BegindownloadJob2(downloadJob2 downloadJob21, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("downloadJob2", new object[] {
                        downloadJob21}, callback, asyncState);
        }
        
        public downloadJob2Response EnddownloadJob2(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((downloadJob2Response)(results[0]));
        }
        
        public void downloadJob2Async(downloadJob2 downloadJob21) {
            this.downloadJob2Async(downloadJob21, null);
        }
        
        public void downloadJob2Async(downloadJob2 downloadJob21, object userState) {
            if ((this.downloadJob2OperationCompleted == null)) {
                this.downloadJob2OperationCompleted = new System.Threading.SendOrPostCallback(this.OndownloadJob2OperationCompleted);
            }
            this.InvokeAsync("downloadJob2", new object[] {
                        downloadJob21}, this.downloadJob2OperationCompleted, userState);
        }
        
        private void OndownloadJob2OperationCompleted(object arg) {
            if ((this.downloadJob2Completed != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.downloadJob2Completed(this, new downloadJob2CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("downloadStreamedJobResponse", Namespace="http://obir.adp.engine.intuit.com/")]
        public downloadStreamedJobResponse downloadStreamedJob([System.Xml.Serialization.XmlElementAttribute("downloadStreamedJob", Namespace="http://obir.adp.engine.intuit.com/")] downloadStreamedJob downloadStreamedJob1) {
            object[] results = this.Invoke("downloadStreamedJob", new object[] {
                        downloadStreamedJob1});
            return ((downloadStreamedJobResponse)(results[0]));
        }
        
        public System.IAsyncResult BegindownloadStreamedJob(downloadStreamedJob downloadStreamedJob1, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("downloadStreamedJob", new object[] {
                        downloadStreamedJob1}, callback, asyncState);
        }
        
        public downloadStreamedJobResponse EnddownloadStreamedJob(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((downloadStreamedJobResponse)(results[0]));
        }
        
        public void downloadStreamedJobAsync(downloadStreamedJob downloadStreamedJob1) {
            this.downloadStreamedJobAsync(downloadStreamedJob1, null);
        }
        
        public void downloadStreamedJobAsync(downloadStreamedJob downloadStreamedJob1, object userState) {
            if ((this.downloadStreamedJobOperationCompleted == null)) {
                this.downloadStreamedJobOperationCompleted = new System.Threading.SendOrPostCallback(this.OndownloadStreamedJobOperationCompleted);
            }
            this.InvokeAsync("downloadStreamedJob", new object[] {
                        downloadStreamedJob1}, this.downloadStreamedJobOperationCompleted, userState);
        }
        
        private void OndownloadStreamedJobOperationCompleted(object arg) {
            if ((this.downloadStreamedJobCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.downloadStreamedJobCompleted(this, new downloadStreamedJobCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("echoResponse", Namespace="http://obir.adp.engine.intuit.com/")]
        public echoResponse echo([System.Xml.Serialization.XmlElementAttribute("echo", Namespace="http://obir.adp.engine.intuit.com/")] echo echo1) {
            object[] results = this.Invoke("echo", new object[] {
                        echo1});
            return ((echoResponse)(results[0]));
        }
        
        public System.IAsyncResult Beginecho(echo echo1, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("echo", new object[] {
                        echo1}, callback, asyncState);
        }
        
        public echoResponse Endecho(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((echoResponse)(results[0]));
        }
        
        public void echoAsync(echo echo1) {
            this.echoAsync(echo1, null);
        }
        
        public void echoAsync(echo echo1, object userState) {
            if ((this.echoOperationCompleted == null)) {
                this.echoOperationCompleted = new System.Threading.SendOrPostCallback(this.OnechoOperationCompleted);
            }
            this.InvokeAsync("echo", new object[] {
                        echo1}, this.echoOperationCompleted, userState);
        }
        
        private void OnechoOperationCompleted(object arg) {
            if ((this.echoCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.echoCompleted(this, new echoCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("echo2Response", Namespace="http://obir.adp.engine.intuit.com/")]
        public echo2Response echo2([System.Xml.Serialization.XmlElementAttribute("echo2", Namespace="http://obir.adp.engine.intuit.com/")] echo2 echo21) {
            object[] results = this.Invoke("echo2", new object[] {
                        echo21});
            return ((echo2Response)(results[0]));
        }
        
        public System.IAsyncResult Beginecho2(echo2 echo21, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("echo2", new object[] {
                        echo21}, callback, asyncState);
        }
        
        public echo2Response Endecho2(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((echo2Response)(results[0]));
        }
        
        public void echo2Async(echo2 echo21) {
            this.echo2Async(echo21, null);
        }
        
        public void echo2Async(echo2 echo21, object userState) {
            if ((this.echo2OperationCompleted == null)) {
                this.echo2OperationCompleted = new System.Threading.SendOrPostCallback(this.Onecho2OperationCompleted);
            }
            this.InvokeAsync("echo2", new object[] {
                        echo21}, this.echo2OperationCompleted, userState);
        }
        
        private void Onecho2OperationCompleted(object arg) {
            if ((this.echo2Completed != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.echo2Completed(this, new echo2CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlArrayAttribute("getJobStatusesResponse", Namespace="http://obir.adp.engine.intuit.com/")]
        [return: System.Xml.Serialization.XmlArrayItemAttribute("return", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=false)]
        public submittedDocumentDTO[] getJobStatuses([System.Xml.Serialization.XmlElementAttribute("getJobStatuses", Namespace="http://obir.adp.engine.intuit.com/")] getJobStatuses getJobStatuses1) {
            object[] results = this.Invoke("getJobStatuses", new object[] {
                        getJobStatuses1});
            return ((submittedDocumentDTO[])(results[0]));
        }
        
        public System.IAsyncResult BegingetJobStatuses(getJobStatuses getJobStatuses1, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("getJobStatuses", new object[] {
                        getJobStatuses1}, callback, asyncState);
        }
        
        public submittedDocumentDTO[] EndgetJobStatuses(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((submittedDocumentDTO[])(results[0]));
        }
        
        public void getJobStatusesAsync(getJobStatuses getJobStatuses1) {
            this.getJobStatusesAsync(getJobStatuses1, null);
        }
        
        public void getJobStatusesAsync(getJobStatuses getJobStatuses1, object userState) {
            if ((this.getJobStatusesOperationCompleted == null)) {
                this.getJobStatusesOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetJobStatusesOperationCompleted);
            }
            this.InvokeAsync("getJobStatuses", new object[] {
                        getJobStatuses1}, this.getJobStatusesOperationCompleted, userState);
        }
        
        private void OngetJobStatusesOperationCompleted(object arg) {
            if ((this.getJobStatusesCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.getJobStatusesCompleted(this, new getJobStatusesCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlArrayAttribute("getJobStatuses2Response", Namespace="http://obir.adp.engine.intuit.com/")]
        [return: System.Xml.Serialization.XmlArrayItemAttribute("return", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=false)]
        public submittedDocumentDTO[] getJobStatuses2([System.Xml.Serialization.XmlElementAttribute("getJobStatuses2", Namespace="http://obir.adp.engine.intuit.com/")] getJobStatuses2 getJobStatuses21) {
            object[] results = this.Invoke("getJobStatuses2", new object[] {
                        getJobStatuses21});
            return ((submittedDocumentDTO[])(results[0]));
        }
        
        public System.IAsyncResult BegingetJobStatuses2(getJobStatuses2 getJobStatuses21, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("getJobStatuses2", new object[] {
                        getJobStatuses21}, callback, asyncState);
        }
        
        public submittedDocumentDTO[] EndgetJobStatuses2(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((submittedDocumentDTO[])(results[0]));
        }
        
        public void getJobStatuses2Async(getJobStatuses2 getJobStatuses21) {
            this.getJobStatuses2Async(getJobStatuses21, null);
        }
        
        public void getJobStatuses2Async(getJobStatuses2 getJobStatuses21, object userState) {
            if ((this.getJobStatuses2OperationCompleted == null)) {
                this.getJobStatuses2OperationCompleted = new System.Threading.SendOrPostCallback(this.OngetJobStatuses2OperationCompleted);
            }
            this.InvokeAsync("getJobStatuses2", new object[] {
                        getJobStatuses21}, this.getJobStatuses2OperationCompleted, userState);
        }
        
        private void OngetJobStatuses2OperationCompleted(object arg) {
            if ((this.getJobStatuses2Completed != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.getJobStatuses2Completed(this, new getJobStatuses2CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("markJobDownloadedResponse", Namespace="http://obir.adp.engine.intuit.com/")]
        public markJobDownloadedResponse markJobDownloaded([System.Xml.Serialization.XmlElementAttribute("markJobDownloaded", Namespace="http://obir.adp.engine.intuit.com/")] markJobDownloaded markJobDownloaded1) {
            object[] results = this.Invoke("markJobDownloaded", new object[] {
                        markJobDownloaded1});
            return ((markJobDownloadedResponse)(results[0]));
        }
        
        public System.IAsyncResult BeginmarkJobDownloaded(markJobDownloaded markJobDownloaded1, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("markJobDownloaded", new object[] {
                        markJobDownloaded1}, callback, asyncState);
        }
        
        public markJobDownloadedResponse EndmarkJobDownloaded(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((markJobDownloadedResponse)(results[0]));
        }
        
        public void markJobDownloadedAsync(markJobDownloaded markJobDownloaded1) {
            this.markJobDownloadedAsync(markJobDownloaded1, null);
        }
        
        public void markJobDownloadedAsync(markJobDownloaded markJobDownloaded1, object userState) {
            if ((this.markJobDownloadedOperationCompleted == null)) {
                this.markJobDownloadedOperationCompleted = new System.Threading.SendOrPostCallback(this.OnmarkJobDownloadedOperationCompleted);
            }
            this.InvokeAsync("markJobDownloaded", new object[] {
                        markJobDownloaded1}, this.markJobDownloadedOperationCompleted, userState);
        }
        
        private void OnmarkJobDownloadedOperationCompleted(object arg) {
            if ((this.markJobDownloadedCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.markJobDownloadedCompleted(this, new markJobDownloadedCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("markJobDownloaded2Response", Namespace="http://obir.adp.engine.intuit.com/")]
        public markJobDownloaded2Response markJobDownloaded2([System.Xml.Serialization.XmlElementAttribute("markJobDownloaded2", Namespace="http://obir.adp.engine.intuit.com/")] markJobDownloaded2 markJobDownloaded21) {
            object[] results = this.Invoke("markJobDownloaded2", new object[] {
                        markJobDownloaded21});
            return ((markJobDownloaded2Response)(results[0]));
        }
        
        public System.IAsyncResult BeginmarkJobDownloaded2(markJobDownloaded2 markJobDownloaded21, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("markJobDownloaded2", new object[] {
                        markJobDownloaded21}, callback, asyncState);
        }
        
        public markJobDownloaded2Response EndmarkJobDownloaded2(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((markJobDownloaded2Response)(results[0]));
        }
        
        public void markJobDownloaded2Async(markJobDownloaded2 markJobDownloaded21) {
            this.markJobDownloaded2Async(markJobDownloaded21, null);
        }
        
        public void markJobDownloaded2Async(markJobDownloaded2 markJobDownloaded21, object userState) {
            if ((this.markJobDownloaded2OperationCompleted == null)) {
                this.markJobDownloaded2OperationCompleted = new System.Threading.SendOrPostCallback(this.OnmarkJobDownloaded2OperationCompleted);
            }
            this.InvokeAsync("markJobDownloaded2", new object[] {
                        markJobDownloaded21}, this.markJobDownloaded2OperationCompleted, userState);
        }
        
        private void OnmarkJobDownloaded2OperationCompleted(object arg) {
            if ((this.markJobDownloaded2Completed != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.markJobDownloaded2Completed(this, new markJobDownloaded2CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlArrayAttribute("submitDocumentMetaDataResponse", Namespace="http://obir.adp.engine.intuit.com/")]
        [return: System.Xml.Serialization.XmlArrayItemAttribute("return", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=false)]
        public sourceDocDTO[] submitDocumentMetaData([System.Xml.Serialization.XmlElementAttribute("submitDocumentMetaData", Namespace="http://obir.adp.engine.intuit.com/")] submitDocumentMetaData submitDocumentMetaData1) {
            object[] results = this.Invoke("submitDocumentMetaData", new object[] {
                        submitDocumentMetaData1});
            return ((sourceDocDTO[])(results[0]));
        }
        
        public System.IAsyncResult BeginsubmitDocumentMetaData(submitDocumentMetaData submitDocumentMetaData1, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("submitDocumentMetaData", new object[] {
                        submitDocumentMetaData1}, callback, asyncState);
        }
        
        public sourceDocDTO[] EndsubmitDocumentMetaData(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((sourceDocDTO[])(results[0]));
        }
        
        public void submitDocumentMetaDataAsync(submitDocumentMetaData submitDocumentMetaData1) {
            this.submitDocumentMetaDataAsync(submitDocumentMetaData1, null);
        }
        
        public void submitDocumentMetaDataAsync(submitDocumentMetaData submitDocumentMetaData1, object userState) {
            if ((this.submitDocumentMetaDataOperationCompleted == null)) {
                this.submitDocumentMetaDataOperationCompleted = new System.Threading.SendOrPostCallback(this.OnsubmitDocumentMetaDataOperationCompleted);
            }
            this.InvokeAsync("submitDocumentMetaData", new object[] {
                        submitDocumentMetaData1}, this.submitDocumentMetaDataOperationCompleted, userState);
        }
        
        private void OnsubmitDocumentMetaDataOperationCompleted(object arg) {
            if ((this.submitDocumentMetaDataCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.submitDocumentMetaDataCompleted(this, new submitDocumentMetaDataCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("submitJobResponse", Namespace="http://obir.adp.engine.intuit.com/")]
        public submitJobResponse submitJob([System.Xml.Serialization.XmlElementAttribute("submitJob", Namespace="http://obir.adp.engine.intuit.com/")] submitJob submitJob1) {
            object[] results = this.Invoke("submitJob", new object[] {
                        submitJob1});
            return ((submitJobResponse)(results[0]));
        }
        
        public System.IAsyncResult BeginsubmitJob(submitJob submitJob1, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("submitJob", new object[] {
                        submitJob1}, callback, asyncState);
        }
        
        public submitJobResponse EndsubmitJob(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((submitJobResponse)(results[0]));
        }
        
        public void submitJobAsync(submitJob submitJob1) {
            this.submitJobAsync(submitJob1, null);
        }
        
        public void submitJobAsync(submitJob submitJob1, object userState) {
            if ((this.submitJobOperationCompleted == null)) {
                this.submitJobOperationCompleted = new System.Threading.SendOrPostCallback(this.OnsubmitJobOperationCompleted);
            }
            this.InvokeAsync("submitJob", new object[] {
                        submitJob1}, this.submitJobOperationCompleted, userState);
        }
        
        private void OnsubmitJobOperationCompleted(object arg) {
            if ((this.submitJobCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.submitJobCompleted(this, new submitJobCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("submitJob2Response", Namespace="http://obir.adp.engine.intuit.com/")]
        public submitJob2Response submitJob2([System.Xml.Serialization.XmlElementAttribute("submitJob2", Namespace="http://obir.adp.engine.intuit.com/")] submitJob2 submitJob21) {
            object[] results = this.Invoke("submitJob2", new object[] {
                        submitJob21});
            return ((submitJob2Response)(results[0]));
        }
        
        public System.IAsyncResult BeginsubmitJob2(submitJob2 submitJob21, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("submitJob2", new object[] {
                        submitJob21}, callback, asyncState);
        }
        
        public submitJob2Response EndsubmitJob2(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((submitJob2Response)(results[0]));
        }
        
        public void submitJob2Async(submitJob2 submitJob21) {
            this.submitJob2Async(submitJob21, null);
        }
        
        public void submitJob2Async(submitJob2 submitJob21, object userState) {
            if ((this.submitJob2OperationCompleted == null)) {
                this.submitJob2OperationCompleted = new System.Threading.SendOrPostCallback(this.OnsubmitJob2OperationCompleted);
            }
            this.InvokeAsync("submitJob2", new object[] {
                        submitJob21}, this.submitJob2OperationCompleted, userState);
        }
        
        private void OnsubmitJob2OperationCompleted(object arg) {
            if ((this.submitJob2Completed != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.submitJob2Completed(this, new submitJob2CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("submitStreamedJobResponse", Namespace="http://obir.adp.engine.intuit.com/")]
        public submitStreamedJobResponse submitStreamedJob([System.Xml.Serialization.XmlElementAttribute("submitStreamedJob", Namespace="http://obir.adp.engine.intuit.com/")] submitStreamedJob submitStreamedJob1) {
            object[] results = this.Invoke("submitStreamedJob", new object[] {
                        submitStreamedJob1});
            return ((submitStreamedJobResponse)(results[0]));
        }
        
        public System.IAsyncResult BeginsubmitStreamedJob(submitStreamedJob submitStreamedJob1, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("submitStreamedJob", new object[] {
                        submitStreamedJob1}, callback, asyncState);
        }
        
        public submitStreamedJobResponse EndsubmitStreamedJob(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((submitStreamedJobResponse)(results[0]));
        }
        
        public void submitStreamedJobAsync(submitStreamedJob submitStreamedJob1) {
            this.submitStreamedJobAsync(submitStreamedJob1, null);
        }
        
        public void submitStreamedJobAsync(submitStreamedJob submitStreamedJob1, object userState) {
            if ((this.submitStreamedJobOperationCompleted == null)) {
                this.submitStreamedJobOperationCompleted = new System.Threading.SendOrPostCallback(this.OnsubmitStreamedJobOperationCompleted);
            }
            this.InvokeAsync("submitStreamedJob", new object[] {
                        submitStreamedJob1}, this.submitStreamedJobOperationCompleted, userState);
        }
        
        private void OnsubmitStreamedJobOperationCompleted(object arg) {
            if ((this.submitStreamedJobCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.submitStreamedJobCompleted(this, new submitStreamedJobCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        public new void CancelAsync(object userState) {
            base.CancelAsync(userState);
        }
    }
}

#pragma warning restore 1591
