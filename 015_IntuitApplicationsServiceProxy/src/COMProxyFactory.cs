/*
 * Declares the COM-facing counterparts of the proxy interfaces. Collections are reached through
 * count properties and get-by-index or add methods, next to or instead of the generic lists.
 * Several interfaces add getNativeInterface, which returns the underlying .NET proxy so it can be
 * passed to .NET code. Interfaces marked ComVisible with a Guid and InterfaceIsDual keep a fixed
 * COM identity. ICOMServiceProxyFactory is the entry point whose Create methods hand out each of
 * the other kinds.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using Intuit.Applications.ServiceProxy;
using Intuit.Applications.ServiceProxy.ACS;

namespace Intuit.Applications.ServiceProxy
{
    #region ICOMLicenseProxy
    /// <summary>
    /// The license as seen from COM: the authenticating product and a customer id.
    /// getNativeInterface yields the ILicenseProxy form used on the .NET side.
    /// </summary>
    [Guid("E54F194E-9C56-440b-A5D9-77E5948CEE2E")]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    [ComVisible(true)]
    public interface ICOMLicenseProxy
    {
        AuthenticatingProduct Product { get; set; }
        string CustomerId { get; set; }
        ILicenseProxy getNativeInterface { get; }
    }
    #endregion

    #region ICOMStatusQueryProxy
    /// <summary>
    /// Declares no COM attributes. It mirrors IStatusQueryProxy, with each of the three id lists
    /// also readable by count and index. addAdapterId is the one add method.
    /// </summary>
    public interface ICOMStatusQueryProxy
    {
        DESJobStatus Status { get; set; }
        IList<string> JobIds { get; }
        IList<string> AdapterIds { get; }
        IList<string> ClientIds { get; }

        int getJobIdsCount { get; }
        int getAdapterIdsCount { get; }
        int getClientIdsCount { get; }

        void addAdapterId(string adapterId);
        string getJobId(int index);
        string getAdapterId(int index);
        string getClientId(int index);

        IStatusQueryProxy getNativeInterface { get; }
    }
    #endregion

    #region ICOMSettingsProxy
    /// <summary>
    /// The same settings as ISettingsProxy, published to COM under a fixed GUID.
    /// ConnectivityTimeout is in seconds, as ACSServiceFactory converts it to milliseconds.
    /// </summary>
    [Guid("02593FB8-0E15-4dbd-983A-D6AF3D91EE97")]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    [ComVisible(true)]
    public interface ICOMSettingsProxy
    {
        #region Properties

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
        bool ACSMockService { get; set; }

        string DESServiceUrl { get; set; }
        
        string DESAdapterId { get; set; }
        bool DESMockService { get; set; }
        string DESMockResultExt { get; set; }

        #endregion
        #region Internal Properties
        /// <summary>
        /// Signature and SignatureDate are the pair ServiceProxyFactory.CreateServiceProxy checks
        /// against each other; both must be set before a service proxy can be created.
        /// </summary>
        int[] Signature { get; set; }
        DateTime SignatureDate { get; set; }
        #endregion
    }

    #endregion

    #region ICOMAddressProxy
    /// <summary>
    /// Address fields as in IAddressProxy. getNativeInterface returns the underlying address for
    /// .NET calls.
    /// </summary>
    public interface ICOMAddressProxy
    {
        #region Properties

        string AddressId { get; set; }
      
        string Address { get; set; }
    
        string City { get; set; }
   
        string State { get; set; }

        string ZipCode { get; set; }

        #endregion Properties
        IAddressProxy getNativeInterface { get; }
    }

    #endregion

    #region ICOMPersonProxy
    /// <summary>
    /// Replaces IPersonProxy's Addresses list with addressCount, getAddress and addAddress, which
    /// take and return COM address wrappers. It has no getNativeInterface of its own.
    /// </summary>
    public interface ICOMPersonProxy
    {
        #region Methods
        void addAddress(ICOMAddressProxy address);
        #endregion

        #region Properties
        string PersonId { get; set; }
        string SSN { get; set; }
        string FirstName { get; set; }
        string LastName { get; set; }
        string EmailAddress { get; set; }
        string PhoneNumber { get; set; }
        int addressCount { get;}

        #endregion Properties
    
        ICOMAddressProxy getAddress(int index);
    }
    #endregion

    #region ICOMClientProxy
    /// <summary>
    /// Person is get-only, as in IClientProxy: callers edit the person in place and cannot assign a
    /// different one.
    /// </summary>
    [ComVisible(true)]
    [Guid("8A53FDCB-230A-43fc-8B05-447454EF70B3")]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface ICOMClientProxy
    {
        #region Properties
        string ClientId { get; set; }
        ICOMPersonProxy Person { get; }
        #endregion Properties

        IClientProxy getNativeInterface { get; }
    }


    #endregion

    #region ICOMDocumentProxy
    /// <summary>
    /// Same document fields as IDocumentProxy. getData returns a string alongside the Data stream,
    /// and getNativeInterface returns the IDocumentProxy form.
    /// </summary>
    public interface ICOMDocumentProxy
    {
        #region Properties
        string DocumentId { get; set; }
        string FileName { get; set; }
        long Size { get; set; }
        string Description { get; set; }
        string MimeType { get; set; }
        System.IO.Stream Data { get; set; }
        #endregion Properties

        string getData();
        IDocumentProxy getNativeInterface { get; }
    }
    #endregion

    #region ICOMActivityProxy
    /// <summary>
    /// The same five members as IActivityProxy; COMActivityProxy implements it by forwarding each
    /// one.
    /// </summary>
    public interface ICOMActivityProxy
    {
        #region Properties
        string ActivityId { get; set; }
        string Description { get; set; }
        string Notes { get; set; }
        acsOrigin Source { get; set; }
        acsActivityType Type { get; set; }
        #endregion Properties
    }
    #endregion

    #region ICOMServiceProxyFactory
    /// <summary>
    /// One Create method per COM proxy kind plus the shared Settings. Unlike the static
    /// ServiceProxyFactory, this is an interface, so a COM client calls it on an instance.
    /// </summary>
    [Guid("DD246AA5-20B3-4ed0-8881-F7C1FFD1D188")]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    [ComVisible(true)]
    public interface ICOMServiceProxyFactory
    {
        ICOMSettingsProxy Settings { get; }
        ICOMServiceProxy CreateServiceProxy();
        ICOMLicenseProxy CreateLicenseProxy();
        ICOMClientProxy CreateClientProxy();
        ICOMAddressProxy CreateAddressProxy();
        ICOMDocumentProxy CreateDocumentProxy();
        ICOMJobProxy CreateJobProxy();
        ICOMInviteProxy CreateInviteProxy();
        ICOMInviteClientProxy CreateInviteClientProxy();
        ICOMStatusQueryProxy CreateStatusQueryProxy();
        ICOMEntitlementProxy CreateEntitlementProxy();
        ICOMActivityProxy CreateActivityProxy();
    }
    #endregion

    #region ICOMServiceProxy
    /// <summary>
    /// COM form of IServiceProxy, taking and returning COM wrappers instead of the .NET proxy
    /// interfaces. GetJobStatuses returns an ICOMJobListProxy where IServiceProxy returns
    /// IList&lt;IJobProxy&gt;.
    /// </summary>
    [ComVisible(true)]
    [Guid("1B57A489-2580-4c63-9A77-4F4A23D68179")]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface ICOMServiceProxy
    {
        string Name { get; }
        string Version { get; }
        bool Available();
        void Authenticate(ICOMLicenseProxy licenseProxy);
        ICOMEntitlementProxy GetEntitlementById(string entitlementId);
        ICOMEntitlementProxy GetEntitlementByOffering(string offeringCode);
        bool ClientExists(string SSN);
        ICOMClientProxy GetExistingClientBySSN(string SSN);
        ICOMDocumentProxy UploadDocument(string clientId, ICOMDocumentProxy docProxy);
        ICOMDocumentProxy DownloadDocument(string documentId);
        ICOMClientProxy AddUpdateClient(ICOMClientProxy clientProxy);
        ICOMJobProxy SubmitJob(ICOMJobProxy jobProxy);
        ICOMJobProxy DownloadJob(string jobId);
        void MarkJobDownloaded(string jobId);
        void MarkJobDownloaded(System.Collections.Generic.IList<string> jobIds);
        ICOMJobProxy GetJobStatus(string jobId);
        COM.ICOMJobListProxy GetJobStatuses(ICOMStatusQueryProxy statusQuery);
        ICOMInviteUsersResponseProxy InviteUsers(ICOMInviteProxy inviteProxy);
        /// <summary>
        /// This is a delegate property, not an event, so assigning it replaces any handler set
        /// before.
        /// </summary>
        UnhandledExceptionEventHandler ServiceException { get; set; }
    }
    #endregion
}
