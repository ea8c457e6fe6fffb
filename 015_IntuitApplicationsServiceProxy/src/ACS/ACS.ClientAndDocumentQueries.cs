/*
 * Sends thirteen lookups of clients, documents and activity to a SOAP service, each offered in up
 * to three calling styles built on the SoapHttpClientProtocol base class. The blocking methods
 * write their one request object as the whole message body, then cast the first slot of the
 * returned object array to the reply type. Each Begin/End pair splits the same call around an
 * IAsyncResult. The ...Async overloads start the call in the background and report back through a
 * matching On...OperationCompleted method, which raises the ...Completed event. The callback
 * delegates sit in per-operation fields that are created on first use and reused afterwards.
 */
namespace Intuit.Applications.ServiceProxy.ACS {
    using System.Web.Services;
    using System.ComponentModel;
    using System.Web.Services.Protocols;
    using System;
    using System.Xml.Serialization;
    
    
    internal partial class ACS : System.Web.Services.Protocols.SoapHttpClientProtocol, IACSService {
        
        /// <summary>
        /// Bare parameter style makes the getActivity1 object itself the body element, named
        /// getActivity in the service namespace, instead of wrapping each parameter in an element
        /// of its own. The return attributes read the reply as a getActivityResponse element whose
        /// unqualified return children become the array items. A reply with three return children
        /// therefore yields an array of length three.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlArrayItemAttribute("return", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=false)]
        [return: System.Xml.Serialization.XmlArrayAttribute("getActivityResponse", Namespace="http://soap.service.acs.services.intuit.com/")]
        public acsActivityDTO[] getActivity([System.Xml.Serialization.XmlElementAttribute("getActivity", Namespace="http://soap.service.acs.services.intuit.com/")] getActivity getActivity1) {
            // The base class finds this operation's SOAP mapping by the method name passed here,
            // so the string must stay equal to this method's name. Invoke blocks until the reply
            // arrives, and it throws on a SOAP fault or a transport failure instead of returning.
            object[] results = this.Invoke("getActivity", new object[] {
                        getActivity1});
            // Invoke returns one slot per return value, and this operation has only one, so
            // results[0] holds the deserialized array. The cast passes a null through unchanged.
            return ((acsActivityDTO[])(results[0]));
        }
        
        /// <summary>
        /// Starts the same call without blocking. callback and asyncState are handed to the base
        /// class and come back through the returned IAsyncResult. The reply can only be read by
        /// passing that IAsyncResult to EndgetActivity.
        /// </summary>
        public System.IAsyncResult BegingetActivity(getActivity getActivity1, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("getActivity", new object[] {
                        getActivity1}, callback, asyncState);
        }
        
        public acsActivityDTO[] EndgetActivity(System.IAsyncResult asyncResult) {
            // EndInvoke waits if the call has not finished yet. Any failure of the call is
            // rethrown here, so errors from BegingetActivity surface on this line and not when the
            // call starts.
            object[] results = this.EndInvoke(asyncResult);
            return ((acsActivityDTO[])(results[0]));
        }
        
        /// <summary>
        /// Passes a null user state, so a call started this way can't be told apart from other such
        /// calls by its state object in the completion event.
        /// </summary>
        public void getActivityAsync(getActivity getActivity1) {
            this.getActivityAsync(getActivity1, null);
        }
        
        public void getActivityAsync(getActivity getActivity1, object userState) {
            // The delegate is built on the first async call and kept in the field, so later calls
            // reuse one instance instead of allocating a new one each time.
            if ((this.getActivityOperationCompleted == null)) {
                this.getActivityOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetActivityOperationCompleted);
            }
            // InvokeAsync returns at once. When the call ends, the base class runs the stored
            // callback, which lands in OngetActivityOperationCompleted with userState carried
            // through.
            this.InvokeAsync("getActivity", new object[] {
                        getActivity1}, this.getActivityOperationCompleted, userState);
        }
        
