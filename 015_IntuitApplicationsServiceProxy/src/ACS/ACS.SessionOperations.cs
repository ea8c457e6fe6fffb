/*
 * Exposes each remote SOAP operation of the service on one proxy instance through up to three
 * calling styles. A blocking call sends the request with Invoke and casts the first result slot to
 * the typed response. A Begin/End pair does the same through BeginInvoke and EndInvoke, and an
 * event-based Async method uses InvokeAsync and later raises a matching Completed event. Every
 * style names the operation by one string, which the base SoapHttpClientProtocol uses to find the
 * attributed synchronous method and its serialization rules. Each Async method shares with its
 * handler a lazily created SendOrPostCallback field and the Completed event the handler raises.
 */
namespace Intuit.Applications.ServiceProxy.ACS {
  
  
    internal partial class ACS : System.Web.Services.Protocols.SoapHttpClientProtocol, IACSService {
        
        /// <summary>
        /// Starts the request and returns at once with an IAsyncResult, which the caller must later
        /// pass to EndaddUpdateEntitlement; that is where the response or any fault surfaces. A
        /// non-null callback is called when the exchange finishes, and asyncState comes back as
        /// IAsyncResult.AsyncState without ever being sent to the server.
        /// </summary>
        public System.IAsyncResult BeginaddUpdateEntitlement(addUpdateEntitlement addUpdateEntitlement1, System.AsyncCallback callback, object asyncState) {
            // The base class looks this string up among the class's methods that carry
            // SoapDocumentMethodAttribute, so it must equal the synchronous operation method's
            // name exactly. The one-element array matches the single bare body part that method
            // takes.
            return this.BeginInvoke("addUpdateEntitlement", new object[] {
                        addUpdateEntitlement1}, callback, asyncState);
        }

        /// <summary>
        /// Blocks until the exchange started by BeginaddUpdateEntitlement finishes, so calling it
        /// right after Begin turns the pair into a synchronous call.
        /// </summary>
        public addUpdateEntitlementResponse EndaddUpdateEntitlement(System.IAsyncResult asyncResult) {
            // EndInvoke rethrows here, on the calling thread, any SoapException or transport error
            // raised during the exchange, not inside the callback.
            object[] results = this.EndInvoke(asyncResult);
            // Slot 0 holds the deserialized response element; with bare parameters and no out
            // parameters no further slots are read. A null slot yields null, and an object of
            // another type throws InvalidCastException.
            return ((addUpdateEntitlementResponse)(results[0]));
        }
        
        /// <summary>
        /// With a null userState, the Completed handler gets no token to tell apart overlapping
        /// calls to this operation.
        /// </summary>
        public void addUpdateEntitlementAsync(addUpdateEntitlement addUpdateEntitlement1) {
            this.addUpdateEntitlementAsync(addUpdateEntitlement1, null);
        }
        
        /// <summary>
        /// userState is carried untouched to the Completed event args and is also the key
        /// CancelAsync takes to cancel this particular call.
        /// </summary>
        public void addUpdateEntitlementAsync(addUpdateEntitlement addUpdateEntitlement1, object userState) {
            // The delegate is created on first use and cached in the field, so later calls reuse
            // one instance bound to this proxy instead of allocating one per call.
            if ((this.addUpdateEntitlementOperationCompleted == null)) {
                this.addUpdateEntitlementOperationCompleted = new System.Threading.SendOrPostCallback(this.OnaddUpdateEntitlementOperationCompleted);
            }
            // InvokeAsync returns immediately. When the exchange ends, the base class posts the
            // cached callback through the SynchronizationContext current at this call, so in a UI
            // application the handler runs on the UI thread.
            this.InvokeAsync("addUpdateEntitlement", new object[] {
                        addUpdateEntitlement1}, this.addUpdateEntitlementOperationCompleted, userState);
        }
        
