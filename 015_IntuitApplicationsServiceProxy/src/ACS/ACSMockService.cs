using System;
using System.IO;
using System.Xml.Serialization;
using System.Runtime.InteropServices;
using Intuit.Applications.ServiceProxy.ACS;

namespace Intuit.Applications.ServiceProxy.ACS
{
    /// <summary>
    /// This class is meant as a academic illustration of a mock service for the ACS.
    /// Certain methods are not implemented only to show that in this scenario only a few methods
    /// are required to implement the test mock class.  Later the test mock serivce will be split 
    /// between internal and external methods.
    /// It now lives in the same libray as the ACS Service wrapper so that both can be used in development
    /// environments without relying on an actual ACS server running.  It us up to the consumer of the object to
    /// instance the service proxy class with the internal mock connection object or 
    /// configure the Service Proxy class to use the external object requiring a webserver and a real services.asmx 
    /// entry point.
    /// </summary>
    internal sealed class ACSMockService : IACSService
    {

        #region Member Fields

        /// <summary>
        /// The single session is shared by every caller of this instance and is created by the
        /// first successful session request.
        /// </summary>
        acsSessionContextDTO _Session = null;
        string _AppPasswordUsed = string.Empty;
        #endregion

        #region Constructors

        /// <summary>
        /// Default constructor
        /// </summary>
        public ACSMockService()
        {
            
        }

        #endregion

        #region Helper Methods
        /// <summary>
        /// Throws when the password differs from the configured one, so every call that reaches it
        /// fails without a match.
        /// </summary>
        private void CheckAppPassword(string appPassword)
        {
            if (appPassword != ServiceProxyFactory.Settings.ACSAppPassword)
            {
                throw new Exception("Invalid ACS App Password.");
            }
        }

        private void CheckAppId(string appId)
        {
            if (appId != ServiceProxyFactory.Settings.ACSAppId)
            {
                throw new Exception("Invalid ACS App Id.");
            }
        }

        /// <summary>
        /// Since this class is a Singleton simulating the Session Context cannot be instantiated until a client connects.
        /// </summary>
        private void CreateSession(string appId)
        {
            // A session is only built once; later calls get the same ids, even with a different
            // app id.
            if(_Session == null)
            {
                _Session = new acsSessionContextDTO();
                _Session.ACSAppId = appId;
                _Session.ACSFirmId = ACSMockDataStore.ACSFirmId;
                _Session.ACSSessionId = System.Guid.NewGuid().ToString();
                _Session.ACSTicket = System.Guid.NewGuid().ToString();
                _Session.IAMAuthId = System.Guid.NewGuid().ToString();
                _Session.IAMRealmId = System.Guid.NewGuid().ToString();
                _Session.IAMTicket = System.Guid.NewGuid().ToString();
                _Session.IAMTicketLastValidated = DateTime.Now.ToUniversalTime();
                _Session.IAMTicketLastValidatedSpecified = true;
                _Session.issued = DateTime.Now.ToUniversalTime();
                _Session.issuedSpecified = true;
            }
        }

		/// <summary>
		/// From the example API Contract document this function builds
		/// an example entitlement with random repeatable test data.  Random is 
		/// for simulation only.  No real black magic!!
		/// </summary>
        private acsEntitlementDTO GetMockEntitlement()
        {
            acsEntitlementDTO entitlement = new acsEntitlementDTO();
            entitlement.entityId = System.Guid.NewGuid().ToString();
            entitlement.entitlementState = acsEntitlementState.LICENSED;
            entitlement.entitlementStateSpecified = true;
            entitlement.duration = 1;
            entitlement.durationSpecified = true;
            entitlement.created = DateTime.Now.ToUniversalTime();
            entitlement.createdSpecified = true;
            entitlement.contractState = acsContractState.ACTIVE;
            entitlement.contractStateSpecified = true;
            entitlement.startDate = DateTime.Now.ToUniversalTime();
            entitlement.startDateSpecified = true;
            entitlement.contractChangeDate = DateTime.Now.ToUniversalTime();
            entitlement.contractChangeDateSpecified = true;

            return entitlement;
        }

