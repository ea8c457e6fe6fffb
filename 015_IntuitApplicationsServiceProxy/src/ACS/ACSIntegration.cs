using System;
using System.Collections.Generic;
using System.Text;
using System.Diagnostics;

namespace Intuit.Applications.ServiceProxy.ACS
{
    /// <summary>
    /// Main interface to the ACS Service.  ACS Integration provides 
    /// convenience methods to manage sessions, clients, and documents within ACS.
    /// The ACS Integration class manages all interaction with the ACS web service.
    /// </summary>
    internal class ACSIntegration
    {
        /// <summary>
        /// Describes the ACS token information
        /// </summary>
        private struct ACSToken
        {
            /// <summary>
            /// Scheme, seed and token travel together as arg3, arg4 and arg5 of both firm-session
            /// create requests.
            /// </summary>
            public string Scheme;
            public string SchemeSeed;
            public string SchemeToken;
        }

        /// <summary>
        /// Static, so session creation and renewal are serialized across every ACSIntegration
        /// instance, even though each instance keeps its own _SessionContext.
        /// </summary>
        private static     object _CriticalLock = new object();
        private IACSService _Service;
        private acsSessionContextDTO _SessionContext;
        

        /// <summary>
        /// Constructor
        /// </summary>
        public ACSIntegration()
        {
            // The service object is fetched once and reused for the lifetime of this instance.
            _Service = ACSServiceFactory.Service;
        }

        /// <summary>
        /// Get's the server UTC time
        /// </summary>
        /// <remarks>
        /// Uses the Date header of the web version.txt to retrieve the server time.
        /// </remarks>
        private DateTime GetServerUTC()
        {
            // Every failure path falls back to the local clock, so this method never throws and
            // always returns a UTC value.
            DateTime serverUTC = DateTime.Now;
            try
            {
                string serverUrl = ServiceProxyFactory.Settings.ACSServiceUrl;
                // Derives the version.txt URL from the SOAP endpoint URL. If the configured URL
                // lacks that path, Replace leaves it unchanged and the HEAD request goes to the
                // endpoint itself.
                serverUrl = serverUrl.Replace("/acs-core/ACSSOAPBean", "/acs-core-war/version.txt");
                
                System.Net.WebRequest request = System.Net.WebRequest.Create(serverUrl);
                // The setting is in seconds and the request timeout is in milliseconds, e.g. 30
                // becomes 30000.
                request.Timeout = ServiceProxyFactory.Settings.ConnectivityTimeout * 1000;
                request.Method = "HEAD";
                using (System.Net.WebResponse response = request.GetResponse())
                {
                    string dateHeader = response.Headers.Get("Date");
                    // Convert.ToDateTime returns DateTime.MinValue for a null string, which is
                    // what a missing Date header gives.
                    serverUTC = Convert.ToDateTime(dateHeader);
                    if (serverUTC == DateTime.MinValue || serverUTC == DateTime.MaxValue)
                    {
                        serverUTC = DateTime.Now;
                    }
                }
            }
            catch
            {
                serverUTC = DateTime.Now;
            }
            // API requires the UTC time at the server.
            if (serverUTC.Kind == DateTimeKind.Utc)
            {
                return serverUTC;
            }
            return serverUTC.ToUniversalTime();
        }

        /// <summary>
        /// Helper method to calculate and format a ASC token.
        /// </summary>
        /// <param name="id">Client id to calculate token for.</param>
        private ACSToken CalculateToken(string id)
        {
            ACSToken acsToken = new ACSToken();
            DateTime utcTime = GetServerUTC();

            // calculate the scheme token
            string data = string.Format("{0}{1}{2}{3}{4}{5}", utcTime.Day, utcTime.Second, 
                utcTime.Year, utcTime.Minute, utcTime.Hour, id);
            byte[] bytes = System.Text.Encoding.UTF8.GetBytes(data);
            byte[] hash = new System.Security.Cryptography.SHA256Managed().ComputeHash(bytes);

            // The scheme token is the Base64 of the 32-byte SHA-256 of that string.
            acsToken.SchemeToken = Convert.ToBase64String(hash);
            acsToken.Scheme = "peitho";
            // 621355968000000000 is the tick count at the Unix epoch, and a tick is 100 ns, so
            // dividing by 10000 gives milliseconds since the epoch. A time one second after the
            // epoch gives 10,000,000 ticks, which yields "1000".
            acsToken.SchemeSeed = ((utcTime.Ticks - 621355968000000000) / 10000).ToString();

            return acsToken;
        }

