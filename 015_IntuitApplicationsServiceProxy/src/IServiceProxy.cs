/*
 * Declares the .NET proxy interfaces the service layer exchanges: settings, license, client with
 * person and addresses, documents, activities, entitlements, jobs, invitations and the service
 * proxy itself. Most are property bags. IServiceProxy holds the operations, taking and returning
 * the other interfaces. Some types here have ICOM twins declared beside them, such as ICOMJobProxy
 * and the invite types; these carry COM attributes and use index or key methods in place of lists
 * and dictionaries.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using Intuit.Applications.ServiceProxy.ACS;

namespace Intuit.Applications.ServiceProxy
{
    #region ILicenseProxy

   /// <summary>
   /// Names who is authenticating: an AuthenticatingProduct value and a customer id.
   /// IServiceProxy.Authenticate takes one, and ACSServiceFactory keeps one in its static License.
   /// </summary>
   public interface ILicenseProxy
    {
        AuthenticatingProduct Product { get; set; }
        string CustomerId { get; set; }
    }

    #endregion LicenseProxy

    #region ISettingsProxy
    /// <summary>
    /// ServiceProxyFactory holds the one shared instance. CreateServiceProxy requires ACSAppId,
    /// ACSAppPassword, ACSServiceUrl, DESServiceUrl and DESAdapterId to be non-empty.
    /// </summary>
    public interface ISettingsProxy
    {
        #region Properties
        /// <summary>
        /// ConnectivityTimeout is in seconds: ACSServiceFactory multiplies it by 1000, so 30
        /// becomes a 30000 ms web-client timeout.
        /// </summary>
        int ConnectivityTimeout { get; set; }
        int DownloadTimeout { get; set; }
        int UploadTimeout { get; set; }

        string ACSServiceUrl { get; set; }
        int ACSSessionDuration { get; set; }
        int ACSRenewThreshhold { get; set; }
        string ACSAppId { get; set; }
        string ACSAppPassword { get; set; }
        string ACSUploadServiceUrl { get; set; }
        string ACSDownloadServiceUrl { get; set; }
        int ACSTransferBufferSize { get; set; }
        /// <summary>
        /// When true, ACSServiceFactory returns a mock instead of a client for ACSServiceUrl and
        /// skips its URL check.
        /// </summary>
        bool ACSMockService { get; set; }

        string DESServiceUrl { get; set; }
        string DESAdapterId { get; set; }
        bool DESMockService { get; set; }
        string DESMockResultExt { get; set; }

        /// <summary>
        /// Checked together by ServiceProxyFactory: Signature must be non-empty and SignatureDate
        /// must differ from DateTime.MinValue. The signature must also match the value derived from
        /// that date.
        /// </summary>
        int[] Signature { get; set; }
        DateTime SignatureDate { get; set; }
        #endregion Properties
    }
    #endregion Settings

    #region IClientProxy         
    /// <summary>
    /// Person is get-only: the client owns its person, and callers change its fields in place.
    /// </summary>
    public interface IClientProxy
    {
        #region Properties
        string ClientId { get; set; }
        IPersonProxy Person { get; }
        #endregion Properties
    }
    #endregion Client

    #region IPerson
    /// <summary>
    /// Addresses is get-only, but the list itself can be changed; in PersonProxy it is the person's
    /// own list, so adding to it adds an address.
    /// </summary>
    public interface IPersonProxy
    {
        #region Properties
        string PersonId{get;set;}
        string SSN {get;set;}
        string FirstName {get;set;}
        string LastName {get;set;}
        string EmailAddress {get;set;}
        string PhoneNumber {get;set;}
        IList<IAddressProxy> Addresses { get; }
        #endregion Properties
    }

    #endregion Person

    #region IAddressProxy
    public interface IAddressProxy
    {
        #region Properties
        string AddressId {get;set;}
        string Address {get;set;}
        string City {get;set;}
        string State {get;set;}
        string ZipCode {get;set;}
        #endregion Properties
    }

    #endregion Address

  #region IDocumentProxy
    /// <summary>
    /// Data holds the content as a stream, and GetContentAsString returns content as a string. Size
    /// is a long.
    /// </summary>
    public interface IDocumentProxy
    {
        #region Properties
        string DocumentId {get;set;}
        string FileName {get;set;}
        long Size {get;set;}
        string Description { get;set;}
        string MimeType { get;set;}
        System.IO.Stream Data { get;set; }
      #endregion Properties
      #region Public Methods
     string GetContentAsString();
      #endregion Public Methods
    }
  #endregion
    #region IActivityProxy
    /// <summary>
    /// Source and Type use the ACS enums acsOrigin and acsActivityType directly.
    /// </summary>
    public interface IActivityProxy
    {
        #region Properties
        string ActivityId { get; set; }
        string Description { get; set; }
        string Notes { get; set; }
        acsOrigin Source { get; set; }
        acsActivityType Type { get; set; }
        #endregion Properties
    }
    #endregion Activity

    #region IEntitlementProxy
    /// <summary>
    /// Activities is get-only, so callers fill the existing list rather than replace it.
    /// </summary>
    public interface IEntitlementProxy
    {
        #region Properties
        string EntitlementId { get; set; }
        acsEntitlementState EntitlementState { get; set; }
        DateTime StartDate { get; set; }
        string OrderNumber { get; set; }
        string ContractId { get; set; }
        DateTime ContractChangeDate { get; set; }
        int Duration { get; set; }
        acsContractState ContractState { get; set; }
        IList<IActivityProxy> Activities { get; }
        #endregion Properties
    }

    #endregion Entitlement

    #region IJobProxy
    /// <summary>
    /// COM form of IJobProxy. ExtraInfo becomes getExtraInfo(key), and result documents are also
    /// reachable by count and index, each wrapped as an ICOMDocumentProxy. The input and result
    /// lists stay exposed as generic ILists.
    /// </summary>
    [Guid("B21D2049-1A21-46bb-A46F-407816917FBD")]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    [ComVisible(true)]
    public interface ICOMJobProxy
    {
        #region Job Properties

        string JobId {get;set;}
        string ClientId {get;set;}
        string EngagementId {get;set;}
        string ProcessingType {get;set;}
        DateTime SubmittedTime { get;set; }
        DESJobStatus Status {get;set;}
        int ErrorCode { get;set; }
        int TryCount { get;set; }
        IList<IDocumentProxy> InputDocuments { get; }
        IList<IDocumentProxy> ResultDocuments { get; }
        string getExtraInfo(string key);
        
        int getResultDocumentCount{get;}
        ICOMDocumentProxy getResultDocument(int index);
        
        IJobProxy getNativeInterface {get;}
        #endregion Job Properties     
    }
    
    /// <summary>
    /// The lists and ExtraInfo are get-only: callers fill the collections the job already holds.
    /// </summary>
    public interface IJobProxy
    {
        #region Job Properties

        string JobId {get;set;}
        string ClientId {get;set;}
        string EngagementId {get;set;}
        string ProcessingType {get;set;}
        DateTime SubmittedTime { get;set; }
        /// <summary>
        /// DESJobStatus is a flags enum, so bits combine: SUBMITTED (4) with RECEIVEDRESULTS (8)
        /// reads back as 12.
        /// </summary>
        DESJobStatus Status {get;set;}
        int ErrorCode { get;set; }
        int TryCount { get;set; }
        IDictionary<string,string> ExtraInfo { get;}
        IList<IDocumentProxy> InputDocuments { get; }
        IList<IDocumentProxy> ResultDocuments { get; }
        #endregion Job Properties     
    }
    #endregion IJobProxy

    #region InviteProxy

    /// <summary>
    /// Invitees are added to the get-only ClientsToInvite list. IServiceProxy.InviteUsers takes the
    /// whole invite and returns an IInviteUsersResponseProxy.
    /// </summary>
    public interface IInviteProxy
    {
        #region Invite Properties
        string FirmName { get;set;}
        string FromEmailAddress { get;set; }
        string ReplyToEmailAddress { get;set; }
        string EmailSubject { get;set;}
        string EmailTemplate { get;set;}
        IList<IInviteClientProxy> ClientsToInvite { get; }
        #endregion Invite Properties     
    }

    /// <summary>
    /// The invitee list is reached through ClientsToInviteCount, addClient and getClient in place
    /// of ClientsToInvite.
    /// </summary>
    [Guid("1EC472A7-1E36-4030-810C-AE992016A2BB")]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    [ComVisible(true)]
    public interface ICOMInviteProxy
    {
        #region Invite Properties
        string FirmName { get;set;}
        string FromEmailAddress { get;set; }
        string ReplyToEmailAddress { get;set; }
        string EmailSubject { get;set;}
        string EmailTemplate { get;set;}
        int ClientsToInviteCount { get;}
        void addClient(ICOMInviteClientProxy Client);
        ICOMInviteClientProxy getClient(int index);
        IInviteProxy getNativeInterface { get; }
        #endregion Invite Properties     
    }

    #endregion InviteProxy

    #region InviteClientProxy

    /// <summary>
    /// Params is a get-only string dictionary of extra values for one invitee; the COM twin adds to
    /// it only through addParams.
    /// </summary>
    public interface IInviteClientProxy
    {
        #region Invite Properties
        string FirstName { get;set;}
        string LastName { get;set; }
        string EmailAddress { get;set; }
        string Ssn { get;set;}
        string ZipCode { get; set;}
        IDictionary<string,string> Params { get; }
        #endregion Invite Properties     
    }

    [Guid("EDE913AE-E2D2-47cc-860E-8866D5504B60")]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    [ComVisible(true)]
    public interface ICOMInviteClientProxy
    {
        #region Invite Properties
        string FirstName { get;set;}
        string LastName { get;set; }
        string EmailAddress { get;set; }
        string Ssn { get;set;}
        string ZipCode { get; set;}
        void addParams(string key, string value);
        IInviteClientProxy getNativeInterface { get; }
        #endregion Invite Properties     
    }

    /// <summary>
    /// All three response fields are strings, Status included.
    /// </summary>
    [Guid("688E6E34-1207-44ec-807F-EE6A904F2785")]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    [ComVisible(true)]
    public interface ICOMInviteUsersResponseProxy
    {
        #region Invite Properties
        string Status { get;set;}
        string RequestId { get;set; }
        string Message { get;set; }
        #endregion Invite Properties     
    }

    public interface IInviteUsersResponseProxy
    {
        #region Invite Properties
        string Status { get;set;}
        string RequestId { get;set; }
        string Message { get;set; }
        #endregion Invite Properties     
    }

    #endregion InviteClientProxy

    #region Service Proxy
    /// <summary>
    /// Operations on the remote services: availability, authentication, entitlements, clients,
    /// documents, jobs and invitations. ServiceProxyFactory.CreateServiceProxy returns one only
    /// after its settings and signature checks pass.
    /// </summary>
    public interface IServiceProxy
    {
        #region IServiceProxy
        string Name { get; }
        string Version { get; }
        bool Available();
        void Authenticate(ILicenseProxy licenseProxy);
        IEntitlementProxy GetEntitlementById(string entitlementId);
        IEntitlementProxy GetEntitlementByOffering(string offeringCode);
        bool ClientExists(string SSN);
        IClientProxy GetExistingClientBySSN(string SSN);
        IDocumentProxy UploadDocument(string clientId, IDocumentProxy docProxy);
        IDocumentProxy DownloadDocument(string documentId);
        IClientProxy AddUpdateClient(IClientProxy clientProxy);
        IJobProxy SubmitJob(IJobProxy jobProxy);
        IJobProxy DownloadJob(string jobId);
        void MarkJobDownloaded(string jobId);
        void MarkJobDownloaded(IList<string> jobIds);
        IJobProxy GetJobStatus(string jobId);
        /// <summary>
        /// The IStatusQueryProxy holds a DESJobStatus plus job, adapter and client id lists that
        /// describe which jobs to return.
        /// </summary>
        IList<IJobProxy> GetJobStatuses(IStatusQueryProxy statusQuery);
        IInviteUsersResponseProxy InviteUsers(IInviteProxy inviteProxy);
        /// <summary>
        /// A delegate property rather than an event, so each assignment replaces the previous
        /// handler.
        /// </summary>
        UnhandledExceptionEventHandler ServiceException { get; set; }
        #endregion  IServiceProxy
    }

    #endregion
}
