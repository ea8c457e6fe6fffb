/*
 * Sends entitlement, firm and offering lookups to a remote SOAP service and hands back the typed
 * replies. Each operation follows one pattern: a blocking method, a Begin/End pair and event-style
 * Async overloads, all naming the same operation string. The Async path shares state between calls
 * through a lazily created SendOrPostCallback field per operation and a completion event that a
 * private relay method raises. A Begin call must be paired with its own End call on the same
 * IAsyncResult. Without a subscribed completion event, an Async call still goes out and only its
 * outcome is unobserved.
 */
namespace Intuit.Applications.ServiceProxy.ACS {
    using System.Web.Services;
    using System.ComponentModel;
    using System.Web.Services.Protocols;
    using System;
    using System.Xml.Serialization;
    
    
    internal partial class ACS : System.Web.Services.Protocols.SoapHttpClientProtocol, IACSService {
        
        /// <summary>
        /// Literal use with Bare parameters makes the argument object the SOAP body element itself,
        /// named getEntitlementByOfferingCode in the service namespace, and reads the reply body
        /// element back as one object with no extra wrapper.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("getEntitlementByOfferingCodeResponse", Namespace="http://soap.service.acs.services.intuit.com/")]
        public getEntitlementByOfferingCodeResponse getEntitlementByOfferingCode([System.Xml.Serialization.XmlElementAttribute("getEntitlementByOfferingCode", Namespace="http://soap.service.acs.services.intuit.com/")] getEntitlementByOfferingCode getEntitlementByOfferingCode1) {
            // Invoke blocks the caller while it serializes the one-element array under the
            // parameter attributes, posts it and deserializes the reply. A SOAP fault comes out as
            // a SoapException. The operation string must match this method's name, because the
            // base class uses that name to find the attribute metadata above.
            object[] results = this.Invoke("getEntitlementByOfferingCode", new object[] {
                        getEntitlementByOfferingCode1});
            // The reply body is the only element of results. A null element passes through the
            // reference cast as null, so callers must be ready for a null response object.
            return ((getEntitlementByOfferingCodeResponse)(results[0]));
        }
        
        /// <summary>
        /// Returns at once with an IAsyncResult. The callback runs when the exchange ends, and
        /// asyncState comes back to it as IAsyncResult.AsyncState, so it can hold whatever the
        /// caller needs to find its context.
        /// </summary>
        public System.IAsyncResult BegingetEntitlementByOfferingCode(getEntitlementByOfferingCode getEntitlementByOfferingCode1, System.AsyncCallback callback, object asyncState) {
            // Builds the same one-element argument array as the blocking call, so the request on
            // the wire is identical and only the waiting differs.
            return this.BeginInvoke("getEntitlementByOfferingCode", new object[] {
                        getEntitlementByOfferingCode1}, callback, asyncState);
        }
        
        /// <summary>
        /// Takes the IAsyncResult returned by BegingetEntitlementByOfferingCode for this same
        /// operation. It blocks if the exchange is still running, and any fault or transport error
        /// raised during the exchange is thrown here, not in Begin.
        /// </summary>
        public getEntitlementByOfferingCodeResponse EndgetEntitlementByOfferingCode(System.IAsyncResult asyncResult) {
            // EndInvoke yields the same results array that Invoke would have returned, so the cast
            // that follows matches the blocking path.
            object[] results = this.EndInvoke(asyncResult);
            return ((getEntitlementByOfferingCodeResponse)(results[0]));
        }
        
        /// <summary>
        /// Passes a null userState, so the completion event args report UserState as null and the
        /// caller cannot tell overlapping calls apart by state.
        /// </summary>
        public void getEntitlementByOfferingCodeAsync(getEntitlementByOfferingCode getEntitlementByOfferingCode1) {
            this.getEntitlementByOfferingCodeAsync(getEntitlementByOfferingCode1, null);
        }
        
        public void getEntitlementByOfferingCodeAsync(getEntitlementByOfferingCode getEntitlementByOfferingCode1, object userState) {
            // The callback delegate is made on first use and kept in a field. Every later Async
            // call for this operation reuses it instead of allocating a new one.
            if ((this.getEntitlementByOfferingCodeOperationCompleted == null)) {
                // The delegate is bound to the private relay below, which is the only place the
                // completion event for this operation is raised.
                this.getEntitlementByOfferingCodeOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetEntitlementByOfferingCodeOperationCompleted);
            }
            // InvokeAsync returns immediately. On completion the base class posts the cached
            // callback through the synchronization context captured at call time, so the
            // completion event runs on, for example, a UI thread when the call was started on one.
            this.InvokeAsync("getEntitlementByOfferingCode", new object[] {
                        getEntitlementByOfferingCode1}, this.getEntitlementByOfferingCodeOperationCompleted, userState);
        }
        
