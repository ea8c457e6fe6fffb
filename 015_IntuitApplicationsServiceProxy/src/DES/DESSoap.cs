namespace Intuit.Applications.ServiceProxy.DES {
    using System.Diagnostics;
    using System.Xml.Serialization;
    using System;
    using System.Web.Services.Protocols;
    using System.Web.Services;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.1432")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="DESSoapBinding", Namespace="http://soap.endpoint.des.apd.intuit.com/")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(abstractDomainObject))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(desBaseVO))]
    public class DESSoap : System.Web.Services.Protocols.SoapHttpClientProtocol, IDESService {
           
        private System.Threading.SendOrPostCallback getJobUpdateOperationCompleted;
        
        private System.Threading.SendOrPostCallback inviteUsersOperationCompleted;
        
        private System.Threading.SendOrPostCallback markJobsDownloadedOperationCompleted;
        
        private System.Threading.SendOrPostCallback submitJobOperationCompleted;
        
        /// <remarks/>
        public event getJobUpdateCompletedEventHandler getJobUpdateCompleted;
        
        /// <remarks/>
        public event inviteUsersCompletedEventHandler inviteUsersCompleted;
        
        /// <remarks/>
        public event markJobsDownloadedCompletedEventHandler markJobsDownloadedCompleted;
        
        /// <remarks/>
        public event submitJobCompletedEventHandler submitJobCompleted;

        #region IDESService Members

        desJobVO[] IDESService.GetJobUpdate(getJobUpdate getJobUpdate1)
        {
            return this.getJobUpdate(getJobUpdate1);
        }

        submitJobResponse IDESService.SubmitJob(submitJob submitJob1)
        {
            return this.submitJob(submitJob1);
        }

        inviteUsersResponse IDESService.InviteUsers(inviteUsers inviteUsers1)
        {
            return this.inviteUsers(inviteUsers1);
        }

        markJobsDownloadedResponse IDESService.MarkJobsDownloaded(markJobsDownloaded markJobsDownloaded1)
        {
            return this.markJobsDownloaded(markJobsDownloaded1);
        }

        #endregion
        
        /// <remarks/>
        public DESSoap() {
            this.Url = "http://203.0.113.24:8080/des-core/DESSoapBean";
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlArrayAttribute("getJobUpdateResponse", Namespace="http://soap.endpoint.des.apd.intuit.com/")]
        [return: System.Xml.Serialization.XmlArrayItemAttribute("return", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=false)]
        public desJobVO[] getJobUpdate([System.Xml.Serialization.XmlElementAttribute("getJobUpdate", Namespace="http://soap.endpoint.des.apd.intuit.com/")] getJobUpdate getJobUpdate1) {
            object[] results = this.Invoke("getJobUpdate", new object[] {
                        getJobUpdate1});
            return ((desJobVO[])(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BegingetJobUpdate(getJobUpdate getJobUpdate1, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("getJobUpdate", new object[] {
                        getJobUpdate1}, callback, asyncState);
        }
        
        /// <remarks/>
        public desJobVO[] EndgetJobUpdate(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((desJobVO[])(results[0]));
        }
        
        /// <remarks/>
        public void getJobUpdateAsync(getJobUpdate getJobUpdate1) {
            this.getJobUpdateAsync(getJobUpdate1, null);
        }
        
        /// <remarks/>
        public void getJobUpdateAsync(getJobUpdate getJobUpdate1, object userState) {
            if ((this.getJobUpdateOperationCompleted == null)) {
                this.getJobUpdateOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetJobUpdateOperationCompleted);
            }
            this.InvokeAsync("getJobUpdate", new object[] {
                        getJobUpdate1}, this.getJobUpdateOperationCompleted, userState);
        }
        
        private void OngetJobUpdateOperationCompleted(object arg) {
            if ((this.getJobUpdateCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.getJobUpdateCompleted(this, new getJobUpdateCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("inviteUsersResponse", Namespace="http://soap.endpoint.des.apd.intuit.com/")]
        public inviteUsersResponse inviteUsers([System.Xml.Serialization.XmlElementAttribute("inviteUsers", Namespace="http://soap.endpoint.des.apd.intuit.com/")] inviteUsers inviteUsers1) {
            object[] results = this.Invoke("inviteUsers", new object[] {
                        inviteUsers1});
            return ((inviteUsersResponse)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BegininviteUsers(inviteUsers inviteUsers1, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("inviteUsers", new object[] {
                        inviteUsers1}, callback, asyncState);
        }
        
        /// <remarks/>
        public inviteUsersResponse EndinviteUsers(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((inviteUsersResponse)(results[0]));
        }
        
        /// <remarks/>
        public void inviteUsersAsync(inviteUsers inviteUsers1) {
            this.inviteUsersAsync(inviteUsers1, null);
        }
        
        /// <remarks/>
        public void inviteUsersAsync(inviteUsers inviteUsers1, object userState) {
            if ((this.inviteUsersOperationCompleted == null)) {
                this.inviteUsersOperationCompleted = new System.Threading.SendOrPostCallback(this.OninviteUsersOperationCompleted);
            }
            this.InvokeAsync("inviteUsers", new object[] {
                        inviteUsers1}, this.inviteUsersOperationCompleted, userState);
        }
        
        private void OninviteUsersOperationCompleted(object arg) {
            if ((this.inviteUsersCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.inviteUsersCompleted(this, new inviteUsersCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("markJobsDownloadedResponse", Namespace="http://soap.endpoint.des.apd.intuit.com/")]
        public markJobsDownloadedResponse markJobsDownloaded([System.Xml.Serialization.XmlElementAttribute("markJobsDownloaded", Namespace="http://soap.endpoint.des.apd.intuit.com/")] markJobsDownloaded markJobsDownloaded1) {
            object[] results = this.Invoke("markJobsDownloaded", new object[] {
                        markJobsDownloaded1});
            return ((markJobsDownloadedResponse)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginmarkJobsDownloaded(markJobsDownloaded markJobsDownloaded1, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("markJobsDownloaded", new object[] {
                        markJobsDownloaded1}, callback, asyncState);
        }
        
        /// <remarks/>
        public markJobsDownloadedResponse EndmarkJobsDownloaded(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((markJobsDownloadedResponse)(results[0]));
        }
        
        /// <remarks/>
        public void markJobsDownloadedAsync(markJobsDownloaded markJobsDownloaded1) {
            this.markJobsDownloadedAsync(markJobsDownloaded1, null);
        }
        
        /// <remarks/>
        public void markJobsDownloadedAsync(markJobsDownloaded markJobsDownloaded1, object userState) {
            if ((this.markJobsDownloadedOperationCompleted == null)) {
                this.markJobsDownloadedOperationCompleted = new System.Threading.SendOrPostCallback(this.OnmarkJobsDownloadedOperationCompleted);
            }
            this.InvokeAsync("markJobsDownloaded", new object[] {
                        markJobsDownloaded1}, this.markJobsDownloadedOperationCompleted, userState);
        }
        
        private void OnmarkJobsDownloadedOperationCompleted(object arg) {
            if ((this.markJobsDownloadedCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.markJobsDownloadedCompleted(this, new markJobsDownloadedCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("submitJobResponse", Namespace="http://soap.endpoint.des.apd.intuit.com/")]
        public submitJobResponse submitJob([System.Xml.Serialization.XmlElementAttribute("submitJob", Namespace="http://soap.endpoint.des.apd.intuit.com/")] submitJob submitJob1) {
            object[] results = this.Invoke("submitJob", new object[] {
                        submitJob1});
            return ((submitJobResponse)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginsubmitJob(submitJob submitJob1, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("submitJob", new object[] {
                        submitJob1}, callback, asyncState);
        }
        
        /// <remarks/>
        public submitJobResponse EndsubmitJob(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((submitJobResponse)(results[0]));
        }
        
        /// <remarks/>
        public void submitJobAsync(submitJob submitJob1) {
            this.submitJobAsync(submitJob1, null);
        }
        
        /// <remarks/>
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
        
        /// <remarks/>
        public new void CancelAsync(object userState) {
            base.CancelAsync(userState);
        }
    }
}
