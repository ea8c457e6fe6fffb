/*
 * Client-side SOAP proxy that sends each operation's single request object to the service and
 * returns the deserialized reply, built on SoapHttpClientProtocol. Operations are exposed in up to
 * three styles: a blocking method over Invoke, a Begin/End pair over BeginInvoke and EndInvoke,
 * and an event-driven Async method over InvokeAsync. The blocking and End methods read element 0
 * of the returned object array and cast it to the operation's response type, or to a DTO array for
 * list-style operations. Async calls lazily create one SendOrPostCallback per operation and cache
 * it in a field; the base class invokes it when the request finishes, and the matching
 * On...Completed handler turns the raw InvokeCompletedEventArgs into a typed completed event. The
 * operation name passed to the base class must equal the name of the attributed method, because
 * the base class finds the SOAP and XML serialization settings by that name.
 */
namespace Intuit.Applications.ServiceProxy.ACS {
    
    
    internal partial class ACS : System.Web.Services.Protocols.SoapHttpClientProtocol, IACSService {

        /// <summary>
        /// Convenience overload that forwards with a null userState, so the typed completed args
        /// report a null UserState and calls started this way cannot be told apart by their state.
        /// </summary>
        public void getDocumentsByPropertiesAsync(Intuit.Applications.ServiceProxy.ACS.getDocumentsByProperties getDocumentsByProperties1) {
            this.getDocumentsByPropertiesAsync(getDocumentsByProperties1, null);
        }
        
        /// <summary>
        /// Returns at once without waiting for the network. The outcome arrives later through
        /// OngetDocumentsByPropertiesOperationCompleted, which is posted through the
        /// synchronization context that is current when this method is called, for example a UI
        /// thread.
        /// </summary>
        public void getDocumentsByPropertiesAsync(Intuit.Applications.ServiceProxy.ACS.getDocumentsByProperties getDocumentsByProperties1, object userState) {
            // The delegate is built on the first async call and then kept in the field. On the
            // first call the field is null and gets assigned; on the second call it is non-null,
            // so the same delegate is reused and nothing new is allocated.
            if ((this.getDocumentsByPropertiesOperationCompleted == null)) {
                this.getDocumentsByPropertiesOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetDocumentsByPropertiesOperationCompleted);
            }
            // The one-element array holds the single Bare parameter in the order the attributed
            // method declares it. The name string must match that method; if it does not, the call
            // fails at run time rather than at compile time.
            this.InvokeAsync("getDocumentsByProperties", new object[] {
                        getDocumentsByProperties1}, this.getDocumentsByPropertiesOperationCompleted, userState);
        }

