namespace Intuit.Applications.ServiceProxy.ACS {
    using System.Diagnostics;
    using System.Web;
    using System.Web.Services;
    using System.ComponentModel;
    using System.Web.Services.Protocols;
    using System;
    using System.Xml.Serialization;
    using System.Threading;
    using System.Net;
    using System.IO;
    using System.Xml;
    using Intuit.Applications.ServiceProxy.Utilities;
    using Intuit.Applications.OBIR.Utilities;
    
    internal partial class ACS : System.Web.Services.Protocols.SoapHttpClientProtocol, IACSService {
        
        /// <remarks/>
        public System.IAsyncResult BegingetOfferingByOfferingCode(getOfferingByOfferingCode getOfferingByOfferingCode1, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("getOfferingByOfferingCode", new object[] {
                        getOfferingByOfferingCode1}, callback, asyncState);
        }
        
        /// <remarks/>
        public getOfferingByOfferingCodeResponse EndgetOfferingByOfferingCode(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((getOfferingByOfferingCodeResponse)(results[0]));
        }

        /// <remarks/>
        public void getOfferingByOfferingCodeAsync(getOfferingByOfferingCode getOfferingByOfferingCode1) {
            this.getOfferingByOfferingCodeAsync(getOfferingByOfferingCode1, null);
        }
        
        /// <remarks/>
        public void getOfferingByOfferingCodeAsync(getOfferingByOfferingCode getOfferingByOfferingCode1, object userState) {
            if ((this.getOfferingByOfferingCodeOperationCompleted == null)) {
                this.getOfferingByOfferingCodeOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetOfferingByOfferingCodeOperationCompleted);
            }
            this.InvokeAsync("getOfferingByOfferingCode", new object[] {
                        getOfferingByOfferingCode1}, this.getOfferingByOfferingCodeOperationCompleted, userState);
        }
        