        /// <summary>
        /// Helper method to determine if the current firm session is still
        /// valid, and if it needs to be renewed.
        /// </summary>
        /// <returns>State of the current firm session.</returns>
        private SessionState GetSessionState()
        {
            if (_SessionContext == null)
            {
                return SessionState.Absent;
            }

            DateTime utcTime = GetServerUTC();
            DateTime sessionIssued = _SessionContext.issued;
            int sessionDuration = ServiceProxyFactory.Settings.ACSSessionDuration;
            int renewThreshhold = ServiceProxyFactory.Settings.ACSRenewThreshhold;

            sessionIssued = sessionIssued.AddMinutes(sessionDuration);
            // Compare returns 1 only when now is strictly past expiry, so the exact expiry instant
            // still counts as not expired.
            if(DateTime.Compare(utcTime, sessionIssued) == 1)
            {
                return SessionState.Expired;
            }

            utcTime = utcTime.AddMinutes(renewThreshhold);
            // Reaching the expiry within the threshold, or landing exactly on it, counts as
            // Expiring.
            switch (DateTime.Compare(utcTime, sessionIssued))
            {
                case 0: return SessionState.Expiring;
                case -1: return SessionState.Usable;
                default: return SessionState.Expiring;
            }
        }

        /// <summary>
        /// Helper method to create a firm session within ACS.
        /// </summary>
        /// <remarks>
        /// This method uses a critical section to prevent concurent update of the firm.
        /// This can occur if renew is not called corrently or number of calls.
        /// </remarks>
        private void CreateSessionContext()
        {
            // Critical section to prevent update of the firm.
            lock (_CriticalLock)
            {
                // Cleared first, so if a call below throws, the next access sees Absent and tries
                // to create the session again.
                _SessionContext = null;

                string id = ACSServiceFactory.License.CustomerId;
                ACSToken token = CalculateToken(id);

                // The licensed product selects the service operation. Both requests use the same
                // argument layout.
                if (ACSServiceFactory.License.Product == AuthenticatingProduct.Lacerte)
                {
                    createFirmSessionWithLacerteId request = new createFirmSessionWithLacerteId();
                    request.arg0 = ServiceProxyFactory.Settings.ACSAppId;
                    request.arg1 = ServiceProxyFactory.Settings.ACSAppPassword;
                    request.arg2 = id;
                    request.arg3 = token.Scheme;
                    request.arg4 = token.SchemeSeed;
                    request.arg5 = token.SchemeToken;

                    createFirmSessionWithLacerteIdResponse response = _Service.CreateFirmSessionWithLacerteId(request);
                    _SessionContext = response.@return;
                    
                }
                else if (ACSServiceFactory.License.Product == AuthenticatingProduct.ProSeries)
                {
                    createFirmSessionWithPartyId request = new createFirmSessionWithPartyId();
                    request.arg0 = ServiceProxyFactory.Settings.ACSAppId;
                    request.arg1 = ServiceProxyFactory.Settings.ACSAppPassword;
                    request.arg2 = id;
                    request.arg3 = token.Scheme;
                    request.arg4 = token.SchemeSeed;
                    request.arg5 = token.SchemeToken;

                    createFirmSessionWithPartyIdResponse response = _Service.CreateFirmSessionWithPartyId(request);
                    _SessionContext = response.@return;
                    
                }
                else
                {
                    // Any product other than Lacerte or ProSeries fails here and leaves the
                    // context null.
                    throw new ArgumentNullException("Product", string.Format("Error authenticating to Firm level session." +
                        "  The source application identification {0} is not supported.", ACSServiceFactory.License.Product.ToString()));
                }
            }
        }

        /// <summary>
        /// Helper method to renew a firn session within ACS.
        /// </summary>
        /// <remarks>
        /// This method uses a critical section to prevent concurent update of the firm.
        /// This can occur if renew is not called corrently or number of calls.
        /// </remarks>
        private void RenewSessionContext()
        {
            // Critical section to prevent update of the firm.
            lock (_CriticalLock)
            {
                // The session is renewed only if the server no longer accepts it.
                validateSession validateSessionRequest = new validateSession();
                validateSessionRequest.arg0 = _SessionContext;
                validateSessionRequest.arg1 = ServiceProxyFactory.Settings.ACSAppPassword;
                // While the server still reports the session valid, the context and its issued
                // time stay unchanged. Later accesses keep taking this path until the session is
                // renewed or recreated.
                validateSessionResponse validateSessionResponse =  _Service.ValidateSession(validateSessionRequest);

                if(validateSessionResponse.@return == false)
                {
                    renewSession renewSessionRequest = new renewSession();
                    renewSessionRequest.arg0 = _SessionContext;
                    renewSessionRequest.arg1 = ServiceProxyFactory.Settings.ACSAppPassword;

                    renewSessionResponse renewSessionResponse = _Service.RenewSession(renewSessionRequest);
                    _SessionContext = renewSessionResponse.@return;
                    if (renewSessionResponse.@return == null)
                    {
                        // CreateSessionContext takes the same lock again. Monitor locks are
                        // reentrant, so this thread does not block itself.
                        CreateSessionContext();
                    }
                }
            }
        }