        #endregion

        #region IACSService Members

        public createFirmSessionWithLacerteIdResponse CreateFirmSessionWithLacerteId(createFirmSessionWithLacerteId createFirmSessionWithLacerteId1)
        {
            CheckAppId(createFirmSessionWithLacerteId1.arg0);
            CheckAppPassword(createFirmSessionWithLacerteId1.arg1);
            CreateSession(createFirmSessionWithLacerteId1.arg0);
            // The password is remembered so later calls can validate the session without sending
            // it.
            _AppPasswordUsed = createFirmSessionWithLacerteId1.arg1;
            createFirmSessionWithLacerteIdResponse response = new createFirmSessionWithLacerteIdResponse();
            response.@return = _Session;
            return response;
        }

        public createFirmSessionWithPartyIdResponse CreateFirmSessionWithPartyId(createFirmSessionWithPartyId createFirmSessionWithPartyId1)
        {
            CheckAppId(createFirmSessionWithPartyId1.arg0);
            CheckAppPassword(createFirmSessionWithPartyId1.arg1);
            CreateSession(createFirmSessionWithPartyId1.arg0);
            _AppPasswordUsed = createFirmSessionWithPartyId1.arg1;
            createFirmSessionWithPartyIdResponse response = new createFirmSessionWithPartyIdResponse();
            response.@return = _Session;
            return response;
        }

        /// <summary>
        /// ValidateSession reads _Session directly, so calling it before a session was created
        /// throws.
        /// </summary>
        public validateSessionResponse ValidateSession(validateSession validateSession1)
        {
            CheckAppPassword(validateSession1.arg1);
            bool retVal = true;
            retVal = retVal && (validateSession1.arg0.ACSAppId == _Session.ACSAppId);
            retVal = retVal && (validateSession1.arg0.ACSFirmId == ACSMockDataStore.ACSFirmId);
            retVal = retVal && (validateSession1.arg0.ACSSessionId == _Session.ACSSessionId);
            retVal = retVal && (validateSession1.arg0.ACSTicket == _Session.ACSTicket);
            retVal = retVal && (validateSession1.arg0.ACSUserId == _Session.ACSUserId);
            retVal = retVal && (validateSession1.arg0.IAMAuthId == _Session.IAMAuthId);
            retVal = retVal && (validateSession1.arg0.IAMRealmId == _Session.IAMRealmId);
            retVal = retVal && (validateSession1.arg0.IAMTicket == _Session.IAMTicket);
            // DateTime is a value type and AddMinutes returns a new value, so the result is
            // assigned back to expires.
            DateTime expires = validateSession1.arg0.issued;
            expires = expires.AddMinutes(ServiceProxyFactory.Settings.ACSSessionDuration);
            // This result is true only when that time is later than the current UTC time.
            retVal = retVal && (expires > DateTime.Now.ToUniversalTime());

            validateSessionResponse response = new validateSessionResponse();
            response.@return = retVal;
            response.returnSpecified = true;
            return response;
        }

        public renewSessionResponse RenewSession(renewSession renewSession1)
        {
            CheckAppPassword(renewSession1.arg1);
            if (_Session != null)
            {
                _Session.IAMTicketLastValidated = DateTime.Now.ToUniversalTime();
                // Only the last validated time is refreshed; the issued time and ids stay the
                // same.
                _Session.IAMTicketLastValidated = DateTime.Now.ToUniversalTime();
            }
            renewSessionResponse response = new renewSessionResponse();
            response.@return = _Session;
            return response;
        }

