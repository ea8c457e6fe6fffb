/*
 * Makes client-side SOAP calls for a remote service's session-creation, delete and activity-lookup
 * operations. Each operation comes in up to three calling styles: a blocking method, a Begin/End
 * pair, and an event-based Async pair backed by a private completion relay. Every path passes the
 * single request object to the SoapHttpClientProtocol base under the operation's name string. That
 * string must match the public blocking method whose attributes describe the literal, bare SOAP
 * message. The reply comes back as the first element of an object array and is cast to the
 * operation's response type, or to an acsActivityDTO array for the activity lookups. The Async
 * overloads create one SendOrPostCallback per operation on first use, cache it in a field, and
 * give it to InvokeAsync; the relay later unwraps InvokeCompletedEventArgs into the operation's
 * own event args and raises its Completed event.
 */
namespace Intuit.Applications.ServiceProxy.ACS {
    
    
    internal partial class ACS : System.Web.Services.Protocols.SoapHttpClientProtocol, IACSService {
        
        /// <remarks/>
        public void createUserSessionWithClientPropertyAsync(createUserSessionWithClientProperty createUserSessionWithClientProperty1) {
            // Passing null as userState means the UserState in the completion event args is null.
            // A handler shared by several outstanding calls then cannot tell from the args which
            // call finished.
            this.createUserSessionWithClientPropertyAsync(createUserSessionWithClientProperty1, null);
        }

        /// <remarks/>
        public void createUserSessionWithClientPropertyAsync(createUserSessionWithClientProperty createUserSessionWithClientProperty1, object userState) {
            // The callback is built only on the first Async call. After that, the same instance
            // serves every later createUserSessionWithClientProperty call on this proxy, and it
            // always relays to this proxy's own event.
            if ((this.createUserSessionWithClientPropertyOperationCompleted == null)) {
                this.createUserSessionWithClientPropertyOperationCompleted = new System.Threading.SendOrPostCallback(this.OncreateUserSessionWithClientPropertyOperationCompleted);
            }
            // InvokeAsync returns at once and sends the request in the background. It later posts
            // the cached callback, with an InvokeCompletedEventArgs, to the synchronization
            // context that was current when this method ran. The string names the web method the
            // base class looks up on this class, so it must match that method's name exactly.
            this.InvokeAsync("createUserSessionWithClientProperty", new object[] {
                        createUserSessionWithClientProperty1}, this.createUserSessionWithClientPropertyOperationCompleted, userState);
        }
        