        /// <summary>
        /// Gets the ACSSessionContextDTO for the current session and checks for renewal, and so-forth.
        /// </summary>
        /// <returns>The acsSessionContext for the current firm.</returns>
        private acsSessionContextDTO GetSssionContext()
        {
            // Reading the state costs a server time request. Create and renew add further service
            // calls.
            SessionState sessionState = SessionState;
            Trace.WriteLine("ACS Integration : Session Context State : " + sessionState.ToString());
            switch (sessionState)
            {
                // Absent, Expired and any unknown state all lead to a fresh session.
                case SessionState.Absent:
                    Trace.WriteLine("ACS Integration : Creating Session Context...");
                    CreateSessionContext();
                    break;
                case SessionState.Expiring:
                    Trace.WriteLine("ACS Integration : Renewing Session Context...");
                    RenewSessionContext();
                    break;
                case SessionState.Expired:
                    Trace.WriteLine("ACS Integration : Re-Creating Session Context...");
                    CreateSessionContext();
                    break;
                case SessionState.Usable:
                    break;
                default:
                    Trace.WriteLine("ACS Integration : Creating Session Context...");
                    CreateSessionContext();
                    break;
            }

            // This can be null if the create or renew call returned no context.
            return _SessionContext;
        }

        /// <summary>
        /// Helper method to execute the web service call.
        /// </summary>
        /// <param name="clientProxy">Client data proxy.</param>
        /// <returns>Modified client data.</returns>
        private IClientProxy ExecuteAddUpdateClient(IClientProxy clientProxy)
        {
            addUpdateClient request = new addUpdateClient();
            // Reading SessionContext may create or renew the firm session before the call.
            request.arg0 = SessionContext;

            acsClientDTO client = new acsClientDTO();
            ((clientProxy as ClientProxy)).CopyTo(client);
            request.arg1 = client;
            addUpdateClientResponse response = _Service.AddUpdateClient(request);
            ClientProxy updatedClient = new ClientProxy();
            updatedClient.CopyFrom(response.@return);
            return updatedClient;
        }

        /// <summary>
        /// Helper method to execute the web service call.
        /// </summary>
        /// <param name="docProxy">Document data proxy.</param>
        /// <returns>Modified document data.</returns>
        private IDocumentProxy ExecuteAddUpdateDocument(string clientId, IDocumentProxy docProxy)
        {
            // The document must already exist in ACS, because this call only writes its metadata.
            if (string.IsNullOrEmpty(docProxy.DocumentId))
            {
                throw new ArgumentException("Error creating document meta data in ACS.  The document Id is invalid or missing.", "documentId");
            }

            addUpdateDocument request = new addUpdateDocument();
            request.arg0 = SessionContext;

            request.arg1 = new acsDocumentDTO();
            (docProxy as DocumentProxy).CopyTo(request.arg1);
            // An empty client id leaves arg2 unset, so the document is not linked to a client. A
            // null id also ends up as null.
            if (clientId != string.Empty)
            {
                request.arg2 = clientId;
            }

            addUpdateDocumentResponse response = _Service.AddUpdateDocument(request);
            DocumentProxy updatedDocument = new DocumentProxy();
            updatedDocument.CopyFrom(response.@return);
            return updatedDocument;
        }

        /// <summary>
        /// Helper method to execute the web service call.
        /// </summary>
        /// <param name="documentId">Document id to retrieve.</param>
        /// <returns>Document data proxy.</returns>
        private IDocumentProxy ExecuteGetDocumentById(string documentId)
        {
            getDocumentByDocumentId request = new getDocumentByDocumentId();
            request.arg0 = SessionContext;
            request.arg1 = documentId;
            getDocumentByDocumentIdResponse response = _Service.GetDocumentByDocumentId(request);
            DocumentProxy documentProxy = new DocumentProxy();
            documentProxy.CopyFrom(response.@return);
            return documentProxy;
        }