        public getEntitlementByOfferingCodeResponse GetEntitlementByOfferingCode(getEntitlementByOfferingCode getEntitlementByOfferingCode1)
        {
            validateSession validateSessionArgs = new validateSession();
            validateSessionArgs.arg0 = getEntitlementByOfferingCode1.arg0;
            // The stored password is used, so these calls depend on a session request having run
            // first.
            validateSessionArgs.arg1 = _AppPasswordUsed;
            bool validSession = ((IACSService)this).ValidateSession(validateSessionArgs).@return;
            if (!validSession)
            {
                throw new Exception("Invalid SessionContext.");
            }
            getEntitlementByOfferingCodeResponse response = new getEntitlementByOfferingCodeResponse();
            response.@return = GetMockEntitlement();
            return response;
        }

        public getEntitlementByEntitlementIdResponse GetEntitlementByEntitlementId(getEntitlementByEntitlementId getEntitlementByEntitlementId1)
        {
            validateSession validateSessionArgs = new validateSession();
            validateSessionArgs.arg0 = getEntitlementByEntitlementId1.arg0;
            validateSessionArgs.arg1 = _AppPasswordUsed;
            bool validSession = ((IACSService)this).ValidateSession(validateSessionArgs).@return;
            if (!validSession)
            {
                throw new Exception("Invalid SessionContext.");
            }
            getEntitlementByEntitlementIdResponse response = new getEntitlementByEntitlementIdResponse();
            response.@return = GetMockEntitlement();
            return response;
        }

        public getClientBySSNResponse GetClientBySSN(getClientBySSN getClientBySSN1)
        {
            validateSession validateSessionArgs = new validateSession();
            validateSessionArgs.arg0 = getClientBySSN1.arg0;
            validateSessionArgs.arg1 = _AppPasswordUsed;
            bool validSession = ((IACSService)this).ValidateSession(validateSessionArgs).@return;
            if (!validSession)
            {
                throw new Exception("Invalid SessionContext.");
            }

            // iterate the contents of the ACSDataStore until we get a match, then return it or null
            acsClientDTO retClient = null;
            // The first client whose SSN matches is returned, and null comes back when none does.
            foreach (acsClientDTO client in ACSMockDataStore.ClientList.Values)
            {
                if (client.person.SSN == getClientBySSN1.arg1)
                {
                    retClient = client;
                    break;
                }
            }
            getClientBySSNResponse response = new getClientBySSNResponse();
            response.@return = retClient;
            return response;
        }

        public addUpdateClientResponse AddUpdateClient(addUpdateClient addUpdateClient1)
        {
            validateSession validateSessionArgs = new validateSession();
            validateSessionArgs.arg0 = addUpdateClient1.arg0;
            validateSessionArgs.arg1 = _AppPasswordUsed;
            bool validSession = ((IACSService)this).ValidateSession(validateSessionArgs).@return;
            if (!validSession)
            {
                throw new Exception("Invalid SessionContext.");
            }

            // Check the data store for update, if no match then create a new one.
            acsClientDTO updatedClient = null;
            // A null or unknown entity id creates a new client under a new GUID, ignoring any id
            // the caller passed.
            if (addUpdateClient1.arg1.entityId == null || !ACSMockDataStore.ClientList.TryGetValue(addUpdateClient1.arg1.entityId, out updatedClient))
            {
                updatedClient = new acsClientDTO();
                updatedClient.entityId = System.Guid.NewGuid().ToString();
                updatedClient.person = new acsPersonDTO();
                updatedClient.person.entityId = System.Guid.NewGuid().ToString();
                ACSMockDataStore.ClientList.Add(updatedClient.entityId, updatedClient);
            }

            // Copy the relevant changes to the new updated client.
            if (!addUpdateClient1.arg1.createdSpecified)
            {
                updatedClient.created = DateTime.Now.ToUniversalTime();
                updatedClient.createdSpecified = true;
            }
            else
            {
                updatedClient.created = addUpdateClient1.arg1.created;
                updatedClient.createdSpecified = addUpdateClient1.arg1.createdSpecified;
            }
            // Only these person fields are copied; other fields of the passed client are ignored.
            updatedClient.person.addresses = addUpdateClient1.arg1.person.addresses;
            updatedClient.person.authId = addUpdateClient1.arg1.person.authId;
            updatedClient.person.emailAddress = addUpdateClient1.arg1.person.emailAddress;
            updatedClient.person.firstName = addUpdateClient1.arg1.person.firstName;
            updatedClient.person.lastName = addUpdateClient1.arg1.person.lastName;
            updatedClient.person.SSN = addUpdateClient1.arg1.person.SSN;

            // Set the response payload
            addUpdateClientResponse response = new addUpdateClientResponse();
            response.@return = updatedClient;
            return response;
        }