        /// <summary>
        /// Runs once for each finished getDocumentsByProperties request, whether it succeeded,
        /// faulted or was cancelled. arg is the completion object that InvokeAsync builds for its
        /// callback.
        /// </summary>
        private void OngetDocumentsByPropertiesOperationCompleted(object arg) {
            // Nothing is raised when getDocumentsByPropertiesCompleted is null, and the outcome of the call is discarded.
            if ((this.getDocumentsByPropertiesCompleted != null)) {
                // The cast holds because InvokeAsync always hands its callback an
                // InvokeCompletedEventArgs. Any exception from the call sits in Error instead of
                // being thrown here.
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Results, Error, Cancelled and UserState pass into the typed args unchanged, so a
                // subscriber should check Error and Cancelled before it trusts any result.
                this.getDocumentsByPropertiesCompleted(this, new Intuit.Applications.ServiceProxy.ACS.getDocumentsByPropertiesCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Document/literal with Bare style writes the argument itself as the SOAP body element,
        /// named getEmployee in the service namespace, with no extra wrapper. The empty first
        /// argument sends an empty SOAPAction value.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("getEmployeeResponse", Namespace="http://soap.service.acs.services.intuit.com/")]
        public getEmployeeResponse getEmployee([System.Xml.Serialization.XmlElementAttribute("getEmployee", Namespace="http://soap.service.acs.services.intuit.com/")] getEmployee getEmployee1) {
            // Blocks the calling thread until the reply arrives. A SOAP fault or a transport
            // failure surfaces as an exception from Invoke, so the cast below is reached only for
            // a successful reply.
            object[] results = this.Invoke("getEmployee", new object[] {
                        getEmployee1});
            // In Bare style the reply body is a single element, and its deserialized value is
            // element 0. If the payload deserializes to a different type, this cast throws
            // InvalidCastException.
            return ((getEmployeeResponse)(results[0]));
        }
        
        /// <summary>
        /// Starts the same request on the IAsyncResult pattern and does not block. callback runs
        /// when the request completes, asyncState is carried on the returned IAsyncResult, and the
        /// reply can only be read by passing that object to EndgetEmployee.
        /// </summary>
        public System.IAsyncResult BegingetEmployee(getEmployee getEmployee1, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("getEmployee", new object[] {
                        getEmployee1}, callback, asyncState);
        }
        
        /// <summary>
        /// Must be given the IAsyncResult returned by BegingetEmployee. EndInvoke waits if the
        /// request is still running and rethrows any error the request hit; only then is element 0
        /// cast, as in the blocking form.
        /// </summary>
        public getEmployeeResponse EndgetEmployee(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((getEmployeeResponse)(results[0]));
        }
        
        /// <summary>
        /// Forwards with a null userState; the completion still fires, but its args carry no state
        /// to match it against the call that started it.
        /// </summary>
        public void getEmployeeAsync(getEmployee getEmployee1) {
            this.getEmployeeAsync(getEmployee1, null);
        }
        
        /// <summary>
        /// Returns immediately. The completion delegate kept in the field is shared by every
        /// getEmployee async call on this instance, so userState is the only thing that tells one
        /// call's completion from another's.
        /// </summary>
        public void getEmployeeAsync(getEmployee getEmployee1, object userState) {
            // This is a lazy one-time setup: the first getEmployee async call creates the
            // delegate, and later calls skip this branch and reuse it.
            if ((this.getEmployeeOperationCompleted == null)) {
                this.getEmployeeOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetEmployeeOperationCompleted);
            }
            // The operation name and the one-element argument array have to line up with the
            // attributed getEmployee method. The base class serializes the array entries in that
            // method's parameter order.
            this.InvokeAsync("getEmployee", new object[] {
                        getEmployee1}, this.getEmployeeOperationCompleted, userState);
        }
        
        /// <summary>
        /// Called by the base class when a getEmployee request ends. It does no deserialization
        /// itself and only forwards what the base class already produced.
        /// </summary>
        private void OngetEmployeeOperationCompleted(object arg) {
            // When getEmployeeCompleted is null the completed call is not reported at all, and its result or error
            // is dropped with no exception.
            if ((this.getEmployeeCompleted != null)) {
                // Results already holds the deserialized getEmployeeResponse at element 0 when the
                // call succeeded. On failure Error is set and Results should not be relied on.
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The event is raised on the thread the synchronization context chose, which for a
                // UI caller is normally the thread that started the call.
                this.getEmployeeCompleted(this, new Intuit.Applications.ServiceProxy.ACS.getEmployeeCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// The request is written as the getEmployeeByAuthId element and the reply is read from
        /// getEmployeeByAuthIdResponse, both in the service namespace. Changing either name stops
        /// the proxy from matching the service's messages.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("getEmployeeByAuthIdResponse", Namespace="http://soap.service.acs.services.intuit.com/")]
        public getEmployeeByAuthIdResponse getEmployeeByAuthId([System.Xml.Serialization.XmlElementAttribute("getEmployeeByAuthId", Namespace="http://soap.service.acs.services.intuit.com/")] getEmployeeByAuthId getEmployeeByAuthId1) {
            // Blocking call. Faults and transport errors come out of Invoke as exceptions, not as
            // a null result.
            object[] results = this.Invoke("getEmployeeByAuthId", new object[] {
                        getEmployeeByAuthId1});
            // The single reply element comes back as element 0 of the object array and is cast to
            // its declared response type.
            return ((getEmployeeByAuthIdResponse)(results[0]));
        }
        
        /// <summary>
        /// asyncState is the caller's own object and is returned untouched on the IAsyncResult; the
        /// proxy never reads it.
        /// </summary>
        public System.IAsyncResult BegingetEmployeeByAuthId(getEmployeeByAuthId getEmployeeByAuthId1, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("getEmployeeByAuthId", new object[] {
                        getEmployeeByAuthId1}, callback, asyncState);
        }
        
        /// <summary>
        /// Pairs with BegingetEmployeeByAuthId. It blocks until that request is done and rethrows
        /// its error before casting element 0.
        /// </summary>
        public getEmployeeByAuthIdResponse EndgetEmployeeByAuthId(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((getEmployeeByAuthIdResponse)(results[0]));
        }
        
        /// <summary>
        /// Null userState overload; the typed completed args will report UserState as null.
        /// </summary>
        public void getEmployeeByAuthIdAsync(getEmployeeByAuthId getEmployeeByAuthId1) {
            this.getEmployeeByAuthIdAsync(getEmployeeByAuthId1, null);
        }
        
        /// <summary>
        /// Non-blocking start. The result is delivered only through
        /// OngetEmployeeByAuthIdOperationCompleted and the event it raises.
        /// </summary>
        public void getEmployeeByAuthIdAsync(getEmployeeByAuthId getEmployeeByAuthId1, object userState) {
            // The delegate is created once per proxy instance and then reused for every
            // getEmployeeByAuthId async call.
            if ((this.getEmployeeByAuthIdOperationCompleted == null)) {
                this.getEmployeeByAuthIdOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetEmployeeByAuthIdOperationCompleted);
            }
            // The name string selects the attributed getEmployeeByAuthId method, whose attributes
            // fix the request and reply element names.
            this.InvokeAsync("getEmployeeByAuthId", new object[] {
                        getEmployeeByAuthId1}, this.getEmployeeByAuthIdOperationCompleted, userState);
        }
        
        /// <summary>
        /// getEmployeeByAuthIdCompleted is checked before the cast, so an unobserved completion costs nothing beyond the call
        /// itself.
        /// </summary>
        private void OngetEmployeeByAuthIdOperationCompleted(object arg) {
            if ((this.getEmployeeByAuthIdCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The typed args wrap Results, Error, Cancelled and UserState exactly as the base
                // class reported them.
                this.getEmployeeByAuthIdCompleted(this, new Intuit.Applications.ServiceProxy.ACS.getEmployeeByAuthIdCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Same document/literal Bare binding as the other operations. Only the element names
        /// getEmployeeByAuthIdAndRealmId and getEmployeeByAuthIdAndRealmIdResponse differ.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("getEmployeeByAuthIdAndRealmIdResponse", Namespace="http://soap.service.acs.services.intuit.com/")]
        public getEmployeeByAuthIdAndRealmIdResponse getEmployeeByAuthIdAndRealmId([System.Xml.Serialization.XmlElementAttribute("getEmployeeByAuthIdAndRealmId", Namespace="http://soap.service.acs.services.intuit.com/")] getEmployeeByAuthIdAndRealmId getEmployeeByAuthIdAndRealmId1) {
            // Everything the service needs travels inside the one request object; no separate
            // parameters are sent.
            object[] results = this.Invoke("getEmployeeByAuthIdAndRealmId", new object[] {
                        getEmployeeByAuthIdAndRealmId1});
            // Element 0 holds the deserialized getEmployeeByAuthIdAndRealmIdResponse. A mismatch
            // between the reply and this type throws at the cast.
            return ((getEmployeeByAuthIdAndRealmIdResponse)(results[0]));
        }
        
        /// <summary>
        /// Begin half of the IAsyncResult pattern. Each call to it must be matched by exactly one
        /// EndgetEmployeeByAuthIdAndRealmId call to collect its result or error.
        /// </summary>
        public System.IAsyncResult BegingetEmployeeByAuthIdAndRealmId(getEmployeeByAuthIdAndRealmId getEmployeeByAuthIdAndRealmId1, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("getEmployeeByAuthIdAndRealmId", new object[] {
                        getEmployeeByAuthIdAndRealmId1}, callback, asyncState);
        }
        
        /// <summary>
        /// Rethrows the request's exception if it failed, so the cast runs only for a successful
        /// reply.
        /// </summary>
        public getEmployeeByAuthIdAndRealmIdResponse EndgetEmployeeByAuthIdAndRealmId(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((getEmployeeByAuthIdAndRealmIdResponse)(results[0]));
        }
        
        public void getEmployeeByAuthIdAndRealmIdAsync(getEmployeeByAuthIdAndRealmId getEmployeeByAuthIdAndRealmId1) {
            this.getEmployeeByAuthIdAndRealmIdAsync(getEmployeeByAuthIdAndRealmId1, null);
        }
        
        /// <summary>
        /// Returns immediately. The completion is posted back through the synchronization context
        /// captured at this call.
        /// </summary>
        public void getEmployeeByAuthIdAndRealmIdAsync(getEmployeeByAuthIdAndRealmId getEmployeeByAuthIdAndRealmId1, object userState) {
            if ((this.getEmployeeByAuthIdAndRealmIdOperationCompleted == null)) {
                this.getEmployeeByAuthIdAndRealmIdOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetEmployeeByAuthIdAndRealmIdOperationCompleted);
            }
            // The cached delegate routes the completion to
            // OngetEmployeeByAuthIdAndRealmIdOperationCompleted, and userState travels with it
            // untouched.
            this.InvokeAsync("getEmployeeByAuthIdAndRealmId", new object[] {
                        getEmployeeByAuthIdAndRealmId1}, this.getEmployeeByAuthIdAndRealmIdOperationCompleted, userState);
        }
        
        /// <summary>
        /// Nothing is reported when getEmployeeByAuthIdAndRealmIdCompleted is null.
        /// </summary>
        private void OngetEmployeeByAuthIdAndRealmIdOperationCompleted(object arg) {
            if ((this.getEmployeeByAuthIdAndRealmIdCompleted != null)) {
                // The cast works because the base class always gives its callback an
                // InvokeCompletedEventArgs.
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.getEmployeeByAuthIdAndRealmIdCompleted(this, new Intuit.Applications.ServiceProxy.ACS.getEmployeeByAuthIdAndRealmIdCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// The reply is read from the getEmployeeByEmployeeIdResponse element in the service
        /// namespace; the request element is named getEmployeeByEmployeeId.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("getEmployeeByEmployeeIdResponse", Namespace="http://soap.service.acs.services.intuit.com/")]
        public getEmployeeByEmployeeIdResponse getEmployeeByEmployeeId([System.Xml.Serialization.XmlElementAttribute("getEmployeeByEmployeeId", Namespace="http://soap.service.acs.services.intuit.com/")] getEmployeeByEmployeeId getEmployeeByEmployeeId1) {
            // Blocks until the service replies. Errors propagate out as exceptions thrown by
            // Invoke.
            object[] results = this.Invoke("getEmployeeByEmployeeId", new object[] {
                        getEmployeeByEmployeeId1});
            // The single deserialized reply is element 0 of the result array.
            return ((getEmployeeByEmployeeIdResponse)(results[0]));
        }
        
        /// <summary>
        /// Starts the request without blocking. The reply stays with the base class until
        /// EndgetEmployeeByEmployeeId is called with this IAsyncResult.
        /// </summary>
        public System.IAsyncResult BegingetEmployeeByEmployeeId(getEmployeeByEmployeeId getEmployeeByEmployeeId1, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("getEmployeeByEmployeeId", new object[] {
                        getEmployeeByEmployeeId1}, callback, asyncState);
        }
        
        /// <summary>
        /// Waits if needed, rethrows any failure of the request, then casts element 0.
        /// </summary>
        public getEmployeeByEmployeeIdResponse EndgetEmployeeByEmployeeId(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((getEmployeeByEmployeeIdResponse)(results[0]));
        }
        
        public void getEmployeeByEmployeeIdAsync(getEmployeeByEmployeeId getEmployeeByEmployeeId1) {
            this.getEmployeeByEmployeeIdAsync(getEmployeeByEmployeeId1, null);
        }
        
        /// <summary>
        /// Event-based start. This style and the Begin/End style share nothing but the base class,
        /// so each delivers its result only through its own path.
        /// </summary>
        public void getEmployeeByEmployeeIdAsync(getEmployeeByEmployeeId getEmployeeByEmployeeId1, object userState) {
            if ((this.getEmployeeByEmployeeIdOperationCompleted == null)) {
                this.getEmployeeByEmployeeIdOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetEmployeeByEmployeeIdOperationCompleted);
            }
            // Wraps the argument in a one-element array and names the operation; the delegate
            // cached above receives the completion.
            this.InvokeAsync("getEmployeeByEmployeeId", new object[] {
                        getEmployeeByEmployeeId1}, this.getEmployeeByEmployeeIdOperationCompleted, userState);
        }
        
        /// <summary>
        /// getEmployeeByEmployeeIdCompleted is invoked directly. An exception thrown by a subscriber surfaces on the thread that
        /// runs the completion.
        /// </summary>
        private void OngetEmployeeByEmployeeIdOperationCompleted(object arg) {
            if ((this.getEmployeeByEmployeeIdCompleted != null)) {
                // Results, Error, Cancelled and UserState are read from the base class's
                // completion object before the typed event is raised.
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.getEmployeeByEmployeeIdCompleted(this, new Intuit.Applications.ServiceProxy.ACS.getEmployeeByEmployeeIdCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Same binding as the other operations: the request element is
        /// getEmployeeByEmployeeIdAndFirmId and the reply element is
        /// getEmployeeByEmployeeIdAndFirmIdResponse.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("getEmployeeByEmployeeIdAndFirmIdResponse", Namespace="http://soap.service.acs.services.intuit.com/")]
        public getEmployeeByEmployeeIdAndFirmIdResponse getEmployeeByEmployeeIdAndFirmId([System.Xml.Serialization.XmlElementAttribute("getEmployeeByEmployeeIdAndFirmId", Namespace="http://soap.service.acs.services.intuit.com/")] getEmployeeByEmployeeIdAndFirmId getEmployeeByEmployeeIdAndFirmId1) {
            // The request object is serialized as the body element itself; any failure comes out
            // as an exception thrown by Invoke.
            object[] results = this.Invoke("getEmployeeByEmployeeIdAndFirmId", new object[] {
                        getEmployeeByEmployeeIdAndFirmId1});
            // Element 0 holds the deserialized reply and is cast to the response wrapper type.
            return ((getEmployeeByEmployeeIdAndFirmIdResponse)(results[0]));
        }
        
        /// <summary>
        /// asyncState is handed back on the IAsyncResult, and callback runs once the request is
        /// done.
        /// </summary>
        public System.IAsyncResult BegingetEmployeeByEmployeeIdAndFirmId(getEmployeeByEmployeeIdAndFirmId getEmployeeByEmployeeIdAndFirmId1, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("getEmployeeByEmployeeIdAndFirmId", new object[] {
                        getEmployeeByEmployeeIdAndFirmId1}, callback, asyncState);
        }
        
        /// <summary>
        /// Must be given the result of BegingetEmployeeByEmployeeIdAndFirmId; it rethrows that
        /// request's error before the cast.
        /// </summary>
        public getEmployeeByEmployeeIdAndFirmIdResponse EndgetEmployeeByEmployeeIdAndFirmId(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((getEmployeeByEmployeeIdAndFirmIdResponse)(results[0]));
        }
        
        public void getEmployeeByEmployeeIdAndFirmIdAsync(getEmployeeByEmployeeIdAndFirmId getEmployeeByEmployeeIdAndFirmId1) {
            this.getEmployeeByEmployeeIdAndFirmIdAsync(getEmployeeByEmployeeIdAndFirmId1, null);
        }
        
        /// <summary>
        /// Returns at once; the completion is raised later through the delegate cached in
        /// getEmployeeByEmployeeIdAndFirmIdOperationCompleted.
        /// </summary>
        public void getEmployeeByEmployeeIdAndFirmIdAsync(getEmployeeByEmployeeIdAndFirmId getEmployeeByEmployeeIdAndFirmId1, object userState) {
            if ((this.getEmployeeByEmployeeIdAndFirmIdOperationCompleted == null)) {
                this.getEmployeeByEmployeeIdAndFirmIdOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetEmployeeByEmployeeIdAndFirmIdOperationCompleted);
            }
            // The name must match the attributed method, or the base class cannot find its
            // serialization settings and the call fails.
            this.InvokeAsync("getEmployeeByEmployeeIdAndFirmId", new object[] {
                        getEmployeeByEmployeeIdAndFirmId1}, this.getEmployeeByEmployeeIdAndFirmIdOperationCompleted, userState);
        }
        
        /// <summary>
        /// Nothing is raised when getEmployeeByEmployeeIdAndFirmIdCompleted is null.
        /// </summary>
        private void OngetEmployeeByEmployeeIdAndFirmIdOperationCompleted(object arg) {
            if ((this.getEmployeeByEmployeeIdAndFirmIdCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.getEmployeeByEmployeeIdAndFirmIdCompleted(this, new Intuit.Applications.ServiceProxy.ACS.getEmployeeByEmployeeIdAndFirmIdCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// This operation returns a list, so XmlArrayAttribute treats
        /// getEmployeeFirmsByAuthIdResponse as the container element. Each unqualified child
        /// element named return becomes one acsFirmDTO, and IsNullable=false means the items are
        /// not marked with xsi:nil.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlArrayAttribute("getEmployeeFirmsByAuthIdResponse", Namespace="http://soap.service.acs.services.intuit.com/")]
        [return: System.Xml.Serialization.XmlArrayItemAttribute("return", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=false)]
        public acsFirmDTO[] getEmployeeFirmsByAuthId([System.Xml.Serialization.XmlElementAttribute("getEmployeeFirmsByAuthId", Namespace="http://soap.service.acs.services.intuit.com/")] getEmployeeFirmsByAuthId getEmployeeFirmsByAuthId1) {
            // Blocks until the list arrives. A fault comes out as an exception, not as an empty
            // array.
            object[] results = this.Invoke("getEmployeeFirmsByAuthId", new object[] {
                        getEmployeeFirmsByAuthId1});
            // Element 0 is the whole deserialized array, not its first firm. A reply with three
            // return elements gives element 0 as an acsFirmDTO[] of length 3.
            return ((acsFirmDTO[])(results[0]));
        }
        
        /// <summary>
        /// Begin half for the firm list; the array is returned only by EndgetEmployeeFirmsByAuthId.
        /// </summary>
        public System.IAsyncResult BegingetEmployeeFirmsByAuthId(getEmployeeFirmsByAuthId getEmployeeFirmsByAuthId1, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("getEmployeeFirmsByAuthId", new object[] {
                        getEmployeeFirmsByAuthId1}, callback, asyncState);
        }
        
        /// <summary>
        /// Element 0 of the EndInvoke result is cast to the acsFirmDTO array as a whole; EndInvoke
        /// first rethrows any error from the request.
        /// </summary>
        public acsFirmDTO[] EndgetEmployeeFirmsByAuthId(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((acsFirmDTO[])(results[0]));
        }
        
        public void getEmployeeFirmsByAuthIdAsync(getEmployeeFirmsByAuthId getEmployeeFirmsByAuthId1) {
            this.getEmployeeFirmsByAuthIdAsync(getEmployeeFirmsByAuthId1, null);
        }
        
        /// <summary>
        /// Returns immediately. Once the request ends, the firm array is delivered inside the typed
        /// completed args.
        /// </summary>
        public void getEmployeeFirmsByAuthIdAsync(getEmployeeFirmsByAuthId getEmployeeFirmsByAuthId1, object userState) {
            if ((this.getEmployeeFirmsByAuthIdOperationCompleted == null)) {
                this.getEmployeeFirmsByAuthIdOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetEmployeeFirmsByAuthIdOperationCompleted);
            }
            // Single request argument plus operation name, with the cached delegate as the
            // completion route.
            this.InvokeAsync("getEmployeeFirmsByAuthId", new object[] {
                        getEmployeeFirmsByAuthId1}, this.getEmployeeFirmsByAuthIdOperationCompleted, userState);
        }
        
        /// <summary>
        /// Nothing is raised when getEmployeeFirmsByAuthIdCompleted is null. The array in Results is passed on untouched.
        /// </summary>
        private void OngetEmployeeFirmsByAuthIdOperationCompleted(object arg) {
            if ((this.getEmployeeFirmsByAuthIdCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.getEmployeeFirmsByAuthIdCompleted(this, new Intuit.Applications.ServiceProxy.ACS.getEmployeeFirmsByAuthIdCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Another list operation: getEmployeesResponse is the container element, and each
        /// unqualified return child becomes one acsEmployeeDTO in the resulting array.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlArrayAttribute("getEmployeesResponse", Namespace="http://soap.service.acs.services.intuit.com/")]
        [return: System.Xml.Serialization.XmlArrayItemAttribute("return", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=false)]
        public acsEmployeeDTO[] getEmployees([System.Xml.Serialization.XmlElementAttribute("getEmployees", Namespace="http://soap.service.acs.services.intuit.com/")] getEmployees getEmployees1) {
            // Blocking call; an error from the service is thrown and does not come back as a null
            // array.
            object[] results = this.Invoke("getEmployees", new object[] {
                        getEmployees1});
            // Element 0 is the complete employee array; for example, two return items give an
            // acsEmployeeDTO[] of length 2.
            return ((acsEmployeeDTO[])(results[0]));
        }
        
        public System.IAsyncResult BegingetEmployees(getEmployees getEmployees1, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("getEmployees", new object[] {
                        getEmployees1}, callback, asyncState);
        }
        
        /// <summary>
        /// Pairs with BegingetEmployees, rethrows any failure, then casts element 0 to the employee
        /// array.
        /// </summary>
        public acsEmployeeDTO[] EndgetEmployees(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((acsEmployeeDTO[])(results[0]));
        }
        
        public void getEmployeesAsync(getEmployees getEmployees1) {
            this.getEmployeesAsync(getEmployees1, null);
        }
        
        /// <summary>
        /// Event-based start. The cached delegate and the getEmployeesCompleted event are shared by
        /// every getEmployees async call on this instance.
        /// </summary>
        public void getEmployeesAsync(getEmployees getEmployees1, object userState) {
            if ((this.getEmployeesOperationCompleted == null)) {
                this.getEmployeesOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetEmployeesOperationCompleted);
            }
            this.InvokeAsync("getEmployees", new object[] {
                        getEmployees1}, this.getEmployeesOperationCompleted, userState);
        }
        
        /// <summary>
        /// Nothing is raised when getEmployeesCompleted is null.
        /// </summary>
        private void OngetEmployeesOperationCompleted(object arg) {
            if ((this.getEmployeesCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.getEmployeesCompleted(this, new Intuit.Applications.ServiceProxy.ACS.getEmployeesCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Single-object reply: getEngagementByEngagementIdResponse is read as one element, unlike
        /// the array-returning engagement operations below.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("getEngagementByEngagementIdResponse", Namespace="http://soap.service.acs.services.intuit.com/")]
        public getEngagementByEngagementIdResponse getEngagementByEngagementId([System.Xml.Serialization.XmlElementAttribute("getEngagementByEngagementId", Namespace="http://soap.service.acs.services.intuit.com/")] getEngagementByEngagementId getEngagementByEngagementId1) {
            object[] results = this.Invoke("getEngagementByEngagementId", new object[] {
                        getEngagementByEngagementId1});
            // Element 0 holds the deserialized getEngagementByEngagementIdResponse.
            return ((getEngagementByEngagementIdResponse)(results[0]));
        }
        
        public System.IAsyncResult BegingetEngagementByEngagementId(getEngagementByEngagementId getEngagementByEngagementId1, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("getEngagementByEngagementId", new object[] {
                        getEngagementByEngagementId1}, callback, asyncState);
        }
        
        /// <summary>
        /// Rethrows the request's error before the cast, so a null return here is not how failure
        /// is reported.
        /// </summary>
        public getEngagementByEngagementIdResponse EndgetEngagementByEngagementId(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((getEngagementByEngagementIdResponse)(results[0]));
        }
        
        public void getEngagementByEngagementIdAsync(getEngagementByEngagementId getEngagementByEngagementId1) {
            this.getEngagementByEngagementIdAsync(getEngagementByEngagementId1, null);
        }
        
        /// <summary>
        /// Returns immediately; the completion arrives through
        /// OngetEngagementByEngagementIdOperationCompleted.
        /// </summary>
        public void getEngagementByEngagementIdAsync(getEngagementByEngagementId getEngagementByEngagementId1, object userState) {
            if ((this.getEngagementByEngagementIdOperationCompleted == null)) {
                this.getEngagementByEngagementIdOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetEngagementByEngagementIdOperationCompleted);
            }
            this.InvokeAsync("getEngagementByEngagementId", new object[] {
                        getEngagementByEngagementId1}, this.getEngagementByEngagementIdOperationCompleted, userState);
        }
        
        /// <summary>
        /// Nothing is raised when getEngagementByEngagementIdCompleted is null.
        /// </summary>
        private void OngetEngagementByEngagementIdOperationCompleted(object arg) {
            if ((this.getEngagementByEngagementIdCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.getEngagementByEngagementIdCompleted(this, new Intuit.Applications.ServiceProxy.ACS.getEngagementByEngagementIdCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// List operation: the items of getEngagementsResponse named return become the elements of
        /// an acsEngagementDTO array.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlArrayAttribute("getEngagementsResponse", Namespace="http://soap.service.acs.services.intuit.com/")]
        [return: System.Xml.Serialization.XmlArrayItemAttribute("return", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=false)]
        public acsEngagementDTO[] getEngagements([System.Xml.Serialization.XmlElementAttribute("getEngagements", Namespace="http://soap.service.acs.services.intuit.com/")] getEngagements getEngagements1) {
            object[] results = this.Invoke("getEngagements", new object[] {
                        getEngagements1});
            // The whole engagement array is element 0 of the result.
            return ((acsEngagementDTO[])(results[0]));
        }
        
        public System.IAsyncResult BegingetEngagements(getEngagements getEngagements1, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("getEngagements", new object[] {
                        getEngagements1}, callback, asyncState);
        }
        
        /// <summary>
        /// Waits for the matching BegingetEngagements request, rethrows any error, then casts
        /// element 0 to the array.
        /// </summary>
        public acsEngagementDTO[] EndgetEngagements(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((acsEngagementDTO[])(results[0]));
        }
        
        public void getEngagementsAsync(getEngagements getEngagements1) {
            this.getEngagementsAsync(getEngagements1, null);
        }
        
        /// <summary>
        /// Non-blocking start; the engagement array is delivered through getEngagementsCompleted.
        /// </summary>
        public void getEngagementsAsync(getEngagements getEngagements1, object userState) {
            if ((this.getEngagementsOperationCompleted == null)) {
                this.getEngagementsOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetEngagementsOperationCompleted);
            }
            this.InvokeAsync("getEngagements", new object[] {
                        getEngagements1}, this.getEngagementsOperationCompleted, userState);
        }
        
        /// <summary>
        /// Nothing is raised when getEngagementsCompleted is null.
        /// </summary>
        private void OngetEngagementsOperationCompleted(object arg) {
            if ((this.getEngagementsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.getEngagementsCompleted(this, new Intuit.Applications.ServiceProxy.ACS.getEngagementsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Returns the same acsEngagementDTO array type as getEngagements, but it is read from the
        /// getEngagementsByTypeResponse container and its request element is getEngagementsByType.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlArrayAttribute("getEngagementsByTypeResponse", Namespace="http://soap.service.acs.services.intuit.com/")]
        [return: System.Xml.Serialization.XmlArrayItemAttribute("return", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=false)]
        public acsEngagementDTO[] getEngagementsByType([System.Xml.Serialization.XmlElementAttribute("getEngagementsByType", Namespace="http://soap.service.acs.services.intuit.com/")] getEngagementsByType getEngagementsByType1) {
            object[] results = this.Invoke("getEngagementsByType", new object[] {
                        getEngagementsByType1});
            // Element 0 is the full engagement array for this query.
            return ((acsEngagementDTO[])(results[0]));
        }
        
        public System.IAsyncResult BegingetEngagementsByType(getEngagementsByType getEngagementsByType1, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("getEngagementsByType", new object[] {
                        getEngagementsByType1}, callback, asyncState);
        }
        
        /// <summary>
        /// Must receive the IAsyncResult from BegingetEngagementsByType; any error is rethrown
        /// before the cast.
        /// </summary>
        public acsEngagementDTO[] EndgetEngagementsByType(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((acsEngagementDTO[])(results[0]));
        }
        
        public void getEngagementsByTypeAsync(getEngagementsByType getEngagementsByType1) {
            this.getEngagementsByTypeAsync(getEngagementsByType1, null);
        }
        
        /// <summary>
        /// Returns immediately; the delegate cached in the field routes the completion to
        /// OngetEngagementsByTypeOperationCompleted.
        /// </summary>
        public void getEngagementsByTypeAsync(getEngagementsByType getEngagementsByType1, object userState) {
            if ((this.getEngagementsByTypeOperationCompleted == null)) {
                this.getEngagementsByTypeOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetEngagementsByTypeOperationCompleted);
            }
            this.InvokeAsync("getEngagementsByType", new object[] {
                        getEngagementsByType1}, this.getEngagementsByTypeOperationCompleted, userState);
        }
        
        /// <summary>
        /// Nothing is raised when getEngagementsByTypeCompleted is null.
        /// </summary>
        private void OngetEngagementsByTypeOperationCompleted(object arg) {
            if ((this.getEngagementsByTypeCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.getEngagementsByTypeCompleted(this, new Intuit.Applications.ServiceProxy.ACS.getEngagementsByTypeCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Single-object reply read from getEntitlementByEntitlementIdResponse; the request is
        /// written as getEntitlementByEntitlementId in the service namespace.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("getEntitlementByEntitlementIdResponse", Namespace="http://soap.service.acs.services.intuit.com/")]
        public getEntitlementByEntitlementIdResponse getEntitlementByEntitlementId([System.Xml.Serialization.XmlElementAttribute("getEntitlementByEntitlementId", Namespace="http://soap.service.acs.services.intuit.com/")] getEntitlementByEntitlementId getEntitlementByEntitlementId1) {
            object[] results = this.Invoke("getEntitlementByEntitlementId", new object[] {
                        getEntitlementByEntitlementId1});
            // Element 0 holds the deserialized getEntitlementByEntitlementIdResponse; a reply of
            // another type throws at this cast.
            return ((getEntitlementByEntitlementIdResponse)(results[0]));
        }
        
        /// <summary>
        /// Begin half for the entitlement lookup; its result is only available through
        /// EndgetEntitlementByEntitlementId.
        /// </summary>
        public System.IAsyncResult BegingetEntitlementByEntitlementId(getEntitlementByEntitlementId getEntitlementByEntitlementId1, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("getEntitlementByEntitlementId", new object[] {
                        getEntitlementByEntitlementId1}, callback, asyncState);
        }
        
        /// <summary>
        /// Blocks until the matching request ends, rethrows its error, then casts element 0.
        /// </summary>
        public getEntitlementByEntitlementIdResponse EndgetEntitlementByEntitlementId(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((getEntitlementByEntitlementIdResponse)(results[0]));
        }
        
        public void getEntitlementByEntitlementIdAsync(getEntitlementByEntitlementId getEntitlementByEntitlementId1) {
            this.getEntitlementByEntitlementIdAsync(getEntitlementByEntitlementId1, null);
        }
        
        /// <summary>
        /// Event-based start. The delegate is cached on first use, and the result later comes
        /// through getEntitlementByEntitlementIdCompleted.
        /// </summary>
        public void getEntitlementByEntitlementIdAsync(getEntitlementByEntitlementId getEntitlementByEntitlementId1, object userState) {
            if ((this.getEntitlementByEntitlementIdOperationCompleted == null)) {
                this.getEntitlementByEntitlementIdOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetEntitlementByEntitlementIdOperationCompleted);
            }
            this.InvokeAsync("getEntitlementByEntitlementId", new object[] {
                        getEntitlementByEntitlementId1}, this.getEntitlementByEntitlementIdOperationCompleted, userState);
        }
        
        /// <summary>
        /// Nothing is raised when getEntitlementByEntitlementIdCompleted is null, and the outcome of the call is discarded.
        /// </summary>
        private void OngetEntitlementByEntitlementIdOperationCompleted(object arg) {
            if ((this.getEntitlementByEntitlementIdCompleted != null)) {
                // The base class's completion object is unpacked here so its four values can be
                // passed on in the typed args.
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.getEntitlementByEntitlementIdCompleted(this, new Intuit.Applications.ServiceProxy.ACS.getEntitlementByEntitlementIdCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
    }
}