        /// <summary>
        /// Runs as the posted callback; arg is the InvokeCompletedEventArgs the base class passes,
        /// which is what lets the cast below go unchecked.
        /// </summary>
        private void OnaddUpdateEntitlementOperationCompleted(object arg) {
            // With no subscriber, the outcome, including any Error, is dropped unobserved.
            // Subscribe to addUpdateEntitlementCompleted before calling addUpdateEntitlementAsync
            // to see it.
            if ((this.addUpdateEntitlementCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Results, Error, Cancelled and UserState are copied into the operation-specific
                // args type, so a handler should check Error and Cancelled before reading the
                // response.
                this.addUpdateEntitlementCompleted(this, new addUpdateEntitlementCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// The empty action string sends an empty SOAPAction header. Literal use serializes by the
        /// XmlElement attributes without SOAP encoding. Bare style puts the parameter object
        /// directly in the body as the addUpdateFirm element, with no method-named wrapper. The
        /// return attribute tells the deserializer which body element and namespace to read back.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("addUpdateFirmResponse", Namespace="http://soap.service.acs.services.intuit.com/")]
        public addUpdateFirmResponse addUpdateFirm([System.Xml.Serialization.XmlElementAttribute("addUpdateFirm", Namespace="http://soap.service.acs.services.intuit.com/")] addUpdateFirm addUpdateFirm1) {
            // Blocks the calling thread for the whole HTTP round trip, bounded by the proxy's
            // Timeout. A SOAP fault from the server surfaces as a SoapException thrown out of
            // Invoke, so no partial response is returned.
            object[] results = this.Invoke("addUpdateFirm", new object[] {
                        addUpdateFirm1});
            // The cast holds because the return attribute directs deserialization of the response
            // body to the addUpdateFirmResponse element.
            return ((addUpdateFirmResponse)(results[0]));
        }
        
        /// <summary>
        /// For example, ar = BeginaddUpdateFirm(req, null, null) followed later by
        /// EndaddUpdateFirm(ar) gives the same response as addUpdateFirm(req), while the thread is
        /// free in between.
        /// </summary>
        public System.IAsyncResult BeginaddUpdateFirm(addUpdateFirm addUpdateFirm1, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("addUpdateFirm", new object[] {
                        addUpdateFirm1}, callback, asyncState);
        }
        
        /// <summary>
        /// Call this exactly once per IAsyncResult from BeginaddUpdateFirm; faults raised during
        /// the exchange are thrown from here.
        /// </summary>
        public addUpdateFirmResponse EndaddUpdateFirm(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((addUpdateFirmResponse)(results[0]));
        }
        
        /// <summary>
        /// Forwards with a null userState, so CancelAsync cannot single this call out by token.
        /// </summary>
        public void addUpdateFirmAsync(addUpdateFirm addUpdateFirm1) {
            this.addUpdateFirmAsync(addUpdateFirm1, null);
        }
        
        /// <summary>
        /// This cached callback field and the addUpdateFirmCompleted event belong to this operation
        /// only. Completions of other operations never reach its handler, even when those
        /// operations run at the same time on the same proxy.
        /// </summary>
        public void addUpdateFirmAsync(addUpdateFirm addUpdateFirm1, object userState) {
            // The null check keeps one delegate per proxy for this operation. Replacing it with a
            // fresh delegate on every call would still work but allocates each time.
            if ((this.addUpdateFirmOperationCompleted == null)) {
                this.addUpdateFirmOperationCompleted = new System.Threading.SendOrPostCallback(this.OnaddUpdateFirmOperationCompleted);
            }
            // The request is queued and the method returns before any network I/O completes.
            // Errors are not thrown here but arrive later in the Error property of the event args.
            this.InvokeAsync("addUpdateFirm", new object[] {
                        addUpdateFirm1}, this.addUpdateFirmOperationCompleted, userState);
        }
        
        /// <summary>
        /// Invoked once per addUpdateFirmAsync call, whether the exchange succeeded, failed or was
        /// cancelled.
        /// </summary>
        private void OnaddUpdateFirmOperationCompleted(object arg) {
            // Reading the event into the null check and invoking it on the next lines means a
            // handler removed in between could still be called once.
            if ((this.addUpdateFirmCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The proxy itself is passed as sender, so one handler attached to several proxy
                // instances can tell which proxy finished.
                this.addUpdateFirmCompleted(this, new addUpdateFirmCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Same document/literal bare settings as the other operations. The element names and
        /// namespace in these attributes must match the service contract exactly, or the server
        /// rejects the request or the response deserializes to null.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("addUpdateOfferingResponse", Namespace="http://soap.service.acs.services.intuit.com/")]
        public addUpdateOfferingResponse addUpdateOffering([System.Xml.Serialization.XmlElementAttribute("addUpdateOffering", Namespace="http://soap.service.acs.services.intuit.com/")] addUpdateOffering addUpdateOffering1) {
            // The request object is serialized as the whole SOAP body; a null argument leaves the
            // body without the addUpdateOffering element.
            object[] results = this.Invoke("addUpdateOffering", new object[] {
                        addUpdateOffering1});
            // Slot 0 of the results array is the deserialized addUpdateOfferingResponse; the cast
            // fails only if the deserializer produced another type.
            return ((addUpdateOfferingResponse)(results[0]));
        }
        
        /// <summary>
        /// The callback does not run on the caller's SynchronizationContext the way the Async
        /// variant's handler does. A UI caller must marshal back itself before touching controls.
        /// </summary>
        public System.IAsyncResult BeginaddUpdateOffering(addUpdateOffering addUpdateOffering1, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("addUpdateOffering", new object[] {
                        addUpdateOffering1}, callback, asyncState);
        }
        
        /// <summary>
        /// Calling this before the exchange finishes simply waits; checking IsCompleted on the
        /// IAsyncResult first avoids blocking.
        /// </summary>
        public addUpdateOfferingResponse EndaddUpdateOffering(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((addUpdateOfferingResponse)(results[0]));
        }
        
        /// <summary>
        /// Use the two-argument overload when more than one addUpdateOffering call may be in flight
        /// and their completions must be matched up.
        /// </summary>
        public void addUpdateOfferingAsync(addUpdateOffering addUpdateOffering1) {
            this.addUpdateOfferingAsync(addUpdateOffering1, null);
        }
        
        /// <summary>
        /// userState should be unique among pending calls, since it is what both the handler and
        /// CancelAsync use to identify the call.
        /// </summary>
        public void addUpdateOfferingAsync(addUpdateOffering addUpdateOffering1, object userState) {
            if ((this.addUpdateOfferingOperationCompleted == null)) {
                this.addUpdateOfferingOperationCompleted = new System.Threading.SendOrPostCallback(this.OnaddUpdateOfferingOperationCompleted);
            }
            // The operation name string here must match the one used by the synchronous and Begin
            // methods, because all of them resolve to the same attributed method metadata.
            this.InvokeAsync("addUpdateOffering", new object[] {
                        addUpdateOffering1}, this.addUpdateOfferingOperationCompleted, userState);
        }
        
        /// <summary>
        /// A cancelled call still reaches this handler, with Cancelled set to true.
        /// </summary>
        private void OnaddUpdateOfferingOperationCompleted(object arg) {
            if ((this.addUpdateOfferingCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The handler receives a typed args object, so it never has to cast the raw
                // Results array itself.
                this.addUpdateOfferingCompleted(this, new addUpdateOfferingCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Empty SOAPAction, literal encoding and a bare body part apply to this operation as to
        /// the others; only the element names differ.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("authorizePaymentResponse", Namespace="http://soap.service.acs.services.intuit.com/")]
        public authorizePaymentResponse authorizePayment([System.Xml.Serialization.XmlElementAttribute("authorizePayment", Namespace="http://soap.service.acs.services.intuit.com/")] authorizePayment authorizePayment1) {
            // A synchronous call on a UI thread freezes the interface until the response or the
            // Timeout arrives; use the Async variant there.
            object[] results = this.Invoke("authorizePayment", new object[] {
                        authorizePayment1});
            // The typed response is returned as deserialized, and any validation of its contents
            // is left to the caller.
            return ((authorizePaymentResponse)(results[0]));
        }
        
        /// <summary>
        /// The payment request object is serialized when BeginInvoke runs. Changing it after this
        /// call returns does not alter what is sent, but changing it during the call may.
        /// </summary>
        public System.IAsyncResult BeginauthorizePayment(authorizePayment authorizePayment1, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("authorizePayment", new object[] {
                        authorizePayment1}, callback, asyncState);
        }
        
        /// <summary>
        /// A transport failure or SOAP fault for this payment request is thrown from here, not from
        /// BeginauthorizePayment.
        /// </summary>
        public authorizePaymentResponse EndauthorizePayment(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((authorizePaymentResponse)(results[0]));
        }
        
        /// <summary>
        /// Completions from this overload carry null in UserState.
        /// </summary>
        public void authorizePaymentAsync(authorizePayment authorizePayment1) {
            this.authorizePaymentAsync(authorizePayment1, null);
        }
        
        /// <summary>
        /// Example: authorizePaymentAsync(a, "first") then authorizePaymentAsync(b, "second")
        /// raises authorizePaymentCompleted twice, in the order the responses arrive. Each time,
        /// e.UserState is "first" or "second", and that is the only way to know which request the
        /// result belongs to.
        /// </summary>
        public void authorizePaymentAsync(authorizePayment authorizePayment1, object userState) {
            if ((this.authorizePaymentOperationCompleted == null)) {
                this.authorizePaymentOperationCompleted = new System.Threading.SendOrPostCallback(this.OnauthorizePaymentOperationCompleted);
            }
            // The cached callback is passed on every call; the base class, not this field, keeps
            // track of each pending request.
            this.InvokeAsync("authorizePayment", new object[] {
                        authorizePayment1}, this.authorizePaymentOperationCompleted, userState);
        }
        
        /// <summary>
        /// Runs once per authorizePaymentAsync call, after the exchange has ended.
        /// </summary>
        private void OnauthorizePaymentOperationCompleted(object arg) {
            // Without a subscriber, a failed payment call goes unnoticed because its Error is
            // never read.
            if ((this.authorizePaymentCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.authorizePaymentCompleted(this, new authorizePaymentCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// The createAppSession element is both the request body and the method lookup key, and
        /// createAppSessionResponse names the expected reply element.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("createAppSessionResponse", Namespace="http://soap.service.acs.services.intuit.com/")]
        public createAppSessionResponse createAppSession([System.Xml.Serialization.XmlElementAttribute("createAppSession", Namespace="http://soap.service.acs.services.intuit.com/")] createAppSession createAppSession1) {
            // Blocks until the session response arrives. Any fault propagates as an exception, so
            // a returned value means the server answered with a createAppSessionResponse element.
            object[] results = this.Invoke("createAppSession", new object[] {
                        createAppSession1});
            return ((createAppSessionResponse)(results[0]));
        }
        
        /// <summary>
        /// Example: ar = BegincreateAppSession(req, null, null); other work; resp =
        /// EndcreateAppSession(ar). The response is read only at the End call.
        /// </summary>
        public System.IAsyncResult BegincreateAppSession(createAppSession createAppSession1, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("createAppSession", new object[] {
                        createAppSession1}, callback, asyncState);
        }
        
        /// <summary>
        /// Must receive the IAsyncResult from BegincreateAppSession; the response object is cast
        /// from slot 0 of the results array.
        /// </summary>
        public createAppSessionResponse EndcreateAppSession(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((createAppSessionResponse)(results[0]));
        }
        
        public void createAppSessionAsync(createAppSession createAppSession1) {
            this.createAppSessionAsync(createAppSession1, null);
        }
        
        /// <summary>
        /// The handler for this operation is attached through createAppSessionCompleted; attaching
        /// it after this call can miss a quick completion.
        /// </summary>
        public void createAppSessionAsync(createAppSession createAppSession1, object userState) {
            if ((this.createAppSessionOperationCompleted == null)) {
                this.createAppSessionOperationCompleted = new System.Threading.SendOrPostCallback(this.OncreateAppSessionOperationCompleted);
            }
            this.InvokeAsync("createAppSession", new object[] {
                        createAppSession1}, this.createAppSessionOperationCompleted, userState);
        }
        
        /// <summary>
        /// Turns the base class's untyped completion into the typed createAppSessionCompleted
        /// event.
        /// </summary>
        private void OncreateAppSessionOperationCompleted(object arg) {
            if ((this.createAppSessionCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.createAppSessionCompleted(this, new createAppSessionCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Each create-firm-session operation has its own element names and therefore its own
        /// attributed method. The four variants are not interchangeable even though their method
        /// bodies have the same shape.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("createFirmSessionWithFirmIdResponse", Namespace="http://soap.service.acs.services.intuit.com/")]
        public createFirmSessionWithFirmIdResponse createFirmSessionWithFirmId([System.Xml.Serialization.XmlElementAttribute("createFirmSessionWithFirmId", Namespace="http://soap.service.acs.services.intuit.com/")] createFirmSessionWithFirmId createFirmSessionWithFirmId1) {
            // Sends the request and waits; the element sent is createFirmSessionWithFirmId as set
            // by the parameter attribute.
            object[] results = this.Invoke("createFirmSessionWithFirmId", new object[] {
                        createFirmSessionWithFirmId1});
            return ((createFirmSessionWithFirmIdResponse)(results[0]));
        }
        
        /// <summary>
        /// Same pairing rule as the other Begin methods: only EndcreateFirmSessionWithFirmId may
        /// complete this IAsyncResult.
        /// </summary>
        public System.IAsyncResult BegincreateFirmSessionWithFirmId(createFirmSessionWithFirmId createFirmSessionWithFirmId1, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("createFirmSessionWithFirmId", new object[] {
                        createFirmSessionWithFirmId1}, callback, asyncState);
        }
        
        public createFirmSessionWithFirmIdResponse EndcreateFirmSessionWithFirmId(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((createFirmSessionWithFirmIdResponse)(results[0]));
        }
        
        public void createFirmSessionWithFirmIdAsync(createFirmSessionWithFirmId createFirmSessionWithFirmId1) {
            this.createFirmSessionWithFirmIdAsync(createFirmSessionWithFirmId1, null);
        }
        
        /// <summary>
        /// A separate cached callback field per operation means a firm-session completion never
        /// triggers another operation's event.
        /// </summary>
        public void createFirmSessionWithFirmIdAsync(createFirmSessionWithFirmId createFirmSessionWithFirmId1, object userState) {
            if ((this.createFirmSessionWithFirmIdOperationCompleted == null)) {
                this.createFirmSessionWithFirmIdOperationCompleted = new System.Threading.SendOrPostCallback(this.OncreateFirmSessionWithFirmIdOperationCompleted);
            }
            this.InvokeAsync("createFirmSessionWithFirmId", new object[] {
                        createFirmSessionWithFirmId1}, this.createFirmSessionWithFirmIdOperationCompleted, userState);
        }
        
        private void OncreateFirmSessionWithFirmIdOperationCompleted(object arg) {
            if ((this.createFirmSessionWithFirmIdCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.createFirmSessionWithFirmIdCompleted(this, new createFirmSessionWithFirmIdCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Element and namespace names in these attributes are part of the wire contract for this
        /// firm-session variant.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("createFirmSessionWithLacerteIdResponse", Namespace="http://soap.service.acs.services.intuit.com/")]
        public createFirmSessionWithLacerteIdResponse createFirmSessionWithLacerteId([System.Xml.Serialization.XmlElementAttribute("createFirmSessionWithLacerteId", Namespace="http://soap.service.acs.services.intuit.com/")] createFirmSessionWithLacerteId createFirmSessionWithLacerteId1) {
            // Blocks until the server answers; faults are thrown as exceptions rather than
            // returned.
            object[] results = this.Invoke("createFirmSessionWithLacerteId", new object[] {
                        createFirmSessionWithLacerteId1});
            return ((createFirmSessionWithLacerteIdResponse)(results[0]));
        }
        
        public System.IAsyncResult BegincreateFirmSessionWithLacerteId(createFirmSessionWithLacerteId createFirmSessionWithLacerteId1, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("createFirmSessionWithLacerteId", new object[] {
                        createFirmSessionWithLacerteId1}, callback, asyncState);
        }
        
        /// <summary>
        /// Waits if the exchange is still running, then returns slot 0 cast to the typed response.
        /// </summary>
        public createFirmSessionWithLacerteIdResponse EndcreateFirmSessionWithLacerteId(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((createFirmSessionWithLacerteIdResponse)(results[0]));
        }
        
        public void createFirmSessionWithLacerteIdAsync(createFirmSessionWithLacerteId createFirmSessionWithLacerteId1) {
            this.createFirmSessionWithLacerteIdAsync(createFirmSessionWithLacerteId1, null);
        }
        
        /// <summary>
        /// Same lazy callback and InvokeAsync flow as the other Async methods; the result arrives
        /// through createFirmSessionWithLacerteIdCompleted.
        /// </summary>
        public void createFirmSessionWithLacerteIdAsync(createFirmSessionWithLacerteId createFirmSessionWithLacerteId1, object userState) {
            if ((this.createFirmSessionWithLacerteIdOperationCompleted == null)) {
                this.createFirmSessionWithLacerteIdOperationCompleted = new System.Threading.SendOrPostCallback(this.OncreateFirmSessionWithLacerteIdOperationCompleted);
            }
            this.InvokeAsync("createFirmSessionWithLacerteId", new object[] {
                        createFirmSessionWithLacerteId1}, this.createFirmSessionWithLacerteIdOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises the typed completion event only if a handler is attached.
        /// </summary>
        private void OncreateFirmSessionWithLacerteIdOperationCompleted(object arg) {
            if ((this.createFirmSessionWithLacerteIdCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.createFirmSessionWithLacerteIdCompleted(this, new createFirmSessionWithLacerteIdCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Requests for this variant are serialized as the createFirmSessionWithPartyId element,
        /// and the reply is read from createFirmSessionWithPartyIdResponse.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("createFirmSessionWithPartyIdResponse", Namespace="http://soap.service.acs.services.intuit.com/")]
        public createFirmSessionWithPartyIdResponse createFirmSessionWithPartyId([System.Xml.Serialization.XmlElementAttribute("createFirmSessionWithPartyId", Namespace="http://soap.service.acs.services.intuit.com/")] createFirmSessionWithPartyId createFirmSessionWithPartyId1) {
            object[] results = this.Invoke("createFirmSessionWithPartyId", new object[] {
                        createFirmSessionWithPartyId1});
            return ((createFirmSessionWithPartyIdResponse)(results[0]));
        }
        
        /// <summary>
        /// The callback and asyncState stay on the client; only the request object goes over the
        /// wire.
        /// </summary>
        public System.IAsyncResult BegincreateFirmSessionWithPartyId(createFirmSessionWithPartyId createFirmSessionWithPartyId1, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("createFirmSessionWithPartyId", new object[] {
                        createFirmSessionWithPartyId1}, callback, asyncState);
        }
        
        public createFirmSessionWithPartyIdResponse EndcreateFirmSessionWithPartyId(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((createFirmSessionWithPartyIdResponse)(results[0]));
        }
        
        public void createFirmSessionWithPartyIdAsync(createFirmSessionWithPartyId createFirmSessionWithPartyId1) {
            this.createFirmSessionWithPartyIdAsync(createFirmSessionWithPartyId1, null);
        }
        
        /// <summary>
        /// Overlapping calls of this operation share the cached callback field but are tracked
        /// apart by the base class; pass distinct userState values to tell them apart.
        /// </summary>
        public void createFirmSessionWithPartyIdAsync(createFirmSessionWithPartyId createFirmSessionWithPartyId1, object userState) {
            if ((this.createFirmSessionWithPartyIdOperationCompleted == null)) {
                this.createFirmSessionWithPartyIdOperationCompleted = new System.Threading.SendOrPostCallback(this.OncreateFirmSessionWithPartyIdOperationCompleted);
            }
            this.InvokeAsync("createFirmSessionWithPartyId", new object[] {
                        createFirmSessionWithPartyId1}, this.createFirmSessionWithPartyIdOperationCompleted, userState);
        }
        
        private void OncreateFirmSessionWithPartyIdOperationCompleted(object arg) {
            if ((this.createFirmSessionWithPartyIdCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.createFirmSessionWithPartyIdCompleted(this, new createFirmSessionWithPartyIdCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Another firm-session variant whose body element name alone tells the server which
        /// identifier the request carries.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("createFirmSessionWithRealmIdResponse", Namespace="http://soap.service.acs.services.intuit.com/")]
        public createFirmSessionWithRealmIdResponse createFirmSessionWithRealmId([System.Xml.Serialization.XmlElementAttribute("createFirmSessionWithRealmId", Namespace="http://soap.service.acs.services.intuit.com/")] createFirmSessionWithRealmId createFirmSessionWithRealmId1) {
            // A synchronous round trip that returns the typed response from slot 0 or throws on
            // fault or timeout.
            object[] results = this.Invoke("createFirmSessionWithRealmId", new object[] {
                        createFirmSessionWithRealmId1});
            return ((createFirmSessionWithRealmIdResponse)(results[0]));
        }
        
        public System.IAsyncResult BegincreateFirmSessionWithRealmId(createFirmSessionWithRealmId createFirmSessionWithRealmId1, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("createFirmSessionWithRealmId", new object[] {
                        createFirmSessionWithRealmId1}, callback, asyncState);
        }
        
        public createFirmSessionWithRealmIdResponse EndcreateFirmSessionWithRealmId(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((createFirmSessionWithRealmIdResponse)(results[0]));
        }
        
        public void createFirmSessionWithRealmIdAsync(createFirmSessionWithRealmId createFirmSessionWithRealmId1) {
            this.createFirmSessionWithRealmIdAsync(createFirmSessionWithRealmId1, null);
        }
        
        /// <summary>
        /// Any Error from this call surfaces only through createFirmSessionWithRealmIdCompleted,
        /// never as an exception from this method.
        /// </summary>
        public void createFirmSessionWithRealmIdAsync(createFirmSessionWithRealmId createFirmSessionWithRealmId1, object userState) {
            if ((this.createFirmSessionWithRealmIdOperationCompleted == null)) {
                this.createFirmSessionWithRealmIdOperationCompleted = new System.Threading.SendOrPostCallback(this.OncreateFirmSessionWithRealmIdOperationCompleted);
            }
            this.InvokeAsync("createFirmSessionWithRealmId", new object[] {
                        createFirmSessionWithRealmId1}, this.createFirmSessionWithRealmIdOperationCompleted, userState);
        }
        
        private void OncreateFirmSessionWithRealmIdOperationCompleted(object arg) {
            if ((this.createFirmSessionWithRealmIdCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.createFirmSessionWithRealmIdCompleted(this, new createFirmSessionWithRealmIdCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// The long operation name appears in the element names, the method name and the string
        /// passed to Invoke; changing any one of them without the others breaks serialization or
        /// method lookup.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("createUserSessionWithAuthIdAndTicketAndRealmIdResponse", Namespace="http://soap.service.acs.services.intuit.com/")]
        public createUserSessionWithAuthIdAndTicketAndRealmIdResponse createUserSessionWithAuthIdAndTicketAndRealmId([System.Xml.Serialization.XmlElementAttribute("createUserSessionWithAuthIdAndTicketAndRealmId", Namespace="http://soap.service.acs.services.intuit.com/")] createUserSessionWithAuthIdAndTicketAndRealmId createUserSessionWithAuthIdAndTicketAndRealmId1) {
            // Blocks until the user-session response arrives; the one argument is the bare body
            // element.
            object[] results = this.Invoke("createUserSessionWithAuthIdAndTicketAndRealmId", new object[] {
                        createUserSessionWithAuthIdAndTicketAndRealmId1});
            return ((createUserSessionWithAuthIdAndTicketAndRealmIdResponse)(results[0]));
        }
        
        public System.IAsyncResult BegincreateUserSessionWithAuthIdAndTicketAndRealmId(createUserSessionWithAuthIdAndTicketAndRealmId createUserSessionWithAuthIdAndTicketAndRealmId1, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("createUserSessionWithAuthIdAndTicketAndRealmId", new object[] {
                        createUserSessionWithAuthIdAndTicketAndRealmId1}, callback, asyncState);
        }
        
        /// <summary>
        /// Rethrows any fault from the exchange and otherwise returns the typed response.
        /// </summary>
        public createUserSessionWithAuthIdAndTicketAndRealmIdResponse EndcreateUserSessionWithAuthIdAndTicketAndRealmId(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((createUserSessionWithAuthIdAndTicketAndRealmIdResponse)(results[0]));
        }
        
        public void createUserSessionWithAuthIdAndTicketAndRealmIdAsync(createUserSessionWithAuthIdAndTicketAndRealmId createUserSessionWithAuthIdAndTicketAndRealmId1) {
            this.createUserSessionWithAuthIdAndTicketAndRealmIdAsync(createUserSessionWithAuthIdAndTicketAndRealmId1, null);
        }
        
        /// <summary>
        /// userState is passed through unchanged to the completed event args so the handler can
        /// match the reply to its request.
        /// </summary>
        public void createUserSessionWithAuthIdAndTicketAndRealmIdAsync(createUserSessionWithAuthIdAndTicketAndRealmId createUserSessionWithAuthIdAndTicketAndRealmId1, object userState) {
            if ((this.createUserSessionWithAuthIdAndTicketAndRealmIdOperationCompleted == null)) {
                this.createUserSessionWithAuthIdAndTicketAndRealmIdOperationCompleted = new System.Threading.SendOrPostCallback(this.OncreateUserSessionWithAuthIdAndTicketAndRealmIdOperationCompleted);
            }
            this.InvokeAsync("createUserSessionWithAuthIdAndTicketAndRealmId", new object[] {
                        createUserSessionWithAuthIdAndTicketAndRealmId1}, this.createUserSessionWithAuthIdAndTicketAndRealmIdOperationCompleted, userState);
        }
        
        /// <summary>
        /// The handler's sender is this proxy, and the args carry the typed result along with the
        /// error and cancellation flags.
        /// </summary>
        private void OncreateUserSessionWithAuthIdAndTicketAndRealmIdOperationCompleted(object arg) {
            if ((this.createUserSessionWithAuthIdAndTicketAndRealmIdCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.createUserSessionWithAuthIdAndTicketAndRealmIdCompleted(this, new createUserSessionWithAuthIdAndTicketAndRealmIdCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Literal bare settings as before; the request and response element names must match this
        /// operation's contract.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("createUserSessionWithAuthIdAndTicketAndUserIdAndFirmIdResponse", Namespace="http://soap.service.acs.services.intuit.com/")]
        public createUserSessionWithAuthIdAndTicketAndUserIdAndFirmIdResponse createUserSessionWithAuthIdAndTicketAndUserIdAndFirmId([System.Xml.Serialization.XmlElementAttribute("createUserSessionWithAuthIdAndTicketAndUserIdAndFirmId", Namespace="http://soap.service.acs.services.intuit.com/")] createUserSessionWithAuthIdAndTicketAndUserIdAndFirmId createUserSessionWithAuthIdAndTicketAndUserIdAndFirmId1) {
            // The string must match the synchronous method's name for the base class to find its
            // SOAP metadata.
            object[] results = this.Invoke("createUserSessionWithAuthIdAndTicketAndUserIdAndFirmId", new object[] {
                        createUserSessionWithAuthIdAndTicketAndUserIdAndFirmId1});
            return ((createUserSessionWithAuthIdAndTicketAndUserIdAndFirmIdResponse)(results[0]));
        }
        
        public System.IAsyncResult BegincreateUserSessionWithAuthIdAndTicketAndUserIdAndFirmId(createUserSessionWithAuthIdAndTicketAndUserIdAndFirmId createUserSessionWithAuthIdAndTicketAndUserIdAndFirmId1, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("createUserSessionWithAuthIdAndTicketAndUserIdAndFirmId", new object[] {
                        createUserSessionWithAuthIdAndTicketAndUserIdAndFirmId1}, callback, asyncState);
        }
        
        public createUserSessionWithAuthIdAndTicketAndUserIdAndFirmIdResponse EndcreateUserSessionWithAuthIdAndTicketAndUserIdAndFirmId(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((createUserSessionWithAuthIdAndTicketAndUserIdAndFirmIdResponse)(results[0]));
        }
        
        public void createUserSessionWithAuthIdAndTicketAndUserIdAndFirmIdAsync(createUserSessionWithAuthIdAndTicketAndUserIdAndFirmId createUserSessionWithAuthIdAndTicketAndUserIdAndFirmId1) {
            this.createUserSessionWithAuthIdAndTicketAndUserIdAndFirmIdAsync(createUserSessionWithAuthIdAndTicketAndUserIdAndFirmId1, null);
        }
        
        /// <summary>
        /// First use of this operation creates and caches its callback delegate; later calls reuse
        /// it.
        /// </summary>
        public void createUserSessionWithAuthIdAndTicketAndUserIdAndFirmIdAsync(createUserSessionWithAuthIdAndTicketAndUserIdAndFirmId createUserSessionWithAuthIdAndTicketAndUserIdAndFirmId1, object userState) {
            if ((this.createUserSessionWithAuthIdAndTicketAndUserIdAndFirmIdOperationCompleted == null)) {
                this.createUserSessionWithAuthIdAndTicketAndUserIdAndFirmIdOperationCompleted = new System.Threading.SendOrPostCallback(this.OncreateUserSessionWithAuthIdAndTicketAndUserIdAndFirmIdOperationCompleted);
            }
            this.InvokeAsync("createUserSessionWithAuthIdAndTicketAndUserIdAndFirmId", new object[] {
                        createUserSessionWithAuthIdAndTicketAndUserIdAndFirmId1}, this.createUserSessionWithAuthIdAndTicketAndUserIdAndFirmIdOperationCompleted, userState);
        }
        
        /// <summary>
        /// If no handler is attached when the response arrives, the result is discarded.
        /// </summary>
        private void OncreateUserSessionWithAuthIdAndTicketAndUserIdAndFirmIdOperationCompleted(object arg) {
            if ((this.createUserSessionWithAuthIdAndTicketAndUserIdAndFirmIdCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.createUserSessionWithAuthIdAndTicketAndUserIdAndFirmIdCompleted(this, new createUserSessionWithAuthIdAndTicketAndUserIdAndFirmIdCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Empty SOAPAction, literal use and a bare parameter, as for every operation here; the
        /// body element is createUserSessionWithClientProperty.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("createUserSessionWithClientPropertyResponse", Namespace="http://soap.service.acs.services.intuit.com/")]
        public createUserSessionWithClientPropertyResponse createUserSessionWithClientProperty([System.Xml.Serialization.XmlElementAttribute("createUserSessionWithClientProperty", Namespace="http://soap.service.acs.services.intuit.com/")] createUserSessionWithClientProperty createUserSessionWithClientProperty1) {
            // Sends the request and waits for the full response; faults and timeouts are thrown.
            object[] results = this.Invoke("createUserSessionWithClientProperty", new object[] {
                        createUserSessionWithClientProperty1});
            return ((createUserSessionWithClientPropertyResponse)(results[0]));
        }
        
        /// <summary>
        /// Pair with EndcreateUserSessionWithClientProperty, passing the returned IAsyncResult
        /// exactly once.
        /// </summary>
        public System.IAsyncResult BegincreateUserSessionWithClientProperty(createUserSessionWithClientProperty createUserSessionWithClientProperty1, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("createUserSessionWithClientProperty", new object[] {
                        createUserSessionWithClientProperty1}, callback, asyncState);
        }
        
        /// <summary>
        /// Blocks until the Begin call's exchange completes, rethrows any error, and otherwise
        /// returns slot 0 cast to the typed response.
        /// </summary>
        public createUserSessionWithClientPropertyResponse EndcreateUserSessionWithClientProperty(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((createUserSessionWithClientPropertyResponse)(results[0]));
        }
    }
}