        public addUpdateDocumentResponse AddUpdateDocument(addUpdateDocument addUpdateDocument1)
        {
            validateSession validateSessionArgs = new validateSession();
            validateSessionArgs.arg0 = addUpdateDocument1.arg0;
            validateSessionArgs.arg1 = _AppPasswordUsed;
            bool validSession = ((IACSService)this).ValidateSession(validateSessionArgs).@return;
            if (!validSession)
            {
                throw new Exception("Invalid SessionContext.");
            }
            acsDocumentDTO updatedDocument = null;
            // See if the user is passing an updated document
            if (!ACSMockDataStore.DocList.TryGetValue(addUpdateDocument1.arg1.entityId, out updatedDocument))
            {
                throw new Exception("Invalid Document Id specified on AddUpdateDocument.");
            }
            // Only the stored record changes; the file on disk keeps its name and contents.
            updatedDocument.size = addUpdateDocument1.arg1.size;
            updatedDocument.type = addUpdateDocument1.arg1.type;
            updatedDocument.description = addUpdateDocument1.arg1.description;

            addUpdateDocumentResponse response = new addUpdateDocumentResponse();
            response.@return = updatedDocument;
            return response;
        }

        public getDocumentByDocumentIdResponse GetDocumentByDocumentId(getDocumentByDocumentId getDocumentByDocumentId1)
        {
            validateSession validateSessionArgs = new validateSession();
            validateSessionArgs.arg0 = getDocumentByDocumentId1.arg0;
            validateSessionArgs.arg1 = _AppPasswordUsed;
            bool validSession = ((IACSService)this).ValidateSession(validateSessionArgs).@return;
            if (!validSession)
            {
                throw new Exception("Invalid SessionContext.");
            }
            acsDocumentDTO returnDocument = null;
            // See if the user is passing an updated document
            if (!ACSMockDataStore.DocList.TryGetValue(getDocumentByDocumentId1.arg1, out returnDocument))
            {
                throw new Exception("Invalid Document Id specified on GetDocumentByDocumentId.");
            }
            getDocumentByDocumentIdResponse response = new getDocumentByDocumentIdResponse();
            response.@return = returnDocument;
            return response;
         }


        /***** INTERNAL MOCK STREAMING Methods ******/
        /// <summary>
        /// UploadDocument is here as a separate implementation from 3rd Party 
        /// to mock the file streaming.  Since we consolidated the service methods
        /// so we can transfer the needed workstation handler details to ACS.  Only
        /// used internally to mock the upload streaming process.
        /// </summary>
        /// <param name="fileName"></param>
        /// <param name="docDescription"></param>
        /// <param name="docType"></param>
        /// <param name="documentStream"></param>
        /// <returns></returns>
        public string UploadDocument(acsSessionContextDTO sessionContext, string fileName, string docDescription, string docType, Stream documentStream)
        {
            return ACSMockDataStore.UploadDocument(fileName, docDescription, docType, documentStream);
        }

        /// <summary>
        /// DownloadDocument is here as a separate implementation from 3rd Party 
        /// to mock the file streaming.  Since we consolidated the service methods
        /// so we can transfer the needed workstation handler details to ACS.
        /// </summary>
        /// <param name="documentId"></param>
        /// <returns></returns>
        public Stream DownloadDocument(acsSessionContextDTO sessionContext, string documentId)
        {
            return ACSMockDataStore.DownloadDocument(documentId);
        }
        #endregion
    }
}
