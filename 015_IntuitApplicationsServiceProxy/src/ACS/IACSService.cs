using System.IO;

namespace Intuit.Applications.ServiceProxy.ACS
{
    /// <summary>
    /// The ACS operations that ACSIntegration calls; implemented by the SOAP client (ACS) and by
    /// ACSMockService. The document streaming goes through the upload and download services
    /// rather than SOAP.
    /// </summary>
    internal interface IACSService
    {
        createFirmSessionWithLacerteIdResponse CreateFirmSessionWithLacerteId(createFirmSessionWithLacerteId createFirmSessionWithLacerteId1);
        createFirmSessionWithPartyIdResponse CreateFirmSessionWithPartyId(createFirmSessionWithPartyId createFirmSessionWithPartyId1);
        validateSessionResponse ValidateSession(validateSession validateSession1);
        renewSessionResponse RenewSession(renewSession renewSession1);
        getEntitlementByOfferingCodeResponse GetEntitlementByOfferingCode(getEntitlementByOfferingCode getEntitlementByOfferingCode1);
        getEntitlementByEntitlementIdResponse GetEntitlementByEntitlementId(getEntitlementByEntitlementId getEntitlementByEntitlementId1);
        getClientBySSNResponse GetClientBySSN(getClientBySSN getClientBySSN1);
        addUpdateClientResponse AddUpdateClient(addUpdateClient addUpdateClient1);
        addUpdateDocumentResponse AddUpdateDocument(addUpdateDocument addUpdateDocument1);
        getDocumentByDocumentIdResponse GetDocumentByDocumentId(getDocumentByDocumentId getDocumentByDocumentId1);
        string UploadDocument(acsSessionContextDTO sessionContext, string fileName, string docDescription, string docType, Stream documentStream);
        Stream DownloadDocument(acsSessionContextDTO sessionContext, string documentId);
    }

    /// <summary>
    /// State of the current firm session, as ACSIntegration works it out from the issue time,
    /// the session duration and the renew threshold.
    /// </summary>
    internal enum SessionState
    {
        Absent,
        Usable,
        Expiring,
        Expired
    }

    /// <summary>
    /// Hands DESIntegration the current ACS session context.
    /// </summary>
    internal delegate acsSessionContextDTO ACSGetSessionContextEventHandler();
}