        /// <summary>
        /// Helper method to execute the web service call.
        /// </summary>
        /// <param name="SSN">The Social Security Number id to retrieve.</param>
        /// <returns>Client data.</returns>
        private acsClientDTO ExecuteGetExistingClient(string SSN)
        {
            getClientBySSN request = new getClientBySSN();
            request.arg0 = SessionContext;
            request.arg1 = SSN;
            // Returns null when no client matches. Callers rely on this to test existence.
            getClientBySSNResponse response = _Service.GetClientBySSN(request);
            return response.@return;
        }

        #region Public interface

        /// <summary>
        /// Property to get the sesssion state of the current firm.
        /// </summary>
        public SessionState SessionState
        {
            get
            {
                return GetSessionState();
            }
        }

        /// <summary>
        /// Property to get the session context of the current firm.
        /// </summary>
        public acsSessionContextDTO SessionContext
        {
            get
            {
                return GetSssionContext();
            }
        }

        /// <summary>
        /// Gets an entitlement by id.
        /// </summary>
        /// <param name="entitlementId">The id of the entitlement.</param>
        /// <returns>An entitlement.</returns>
        public IEntitlementProxy GetEntitlementById(string entitlementId)
        {
            // Make sure that we have an entitlement id.
            if (string.IsNullOrEmpty(entitlementId))
            {
                // The same check rejects both null and empty ids.
                throw new ArgumentException("Error getting entitlement from ACS.  The entitlement Id is invalid or missing.", "entitlementId");
            }
            getEntitlementByEntitlementId request = new getEntitlementByEntitlementId();
            request.arg0 = SessionContext;
            request.arg1 = entitlementId;
            getEntitlementByEntitlementIdResponse response = _Service.GetEntitlementByEntitlementId(request);
            EntitlementProxy entitlementProxy = new EntitlementProxy();
            // When no entitlement is found, an empty proxy is returned rather than null.
            if (response.@return != null)
            {
                entitlementProxy.CopyFrom(response.@return);
            }
            return entitlementProxy;
        }

        /// <summary>
        /// Gets an entitlement by for a offering code.
        /// </summary>
        /// <param name="offeringCode">The offering code for the entitlement.</param>
        /// <returns>An entitlement.</returns>
        public IEntitlementProxy GetEntitlementByOffering(string offeringCode)
        {
            // Make sure that we have an offering code.
            if (string.IsNullOrEmpty(offeringCode))
            {
                throw new ArgumentException("Error getting entitlement from ACS.  The offering code is invalid or missing.", "offeringCode");
            }
            getEntitlementByOfferingCode request = new getEntitlementByOfferingCode();
            request.arg0 = SessionContext;
            request.arg1 = offeringCode;
            getEntitlementByOfferingCodeResponse response = _Service.GetEntitlementByOfferingCode(request);
            EntitlementProxy entitlementProxy = new EntitlementProxy();
            if(response.@return != null)
            {
                entitlementProxy.CopyFrom(response.@return);
            }
            return entitlementProxy;
        }

        #region Client Management

        /// <summary>
        /// Gets a value indicating if a client with the input SSN exists.
        /// </summary>
        /// <param name="SSN">SSN of the cleint to retrieve.</param>
        /// <returns>Bool indicator of client existance.</returns>
        public bool ClientExists(string SSN)
        {
            // The SSN is sent unchanged, whereas GetExistingClientBySSN strips dashes and
            // whitespace first.
            return (ExecuteGetExistingClient(SSN) != null);
        }

        /// <summary>
        /// Gets an existing client based on the passed SSN.  If no matching
        /// client is found then a null reference is returned.
        /// </summary>
        /// <param name="SSN">The SSN of the client to retrieve.</param>
        /// <returns>The client data.</returns>
        public IClientProxy GetExistingClientBySSN(string SSN)
        {
            if(string.IsNullOrEmpty(SSN))
            {
                throw new ArgumentNullException("Error getting existing client from ACS.  The SSN is invalid or missing", "SSN");
            }
            // Removes dashes and trims surrounding whitespace, e.g. "12-34 " becomes "1234".
            SSN = SSN.Replace("-", string.Empty).Trim();
            acsClientDTO clientDTO = ExecuteGetExistingClient(SSN);
            ClientProxy clientProxy = null;
            if (clientDTO != null)
            {
                clientProxy = new ClientProxy();
                clientProxy.CopyFrom(clientDTO);
            }
            return clientProxy;
        }