        private void OngetOfferingByOfferingCodeOperationCompleted(object arg) {
            if ((this.getOfferingByOfferingCodeCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.getOfferingByOfferingCodeCompleted(this, new getOfferingByOfferingCodeCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("getOfferingByOfferingIdResponse", Namespace="http://soap.service.acs.services.intuit.com/")]
        public getOfferingByOfferingIdResponse getOfferingByOfferingId([System.Xml.Serialization.XmlElementAttribute("getOfferingByOfferingId", Namespace="http://soap.service.acs.services.intuit.com/")] getOfferingByOfferingId getOfferingByOfferingId1) {
            object[] results = this.Invoke("getOfferingByOfferingId", new object[] {
                        getOfferingByOfferingId1});
            return ((getOfferingByOfferingIdResponse)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BegingetOfferingByOfferingId(getOfferingByOfferingId getOfferingByOfferingId1, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("getOfferingByOfferingId", new object[] {
                        getOfferingByOfferingId1}, callback, asyncState);
        }
        
        /// <remarks/>
        public getOfferingByOfferingIdResponse EndgetOfferingByOfferingId(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((getOfferingByOfferingIdResponse)(results[0]));
        }
        
        /// <remarks/>
        public void getOfferingByOfferingIdAsync(getOfferingByOfferingId getOfferingByOfferingId1) {
            this.getOfferingByOfferingIdAsync(getOfferingByOfferingId1, null);
        }
        
        /// <remarks/>
        public void getOfferingByOfferingIdAsync(getOfferingByOfferingId getOfferingByOfferingId1, object userState) {
            if ((this.getOfferingByOfferingIdOperationCompleted == null)) {
                this.getOfferingByOfferingIdOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetOfferingByOfferingIdOperationCompleted);
            }
            this.InvokeAsync("getOfferingByOfferingId", new object[] {
                        getOfferingByOfferingId1}, this.getOfferingByOfferingIdOperationCompleted, userState);
        }
        
        private void OngetOfferingByOfferingIdOperationCompleted(object arg) {
            if ((this.getOfferingByOfferingIdCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.getOfferingByOfferingIdCompleted(this, new getOfferingByOfferingIdCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlArrayItemAttribute("return", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=false)]
        [return: System.Xml.Serialization.XmlArrayAttribute("getOfferingsByOfferingFamilyResponse", Namespace="http://soap.service.acs.services.intuit.com/")]
        public acsOfferingDTO[] getOfferingsByOfferingFamily([System.Xml.Serialization.XmlElementAttribute("getOfferingsByOfferingFamily", Namespace="http://soap.service.acs.services.intuit.com/")] getOfferingsByOfferingFamily getOfferingsByOfferingFamily1) {
            object[] results = this.Invoke("getOfferingsByOfferingFamily", new object[] {
                        getOfferingsByOfferingFamily1});
            return ((acsOfferingDTO[])(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BegingetOfferingsByOfferingFamily(getOfferingsByOfferingFamily getOfferingsByOfferingFamily1, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("getOfferingsByOfferingFamily", new object[] {
                        getOfferingsByOfferingFamily1}, callback, asyncState);
        }
        
        /// <remarks/>
        public acsOfferingDTO[] EndgetOfferingsByOfferingFamily(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((acsOfferingDTO[])(results[0]));
        }
        
        /// <remarks/>
        public void getOfferingsByOfferingFamilyAsync(getOfferingsByOfferingFamily getOfferingsByOfferingFamily1) {
            this.getOfferingsByOfferingFamilyAsync(getOfferingsByOfferingFamily1, null);
        }
        
        /// <remarks/>
        public void getOfferingsByOfferingFamilyAsync(getOfferingsByOfferingFamily getOfferingsByOfferingFamily1, object userState) {
            if ((this.getOfferingsByOfferingFamilyOperationCompleted == null)) {
                this.getOfferingsByOfferingFamilyOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetOfferingsByOfferingFamilyOperationCompleted);
            }
            this.InvokeAsync("getOfferingsByOfferingFamily", new object[] {
                        getOfferingsByOfferingFamily1}, this.getOfferingsByOfferingFamilyOperationCompleted, userState);
        }
        
        private void OngetOfferingsByOfferingFamilyOperationCompleted(object arg) {
            if ((this.getOfferingsByOfferingFamilyCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.getOfferingsByOfferingFamilyCompleted(this, new getOfferingsByOfferingFamilyCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlArrayAttribute("getOrdersResponse", Namespace="http://soap.service.acs.services.intuit.com/")]
        [return: System.Xml.Serialization.XmlArrayItemAttribute("return", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=false)]
        public acsOrderDTO[] getOrders([System.Xml.Serialization.XmlElementAttribute("getOrders", Namespace="http://soap.service.acs.services.intuit.com/")] getOrders getOrders1) {
            object[] results = this.Invoke("getOrders", new object[] {
                        getOrders1});
            return ((acsOrderDTO[])(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BegingetOrders(getOrders getOrders1, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("getOrders", new object[] {
                        getOrders1}, callback, asyncState);
        }
        
        /// <remarks/>
        public acsOrderDTO[] EndgetOrders(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((acsOrderDTO[])(results[0]));
        }
        
        /// <remarks/>
        public void getOrdersAsync(getOrders getOrders1) {
            this.getOrdersAsync(getOrders1, null);
        }
        
        /// <remarks/>
        public void getOrdersAsync(getOrders getOrders1, object userState) {
            if ((this.getOrdersOperationCompleted == null)) {
                this.getOrdersOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetOrdersOperationCompleted);
            }
            this.InvokeAsync("getOrders", new object[] {
                        getOrders1}, this.getOrdersOperationCompleted, userState);
        }
        
        private void OngetOrdersOperationCompleted(object arg) {
            if ((this.getOrdersCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.getOrdersCompleted(this, new getOrdersCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("placeOrderResponse", Namespace="http://soap.service.acs.services.intuit.com/")]
        public placeOrderResponse placeOrder([System.Xml.Serialization.XmlElementAttribute("placeOrder", Namespace="http://soap.service.acs.services.intuit.com/")] placeOrder placeOrder1) {
            object[] results = this.Invoke("placeOrder", new object[] {
                        placeOrder1});
            return ((placeOrderResponse)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginplaceOrder(placeOrder placeOrder1, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("placeOrder", new object[] {
                        placeOrder1}, callback, asyncState);
        }
        
        /// <remarks/>
        public placeOrderResponse EndplaceOrder(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((placeOrderResponse)(results[0]));
        }
        
        /// <remarks/>
        public void placeOrderAsync(placeOrder placeOrder1) {
            this.placeOrderAsync(placeOrder1, null);
        }
        
        /// <remarks/>
        public void placeOrderAsync(placeOrder placeOrder1, object userState) {
            if ((this.placeOrderOperationCompleted == null)) {
                this.placeOrderOperationCompleted = new System.Threading.SendOrPostCallback(this.OnplaceOrderOperationCompleted);
            }
            this.InvokeAsync("placeOrder", new object[] {
                        placeOrder1}, this.placeOrderOperationCompleted, userState);
        }
        
        private void OnplaceOrderOperationCompleted(object arg) {
            if ((this.placeOrderCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.placeOrderCompleted(this, new placeOrderCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("recordActivityResponse", Namespace="http://soap.service.acs.services.intuit.com/")]
        public recordActivityResponse recordActivity([System.Xml.Serialization.XmlElementAttribute("recordActivity", Namespace="http://soap.service.acs.services.intuit.com/")] recordActivity recordActivity1) {
            object[] results = this.Invoke("recordActivity", new object[] {
                        recordActivity1});
            return ((recordActivityResponse)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginrecordActivity(recordActivity recordActivity1, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("recordActivity", new object[] {
                        recordActivity1}, callback, asyncState);
        }
        
        /// <remarks/>
        public recordActivityResponse EndrecordActivity(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((recordActivityResponse)(results[0]));
        }
        
        /// <remarks/>
        public void recordActivityAsync(recordActivity recordActivity1) {
            this.recordActivityAsync(recordActivity1, null);
        }
        
        /// <remarks/>
        public void recordActivityAsync(recordActivity recordActivity1, object userState) {
            if ((this.recordActivityOperationCompleted == null)) {
                this.recordActivityOperationCompleted = new System.Threading.SendOrPostCallback(this.OnrecordActivityOperationCompleted);
            }
            this.InvokeAsync("recordActivity", new object[] {
                        recordActivity1}, this.recordActivityOperationCompleted, userState);
        }
        
        private void OnrecordActivityOperationCompleted(object arg) {
            if ((this.recordActivityCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.recordActivityCompleted(this, new recordActivityCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("renewSessionResponse", Namespace="http://soap.service.acs.services.intuit.com/")]
        public renewSessionResponse renewSession([System.Xml.Serialization.XmlElementAttribute("renewSession", Namespace="http://soap.service.acs.services.intuit.com/")] renewSession renewSession1) {
            object[] results = this.Invoke("renewSession", new object[] {
                        renewSession1});
            return ((renewSessionResponse)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginrenewSession(renewSession renewSession1, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("renewSession", new object[] {
                        renewSession1}, callback, asyncState);
        }
        
        /// <remarks/>
        public renewSessionResponse EndrenewSession(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((renewSessionResponse)(results[0]));
        }
        
        /// <remarks/>
        public void renewSessionAsync(renewSession renewSession1) {
            this.renewSessionAsync(renewSession1, null);
        }
        
        /// <remarks/>
        public void renewSessionAsync(renewSession renewSession1, object userState) {
            if ((this.renewSessionOperationCompleted == null)) {
                this.renewSessionOperationCompleted = new System.Threading.SendOrPostCallback(this.OnrenewSessionOperationCompleted);
            }
            this.InvokeAsync("renewSession", new object[] {
                        renewSession1}, this.renewSessionOperationCompleted, userState);
        }
        
        private void OnrenewSessionOperationCompleted(object arg) {
            if ((this.renewSessionCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.renewSessionCompleted(this, new renewSessionCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("validateAnySessionResponse", Namespace="http://soap.service.acs.services.intuit.com/")]
        public validateAnySessionResponse validateAnySession([System.Xml.Serialization.XmlElementAttribute("validateAnySession", Namespace="http://soap.service.acs.services.intuit.com/")] validateAnySession validateAnySession1) {
            object[] results = this.Invoke("validateAnySession", new object[] {
                        validateAnySession1});
            return ((validateAnySessionResponse)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginvalidateAnySession(validateAnySession validateAnySession1, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("validateAnySession", new object[] {
                        validateAnySession1}, callback, asyncState);
        }
        
        /// <remarks/>
        public validateAnySessionResponse EndvalidateAnySession(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((validateAnySessionResponse)(results[0]));
        }
        
        /// <remarks/>
        public void validateAnySessionAsync(validateAnySession validateAnySession1) {
            this.validateAnySessionAsync(validateAnySession1, null);
        }
        
        /// <remarks/>
        public void validateAnySessionAsync(validateAnySession validateAnySession1, object userState) {
            if ((this.validateAnySessionOperationCompleted == null)) {
                this.validateAnySessionOperationCompleted = new System.Threading.SendOrPostCallback(this.OnvalidateAnySessionOperationCompleted);
            }
            this.InvokeAsync("validateAnySession", new object[] {
                        validateAnySession1}, this.validateAnySessionOperationCompleted, userState);
        }
        
        private void OnvalidateAnySessionOperationCompleted(object arg) {
            if ((this.validateAnySessionCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.validateAnySessionCompleted(this, new validateAnySessionCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("validateSessionResponse", Namespace="http://soap.service.acs.services.intuit.com/")]
        public validateSessionResponse validateSession([System.Xml.Serialization.XmlElementAttribute("validateSession", Namespace="http://soap.service.acs.services.intuit.com/")] validateSession validateSession1) {
            object[] results = this.Invoke("validateSession", new object[] {
                        validateSession1});
            return ((validateSessionResponse)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginvalidateSession(validateSession validateSession1, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("validateSession", new object[] {
                        validateSession1}, callback, asyncState);
        }
        
        /// <remarks/>
        public validateSessionResponse EndvalidateSession(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((validateSessionResponse)(results[0]));
        }
        
        /// <remarks/>
        public void validateSessionAsync(validateSession validateSession1) {
            this.validateSessionAsync(validateSession1, null);
        }
        
        /// <remarks/>
        public void validateSessionAsync(validateSession validateSession1, object userState) {
            if ((this.validateSessionOperationCompleted == null)) {
                this.validateSessionOperationCompleted = new System.Threading.SendOrPostCallback(this.OnvalidateSessionOperationCompleted);
            }
            this.InvokeAsync("validateSession", new object[] {
                        validateSession1}, this.validateSessionOperationCompleted, userState);
        }
        
        private void OnvalidateSessionOperationCompleted(object arg) {
            if ((this.validateSessionCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.validateSessionCompleted(this, new validateSessionCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        public new void CancelAsync(object userState) {
            base.CancelAsync(userState);
        }

        private string ConvertDateTime(DateTime dateTime)
        {
            return ((dateTime.ToUniversalTime().Ticks - 621355968000000000) / 10000L).ToString();
        }
        
        public createFirmSessionWithLacerteIdResponse CreateFirmSessionWithLacerteId(createFirmSessionWithLacerteId createFirmSessionWithLacerteId1) {
            return this.createFirmSessionWithLacerteId(createFirmSessionWithLacerteId1);
        }
        
        public createFirmSessionWithPartyIdResponse CreateFirmSessionWithPartyId(createFirmSessionWithPartyId createFirmSessionWithPartyId1) {
            return this.createFirmSessionWithPartyId(createFirmSessionWithPartyId1);
        }
        
        public validateSessionResponse ValidateSession(validateSession validateSession1) {
            return this.validateSession(validateSession1);
        }
        
        public renewSessionResponse RenewSession(renewSession renewSession1) {
            return this.renewSession(renewSession1);
        }
        
        public getEntitlementByOfferingCodeResponse GetEntitlementByOfferingCode(getEntitlementByOfferingCode getEntitlementByOfferingCode1) {
            return this.getEntitlementByOfferingCode(getEntitlementByOfferingCode1);
        }
        
        public getEntitlementByEntitlementIdResponse GetEntitlementByEntitlementId(getEntitlementByEntitlementId getEntitlementByEntitlementId1) {
            return this.getEntitlementByEntitlementId(getEntitlementByEntitlementId1);
        }
        
        public getClientBySSNResponse GetClientBySSN(getClientBySSN getClientBySSN1) {
            return this.getClientBySSN(getClientBySSN1);
        }
        
        public addUpdateClientResponse AddUpdateClient(addUpdateClient addUpdateClient1) {
            return this.addUpdateClient(addUpdateClient1);
        }

        public addUpdateDocumentResponse AddUpdateDocument(addUpdateDocument addUpdateDocument1) {
            return this.addUpdateDocument(addUpdateDocument1);
        }
        
        public getDocumentByDocumentIdResponse GetDocumentByDocumentId(getDocumentByDocumentId getDocumentByDocumentId1) {
            return this.getDocumentByDocumentId(getDocumentByDocumentId1);
        }

        public string UploadDocument(acsSessionContextDTO sessionContext, string fileName, string docDescription, string docType, Stream documentStream)
        {
            string uploadServiceUrl = ServiceProxyFactory.Settings.ACSUploadServiceUrl;
            if (String.IsNullOrEmpty(uploadServiceUrl))
                throw new ArgumentNullException("ACSUploadServiceUrl", "Error creating upload connection to ACS.  The settings is required to be specified.");
            Trace.WriteLine("Connecting to Url : " + uploadServiceUrl);
            HttpWebMultiPartRequest objPostMultipart = new HttpWebMultiPartRequest(uploadServiceUrl);
            objPostMultipart.Timeout = ServiceProxyFactory.Settings.ConnectivityTimeout * 1000;
            objPostMultipart.ReadWriteTimeout = ServiceProxyFactory.Settings.UploadTimeout * 1000;
            objPostMultipart.KeepAlive = true;
            objPostMultipart.AddField(RESPONSE_FIELD_APPID, sessionContext.ACSAppId);
            objPostMultipart.AddField(RESPONSE_FIELD_FIRMID, sessionContext.ACSFirmId);
            objPostMultipart.AddField(RESPONSE_FIELD_USERID, sessionContext.ACSUserId);
            objPostMultipart.AddField(RESPONSE_FIELD_ACSSESSIONID, sessionContext.ACSSessionId);
            objPostMultipart.AddField(RESPONSE_FIELD_ACSSESSIONISSUEDATE, ConvertDateTime(sessionContext.issued));
            objPostMultipart.AddField(RESPONSE_FIELD_ACSTICKET, sessionContext.ACSTicket);
            objPostMultipart.AddField(RESPONSE_FIELD_IAMAUTHID, sessionContext.IAMAuthId);
            objPostMultipart.AddField(RESPONSE_FIELD_IAMREALMID, sessionContext.IAMRealmId);
            objPostMultipart.AddField(RESPONSE_FIELD_IAMTICKET, sessionContext.IAMTicket);
            objPostMultipart.AddField(RESPONSE_FIELD_DESCRIPTION, docDescription);
            objPostMultipart.AddField(RESPONSE_FIELD_CONTENTTYPE, docType);
            objPostMultipart.AddField(RESPONSE_FIELD_FILENAME, fileName);
            documentStream.Position = 0;
            objPostMultipart.AddFile(fileName, fileName, "multipart/form-data", documentStream);
            HttpWebResponse httpResponse = objPostMultipart.GetResponse();
            try
            {
                if (httpResponse == null)
                    throw new ArgumentNullException("httPResponse", "Error during file upload transfer.");
                else if (httpResponse.StatusCode != System.Net.HttpStatusCode.OK)
                    throw new Exception(string.Format("File transfer request failed with status code {0}.\n{1}", httpResponse.StatusCode.ToString(), httpResponse.StatusDescription));
                //Retrieve the response
                string sXMLResponse = string.Empty; 
                using (StreamReader responseReader = new StreamReader(httpResponse.GetResponseStream()))
                    sXMLResponse = responseReader.ReadToEnd();
                
                //Deserialize the response from ACS 
                System.Xml.XmlDocument responseDocument = new System.Xml.XmlDocument();
                responseDocument.LoadXml(sXMLResponse);
                XmlNodeList xmlNodeList = responseDocument.GetElementsByTagName("EntityId");
                if (xmlNodeList == null || xmlNodeList.Count == 0)
                    throw new ArgumentNullException("File transfer request failed.  There was no document Id returned in the response.", RESPONSE_FIELD_DOCUMENTID);
                return xmlNodeList[0].InnerText;
            }        
            finally
            {
                httpResponse.Close();
            }
        }
        
        public System.IO.Stream DownloadDocument(acsSessionContextDTO sessionContext, string documentId)
        {
            System.Net.WebClient myWebClient = new System.Net.WebClient();
            string downloadServiceUrl = ServiceProxyFactory.Settings.ACSDownloadServiceUrl;
            if (String.IsNullOrEmpty(downloadServiceUrl))
                throw new ArgumentNullException("ACSDownloadServiceUrl", "Error creating download connection to ACS.  The settings is required to be specified.");
            Trace.WriteLine("Connecting to Url : " + downloadServiceUrl);
            myWebClient.QueryString.Add(RESPONSE_FIELD_APPID, sessionContext.ACSAppId);
            myWebClient.QueryString.Add(RESPONSE_FIELD_DOCUMENTID, documentId);
            myWebClient.QueryString.Add(RESPONSE_FIELD_IAMAUTHID, sessionContext.IAMAuthId);
            myWebClient.QueryString.Add(RESPONSE_FIELD_IAMTICKET, sessionContext.IAMTicket);
            myWebClient.QueryString.Add(RESPONSE_FIELD_IAMREALMID, sessionContext.IAMRealmId);
            myWebClient.QueryString.Add(RESPONSE_FIELD_FIRMID, sessionContext.ACSFirmId);
            myWebClient.QueryString.Add(RESPONSE_FIELD_USERID, sessionContext.ACSUserId);
            myWebClient.QueryString.Add(RESPONSE_FIELD_ACSSESSIONID, sessionContext.ACSSessionId);
            myWebClient.QueryString.Add(RESPONSE_FIELD_ACSSESSIONISSUEDATE, ConvertDateTime(sessionContext.issued));
            string acsTicketURLEncoded = HttpUtility.UrlEncode(sessionContext.ACSTicket);
            myWebClient.QueryString.Add(RESPONSE_FIELD_ACSTICKET, acsTicketURLEncoded);
            MemoryStream documentResponseStream = new MemoryStream();
            MemoryStream documentWriteStream = new MemoryStream();
            using(BinaryWriter writer = new BinaryWriter(documentWriteStream))
            {
                using (Stream documentStream = myWebClient.OpenRead(downloadServiceUrl))
                {
                    documentStream.ReadTimeout = ServiceProxyFactory.Settings.DownloadTimeout * 1000;
                    byte[] inLine = new byte[ServiceProxyFactory.Settings.ACSTransferBufferSize];
                    int nLen = 0;
                    do
                    {
                        nLen = documentStream.Read(inLine, 0, inLine.Length);
                        if (nLen > 0)
                            writer.Write(inLine, 0, nLen);
                    } while (nLen > 0);
                    documentStream.Close();
                }
                documentWriteStream.Position = 0;
                documentResponseStream.Write(documentWriteStream.ToArray(), 0, (int)documentWriteStream.Length);
                documentResponseStream.Position = 0;
                writer.Close();
            }
            return documentResponseStream;
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.1432")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://soap.service.acs.services.intuit.com/")]
    public class addEvent {
        
        private acsSessionContextDTO arg0Field;
        private acsEventDTO arg1Field;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public acsSessionContextDTO arg0 {
            get {
                return this.arg0Field;
            }
            set {
                this.arg0Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public acsEventDTO arg1 {
            get {
                return this.arg1Field;
            }
            set {
                this.arg1Field = value;
            }
        }
    }
}