        /// <summary>
        /// When getEntitlementByOfferingCodeCompleted is null the completion is dropped silently. The results and any error of that
        /// call are then lost.
        /// </summary>
        private void OngetEntitlementByOfferingCodeOperationCompleted(object arg) {
            if ((this.getEntitlementByOfferingCodeCompleted != null)) {
                // The relay receives the InvokeCompletedEventArgs that the base class built. The
                // cast assumes only InvokeAsync calls this method, which holds because only the
                // field set above points at it.
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Copies Results, Error, Cancelled and UserState unchanged into the
                // operation-specific args and passes this proxy as sender. A failed call therefore
                // arrives as Error set on the args, not as a thrown exception.
                this.getEntitlementByOfferingCodeCompleted(this, new getEntitlementByOfferingCodeCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Unlike the single-object replies, this reply is an array: XmlArray names the wrapper
        /// element, and each child element named "return", with no namespace, becomes one
        /// acsEntitlementDTO.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlArrayItemAttribute("return", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=false)]
        [return: System.Xml.Serialization.XmlArrayAttribute("getEntitlementsResponse", Namespace="http://soap.service.acs.services.intuit.com/")]
        public acsEntitlementDTO[] getEntitlements([System.Xml.Serialization.XmlElementAttribute("getEntitlements", Namespace="http://soap.service.acs.services.intuit.com/")] getEntitlements getEntitlements1) {
            // Same blocking exchange as the other lookups. Only the operation name and the request
            // type change, and the name must still equal this method's name.
            object[] results = this.Invoke("getEntitlements", new object[] {
                        getEntitlements1});
            // The deserialized wrapper arrives as a typed array in results[0]. The cast gives the
            // caller the array directly, with no response object around it.
            return ((acsEntitlementDTO[])(results[0]));
        }
        
        /// <summary>
        /// Pair with EndgetEntitlements. The state object travels unchanged to the callback and to
        /// the returned IAsyncResult.
        /// </summary>
        public System.IAsyncResult BegingetEntitlements(getEntitlements getEntitlements1, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("getEntitlements", new object[] {
                        getEntitlements1}, callback, asyncState);
        }
        
        /// <summary>
        /// Blocks until the exchange started by BegingetEntitlements ends, then rethrows any
        /// failure of that exchange before casting the array.
        /// </summary>
        public acsEntitlementDTO[] EndgetEntitlements(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((acsEntitlementDTO[])(results[0]));
        }
        
        /// <summary>
        /// A convenience overload: the userState it passes is null, so the completion args carry no
        /// state.
        /// </summary>
        public void getEntitlementsAsync(getEntitlements getEntitlements1) {
            this.getEntitlementsAsync(getEntitlements1, null);
        }
        
        public void getEntitlementsAsync(getEntitlements getEntitlements1, object userState) {
            // The callback field for this operation is separate from the other operations' fields,
            // so their first-use checks never interfere.
            if ((this.getEntitlementsOperationCompleted == null)) {
                this.getEntitlementsOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetEntitlementsOperationCompleted);
            }
            // The completion is posted back through the caller's synchronization context, so
            // getEntitlementsCompleted handlers can touch objects tied to that context.
            this.InvokeAsync("getEntitlements", new object[] {
                        getEntitlements1}, this.getEntitlementsOperationCompleted, userState);
        }
        
        /// <summary>
        /// Nothing is raised when getEntitlementsCompleted is null, so errors from this call go unreported.
        /// </summary>
        private void OngetEntitlementsOperationCompleted(object arg) {
            if ((this.getEntitlementsCompleted != null)) {
                // This relay is reached only through getEntitlementsOperationCompleted, so arg is
                // always the base class's InvokeCompletedEventArgs.
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The typed args keep the raw Results array. Error and Cancelled pass through as
                // received, so handlers must check them before using the entitlements.
                this.getEntitlementsCompleted(this, new getEntitlementsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Same array mapping as getEntitlements: each unqualified "return" child of
        /// getEntitlementsByOfferingFamilyResponse becomes one entry. IsNullable false means the
        /// items are not written with an xsi:nil marker.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlArrayItemAttribute("return", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=false)]
        [return: System.Xml.Serialization.XmlArrayAttribute("getEntitlementsByOfferingFamilyResponse", Namespace="http://soap.service.acs.services.intuit.com/")]
        public acsEntitlementDTO[] getEntitlementsByOfferingFamily([System.Xml.Serialization.XmlElementAttribute("getEntitlementsByOfferingFamily", Namespace="http://soap.service.acs.services.intuit.com/")] getEntitlementsByOfferingFamily getEntitlementsByOfferingFamily1) {
            // The request object is sent as the whole body element. Changing the operation string
            // without renaming the method would break the metadata lookup.
            object[] results = this.Invoke("getEntitlementsByOfferingFamily", new object[] {
                        getEntitlementsByOfferingFamily1});
            // Returns the array as deserialized. A null first element passes through the cast as
            // null.
            return ((acsEntitlementDTO[])(results[0]));
        }
        
        /// <summary>
        /// The caller must keep the returned IAsyncResult; EndgetEntitlementsByOfferingFamily needs
        /// it to collect the array.
        /// </summary>
        public System.IAsyncResult BegingetEntitlementsByOfferingFamily(getEntitlementsByOfferingFamily getEntitlementsByOfferingFamily1, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("getEntitlementsByOfferingFamily", new object[] {
                        getEntitlementsByOfferingFamily1}, callback, asyncState);
        }
        
        /// <summary>
        /// Collects the array of a finished or pending Begin call, and throws here if that exchange
        /// failed.
        /// </summary>
        public acsEntitlementDTO[] EndgetEntitlementsByOfferingFamily(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((acsEntitlementDTO[])(results[0]));
        }
        
        /// <summary>
        /// Delegates to the two-argument overload with a null state.
        /// </summary>
        public void getEntitlementsByOfferingFamilyAsync(getEntitlementsByOfferingFamily getEntitlementsByOfferingFamily1) {
            this.getEntitlementsByOfferingFamilyAsync(getEntitlementsByOfferingFamily1, null);
        }
        
        public void getEntitlementsByOfferingFamilyAsync(getEntitlementsByOfferingFamily getEntitlementsByOfferingFamily1, object userState) {
            // Created on first use and reused afterwards, so repeated calls do not allocate a new
            // delegate each time.
            if ((this.getEntitlementsByOfferingFamilyOperationCompleted == null)) {
                this.getEntitlementsByOfferingFamilyOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetEntitlementsByOfferingFamilyOperationCompleted);
            }
            // Returns before the reply arrives. The result reaches the caller only through
            // getEntitlementsByOfferingFamilyCompleted.
            this.InvokeAsync("getEntitlementsByOfferingFamily", new object[] {
                        getEntitlementsByOfferingFamily1}, this.getEntitlementsByOfferingFamilyOperationCompleted, userState);
        }
        
        /// <summary>
        /// Nothing is raised when getEntitlementsByOfferingFamilyCompleted is null.
        /// </summary>
        private void OngetEntitlementsByOfferingFamilyOperationCompleted(object arg) {
            if ((this.getEntitlementsByOfferingFamilyCompleted != null)) {
                // The cast relies on the base class passing InvokeCompletedEventArgs to every
                // SendOrPostCallback it posts for InvokeAsync.
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The relay raises the event with the proxy as sender, so a handler shared by
                // several proxies can tell which one finished.
                this.getEntitlementsByOfferingFamilyCompleted(this, new getEntitlementsByOfferingFamilyCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// The firm lookups from here on return single response objects, each read from a body
        /// element named after the operation with Response appended.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("getFirmResponse", Namespace="http://soap.service.acs.services.intuit.com/")]
        public getFirmResponse getFirm([System.Xml.Serialization.XmlElementAttribute("getFirm", Namespace="http://soap.service.acs.services.intuit.com/")] getFirm getFirm1) {
            // Sends getFirm1 as the body and waits for the reply, and throws on a SOAP fault or
            // transport error.
            object[] results = this.Invoke("getFirm", new object[] {
                        getFirm1});
            // Cast of the only result. A null reply body yields a null getFirmResponse.
            return ((getFirmResponse)(results[0]));
        }
        
        /// <summary>
        /// Pair with EndgetFirm, using the IAsyncResult returned here.
        /// </summary>
        public System.IAsyncResult BegingetFirm(getFirm getFirm1, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("getFirm", new object[] {
                        getFirm1}, callback, asyncState);
        }
        
        /// <summary>
        /// Rethrows any error of the exchange, then casts the single reply object exactly as the
        /// blocking getFirm does.
        /// </summary>
        public getFirmResponse EndgetFirm(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((getFirmResponse)(results[0]));
        }
        
        /// <summary>
        /// Passes a null state into the general overload.
        /// </summary>
        public void getFirmAsync(getFirm getFirm1) {
            this.getFirmAsync(getFirm1, null);
        }
        
        public void getFirmAsync(getFirm getFirm1, object userState) {
            // One cached callback serves every getFirm Async call on this proxy instance.
            if ((this.getFirmOperationCompleted == null)) {
                this.getFirmOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetFirmOperationCompleted);
            }
            // The cached callback is handed to InvokeAsync, which posts it on the captured
            // synchronization context once the reply or error is in.
            this.InvokeAsync("getFirm", new object[] {
                        getFirm1}, this.getFirmOperationCompleted, userState);
        }
        
        /// <summary>
        /// Nothing is raised when getFirmCompleted is null.
        /// </summary>
        private void OngetFirmOperationCompleted(object arg) {
            if ((this.getFirmCompleted != null)) {
                // arg comes from the base class and is always its InvokeCompletedEventArgs for
                // calls started by getFirmAsync.
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Builds getFirmCompletedEventArgs from the raw fields without reading the result,
                // so a failed call does not throw inside the relay.
                this.getFirmCompleted(this, new getFirmCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// The request body element is getFirmByAccountId and the reply element
        /// getFirmByAccountIdResponse, both in the service namespace, and both are mapped with no
        /// extra wrapper.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("getFirmByAccountIdResponse", Namespace="http://soap.service.acs.services.intuit.com/")]
        public getFirmByAccountIdResponse getFirmByAccountId([System.Xml.Serialization.XmlElementAttribute("getFirmByAccountId", Namespace="http://soap.service.acs.services.intuit.com/")] getFirmByAccountId getFirmByAccountId1) {
            // Blocking exchange. The operation string and the method name must stay identical for
            // the metadata lookup.
            object[] results = this.Invoke("getFirmByAccountId", new object[] {
                        getFirmByAccountId1});
            // A null reply body becomes a null getFirmByAccountIdResponse through the cast.
            return ((getFirmByAccountIdResponse)(results[0]));
        }
        
        /// <summary>
        /// Pair with EndgetFirmByAccountId; the callback and state behave as in the other Begin
        /// methods.
        /// </summary>
        public System.IAsyncResult BegingetFirmByAccountId(getFirmByAccountId getFirmByAccountId1, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("getFirmByAccountId", new object[] {
                        getFirmByAccountId1}, callback, asyncState);
        }
        
        /// <summary>
        /// Blocks if needed, rethrows any failure and casts the single reply.
        /// </summary>
        public getFirmByAccountIdResponse EndgetFirmByAccountId(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((getFirmByAccountIdResponse)(results[0]));
        }
        
        /// <summary>
        /// The null state means the completion args carry UserState null.
        /// </summary>
        public void getFirmByAccountIdAsync(getFirmByAccountId getFirmByAccountId1) {
            this.getFirmByAccountIdAsync(getFirmByAccountId1, null);
        }
        
        public void getFirmByAccountIdAsync(getFirmByAccountId getFirmByAccountId1, object userState) {
            // The callback is made on first use and kept in the field.
            if ((this.getFirmByAccountIdOperationCompleted == null)) {
                this.getFirmByAccountIdOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetFirmByAccountIdOperationCompleted);
            }
            // Returns at once. The outcome arrives through getFirmByAccountIdCompleted on the
            // caller's synchronization context.
            this.InvokeAsync("getFirmByAccountId", new object[] {
                        getFirmByAccountId1}, this.getFirmByAccountIdOperationCompleted, userState);
        }
        
        /// <summary>
        /// Nothing is raised when getFirmByAccountIdCompleted is null.
        /// </summary>
        private void OngetFirmByAccountIdOperationCompleted(object arg) {
            if ((this.getFirmByAccountIdCompleted != null)) {
                // The cast matches what InvokeAsync passes to its callback.
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Error, Cancelled and UserState pass through unchanged, so a handler sees exactly
                // what the base class saw.
                this.getFirmByAccountIdCompleted(this, new getFirmByAccountIdCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Bare literal mapping again: the getFirmByClientId object itself is the body element
        /// sent.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("getFirmByClientIdResponse", Namespace="http://soap.service.acs.services.intuit.com/")]
        public getFirmByClientIdResponse getFirmByClientId([System.Xml.Serialization.XmlElementAttribute("getFirmByClientId", Namespace="http://soap.service.acs.services.intuit.com/")] getFirmByClientId getFirmByClientId1) {
            // Blocks until the reply is read, and throws SoapException on a fault.
            object[] results = this.Invoke("getFirmByClientId", new object[] {
                        getFirmByClientId1});
            // The single deserialized reply, or null if the body element carried nothing.
            return ((getFirmByClientIdResponse)(results[0]));
        }
        
        /// <summary>
        /// Pair with EndgetFirmByClientId.
        /// </summary>
        public System.IAsyncResult BegingetFirmByClientId(getFirmByClientId getFirmByClientId1, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("getFirmByClientId", new object[] {
                        getFirmByClientId1}, callback, asyncState);
        }
        
        /// <summary>
        /// Failures of the asynchronous exchange surface here, when End is called.
        /// </summary>
        public getFirmByClientIdResponse EndgetFirmByClientId(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((getFirmByClientIdResponse)(results[0]));
        }
        
        /// <summary>
        /// Forwards with a null state.
        /// </summary>
        public void getFirmByClientIdAsync(getFirmByClientId getFirmByClientId1) {
            this.getFirmByClientIdAsync(getFirmByClientId1, null);
        }
        
        public void getFirmByClientIdAsync(getFirmByClientId getFirmByClientId1, object userState) {
            // The cached callback is shared by all getFirmByClientId Async calls on this instance.
            if ((this.getFirmByClientIdOperationCompleted == null)) {
                this.getFirmByClientIdOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetFirmByClientIdOperationCompleted);
            }
            // Posts completion back through the synchronization context captured when this call
            // started.
            this.InvokeAsync("getFirmByClientId", new object[] {
                        getFirmByClientId1}, this.getFirmByClientIdOperationCompleted, userState);
        }
        
        /// <summary>
        /// Nothing is raised when getFirmByClientIdCompleted is null.
        /// </summary>
        private void OngetFirmByClientIdOperationCompleted(object arg) {
            if ((this.getFirmByClientIdCompleted != null)) {
                // arg is the base class's InvokeCompletedEventArgs.
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Handlers receive the raw Results array inside the typed args, and must check
                // Error and Cancelled first.
                this.getFirmByClientIdCompleted(this, new getFirmByClientIdCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Reply element getFirmByEmployeeIdResponse is read back as one object.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("getFirmByEmployeeIdResponse", Namespace="http://soap.service.acs.services.intuit.com/")]
        public getFirmByEmployeeIdResponse getFirmByEmployeeId([System.Xml.Serialization.XmlElementAttribute("getFirmByEmployeeId", Namespace="http://soap.service.acs.services.intuit.com/")] getFirmByEmployeeId getFirmByEmployeeId1) {
            // Same blocking exchange. The string must equal the method name.
            object[] results = this.Invoke("getFirmByEmployeeId", new object[] {
                        getFirmByEmployeeId1});
            // Casts the single reply; a null body stays null.
            return ((getFirmByEmployeeIdResponse)(results[0]));
        }
        
        /// <summary>
        /// Pair with EndgetFirmByEmployeeId; asyncState returns on the IAsyncResult.
        /// </summary>
        public System.IAsyncResult BegingetFirmByEmployeeId(getFirmByEmployeeId getFirmByEmployeeId1, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("getFirmByEmployeeId", new object[] {
                        getFirmByEmployeeId1}, callback, asyncState);
        }
        
        /// <summary>
        /// Rethrows any failure of the Begin exchange and then casts.
        /// </summary>
        public getFirmByEmployeeIdResponse EndgetFirmByEmployeeId(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((getFirmByEmployeeIdResponse)(results[0]));
        }
        
        /// <summary>
        /// Null state overload.
        /// </summary>
        public void getFirmByEmployeeIdAsync(getFirmByEmployeeId getFirmByEmployeeId1) {
            this.getFirmByEmployeeIdAsync(getFirmByEmployeeId1, null);
        }
        
        public void getFirmByEmployeeIdAsync(getFirmByEmployeeId getFirmByEmployeeId1, object userState) {
            // First use creates the delegate; later calls reuse it.
            if ((this.getFirmByEmployeeIdOperationCompleted == null)) {
                this.getFirmByEmployeeIdOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetFirmByEmployeeIdOperationCompleted);
            }
            // The reply reaches callers only through getFirmByEmployeeIdCompleted.
            this.InvokeAsync("getFirmByEmployeeId", new object[] {
                        getFirmByEmployeeId1}, this.getFirmByEmployeeIdOperationCompleted, userState);
        }
        
        /// <summary>
        /// Nothing is raised when getFirmByEmployeeIdCompleted is null.
        /// </summary>
        private void OngetFirmByEmployeeIdOperationCompleted(object arg) {
            if ((this.getFirmByEmployeeIdCompleted != null)) {
                // The cast of arg relies on the base class's InvokeAsync contract.
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The fields are copied unchanged, so a cancelled call reaches handlers with
                // Cancelled set.
                this.getFirmByEmployeeIdCompleted(this, new getFirmByEmployeeIdCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Request and reply are single elements named after getFirmByFirmId in the service
        /// namespace.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("getFirmByFirmIdResponse", Namespace="http://soap.service.acs.services.intuit.com/")]
        public getFirmByFirmIdResponse getFirmByFirmId([System.Xml.Serialization.XmlElementAttribute("getFirmByFirmId", Namespace="http://soap.service.acs.services.intuit.com/")] getFirmByFirmId getFirmByFirmId1) {
            // Blocks the caller and throws on a fault or transport error.
            object[] results = this.Invoke("getFirmByFirmId", new object[] {
                        getFirmByFirmId1});
            // A null reply body yields a null getFirmByFirmIdResponse.
            return ((getFirmByFirmIdResponse)(results[0]));
        }
        
        /// <summary>
        /// Pair with EndgetFirmByFirmId.
        /// </summary>
        public System.IAsyncResult BegingetFirmByFirmId(getFirmByFirmId getFirmByFirmId1, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("getFirmByFirmId", new object[] {
                        getFirmByFirmId1}, callback, asyncState);
        }
        
        /// <summary>
        /// Collects the reply of the matching Begin call, and throws there if that exchange failed.
        /// </summary>
        public getFirmByFirmIdResponse EndgetFirmByFirmId(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((getFirmByFirmIdResponse)(results[0]));
        }
        
        /// <summary>
        /// Forwards a null state.
        /// </summary>
        public void getFirmByFirmIdAsync(getFirmByFirmId getFirmByFirmId1) {
            this.getFirmByFirmIdAsync(getFirmByFirmId1, null);
        }
        
        public void getFirmByFirmIdAsync(getFirmByFirmId getFirmByFirmId1, object userState) {
            // The delegate is cached in a per-operation field on first use.
            if ((this.getFirmByFirmIdOperationCompleted == null)) {
                this.getFirmByFirmIdOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetFirmByFirmIdOperationCompleted);
            }
            // Returns immediately; the completion is posted on the captured synchronization
            // context.
            this.InvokeAsync("getFirmByFirmId", new object[] {
                        getFirmByFirmId1}, this.getFirmByFirmIdOperationCompleted, userState);
        }
        
        /// <summary>
        /// Nothing is raised when getFirmByFirmIdCompleted is null.
        /// </summary>
        private void OngetFirmByFirmIdOperationCompleted(object arg) {
            if ((this.getFirmByFirmIdCompleted != null)) {
                // arg is always InvokeCompletedEventArgs for this path.
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Raised with the proxy as sender and the raw completion fields.
                this.getFirmByFirmIdCompleted(this, new getFirmByFirmIdCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Bare literal mapping: getFirmByLacerteId1 is the whole body element.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("getFirmByLacerteIdResponse", Namespace="http://soap.service.acs.services.intuit.com/")]
        public getFirmByLacerteIdResponse getFirmByLacerteId([System.Xml.Serialization.XmlElementAttribute("getFirmByLacerteId", Namespace="http://soap.service.acs.services.intuit.com/")] getFirmByLacerteId getFirmByLacerteId1) {
            // Blocking call; the operation string must match the method name.
            object[] results = this.Invoke("getFirmByLacerteId", new object[] {
                        getFirmByLacerteId1});
            // Casts the single reply; null passes through.
            return ((getFirmByLacerteIdResponse)(results[0]));
        }
        
        /// <summary>
        /// Pair with EndgetFirmByLacerteId.
        /// </summary>
        public System.IAsyncResult BegingetFirmByLacerteId(getFirmByLacerteId getFirmByLacerteId1, System.AsyncCallback callback, object asyncState) {
            // Returns before the reply arrives, and the state object comes back on the
            // IAsyncResult.
            return this.BeginInvoke("getFirmByLacerteId", new object[] {
                        getFirmByLacerteId1}, callback, asyncState);
        }
        
        /// <summary>
        /// Blocks if the exchange is still running, and rethrows any failure before the cast.
        /// </summary>
        public getFirmByLacerteIdResponse EndgetFirmByLacerteId(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((getFirmByLacerteIdResponse)(results[0]));
        }
        
        /// <summary>
        /// Null state overload.
        /// </summary>
        public void getFirmByLacerteIdAsync(getFirmByLacerteId getFirmByLacerteId1) {
            this.getFirmByLacerteIdAsync(getFirmByLacerteId1, null);
        }
        
        public void getFirmByLacerteIdAsync(getFirmByLacerteId getFirmByLacerteId1, object userState) {
            // Created once and reused for later getFirmByLacerteId Async calls.
            if ((this.getFirmByLacerteIdOperationCompleted == null)) {
                this.getFirmByLacerteIdOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetFirmByLacerteIdOperationCompleted);
            }
            // The outcome is delivered only through getFirmByLacerteIdCompleted, on the captured
            // context.
            this.InvokeAsync("getFirmByLacerteId", new object[] {
                        getFirmByLacerteId1}, this.getFirmByLacerteIdOperationCompleted, userState);
        }
        
        /// <summary>
        /// Nothing is raised when getFirmByLacerteIdCompleted is null.
        /// </summary>
        private void OngetFirmByLacerteIdOperationCompleted(object arg) {
            if ((this.getFirmByLacerteIdCompleted != null)) {
                // The cast matches what InvokeAsync passes to its callback.
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Error, Cancelled and UserState are copied as received.
                this.getFirmByLacerteIdCompleted(this, new getFirmByLacerteIdCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Single-object reply read from getFirmByOrderNumberResponse.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("getFirmByOrderNumberResponse", Namespace="http://soap.service.acs.services.intuit.com/")]
        public getFirmByOrderNumberResponse getFirmByOrderNumber([System.Xml.Serialization.XmlElementAttribute("getFirmByOrderNumber", Namespace="http://soap.service.acs.services.intuit.com/")] getFirmByOrderNumber getFirmByOrderNumber1) {
            // Blocks, and throws SoapException on a fault.
            object[] results = this.Invoke("getFirmByOrderNumber", new object[] {
                        getFirmByOrderNumber1});
            // The single reply, or null if the body was empty.
            return ((getFirmByOrderNumberResponse)(results[0]));
        }
        
        /// <summary>
        /// Pair with EndgetFirmByOrderNumber.
        /// </summary>
        public System.IAsyncResult BegingetFirmByOrderNumber(getFirmByOrderNumber getFirmByOrderNumber1, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("getFirmByOrderNumber", new object[] {
                        getFirmByOrderNumber1}, callback, asyncState);
        }
        
        /// <summary>
        /// Rethrows any failure of the exchange, then casts.
        /// </summary>
        public getFirmByOrderNumberResponse EndgetFirmByOrderNumber(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((getFirmByOrderNumberResponse)(results[0]));
        }
        
        /// <summary>
        /// Null state overload.
        /// </summary>
        public void getFirmByOrderNumberAsync(getFirmByOrderNumber getFirmByOrderNumber1) {
            this.getFirmByOrderNumberAsync(getFirmByOrderNumber1, null);
        }
        
        public void getFirmByOrderNumberAsync(getFirmByOrderNumber getFirmByOrderNumber1, object userState) {
            // Lazily created delegate, shared by later calls.
            if ((this.getFirmByOrderNumberOperationCompleted == null)) {
                this.getFirmByOrderNumberOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetFirmByOrderNumberOperationCompleted);
            }
            // Returns at once; completion comes back on the caller's synchronization context.
            this.InvokeAsync("getFirmByOrderNumber", new object[] {
                        getFirmByOrderNumber1}, this.getFirmByOrderNumberOperationCompleted, userState);
        }
        
        /// <summary>
        /// Nothing is raised when getFirmByOrderNumberCompleted is null.
        /// </summary>
        private void OngetFirmByOrderNumberOperationCompleted(object arg) {
            if ((this.getFirmByOrderNumberCompleted != null)) {
                // arg comes from InvokeAsync as InvokeCompletedEventArgs.
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Handlers must check Error and Cancelled before reading results.
                this.getFirmByOrderNumberCompleted(this, new getFirmByOrderNumberCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// The request object is the body element getFirmByPartyId, sent bare.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("getFirmByPartyIdResponse", Namespace="http://soap.service.acs.services.intuit.com/")]
        public getFirmByPartyIdResponse getFirmByPartyId([System.Xml.Serialization.XmlElementAttribute("getFirmByPartyId", Namespace="http://soap.service.acs.services.intuit.com/")] getFirmByPartyId getFirmByPartyId1) {
            // Blocking exchange; the string must match the method name.
            object[] results = this.Invoke("getFirmByPartyId", new object[] {
                        getFirmByPartyId1});
            // A null reply body becomes a null response object.
            return ((getFirmByPartyIdResponse)(results[0]));
        }
        
        /// <summary>
        /// Pair with EndgetFirmByPartyId.
        /// </summary>
        public System.IAsyncResult BegingetFirmByPartyId(getFirmByPartyId getFirmByPartyId1, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("getFirmByPartyId", new object[] {
                        getFirmByPartyId1}, callback, asyncState);
        }
        
        /// <summary>
        /// Throws here if the Begin exchange failed.
        /// </summary>
        public getFirmByPartyIdResponse EndgetFirmByPartyId(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((getFirmByPartyIdResponse)(results[0]));
        }
        
        /// <summary>
        /// Null state overload.
        /// </summary>
        public void getFirmByPartyIdAsync(getFirmByPartyId getFirmByPartyId1) {
            this.getFirmByPartyIdAsync(getFirmByPartyId1, null);
        }
        
        public void getFirmByPartyIdAsync(getFirmByPartyId getFirmByPartyId1, object userState) {
            // The delegate is cached on first use.
            if ((this.getFirmByPartyIdOperationCompleted == null)) {
                this.getFirmByPartyIdOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetFirmByPartyIdOperationCompleted);
            }
            // Completion is posted through the captured synchronization context.
            this.InvokeAsync("getFirmByPartyId", new object[] {
                        getFirmByPartyId1}, this.getFirmByPartyIdOperationCompleted, userState);
        }
        
        /// <summary>
        /// Nothing is raised when getFirmByPartyIdCompleted is null.
        /// </summary>
        private void OngetFirmByPartyIdOperationCompleted(object arg) {
            if ((this.getFirmByPartyIdCompleted != null)) {
                // The cast relies on the base class's InvokeAsync contract.
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The raw completion fields are copied into the typed args.
                this.getFirmByPartyIdCompleted(this, new getFirmByPartyIdCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Single-object reply from getFirmByRealmIdResponse.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("getFirmByRealmIdResponse", Namespace="http://soap.service.acs.services.intuit.com/")]
        public getFirmByRealmIdResponse getFirmByRealmId([System.Xml.Serialization.XmlElementAttribute("getFirmByRealmId", Namespace="http://soap.service.acs.services.intuit.com/")] getFirmByRealmId getFirmByRealmId1) {
            // Blocks, and throws on a fault or transport error.
            object[] results = this.Invoke("getFirmByRealmId", new object[] {
                        getFirmByRealmId1});
            // Cast of the only result; a null body yields null.
            return ((getFirmByRealmIdResponse)(results[0]));
        }
        
        /// <summary>
        /// Pair with EndgetFirmByRealmId.
        /// </summary>
        public System.IAsyncResult BegingetFirmByRealmId(getFirmByRealmId getFirmByRealmId1, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("getFirmByRealmId", new object[] {
                        getFirmByRealmId1}, callback, asyncState);
        }
        
        /// <summary>
        /// Rethrows any failure of the exchange before the cast.
        /// </summary>
        public getFirmByRealmIdResponse EndgetFirmByRealmId(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((getFirmByRealmIdResponse)(results[0]));
        }
        
        /// <summary>
        /// Null state overload.
        /// </summary>
        public void getFirmByRealmIdAsync(getFirmByRealmId getFirmByRealmId1) {
            this.getFirmByRealmIdAsync(getFirmByRealmId1, null);
        }
        
        public void getFirmByRealmIdAsync(getFirmByRealmId getFirmByRealmId1, object userState) {
            // Created once per proxy instance and reused afterwards.
            if ((this.getFirmByRealmIdOperationCompleted == null)) {
                this.getFirmByRealmIdOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetFirmByRealmIdOperationCompleted);
            }
            // Returns immediately; the outcome arrives through getFirmByRealmIdCompleted.
            this.InvokeAsync("getFirmByRealmId", new object[] {
                        getFirmByRealmId1}, this.getFirmByRealmIdOperationCompleted, userState);
        }
        
        /// <summary>
        /// Nothing is raised when getFirmByRealmIdCompleted is null.
        /// </summary>
        private void OngetFirmByRealmIdOperationCompleted(object arg) {
            if ((this.getFirmByRealmIdCompleted != null)) {
                // arg is the base class's InvokeCompletedEventArgs.
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Cancelled and Error reach handlers exactly as the base class reported them.
                this.getFirmByRealmIdCompleted(this, new getFirmByRealmIdCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// The offering lookup uses the same bare literal mapping as the firm lookups and returns
        /// one getOfferingByOfferingCodeResponse object.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("getOfferingByOfferingCodeResponse", Namespace="http://soap.service.acs.services.intuit.com/")]
        public getOfferingByOfferingCodeResponse getOfferingByOfferingCode([System.Xml.Serialization.XmlElementAttribute("getOfferingByOfferingCode", Namespace="http://soap.service.acs.services.intuit.com/")] getOfferingByOfferingCode getOfferingByOfferingCode1) {
            // Blocks the caller, and throws SoapException on a fault. The operation string must
            // equal the method name for the metadata lookup.
            object[] results = this.Invoke("getOfferingByOfferingCode", new object[] {
                        getOfferingByOfferingCode1});
            // Casts the single deserialized reply; a null body element yields null.
            return ((getOfferingByOfferingCodeResponse)(results[0]));
        }
    }
}