        /// <summary>
        /// arg is always the InvokeCompletedEventArgs built by the base class. If getActivityCompleted is null, the
        /// results and any Error are discarded without a trace.
        /// </summary>
        private void OngetActivityOperationCompleted(object arg) {
            if ((this.getActivityCompleted != null)) {
                // This cast depends on the base class passing InvokeCompletedEventArgs. It sits
                // inside the null check, so nothing is unpacked when no handler listens.
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Results, Error, Cancelled and UserState are copied into the typed event args
                // unchanged, so a handler must check Error and Cancelled before reading the
                // result.
                this.getActivityCompleted(this, new getActivityCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Unlike getActivity, the reply is read as one getActivityByIdResponse element mapped onto
        /// a single object, not as an array of return items. The request is still sent bare, as the
        /// getActivityById element.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("getActivityByIdResponse", Namespace="http://soap.service.acs.services.intuit.com/")]
        public getActivityByIdResponse getActivityById([System.Xml.Serialization.XmlElementAttribute("getActivityById", Namespace="http://soap.service.acs.services.intuit.com/")] getActivityById getActivityById1) {
            // The operation name string must match this method's name, because the base class
            // looks up the attributes above by that name. A rename that misses the string breaks
            // the call at run time.
            object[] results = this.Invoke("getActivityById", new object[] {
                        getActivityById1});
            // The whole response wrapper is returned, so callers reach the activity through its
            // members rather than getting it directly.
            return ((getActivityByIdResponse)(results[0]));
        }
        
        /// <summary>
        /// Same call as getActivityById, but non-blocking. The IAsyncResult returned here is the
        /// only handle for collecting the reply later.
        /// </summary>
        public System.IAsyncResult BegingetActivityById(getActivityById getActivityById1, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("getActivityById", new object[] {
                        getActivityById1}, callback, asyncState);
        }
        
        public getActivityByIdResponse EndgetActivityById(System.IAsyncResult asyncResult) {
            // The IAsyncResult must be the one from BegingetActivityById. A fault from the service
            // is thrown from this call.
            object[] results = this.EndInvoke(asyncResult);
            return ((getActivityByIdResponse)(results[0]));
        }
        
        public void getActivityByIdAsync(getActivityById getActivityById1) {
            // Forwards with a null state object, so completion handlers see UserState as null.
            this.getActivityByIdAsync(getActivityById1, null);
        }
        
        public void getActivityByIdAsync(getActivityById getActivityById1, object userState) {
            // The callback field is only assigned when it is still null, so the first async call
            // fixes the delegate that later calls reuse.
            if ((this.getActivityByIdOperationCompleted == null)) {
                this.getActivityByIdOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetActivityByIdOperationCompleted);
            }
            // The completion delegate, not the event, is handed to the base class. The event is
            // read only when the call finishes, so a handler attached after this line still
            // receives the result.
            this.InvokeAsync("getActivityById", new object[] {
                        getActivityById1}, this.getActivityByIdOperationCompleted, userState);
        }
        
        /// <summary>
        /// If getActivityByIdCompleted is null, completion is dropped, including any error.
        /// </summary>
        private void OngetActivityByIdOperationCompleted(object arg) {
            if ((this.getActivityByIdCompleted != null)) {
                // The argument is unpacked only once a handler is known to exist.
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The typed event args carry the same four values the base class produced. No
                // result is read or checked here.
                this.getActivityByIdCompleted(this, new getActivityByIdCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Sends getClientByClientId1 as the bare body element and reads back a single
        /// getClientByClientIdResponse element. The request object's fields decide which client is
        /// asked for.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("getClientByClientIdResponse", Namespace="http://soap.service.acs.services.intuit.com/")]
        public getClientByClientIdResponse getClientByClientId([System.Xml.Serialization.XmlElementAttribute("getClientByClientId", Namespace="http://soap.service.acs.services.intuit.com/")] getClientByClientId getClientByClientId1) {
            // Blocks the calling thread for the full round trip. A SOAP fault comes back as an
            // exception, not as a null result.
            object[] results = this.Invoke("getClientByClientId", new object[] {
                        getClientByClientId1});
            // Only slot zero is used, because the operation declares one return value. A null
            // reply object passes through the cast as null.
            return ((getClientByClientIdResponse)(results[0]));
        }
        
        public System.IAsyncResult BegingetClientByClientId(getClientByClientId getClientByClientId1, System.AsyncCallback callback, object asyncState) {
            // The operation name and the single request object are packed the same way as in the
            // blocking method, so both paths send identical messages.
            return this.BeginInvoke("getClientByClientId", new object[] {
                        getClientByClientId1}, callback, asyncState);
        }
        
        public getClientByClientIdResponse EndgetClientByClientId(System.IAsyncResult asyncResult) {
            // Call once per Begin call. Failures of the background call are rethrown here.
            object[] results = this.EndInvoke(asyncResult);
            return ((getClientByClientIdResponse)(results[0]));
        }
        
        public void getClientByClientIdAsync(getClientByClientId getClientByClientId1) {
            // Shorthand for the two-argument overload, with no state to identify the call on
            // completion.
            this.getClientByClientIdAsync(getClientByClientId1, null);
        }
        
        public void getClientByClientIdAsync(getClientByClientId getClientByClientId1, object userState) {
            // Lazy creation of the completion delegate, so the allocation happens at most once
            // while the field stays set.
            if ((this.getClientByClientIdOperationCompleted == null)) {
                this.getClientByClientIdOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetClientByClientIdOperationCompleted);
            }
            // Returns before the reply arrives. The outcome reaches callers only through
            // getClientByClientIdCompleted, via the stored callback.
            this.InvokeAsync("getClientByClientId", new object[] {
                        getClientByClientId1}, this.getClientByClientIdOperationCompleted, userState);
        }
        
        /// <summary>
        /// If getClientByClientIdCompleted is null, the result and any error are discarded.
        /// </summary>
        private void OngetClientByClientIdOperationCompleted(object arg) {
            if ((this.getClientByClientIdCompleted != null)) {
                // The base class always passes InvokeCompletedEventArgs here, so this cast holds
                // for every completed call.
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Raised with this proxy as sender. Error is set instead of throwing when the call
                // failed.
                this.getClientByClientIdCompleted(this, new getClientByClientIdCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Request and reply are single elements named getClientByEIN and getClientByEINResponse in
        /// the service namespace. The parameter is written bare, as the whole body.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("getClientByEINResponse", Namespace="http://soap.service.acs.services.intuit.com/")]
        public getClientByEINResponse getClientByEIN([System.Xml.Serialization.XmlElementAttribute("getClientByEIN", Namespace="http://soap.service.acs.services.intuit.com/")] getClientByEIN getClientByEIN1) {
            // Synchronous round trip keyed on the method name. The string must track any rename of
            // this method.
            object[] results = this.Invoke("getClientByEIN", new object[] {
                        getClientByEIN1});
            // Returns the response wrapper object. Its client data is read from that object's
            // members.
            return ((getClientByEINResponse)(results[0]));
        }
        
        public System.IAsyncResult BegingetClientByEIN(getClientByEIN getClientByEIN1, System.AsyncCallback callback, object asyncState) {
            // Non-blocking start. asyncState comes back on the IAsyncResult for use in the
            // callback.
            return this.BeginInvoke("getClientByEIN", new object[] {
                        getClientByEIN1}, callback, asyncState);
        }
        
        public getClientByEINResponse EndgetClientByEIN(System.IAsyncResult asyncResult) {
            // Blocks until completion if called early, then either returns the reply or throws the
            // call's exception.
            object[] results = this.EndInvoke(asyncResult);
            return ((getClientByEINResponse)(results[0]));
        }
        
        public void getClientByEINAsync(getClientByEIN getClientByEIN1) {
            // No user state is attached, so UserState in the completion event is null.
            this.getClientByEINAsync(getClientByEIN1, null);
        }
        
        public void getClientByEINAsync(getClientByEIN getClientByEIN1, object userState) {
            // Reused across calls once created. Every getClientByEIN async call shares this one
            // delegate.
            if ((this.getClientByEINOperationCompleted == null)) {
                this.getClientByEINOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetClientByEINOperationCompleted);
            }
            // userState travels with this call and comes back unchanged in the completion event
            // args.
            this.InvokeAsync("getClientByEIN", new object[] {
                        getClientByEIN1}, this.getClientByEINOperationCompleted, userState);
        }
        
        /// <summary>
        /// If getClientByEINCompleted is null, completion and any error are dropped.
        /// </summary>
        private void OngetClientByEINOperationCompleted(object arg) {
            if ((this.getClientByEINCompleted != null)) {
                // Unpacked only when a subscriber exists.
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Hands the raw results to the typed args, which the event handler then reads.
                this.getClientByEINCompleted(this, new getClientByEINCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Bare request element getClientBySSN and single reply element getClientBySSNResponse.
        /// Both are serialized literally by the XmlSerializer from the attributes shown.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("getClientBySSNResponse", Namespace="http://soap.service.acs.services.intuit.com/")]
        public getClientBySSNResponse getClientBySSN([System.Xml.Serialization.XmlElementAttribute("getClientBySSN", Namespace="http://soap.service.acs.services.intuit.com/")] getClientBySSN getClientBySSN1) {
            // Blocking call. The name string and the method name must agree for the base class to
            // find this mapping.
            object[] results = this.Invoke("getClientBySSN", new object[] {
                        getClientBySSN1});
            // Single return value, so the reply sits in slot zero.
            return ((getClientBySSNResponse)(results[0]));
        }
        
        public System.IAsyncResult BegingetClientBySSN(getClientBySSN getClientBySSN1, System.AsyncCallback callback, object asyncState) {
            // Begins the call and returns immediately. Pair it with EndgetClientBySSN to get the
            // reply or the error.
            return this.BeginInvoke("getClientBySSN", new object[] {
                        getClientBySSN1}, callback, asyncState);
        }
        
        public getClientBySSNResponse EndgetClientBySSN(System.IAsyncResult asyncResult) {
            // Rethrows the background call's exception here, if there was one.
            object[] results = this.EndInvoke(asyncResult);
            return ((getClientBySSNResponse)(results[0]));
        }
        
        public void getClientBySSNAsync(getClientBySSN getClientBySSN1) {
            // Delegates with a null state, so the call can't be picked out by state later.
            this.getClientBySSNAsync(getClientBySSN1, null);
        }
        
        public void getClientBySSNAsync(getClientBySSN getClientBySSN1, object userState) {
            // The delegate is built once per proxy instance and kept for later calls.
            if ((this.getClientBySSNOperationCompleted == null)) {
                this.getClientBySSNOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetClientBySSNOperationCompleted);
            }
            // The result arrives later through OngetClientBySSNOperationCompleted and the
            // getClientBySSNCompleted event.
            this.InvokeAsync("getClientBySSN", new object[] {
                        getClientBySSN1}, this.getClientBySSNOperationCompleted, userState);
        }
        
        /// <summary>
        /// If getClientBySSNCompleted is null, the result and any error are discarded.
        /// </summary>
        private void OngetClientBySSNOperationCompleted(object arg) {
            if ((this.getClientBySSNCompleted != null)) {
                // This cast works because the base class supplies InvokeCompletedEventArgs to
                // every completion callback.
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Error, Cancelled and UserState pass through to subscribers as given.
                this.getClientBySSNCompleted(this, new getClientBySSNCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Returns an array: the reply's getClientsResponse element is read as a list of
        /// unqualified return items. If a reply holds two return children, the method yields two
        /// acsClientDTO entries.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlArrayItemAttribute("return", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=false)]
        [return: System.Xml.Serialization.XmlArrayAttribute("getClientsResponse", Namespace="http://soap.service.acs.services.intuit.com/")]
        public acsClientDTO[] getClients([System.Xml.Serialization.XmlElementAttribute("getClients", Namespace="http://soap.service.acs.services.intuit.com/")] getClients getClients1) {
            // Blocks for the round trip. The operation string must equal this method's name.
            object[] results = this.Invoke("getClients", new object[] {
                        getClients1});
            // Slot zero holds the deserialized acsClientDTO array. A null passes through the cast.
            return ((acsClientDTO[])(results[0]));
        }
        
        public System.IAsyncResult BegingetClients(getClients getClients1, System.AsyncCallback callback, object asyncState) {
            // Same message as getClients, sent without blocking. The returned handle is needed by
            // EndgetClients.
            return this.BeginInvoke("getClients", new object[] {
                        getClients1}, callback, asyncState);
        }
        
        public acsClientDTO[] EndgetClients(System.IAsyncResult asyncResult) {
            // The array cast mirrors the blocking method. Any failure of the call is thrown from
            // EndInvoke before the cast runs.
            object[] results = this.EndInvoke(asyncResult);
            return ((acsClientDTO[])(results[0]));
        }
        
        public void getClientsAsync(getClients getClients1) {
            // Null user state, for callers that don't need to tell concurrent calls apart.
            this.getClientsAsync(getClients1, null);
        }
        
        public void getClientsAsync(getClients getClients1, object userState) {
            // Assigned once on first use and then kept.
            if ((this.getClientsOperationCompleted == null)) {
                this.getClientsOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetClientsOperationCompleted);
            }
            // Starts the call in the background. The outcome is reported only through
            // getClientsCompleted.
            this.InvokeAsync("getClients", new object[] {
                        getClients1}, this.getClientsOperationCompleted, userState);
        }
        
        /// <summary>
        /// If getClientsCompleted is null, completion and any error are dropped.
        /// </summary>
        private void OngetClientsOperationCompleted(object arg) {
            if ((this.getClientsCompleted != null)) {
                // The base class's completion argument is unpacked only when a handler is
                // attached.
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The typed args receive the raw results array. Reading the clients from it is
                // left to the event args type.
                this.getClientsCompleted(this, new getClientsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// A single getDocumentByDocumentIdResponse element is returned, not an array. The request
        /// object is sent bare as the getDocumentByDocumentId element.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("getDocumentByDocumentIdResponse", Namespace="http://soap.service.acs.services.intuit.com/")]
        public getDocumentByDocumentIdResponse getDocumentByDocumentId([System.Xml.Serialization.XmlElementAttribute("getDocumentByDocumentId", Namespace="http://soap.service.acs.services.intuit.com/")] getDocumentByDocumentId getDocumentByDocumentId1) {
            // Blocks until the reply arrives. The string keys the base class lookup of this
            // method's SOAP mapping.
            object[] results = this.Invoke("getDocumentByDocumentId", new object[] {
                        getDocumentByDocumentId1});
            // The whole response wrapper is returned, so the caller reads the document from its
            // members.
            return ((getDocumentByDocumentIdResponse)(results[0]));
        }
        
        public System.IAsyncResult BegingetDocumentByDocumentId(getDocumentByDocumentId getDocumentByDocumentId1, System.AsyncCallback callback, object asyncState) {
            // Non-blocking form. callback runs when the call completes, and asyncState rides along
            // on the IAsyncResult.
            return this.BeginInvoke("getDocumentByDocumentId", new object[] {
                        getDocumentByDocumentId1}, callback, asyncState);
        }
        
        public getDocumentByDocumentIdResponse EndgetDocumentByDocumentId(System.IAsyncResult asyncResult) {
            // Must receive the IAsyncResult from BegingetDocumentByDocumentId. Any error from the
            // call is thrown here.
            object[] results = this.EndInvoke(asyncResult);
            return ((getDocumentByDocumentIdResponse)(results[0]));
        }
        
        public void getDocumentByDocumentIdAsync(getDocumentByDocumentId getDocumentByDocumentId1) {
            // Forwards with no state object.
            this.getDocumentByDocumentIdAsync(getDocumentByDocumentId1, null);
        }
        
        public void getDocumentByDocumentIdAsync(getDocumentByDocumentId getDocumentByDocumentId1, object userState) {
            // The callback delegate is created the first time and reused on every later call.
            if ((this.getDocumentByDocumentIdOperationCompleted == null)) {
                this.getDocumentByDocumentIdOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetDocumentByDocumentIdOperationCompleted);
            }
            // The reply and any error reach callers later through
            // getDocumentByDocumentIdCompleted.
            this.InvokeAsync("getDocumentByDocumentId", new object[] {
                        getDocumentByDocumentId1}, this.getDocumentByDocumentIdOperationCompleted, userState);
        }
        
        /// <summary>
        /// If getDocumentByDocumentIdCompleted is null, the result and any error are discarded.
        /// </summary>
        private void OngetDocumentByDocumentIdOperationCompleted(object arg) {
            if ((this.getDocumentByDocumentIdCompleted != null)) {
                // The cast depends on the base class passing InvokeCompletedEventArgs.
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Copies the four completion values into the typed args and raises the event with
                // this proxy as sender.
                this.getDocumentByDocumentIdCompleted(this, new getDocumentByDocumentIdCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Reply element getDocumentContentByDocumentIdResponse maps onto one object. The request
        /// goes out bare, as the getDocumentContentByDocumentId element.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("getDocumentContentByDocumentIdResponse", Namespace="http://soap.service.acs.services.intuit.com/")]
        public getDocumentContentByDocumentIdResponse getDocumentContentByDocumentId([System.Xml.Serialization.XmlElementAttribute("getDocumentContentByDocumentId", Namespace="http://soap.service.acs.services.intuit.com/")] getDocumentContentByDocumentId getDocumentContentByDocumentId1) {
            // Blocking round trip. The name must match this method for the base class lookup to
            // succeed.
            object[] results = this.Invoke("getDocumentContentByDocumentId", new object[] {
                        getDocumentContentByDocumentId1});
            // The response wrapper is returned whole. The document content lives in its members.
            return ((getDocumentContentByDocumentIdResponse)(results[0]));
        }
        
        public System.IAsyncResult BegingetDocumentContentByDocumentId(getDocumentContentByDocumentId getDocumentContentByDocumentId1, System.AsyncCallback callback, object asyncState) {
            // Starts the content request without waiting for it to finish.
            return this.BeginInvoke("getDocumentContentByDocumentId", new object[] {
                        getDocumentContentByDocumentId1}, callback, asyncState);
        }
        
        public getDocumentContentByDocumentIdResponse EndgetDocumentContentByDocumentId(System.IAsyncResult asyncResult) {
            // Waits if needed, then returns the reply or rethrows the call's failure.
            object[] results = this.EndInvoke(asyncResult);
            return ((getDocumentContentByDocumentIdResponse)(results[0]));
        }
        
        public void getDocumentContentByDocumentIdAsync(getDocumentContentByDocumentId getDocumentContentByDocumentId1) {
            // No user state is passed, so the event args show a null UserState.
            this.getDocumentContentByDocumentIdAsync(getDocumentContentByDocumentId1, null);
        }
        
        public void getDocumentContentByDocumentIdAsync(getDocumentContentByDocumentId getDocumentContentByDocumentId1, object userState) {
            // Built once and kept, which avoids a new delegate on every async call.
            if ((this.getDocumentContentByDocumentIdOperationCompleted == null)) {
                this.getDocumentContentByDocumentIdOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetDocumentContentByDocumentIdOperationCompleted);
            }
            // Returns at once. The completion callback stored above delivers the outcome.
            this.InvokeAsync("getDocumentContentByDocumentId", new object[] {
                        getDocumentContentByDocumentId1}, this.getDocumentContentByDocumentIdOperationCompleted, userState);
        }
        
        /// <summary>
        /// If getDocumentContentByDocumentIdCompleted is null, completion and any error are dropped.
        /// </summary>
        private void OngetDocumentContentByDocumentIdOperationCompleted(object arg) {
            if ((this.getDocumentContentByDocumentIdCompleted != null)) {
                // Unpacked only when someone listens.
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The raw results are handed on unchanged. Subscribers must check Error before
                // reading the content.
                this.getDocumentContentByDocumentIdCompleted(this, new getDocumentContentByDocumentIdCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Array reply: getDocumentsResponse wraps unqualified return items, each deserialized as
        /// one acsDocumentDTO.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlArrayItemAttribute("return", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=false)]
        [return: System.Xml.Serialization.XmlArrayAttribute("getDocumentsResponse", Namespace="http://soap.service.acs.services.intuit.com/")]
        public acsDocumentDTO[] getDocuments([System.Xml.Serialization.XmlElementAttribute("getDocuments", Namespace="http://soap.service.acs.services.intuit.com/")] getDocuments getDocuments1) {
            // Synchronous call keyed on the operation name, which must equal this method's name.
            object[] results = this.Invoke("getDocuments", new object[] {
                        getDocuments1});
            // Slot zero is the acsDocumentDTO array. The cast leaves a null as null.
            return ((acsDocumentDTO[])(results[0]));
        }
        
        public System.IAsyncResult BegingetDocuments(getDocuments getDocuments1, System.AsyncCallback callback, object asyncState) {
            // Begins getDocuments without blocking. EndgetDocuments collects the array.
            return this.BeginInvoke("getDocuments", new object[] {
                        getDocuments1}, callback, asyncState);
        }
        
        public acsDocumentDTO[] EndgetDocuments(System.IAsyncResult asyncResult) {
            // Rethrows any failure of the background call before the cast runs.
            object[] results = this.EndInvoke(asyncResult);
            return ((acsDocumentDTO[])(results[0]));
        }
        
        public void getDocumentsAsync(getDocuments getDocuments1) {
            // Forwards with a null state object.
            this.getDocumentsAsync(getDocuments1, null);
        }
        
        public void getDocumentsAsync(getDocuments getDocuments1, object userState) {
            // Set once on the first async call and reused afterwards.
            if ((this.getDocumentsOperationCompleted == null)) {
                this.getDocumentsOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetDocumentsOperationCompleted);
            }
            // The outcome is delivered later via OngetDocumentsOperationCompleted and the
            // getDocumentsCompleted event.
            this.InvokeAsync("getDocuments", new object[] {
                        getDocuments1}, this.getDocumentsOperationCompleted, userState);
        }
        
        /// <summary>
        /// If getDocumentsCompleted is null, the result and any error are discarded.
        /// </summary>
        private void OngetDocumentsOperationCompleted(object arg) {
            if ((this.getDocumentsCompleted != null)) {
                // The base class always supplies this argument type on completion.
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Passes results, error, cancel flag and state to the typed event args.
                this.getDocumentsCompleted(this, new getDocumentsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Reads a getDocumentsByClientIdResponse wrapper of return items into an array. Each
        /// return child becomes one acsDocumentDTO, in reply order.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlArrayItemAttribute("return", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=false)]
        [return: System.Xml.Serialization.XmlArrayAttribute("getDocumentsByClientIdResponse", Namespace="http://soap.service.acs.services.intuit.com/")]
        public acsDocumentDTO[] getDocumentsByClientId([System.Xml.Serialization.XmlElementAttribute("getDocumentsByClientId", Namespace="http://soap.service.acs.services.intuit.com/")] getDocumentsByClientId getDocumentsByClientId1) {
            // Blocks for the reply. The string must equal this method's name, or the base class
            // can't find the mapping.
            object[] results = this.Invoke("getDocumentsByClientId", new object[] {
                        getDocumentsByClientId1});
            // The single return value sits in slot zero and is cast to the document array.
            return ((acsDocumentDTO[])(results[0]));
        }
        
        public System.IAsyncResult BegingetDocumentsByClientId(getDocumentsByClientId getDocumentsByClientId1, System.AsyncCallback callback, object asyncState) {
            // Non-blocking start. The handle returned here must later reach
            // EndgetDocumentsByClientId.
            return this.BeginInvoke("getDocumentsByClientId", new object[] {
                        getDocumentsByClientId1}, callback, asyncState);
        }
        
        public acsDocumentDTO[] EndgetDocumentsByClientId(System.IAsyncResult asyncResult) {
            // Throws here if the call failed. Otherwise it yields the result slots for the cast.
            object[] results = this.EndInvoke(asyncResult);
            return ((acsDocumentDTO[])(results[0]));
        }
        
        public void getDocumentsByClientIdAsync(getDocumentsByClientId getDocumentsByClientId1) {
            // Uses a null state, so the completion event can't tell this call from others by
            // state.
            this.getDocumentsByClientIdAsync(getDocumentsByClientId1, null);
        }
        
        public void getDocumentsByClientIdAsync(getDocumentsByClientId getDocumentsByClientId1, object userState) {
            // The first call creates the delegate, and later calls find the field already set.
            if ((this.getDocumentsByClientIdOperationCompleted == null)) {
                this.getDocumentsByClientIdOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetDocumentsByClientIdOperationCompleted);
            }
            // userState comes back in the event args and can be used to match replies to requests.
            this.InvokeAsync("getDocumentsByClientId", new object[] {
                        getDocumentsByClientId1}, this.getDocumentsByClientIdOperationCompleted, userState);
        }
        
        /// <summary>
        /// If getDocumentsByClientIdCompleted is null, completion and any error are dropped.
        /// </summary>
        private void OngetDocumentsByClientIdOperationCompleted(object arg) {
            if ((this.getDocumentsByClientIdCompleted != null)) {
                // The cast is done only when a handler exists.
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The base class's four values are forwarded unchanged to subscribers.
                this.getDocumentsByClientIdCompleted(this, new getDocumentsByClientIdCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Same array mapping as the other document lists. The wrapper element is
        /// getDocumentsByClientIdAndEngagementIdResponse, holding unqualified return items.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlArrayItemAttribute("return", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=false)]
        [return: System.Xml.Serialization.XmlArrayAttribute("getDocumentsByClientIdAndEngagementIdResponse", Namespace="http://soap.service.acs.services.intuit.com/")]
        public acsDocumentDTO[] getDocumentsByClientIdAndEngagementId([System.Xml.Serialization.XmlElementAttribute("getDocumentsByClientIdAndEngagementId", Namespace="http://soap.service.acs.services.intuit.com/")] getDocumentsByClientIdAndEngagementId getDocumentsByClientIdAndEngagementId1) {
            // Blocking call. The long operation name must stay identical to this method's name.
            object[] results = this.Invoke("getDocumentsByClientIdAndEngagementId", new object[] {
                        getDocumentsByClientIdAndEngagementId1});
            // Slot zero holds the documents array.
            return ((acsDocumentDTO[])(results[0]));
        }
        
        public System.IAsyncResult BegingetDocumentsByClientIdAndEngagementId(getDocumentsByClientIdAndEngagementId getDocumentsByClientIdAndEngagementId1, System.AsyncCallback callback, object asyncState) {
            // Begins the call and returns the handle for EndgetDocumentsByClientIdAndEngagementId.
            return this.BeginInvoke("getDocumentsByClientIdAndEngagementId", new object[] {
                        getDocumentsByClientIdAndEngagementId1}, callback, asyncState);
        }
        
        public acsDocumentDTO[] EndgetDocumentsByClientIdAndEngagementId(System.IAsyncResult asyncResult) {
            // Waits for completion if needed and rethrows any error of the call.
            object[] results = this.EndInvoke(asyncResult);
            return ((acsDocumentDTO[])(results[0]));
        }
        
        public void getDocumentsByClientIdAndEngagementIdAsync(getDocumentsByClientIdAndEngagementId getDocumentsByClientIdAndEngagementId1) {
            // Shorthand overload with a null state object.
            this.getDocumentsByClientIdAndEngagementIdAsync(getDocumentsByClientIdAndEngagementId1, null);
        }
        
        public void getDocumentsByClientIdAndEngagementIdAsync(getDocumentsByClientIdAndEngagementId getDocumentsByClientIdAndEngagementId1, object userState) {
            // The delegate is allocated once and reused for later calls.
            if ((this.getDocumentsByClientIdAndEngagementIdOperationCompleted == null)) {
                this.getDocumentsByClientIdAndEngagementIdOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetDocumentsByClientIdAndEngagementIdOperationCompleted);
            }
            // Returns before the reply. The result arrives only through the completion event.
            this.InvokeAsync("getDocumentsByClientIdAndEngagementId", new object[] {
                        getDocumentsByClientIdAndEngagementId1}, this.getDocumentsByClientIdAndEngagementIdOperationCompleted, userState);
        }
        
        /// <summary>
        /// If getDocumentsByClientIdAndEngagementIdCompleted is null, the result and any error are discarded.
        /// </summary>
        private void OngetDocumentsByClientIdAndEngagementIdOperationCompleted(object arg) {
            if ((this.getDocumentsByClientIdAndEngagementIdCompleted != null)) {
                // Unpacked only for a listening handler.
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Raised with the raw completion values. Error and Cancelled must be checked
                // before the result is used.
                this.getDocumentsByClientIdAndEngagementIdCompleted(this, new getDocumentsByClientIdAndEngagementIdCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Array reply named getDocumentsByEngagementIdResponse, with each unqualified return child
        /// read as one acsDocumentDTO.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlArrayItemAttribute("return", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=false)]
        [return: System.Xml.Serialization.XmlArrayAttribute("getDocumentsByEngagementIdResponse", Namespace="http://soap.service.acs.services.intuit.com/")]
        public acsDocumentDTO[] getDocumentsByEngagementId([System.Xml.Serialization.XmlElementAttribute("getDocumentsByEngagementId", Namespace="http://soap.service.acs.services.intuit.com/")] getDocumentsByEngagementId getDocumentsByEngagementId1) {
            // Synchronous round trip. The string has to match this method's name for the lookup.
            object[] results = this.Invoke("getDocumentsByEngagementId", new object[] {
                        getDocumentsByEngagementId1});
            // The documents array comes from the first and only result slot.
            return ((acsDocumentDTO[])(results[0]));
        }
        
        public System.IAsyncResult BegingetDocumentsByEngagementId(getDocumentsByEngagementId getDocumentsByEngagementId1, System.AsyncCallback callback, object asyncState) {
            // Non-blocking form. The reply is collected with EndgetDocumentsByEngagementId.
            return this.BeginInvoke("getDocumentsByEngagementId", new object[] {
                        getDocumentsByEngagementId1}, callback, asyncState);
        }
        
        public acsDocumentDTO[] EndgetDocumentsByEngagementId(System.IAsyncResult asyncResult) {
            // Rethrows the call's failure here, or returns its result slots.
            object[] results = this.EndInvoke(asyncResult);
            return ((acsDocumentDTO[])(results[0]));
        }
        
        public void getDocumentsByEngagementIdAsync(getDocumentsByEngagementId getDocumentsByEngagementId1) {
            // No state object is attached to this call.
            this.getDocumentsByEngagementIdAsync(getDocumentsByEngagementId1, null);
        }
        
        public void getDocumentsByEngagementIdAsync(getDocumentsByEngagementId getDocumentsByEngagementId1, object userState) {
            // Created once and kept in the field for reuse.
            if ((this.getDocumentsByEngagementIdOperationCompleted == null)) {
                this.getDocumentsByEngagementIdOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetDocumentsByEngagementIdOperationCompleted);
            }
            // The outcome is delivered through getDocumentsByEngagementIdCompleted once the call
            // ends.
            this.InvokeAsync("getDocumentsByEngagementId", new object[] {
                        getDocumentsByEngagementId1}, this.getDocumentsByEngagementIdOperationCompleted, userState);
        }
        
        /// <summary>
        /// If getDocumentsByEngagementIdCompleted is null, completion and any error are dropped.
        /// </summary>
        private void OngetDocumentsByEngagementIdOperationCompleted(object arg) {
            if ((this.getDocumentsByEngagementIdCompleted != null)) {
                // The base class passes InvokeCompletedEventArgs, so this cast holds.
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Forwards the completion values unchanged.
                this.getDocumentsByEngagementIdCompleted(this, new getDocumentsByEngagementIdCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Array reply getDocumentsByPropertiesResponse with unqualified return items. The request
        /// object is written bare as the getDocumentsByProperties element, so its fields decide
        /// which properties are matched.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlArrayItemAttribute("return", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=false)]
        [return: System.Xml.Serialization.XmlArrayAttribute("getDocumentsByPropertiesResponse", Namespace="http://soap.service.acs.services.intuit.com/")]
        public acsDocumentDTO[] getDocumentsByProperties([System.Xml.Serialization.XmlElementAttribute("getDocumentsByProperties", Namespace="http://soap.service.acs.services.intuit.com/")] getDocumentsByProperties getDocumentsByProperties1) {
            // Blocking call. The operation string must equal this method's name.
            object[] results = this.Invoke("getDocumentsByProperties", new object[] {
                        getDocumentsByProperties1});
            // Slot zero holds the acsDocumentDTO array, and a null stays null through the cast.
            return ((acsDocumentDTO[])(results[0]));
        }
        
        public System.IAsyncResult BegingetDocumentsByProperties(getDocumentsByProperties getDocumentsByProperties1, System.AsyncCallback callback, object asyncState) {
            // This operation offers only the Begin/End pair for non-blocking use. The returned
            // handle must reach EndgetDocumentsByProperties.
            return this.BeginInvoke("getDocumentsByProperties", new object[] {
                        getDocumentsByProperties1}, callback, asyncState);
        }
        
        public acsDocumentDTO[] EndgetDocumentsByProperties(System.IAsyncResult asyncResult) {
            // Blocks until the call finishes if it is still running, and rethrows its failure
            // before the array cast.
            object[] results = this.EndInvoke(asyncResult);
            return ((acsDocumentDTO[])(results[0]));
        }
    }
}