        /// <summary>
        /// Runs on the context captured by the Async call that started the request, not on the
        /// thread that read the network response.
        /// </summary>
        private void OncreateUserSessionWithClientPropertyOperationCompleted(object arg) {
            // When createUserSessionWithClientPropertyCompleted is null at completion time, the outcome of the call, including any error, is
            // dropped without being raised anywhere. Whatever createUserSessionWithClientPropertyCompleted holds at that moment is what
            // receives it, not what it held when the call started.
            if ((this.createUserSessionWithClientPropertyCompleted != null)) {
                // The cast from object holds because InvokeAsync hands this callback an
                // InvokeCompletedEventArgs.
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // InvokeAsync never throws for a failed exchange; the failure arrives only here,
                // in Error. A handler should check Error and Cancelled before it uses the result
                // carried in Results.
                this.createUserSessionWithClientPropertyCompleted(this, new createUserSessionWithClientPropertyCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("createUserSessionWithUserIdAndFirmIdResponse", Namespace="http://soap.service.acs.services.intuit.com/")]
        public createUserSessionWithUserIdAndFirmIdResponse createUserSessionWithUserIdAndFirmId([System.Xml.Serialization.XmlElementAttribute("createUserSessionWithUserIdAndFirmId", Namespace="http://soap.service.acs.services.intuit.com/")] createUserSessionWithUserIdAndFirmId createUserSessionWithUserIdAndFirmId1) {
            // Invoke blocks until the reply arrives. Because the method is bare and literal, the
            // request object is serialized as the whole SOAP body element named in the parameter
            // attribute, with no wrapper. A SOAP fault from the server comes back as a thrown
            // SoapException, not as a return value.
            object[] results = this.Invoke("createUserSessionWithUserIdAndFirmId", new object[] {
                        createUserSessionWithUserIdAndFirmId1});
            // With a bare response, the deserialized body element is the only result, so index 0
            // holds it. The cast uses the type named by the return attribute.
            return ((createUserSessionWithUserIdAndFirmIdResponse)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BegincreateUserSessionWithUserIdAndFirmId(createUserSessionWithUserIdAndFirmId createUserSessionWithUserIdAndFirmId1, System.AsyncCallback callback, object asyncState) {
            // BeginInvoke starts the same exchange without blocking and returns the IAsyncResult
            // that must later be passed to EndcreateUserSessionWithUserIdAndFirmId. The callback,
            // if given, runs once the reply is in, and asyncState becomes that result's
            // AsyncState.
            return this.BeginInvoke("createUserSessionWithUserIdAndFirmId", new object[] {
                        createUserSessionWithUserIdAndFirmId1}, callback, asyncState);
        }
        
        /// <remarks/>
        public createUserSessionWithUserIdAndFirmIdResponse EndcreateUserSessionWithUserIdAndFirmId(System.IAsyncResult asyncResult) {
            // EndInvoke waits if the call has not finished yet, and any failure of the exchange,
            // including a SOAP fault, is rethrown here rather than in BeginInvoke.
            object[] results = this.EndInvoke(asyncResult);
            // The reply is unwrapped exactly as in the blocking call, so both paths return the
            // same response type.
            return ((createUserSessionWithUserIdAndFirmIdResponse)(results[0]));
        }
        
        /// <remarks/>
        public void createUserSessionWithUserIdAndFirmIdAsync(createUserSessionWithUserIdAndFirmId createUserSessionWithUserIdAndFirmId1) {
            // Delegates with a null userState, which reaches the Completed handler unchanged.
            this.createUserSessionWithUserIdAndFirmIdAsync(createUserSessionWithUserIdAndFirmId1, null);
        }
        
        /// <remarks/>
        public void createUserSessionWithUserIdAndFirmIdAsync(createUserSessionWithUserIdAndFirmId createUserSessionWithUserIdAndFirmId1, object userState) {
            // Created once and reused, the same as for every operation in this class. The callback
            // it wraps raises createUserSessionWithUserIdAndFirmIdCompleted only when createUserSessionWithUserIdAndFirmIdCompleted is non-null.
            if ((this.createUserSessionWithUserIdAndFirmIdOperationCompleted == null)) {
                this.createUserSessionWithUserIdAndFirmIdOperationCompleted = new System.Threading.SendOrPostCallback(this.OncreateUserSessionWithUserIdAndFirmIdOperationCompleted);
            }
            // The request is the only element of the parameter array, matching the single bare
            // parameter of the blocking method of the same name. Adding elements here would no
            // longer match that method's signature.
            this.InvokeAsync("createUserSessionWithUserIdAndFirmId", new object[] {
                        createUserSessionWithUserIdAndFirmId1}, this.createUserSessionWithUserIdAndFirmIdOperationCompleted, userState);
        }
        
        /// <summary>
        /// Reached only through the callback cached in
        /// createUserSessionWithUserIdAndFirmIdOperationCompleted, after InvokeAsync has finished
        /// the exchange, whether it succeeded, failed or was cancelled.
        /// </summary>
        private void OncreateUserSessionWithUserIdAndFirmIdOperationCompleted(object arg) {
            // When createUserSessionWithUserIdAndFirmIdCompleted is null, the completed session result and any error are discarded.
            if ((this.createUserSessionWithUserIdAndFirmIdCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The Results array is handed over whole. Turning it into a session response is
                // left to the typed event args, and Error, Cancelled and UserState pass through
                // unchanged.
                this.createUserSessionWithUserIdAndFirmIdCompleted(this, new createUserSessionWithUserIdAndFirmIdCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("deleteActivityResponse", Namespace="http://soap.service.acs.services.intuit.com/")]
        public deleteActivityResponse deleteActivity([System.Xml.Serialization.XmlElementAttribute("deleteActivity", Namespace="http://soap.service.acs.services.intuit.com/")] deleteActivity deleteActivity1) {
            // Same blocking pattern for deleteActivity: the request object becomes the entire
            // body, and the name string drives the base class's lookup of this method's SOAP
            // metadata. Renaming the method without changing the string makes that lookup fail.
            object[] results = this.Invoke("deleteActivity", new object[] {
                        deleteActivity1});
            // results[0] holds the deserialized deleteActivityResponse element, as the return
            // attribute names it.
            return ((deleteActivityResponse)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BegindeleteActivity(deleteActivity deleteActivity1, System.AsyncCallback callback, object asyncState) {
            // asyncState is not inspected by the proxy; it only travels with the IAsyncResult so
            // the caller's callback can recognise the call.
            return this.BeginInvoke("deleteActivity", new object[] {
                        deleteActivity1}, callback, asyncState);
        }
        
        /// <remarks/>
        public deleteActivityResponse EnddeleteActivity(System.IAsyncResult asyncResult) {
            // Must receive the IAsyncResult returned by BegindeleteActivity. Errors from the
            // background exchange surface as exceptions at this point.
            object[] results = this.EndInvoke(asyncResult);
            return ((deleteActivityResponse)(results[0]));
        }
        
        /// <remarks/>
        public void deleteActivityAsync(deleteActivity deleteActivity1) {
            // Convenience overload for callers that run one deleteActivity at a time and need no
            // state in the completion args.
            this.deleteActivityAsync(deleteActivity1, null);
        }
        
        /// <remarks/>
        public void deleteActivityAsync(deleteActivity deleteActivity1, object userState) {
            // The check creates the delegate on the first call only, so many calls share one
            // callback that reads deleteActivityCompleted when each call finishes.
            if ((this.deleteActivityOperationCompleted == null)) {
                this.deleteActivityOperationCompleted = new System.Threading.SendOrPostCallback(this.OndeleteActivityOperationCompleted);
            }
            // The userState given here comes back as UserState in
            // deleteActivityCompletedEventArgs, which lets one handler serve several overlapping
            // deletes.
            this.InvokeAsync("deleteActivity", new object[] {
                        deleteActivity1}, this.deleteActivityOperationCompleted, userState);
        }
        
        private void OndeleteActivityOperationCompleted(object arg) {
            // When deleteActivityCompleted is null, the completion of the delete, including any failure, goes
            // unreported.
            if ((this.deleteActivityCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Error and Cancelled are forwarded rather than thrown, so a failed delete looks
                // like any other completion until the handler inspects them.
                this.deleteActivityCompleted(this, new deleteActivityCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("deleteClientResponse", Namespace="http://soap.service.acs.services.intuit.com/")]
        public deleteClientResponse deleteClient([System.Xml.Serialization.XmlElementAttribute("deleteClient", Namespace="http://soap.service.acs.services.intuit.com/")] deleteClient deleteClient1) {
            // Blocks the calling thread for the full round trip of deleteClient. Failures, faults
            // included, come out as exceptions from this call.
            object[] results = this.Invoke("deleteClient", new object[] {
                        deleteClient1});
            // The single response element is cast to deleteClientResponse; no other element of
            // results is used.
            return ((deleteClientResponse)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BegindeleteClient(deleteClient deleteClient1, System.AsyncCallback callback, object asyncState) {
            // Returns immediately. The same deleteClient message is sent as in the blocking call,
            // and EnddeleteClient must be called to collect the reply or the error.
            return this.BeginInvoke("deleteClient", new object[] {
                        deleteClient1}, callback, asyncState);
        }
        
        /// <remarks/>
        public deleteClientResponse EnddeleteClient(System.IAsyncResult asyncResult) {
            // Calling this before the exchange completes blocks until it does.
            object[] results = this.EndInvoke(asyncResult);
            return ((deleteClientResponse)(results[0]));
        }
        
        /// <remarks/>
        public void deleteClientAsync(deleteClient deleteClient1) {
            // Passes a null userState on to the overload that does the work.
            this.deleteClientAsync(deleteClient1, null);
        }
        
        /// <remarks/>
        public void deleteClientAsync(deleteClient deleteClient1, object userState) {
            // The delegate is cached per operation, so deleteClient completions never go through
            // another operation's relay.
            if ((this.deleteClientOperationCompleted == null)) {
                this.deleteClientOperationCompleted = new System.Threading.SendOrPostCallback(this.OndeleteClientOperationCompleted);
            }
            // The operation name string, the request array and the cached callback together tell
            // InvokeAsync which method metadata, payload and relay to use.
            this.InvokeAsync("deleteClient", new object[] {
                        deleteClient1}, this.deleteClientOperationCompleted, userState);
        }
        
        /// <summary>
        /// Invoked with the InvokeCompletedEventArgs of one deleteClientAsync call, on the context
        /// captured when that call started.
        /// </summary>
        private void OndeleteClientOperationCompleted(object arg) {
            // A null deleteClientCompleted means the outcome of the delete is silently dropped.
            if ((this.deleteClientCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Builds a fresh deleteClientCompletedEventArgs per completion from the base args;
                // the caller's userState comes back unchanged as UserState.
                this.deleteClientCompleted(this, new deleteClientCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("deleteDocumentResponse", Namespace="http://soap.service.acs.services.intuit.com/")]
        public deleteDocumentResponse deleteDocument([System.Xml.Serialization.XmlElementAttribute("deleteDocument", Namespace="http://soap.service.acs.services.intuit.com/")] deleteDocument deleteDocument1) {
            // deleteDocument follows the blocking pattern: the bare request element is sent, the
            // thread waits, and the deserialized reply element comes back in the result array.
            object[] results = this.Invoke("deleteDocument", new object[] {
                        deleteDocument1});
            // Index 0 is the only slot a bare, single-part response fills.
            return ((deleteDocumentResponse)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BegindeleteDocument(deleteDocument deleteDocument1, System.AsyncCallback callback, object asyncState) {
            // Non-blocking start of deleteDocument; pair it with EnddeleteDocument using the
            // returned IAsyncResult.
            return this.BeginInvoke("deleteDocument", new object[] {
                        deleteDocument1}, callback, asyncState);
        }
        
        /// <remarks/>
        public deleteDocumentResponse EnddeleteDocument(System.IAsyncResult asyncResult) {
            // Collects the outcome of the matching BegindeleteDocument and rethrows any failure of
            // the exchange.
            object[] results = this.EndInvoke(asyncResult);
            return ((deleteDocumentResponse)(results[0]));
        }
        
        /// <remarks/>
        public void deleteDocumentAsync(deleteDocument deleteDocument1) {
            // A null userState leaves nothing in the completion args to tell overlapping
            // deleteDocument calls apart.
            this.deleteDocumentAsync(deleteDocument1, null);
        }
        
        /// <remarks/>
        public void deleteDocumentAsync(deleteDocument deleteDocument1, object userState) {
            // Lazy creation keeps a single callback instance for all deleteDocument calls made
            // through this proxy.
            if ((this.deleteDocumentOperationCompleted == null)) {
                this.deleteDocumentOperationCompleted = new System.Threading.SendOrPostCallback(this.OndeleteDocumentOperationCompleted);
            }
            // Completion for this call will arrive through OndeleteDocumentOperationCompleted via
            // the cached callback, not through a return value.
            this.InvokeAsync("deleteDocument", new object[] {
                        deleteDocument1}, this.deleteDocumentOperationCompleted, userState);
        }
        
        private void OndeleteDocumentOperationCompleted(object arg) {
            // When deleteDocumentCompleted is null, completion is not reported.
            if ((this.deleteDocumentCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Results, Error, Cancelled and UserState are copied across as they are; no check
                // on Error happens before raising.
                this.deleteDocumentCompleted(this, new deleteDocumentCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("deleteEmployeeResponse", Namespace="http://soap.service.acs.services.intuit.com/")]
        public deleteEmployeeResponse deleteEmployee([System.Xml.Serialization.XmlElementAttribute("deleteEmployee", Namespace="http://soap.service.acs.services.intuit.com/")] deleteEmployee deleteEmployee1) {
            // Blocking deleteEmployee call. The parameter attribute gives the element name and
            // namespace under which deleteEmployee1 is serialized as the bare body.
            object[] results = this.Invoke("deleteEmployee", new object[] {
                        deleteEmployee1});
            // The cast relies on the return attribute's element name to pick
            // deleteEmployeeResponse during deserialization.
            return ((deleteEmployeeResponse)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BegindeleteEmployee(deleteEmployee deleteEmployee1, System.AsyncCallback callback, object asyncState) {
            // Starts deleteEmployee asynchronously; the proxy does not read callback or asyncState
            // itself, it only hands them to BeginInvoke.
            return this.BeginInvoke("deleteEmployee", new object[] {
                        deleteEmployee1}, callback, asyncState);
        }
        
        /// <remarks/>
        public deleteEmployeeResponse EnddeleteEmployee(System.IAsyncResult asyncResult) {
            // Ends the exchange begun by BegindeleteEmployee, waiting if it is still running and
            // rethrowing any error.
            object[] results = this.EndInvoke(asyncResult);
            return ((deleteEmployeeResponse)(results[0]));
        }
        
        /// <remarks/>
        public void deleteEmployeeAsync(deleteEmployee deleteEmployee1) {
            // Shorthand that supplies no userState.
            this.deleteEmployeeAsync(deleteEmployee1, null);
        }
        
        /// <remarks/>
        public void deleteEmployeeAsync(deleteEmployee deleteEmployee1, object userState) {
            // Creates the relay delegate the first time deleteEmployeeAsync is used; later calls
            // reuse it.
            if ((this.deleteEmployeeOperationCompleted == null)) {
                this.deleteEmployeeOperationCompleted = new System.Threading.SendOrPostCallback(this.OndeleteEmployeeOperationCompleted);
            }
            // The request travels as the sole element of the parameter array, as in the blocking
            // and Begin paths.
            this.InvokeAsync("deleteEmployee", new object[] {
                        deleteEmployee1}, this.deleteEmployeeOperationCompleted, userState);
        }
        
        private void OndeleteEmployeeOperationCompleted(object arg) {
            // With deleteEmployeeCompleted null, the result and any error are discarded.
            if ((this.deleteEmployeeCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Hands the whole outcome, including a cancellation flag, to
                // deleteEmployeeCompleted subscribers.
                this.deleteEmployeeCompleted(this, new deleteEmployeeCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("deleteEngagementResponse", Namespace="http://soap.service.acs.services.intuit.com/")]
        public deleteEngagementResponse deleteEngagement([System.Xml.Serialization.XmlElementAttribute("deleteEngagement", Namespace="http://soap.service.acs.services.intuit.com/")] deleteEngagement deleteEngagement1) {
            // deleteEngagement uses the same bare, literal blocking exchange; a server fault
            // surfaces as an exception here.
            object[] results = this.Invoke("deleteEngagement", new object[] {
                        deleteEngagement1});
            // The deserialized deleteEngagementResponse element is taken from the first and only
            // result slot.
            return ((deleteEngagementResponse)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BegindeleteEngagement(deleteEngagement deleteEngagement1, System.AsyncCallback callback, object asyncState) {
            // The IAsyncResult returned here is the token EnddeleteEngagement needs to retrieve
            // the reply.
            return this.BeginInvoke("deleteEngagement", new object[] {
                        deleteEngagement1}, callback, asyncState);
        }
        
        /// <remarks/>
        public deleteEngagementResponse EnddeleteEngagement(System.IAsyncResult asyncResult) {
            // Any exception from the background exchange is raised here rather than in
            // BegindeleteEngagement.
            object[] results = this.EndInvoke(asyncResult);
            return ((deleteEngagementResponse)(results[0]));
        }
        
        /// <remarks/>
        public void deleteEngagementAsync(deleteEngagement deleteEngagement1) {
            this.deleteEngagementAsync(deleteEngagement1, null);
        }
        
        /// <remarks/>
        public void deleteEngagementAsync(deleteEngagement deleteEngagement1, object userState) {
            // Only the first deleteEngagementAsync call pays for creating the delegate; the field
            // keeps it for reuse.
            if ((this.deleteEngagementOperationCompleted == null)) {
                this.deleteEngagementOperationCompleted = new System.Threading.SendOrPostCallback(this.OndeleteEngagementOperationCompleted);
            }
            // Returns before the reply arrives; the outcome is delivered later through the cached
            // callback and deleteEngagementCompleted.
            this.InvokeAsync("deleteEngagement", new object[] {
                        deleteEngagement1}, this.deleteEngagementOperationCompleted, userState);
        }
        
        private void OndeleteEngagementOperationCompleted(object arg) {
            // Nothing is raised when deleteEngagementCompleted is null.
            if ((this.deleteEngagementCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Subscribers receive a deleteEngagementCompletedEventArgs built from the base
                // args, with the proxy itself as sender.
                this.deleteEngagementCompleted(this, new deleteEngagementCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("deleteEntitlementResponse", Namespace="http://soap.service.acs.services.intuit.com/")]
        public deleteEntitlementResponse deleteEntitlement([System.Xml.Serialization.XmlElementAttribute("deleteEntitlement", Namespace="http://soap.service.acs.services.intuit.com/")] deleteEntitlement deleteEntitlement1) {
            // Blocking deleteEntitlement call; the request element and the response element are
            // both named by the attributes on this method.
            object[] results = this.Invoke("deleteEntitlement", new object[] {
                        deleteEntitlement1});
            // results[0] is cast to deleteEntitlementResponse, the only value a bare single-part
            // reply produces.
            return ((deleteEntitlementResponse)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BegindeleteEntitlement(deleteEntitlement deleteEntitlement1, System.AsyncCallback callback, object asyncState) {
            // Begins deleteEntitlement without blocking; completion is signalled through the
            // callback or the returned IAsyncResult.
            return this.BeginInvoke("deleteEntitlement", new object[] {
                        deleteEntitlement1}, callback, asyncState);
        }
        
        /// <remarks/>
        public deleteEntitlementResponse EnddeleteEntitlement(System.IAsyncResult asyncResult) {
            // Collects the reply of the matching BegindeleteEntitlement call and rethrows any
            // error from the exchange.
            object[] results = this.EndInvoke(asyncResult);
            return ((deleteEntitlementResponse)(results[0]));
        }
        
        /// <remarks/>
        public void deleteEntitlementAsync(deleteEntitlement deleteEntitlement1) {
            this.deleteEntitlementAsync(deleteEntitlement1, null);
        }
        
        /// <remarks/>
        public void deleteEntitlementAsync(deleteEntitlement deleteEntitlement1, object userState) {
            // A single relay delegate per proxy serves all deleteEntitlementAsync calls.
            if ((this.deleteEntitlementOperationCompleted == null)) {
                this.deleteEntitlementOperationCompleted = new System.Threading.SendOrPostCallback(this.OndeleteEntitlementOperationCompleted);
            }
            // The userState passed here is what deleteEntitlementCompletedEventArgs.UserState will
            // hold when the call finishes.
            this.InvokeAsync("deleteEntitlement", new object[] {
                        deleteEntitlement1}, this.deleteEntitlementOperationCompleted, userState);
        }
        
        private void OndeleteEntitlementOperationCompleted(object arg) {
            // When deleteEntitlementCompleted is null, the completion is dropped.
            if ((this.deleteEntitlementCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The failure or cancellation of the delete is reported only through these args;
                // nothing is thrown to the code that started the call.
                this.deleteEntitlementCompleted(this, new deleteEntitlementCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("deleteFirmResponse", Namespace="http://soap.service.acs.services.intuit.com/")]
        public deleteFirmResponse deleteFirm([System.Xml.Serialization.XmlElementAttribute("deleteFirm", Namespace="http://soap.service.acs.services.intuit.com/")] deleteFirm deleteFirm1) {
            // Blocking deleteFirm call. The thread waits for the whole round trip, and faults
            // arrive as exceptions.
            object[] results = this.Invoke("deleteFirm", new object[] {
                        deleteFirm1});
            // The reply is returned as its own deleteFirmResponse object, taken from result slot
            // 0.
            return ((deleteFirmResponse)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BegindeleteFirm(deleteFirm deleteFirm1, System.AsyncCallback callback, object asyncState) {
            // Non-blocking start of deleteFirm; EnddeleteFirm must later receive the returned
            // IAsyncResult.
            return this.BeginInvoke("deleteFirm", new object[] {
                        deleteFirm1}, callback, asyncState);
        }
        
        /// <remarks/>
        public deleteFirmResponse EnddeleteFirm(System.IAsyncResult asyncResult) {
            // Blocks if the exchange is still in progress, then returns the reply or rethrows its
            // error.
            object[] results = this.EndInvoke(asyncResult);
            return ((deleteFirmResponse)(results[0]));
        }
        
        /// <remarks/>
        public void deleteFirmAsync(deleteFirm deleteFirm1) {
            this.deleteFirmAsync(deleteFirm1, null);
        }
        
        /// <remarks/>
        public void deleteFirmAsync(deleteFirm deleteFirm1, object userState) {
            // The delegate is created once and kept in deleteFirmOperationCompleted for every
            // later deleteFirmAsync call.
            if ((this.deleteFirmOperationCompleted == null)) {
                this.deleteFirmOperationCompleted = new System.Threading.SendOrPostCallback(this.OndeleteFirmOperationCompleted);
            }
            // Any userState given travels through InvokeAsync and returns in the completion args.
            this.InvokeAsync("deleteFirm", new object[] {
                        deleteFirm1}, this.deleteFirmOperationCompleted, userState);
        }
        
        private void OndeleteFirmOperationCompleted(object arg) {
            // When deleteFirmCompleted is null, the outcome goes unreported.
            if ((this.deleteFirmCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Forwards the completion to deleteFirmCompleted with the proxy as sender and the
                // base args' fields unchanged.
                this.deleteFirmCompleted(this, new deleteFirmCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("deleteOfferingResponse", Namespace="http://soap.service.acs.services.intuit.com/")]
        public deleteOfferingResponse deleteOffering([System.Xml.Serialization.XmlElementAttribute("deleteOffering", Namespace="http://soap.service.acs.services.intuit.com/")] deleteOffering deleteOffering1) {
            // Blocking deleteOffering call, built the same way as the other deletes: one bare
            // request element out, one response element back.
            object[] results = this.Invoke("deleteOffering", new object[] {
                        deleteOffering1});
            // The cast picks out the deleteOfferingResponse element deserialized into result slot
            // 0.
            return ((deleteOfferingResponse)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BegindeleteOffering(deleteOffering deleteOffering1, System.AsyncCallback callback, object asyncState) {
            // Starts deleteOffering in the background; callback and asyncState are passed through
            // to BeginInvoke untouched.
            return this.BeginInvoke("deleteOffering", new object[] {
                        deleteOffering1}, callback, asyncState);
        }
        
        /// <remarks/>
        public deleteOfferingResponse EnddeleteOffering(System.IAsyncResult asyncResult) {
            // Finishes the call started by BegindeleteOffering, surfacing any exchange error as an
            // exception.
            object[] results = this.EndInvoke(asyncResult);
            return ((deleteOfferingResponse)(results[0]));
        }
        
        /// <remarks/>
        public void deleteOfferingAsync(deleteOffering deleteOffering1) {
            this.deleteOfferingAsync(deleteOffering1, null);
        }
        
        /// <remarks/>
        public void deleteOfferingAsync(deleteOffering deleteOffering1, object userState) {
            // The cached callback ties every deleteOfferingAsync completion to
            // OndeleteOfferingOperationCompleted.
            if ((this.deleteOfferingOperationCompleted == null)) {
                this.deleteOfferingOperationCompleted = new System.Threading.SendOrPostCallback(this.OndeleteOfferingOperationCompleted);
            }
            // Returns at once; the result is delivered later through deleteOfferingCompleted.
            this.InvokeAsync("deleteOffering", new object[] {
                        deleteOffering1}, this.deleteOfferingOperationCompleted, userState);
        }
        
        private void OndeleteOfferingOperationCompleted(object arg) {
            // When deleteOfferingCompleted is null, the completion is discarded.
            if ((this.deleteOfferingCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The deleteOffering outcome is wrapped in its typed args and raised with this
                // proxy as sender.
                this.deleteOfferingCompleted(this, new deleteOfferingCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlArrayItemAttribute("return", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=false)]
        [return: System.Xml.Serialization.XmlArrayAttribute("getActivitiesByEntitlementIdResponse", Namespace="http://soap.service.acs.services.intuit.com/")]
        public acsActivityDTO[] getActivitiesByEntitlementId([System.Xml.Serialization.XmlElementAttribute("getActivitiesByEntitlementId", Namespace="http://soap.service.acs.services.intuit.com/")] getActivitiesByEntitlementId getActivitiesByEntitlementId1) {
            // The return attributes read the response element as a list. Each unqualified child
            // element named return becomes one acsActivityDTO, so a reply with three return
            // children yields a three-element array.
            object[] results = this.Invoke("getActivitiesByEntitlementId", new object[] {
                        getActivitiesByEntitlementId1});
            // results[0] is the whole array, not the first activity.
            return ((acsActivityDTO[])(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BegingetActivitiesByEntitlementId(getActivitiesByEntitlementId getActivitiesByEntitlementId1, System.AsyncCallback callback, object asyncState) {
            // Starts the entitlement activity lookup without blocking;
            // EndgetActivitiesByEntitlementId later yields the same array shape as the blocking
            // call.
            return this.BeginInvoke("getActivitiesByEntitlementId", new object[] {
                        getActivitiesByEntitlementId1}, callback, asyncState);
        }
        
        /// <remarks/>
        public acsActivityDTO[] EndgetActivitiesByEntitlementId(System.IAsyncResult asyncResult) {
            // Waits if needed, then rethrows any failure or returns the deserialized activity
            // array.
            object[] results = this.EndInvoke(asyncResult);
            // As in the blocking path, the first result slot holds the entire acsActivityDTO[].
            return ((acsActivityDTO[])(results[0]));
        }
        
        /// <remarks/>
        public void getActivitiesByEntitlementIdAsync(getActivitiesByEntitlementId getActivitiesByEntitlementId1) {
            this.getActivitiesByEntitlementIdAsync(getActivitiesByEntitlementId1, null);
        }
        
        /// <remarks/>
        public void getActivitiesByEntitlementIdAsync(getActivitiesByEntitlementId getActivitiesByEntitlementId1, object userState) {
            // The delegate cached here is reused by every getActivitiesByEntitlementIdAsync call
            // on this proxy.
            if ((this.getActivitiesByEntitlementIdOperationCompleted == null)) {
                this.getActivitiesByEntitlementIdOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetActivitiesByEntitlementIdOperationCompleted);
            }
            // The lookup's array result comes back later inside Results of the completion args,
            // not as a return value.
            this.InvokeAsync("getActivitiesByEntitlementId", new object[] {
                        getActivitiesByEntitlementId1}, this.getActivitiesByEntitlementIdOperationCompleted, userState);
        }
        
        private void OngetActivitiesByEntitlementIdOperationCompleted(object arg) {
            // When getActivitiesByEntitlementIdCompleted is null, the fetched activities and any error are dropped.
            if ((this.getActivitiesByEntitlementIdCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The Results array still holds the activity array at index 0 when it reaches
                // getActivitiesByEntitlementIdCompletedEventArgs.
                this.getActivitiesByEntitlementIdCompleted(this, new getActivitiesByEntitlementIdCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlArrayItemAttribute("return", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=false)]
        [return: System.Xml.Serialization.XmlArrayAttribute("getActivitiesByOfferingCodeResponse", Namespace="http://soap.service.acs.services.intuit.com/")]
        public acsActivityDTO[] getActivitiesByOfferingCode([System.Xml.Serialization.XmlElementAttribute("getActivitiesByOfferingCode", Namespace="http://soap.service.acs.services.intuit.com/")] getActivitiesByOfferingCode getActivitiesByOfferingCode1) {
            // Same list-shaped reply as the entitlement lookup, under the element name
            // getActivitiesByOfferingCodeResponse; each return child becomes one acsActivityDTO.
            object[] results = this.Invoke("getActivitiesByOfferingCode", new object[] {
                        getActivitiesByOfferingCode1});
            // The cast covers the whole array held in slot 0.
            return ((acsActivityDTO[])(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BegingetActivitiesByOfferingCode(getActivitiesByOfferingCode getActivitiesByOfferingCode1, System.AsyncCallback callback, object asyncState) {
            // Asynchronous start of the offering-code lookup, paired with
            // EndgetActivitiesByOfferingCode.
            return this.BeginInvoke("getActivitiesByOfferingCode", new object[] {
                        getActivitiesByOfferingCode1}, callback, asyncState);
        }
        
        /// <remarks/>
        public acsActivityDTO[] EndgetActivitiesByOfferingCode(System.IAsyncResult asyncResult) {
            // Surfaces any exchange failure as an exception, otherwise returns the deserialized
            // activities.
            object[] results = this.EndInvoke(asyncResult);
            return ((acsActivityDTO[])(results[0]));
        }
        
        /// <remarks/>
        public void getActivitiesByOfferingCodeAsync(getActivitiesByOfferingCode getActivitiesByOfferingCode1) {
            this.getActivitiesByOfferingCodeAsync(getActivitiesByOfferingCode1, null);
        }
        
        /// <remarks/>
        public void getActivitiesByOfferingCodeAsync(getActivitiesByOfferingCode getActivitiesByOfferingCode1, object userState) {
            // One relay delegate per proxy for all getActivitiesByOfferingCodeAsync calls, created
            // on first use.
            if ((this.getActivitiesByOfferingCodeOperationCompleted == null)) {
                this.getActivitiesByOfferingCodeOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetActivitiesByOfferingCodeOperationCompleted);
            }
            // The activities arrive later through getActivitiesByOfferingCodeCompleted rather than
            // from this call.
            this.InvokeAsync("getActivitiesByOfferingCode", new object[] {
                        getActivitiesByOfferingCode1}, this.getActivitiesByOfferingCodeOperationCompleted, userState);
        }
        
        private void OngetActivitiesByOfferingCodeOperationCompleted(object arg) {
            // When getActivitiesByOfferingCodeCompleted is null, completion goes unreported.
            if ((this.getActivitiesByOfferingCodeCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Forwards the base completion, with its Results array holding the activities, to
                // the typed event args.
                this.getActivitiesByOfferingCodeCompleted(this, new getActivitiesByOfferingCodeCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlArrayAttribute("getActivitiesByOfferingFamilyResponse", Namespace="http://soap.service.acs.services.intuit.com/")]
        [return: System.Xml.Serialization.XmlArrayItemAttribute("return", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=false)]
        public acsActivityDTO[] getActivitiesByOfferingFamily([System.Xml.Serialization.XmlElementAttribute("getActivitiesByOfferingFamily", Namespace="http://soap.service.acs.services.intuit.com/")] getActivitiesByOfferingFamily getActivitiesByOfferingFamily1) {
            // The two return attributes appear in the other order than on the other lookups, which
            // has no effect. The reply is read as an array of unqualified return elements under
            // getActivitiesByOfferingFamilyResponse.
            object[] results = this.Invoke("getActivitiesByOfferingFamily", new object[] {
                        getActivitiesByOfferingFamily1});
            // Slot 0 holds the full activity array for the offering family.
            return ((acsActivityDTO[])(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BegingetActivitiesByOfferingFamily(getActivitiesByOfferingFamily getActivitiesByOfferingFamily1, System.AsyncCallback callback, object asyncState) {
            // Non-blocking start of the offering-family lookup; keep the IAsyncResult for
            // EndgetActivitiesByOfferingFamily.
            return this.BeginInvoke("getActivitiesByOfferingFamily", new object[] {
                        getActivitiesByOfferingFamily1}, callback, asyncState);
        }
        
        /// <remarks/>
        public acsActivityDTO[] EndgetActivitiesByOfferingFamily(System.IAsyncResult asyncResult) {
            // Completes the matching Begin call, rethrowing any error and otherwise returning the
            // same array shape as the blocking method.
            object[] results = this.EndInvoke(asyncResult);
            return ((acsActivityDTO[])(results[0]));
        }
        
        /// <remarks/>
        public void getActivitiesByOfferingFamilyAsync(getActivitiesByOfferingFamily getActivitiesByOfferingFamily1) {
            this.getActivitiesByOfferingFamilyAsync(getActivitiesByOfferingFamily1, null);
        }
        
        /// <remarks/>
        public void getActivitiesByOfferingFamilyAsync(getActivitiesByOfferingFamily getActivitiesByOfferingFamily1, object userState) {
            // The callback is created on the first getActivitiesByOfferingFamilyAsync call and
            // reused after that.
            if ((this.getActivitiesByOfferingFamilyOperationCompleted == null)) {
                this.getActivitiesByOfferingFamilyOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetActivitiesByOfferingFamilyOperationCompleted);
            }
            // Returns immediately; the list and any error are delivered later through the cached
            // relay.
            this.InvokeAsync("getActivitiesByOfferingFamily", new object[] {
                        getActivitiesByOfferingFamily1}, this.getActivitiesByOfferingFamilyOperationCompleted, userState);
        }
        
        private void OngetActivitiesByOfferingFamilyOperationCompleted(object arg) {
            // When getActivitiesByOfferingFamilyCompleted is null, the list and any error are discarded.
            if ((this.getActivitiesByOfferingFamilyCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Passes the family lookup's outcome, with the activity array in Results, to
                // getActivitiesByOfferingFamilyCompleted subscribers.
                this.getActivitiesByOfferingFamilyCompleted(this, new getActivitiesByOfferingFamilyCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
    }
}