        /// <summary>
        /// Create/update a client within ACS.  If an existing client is found
        /// that maches the SSN of the paased client then the Ids will be 
        /// initialized.
        /// </summary>
        /// <param name="clientProxy">(input/ouput) The client data.</param>
        /// <returns>The client write transaction status.</returns>
        public IClientProxy AddUpdateClient(IClientProxy clientProxy)
        {
            // Check to see if this is an existing client
            if (string.IsNullOrEmpty(clientProxy.ClientId) && string.IsNullOrEmpty(clientProxy.Person.PersonId))
            {
                // The lookup runs only when both ids are empty, and it uses the SSN as given.
                // Person must be non-null. On a match, the ids are written back into the caller's
                // proxy, so the service updates the existing client instead of creating a new one.
                acsClientDTO existingClient = ExecuteGetExistingClient(clientProxy.Person.SSN);
                if (existingClient != null)
                {
                    clientProxy.ClientId = existingClient.entityId;
                    clientProxy.Person.PersonId = existingClient.person.entityId;

                }
            }
            return ExecuteAddUpdateClient(clientProxy);
        }

        #endregion

        #region Document Management

        /// <summary>
        /// Uploads a file along with meta data to ACS.  This method does three 
        /// things:
        /// 
        /// 1) Upload the file through the ACS document services.
        /// 2) Create meta datat a link for the document within ACS.
        /// 3) Link the document to the client.
        /// </summary>
        /// <param name="clientId">The client to upload the document for.</param>
        /// <param name="docProxy">Document data, which will be initialized if
        /// the operation was successful.</param>
        /// <returns>The upload transaction succuss status.</returns>
        public IDocumentProxy UploadDocument(string clientId, IDocumentProxy docProxy)
        {
            #region Validate Parameters

            // Every required field is checked before any service call, so a bad argument causes no
            // upload.
            if (string.IsNullOrEmpty(clientId))
            {
                throw new ArgumentException("Error uploading document to ACS.  The client Id is invalid or missing.", "clientId");
            }
            if (docProxy.Data == null)
            {
                throw new ArgumentException("Error uploading document to ACS.  The document streeam is invalid or missing.", "Data");
            }
            if (string.IsNullOrEmpty(docProxy.FileName))
            {
                throw new ArgumentException("Error uploading document to ACS.  The document file name is invalid or missing.", "FileName");
            }
            if (string.IsNullOrEmpty(docProxy.Description))
            {
                throw new ArgumentException("Error uploading document to ACS.  The document description is invalid or missing.", "Description");
            }
            if (string.IsNullOrEmpty(docProxy.MimeType))
            {
                throw new ArgumentException("Error uploading document to ACS.  The document description is invalid or missing.", "Type");
            }

            #endregion

            // Create the actual document within ACS.
            docProxy.DocumentId = _Service.UploadDocument(SessionContext, docProxy.FileName, docProxy.Description, docProxy.MimeType, docProxy.Data);
            // The upload must run first because it supplies the DocumentId that the metadata call
            // requires.
            return ExecuteAddUpdateDocument(clientId, docProxy);
        }

        #endregion

        /// <summary>
        /// Downloads a document from ACS and related the stream to the document proxy object.
        /// </summary>
        /// <param name="documentId">The document id to download.</param>
        /// <returns>The transaction success.</returns>
        public IDocumentProxy DownloadDocument(string documentId)
        {
            #region Validate Parameters

            if (string.IsNullOrEmpty(documentId))
            {
                throw new ArgumentException("Error dowloading document from ACS.  The document Id is invalid or missing.", "DocumentId");
            }

            #endregion

            // The metadata is read first and the file data is then attached to that proxy.
            // SessionContext is evaluated again for the download.
            IDocumentProxy docProxy = ExecuteGetDocumentById(documentId);
            if (docProxy == null)
            {
                throw new ArgumentException("Error dowloading document from ACS.  The document proxy returned by ExecuteGetDocumentById is invalid or missing.", "DocumentId");
            }

            if (string.IsNullOrEmpty(docProxy.DocumentId))
            {
                throw new ArgumentException("Error dowloading document from ACS.  The docProxy document Id is invalid or missing.", "DocumentId");
            }
            // Download the document data from ACS.
            docProxy.Data = _Service.DownloadDocument(SessionContext, documentId);

            return docProxy;
        }
        #endregion
    }
}
