/*
 * Every public member wraps one call to either _ACS or _DES in a try/catch and routes failures
 * through HandleException, choosing the service name that decides the exception type. When no
 * ServiceException handler is set, that call throws. When one is set, HandleException returns and
 * the member falls through to its null or false default, so callers with a handler must check for
 * that. The constructor links the two integration objects, and Authenticate sets the license both
 * depend on.
 */
using System;
using System.Collections.Generic;
using Intuit.Applications.ServiceProxy.ACS;
using Intuit.Applications.ServiceProxy.DES;

namespace Intuit.Applications.ServiceProxy
{
    /// <summary>
    /// The service proxy that ServiceProxyFactory hands out: clients, documents and entitlements go
    /// to ACS, jobs and invitations to DES, which works in the ACS session. Errors come out as
    /// ACSException or DESException, or go to ServiceException when a handler is set.
    /// </summary>
    internal class ServiceProxy : IServiceProxy
    {
        private ACSIntegration _ACS;
        private DESIntegration _DES;

        internal ServiceProxy()
        {
            _ACS = new ACSIntegration();
            _DES = new DESIntegration();
            // The handler reads this instance's _ACS, so DES gets whatever session that object
            // holds when DES raises the event.
            _DES.GetSessionContext += new ACSGetSessionContextEventHandler(GetACSSessionContext);
        }

        private ACS.acsSessionContextDTO GetACSSessionContext()
        {
            return _ACS.SessionContext;
        }

        /// <summary>
        /// Wraps an error of the named service and hands it to ServiceException, or throws it.
        /// </summary>
        private void HandleException(Exception ex, string service)
        {
            // An exception that is already a ServiceProxyException is passed on unwrapped, so it
            // is never wrapped twice.
            ServiceProxyException spex = ex as ServiceProxyException;
            if (spex == null)
            {
                string message = string.Format("{0} error: {1}", service, ex.Message);
                // For example, a message "Timeout" with service "DES" becomes a DESException with
                // message "DES error: Timeout" and the original as inner exception; any service
                // name other than "DES" gives an ACSException.
                spex = (service == "DES") ? (ServiceProxyException)new DESException(message, ex) : new ACSException(message, ex);
            }
            // With a handler set, the error is reported with IsTerminating false and this method
            // returns normally instead of throwing.
            if (ServiceException == null)
            {
                throw spex;
            }
            ServiceException(this, new UnhandledExceptionEventArgs(spex, false));
        }

        #region IServiceProxy Members

        public string Name
        {
            // Name and Version are read from the assembly that holds this class, not from either
            // service.
            get { return GetType().Assembly.GetName().Name; }
        }

        public string Version
        {
            get { return GetType().Assembly.GetName().Version.ToString(); }
        }

        public UnhandledExceptionEventHandler ServiceException { get; set; }

        /// <summary>
        /// True when a firm session can be had from ACS; Authenticate comes first.
        /// </summary>
        public bool Available()
        {
            try
            {
                // Any exception while getting the session counts as unavailable and is not passed
                // to HandleException or the ServiceException handler.
                return _ACS.SessionContext != null;
            }
            catch (Exception)
            {
                return false;
            }
        }

        public void Authenticate(ILicenseProxy licenseProxy)
        {
            try
            {
                if (licenseProxy == null)
                {
                    throw new ArgumentNullException("licenseProxy");
                }
                // The license is stored on the ACSServiceFactory type, so it is shared by every
                // ServiceProxy instance rather than held by this one.
                ACSServiceFactory.License = licenseProxy;
                // The session is read only so that any error in getting it comes out of
                // Authenticate; the value itself is discarded.
                ACS.acsSessionContextDTO sessionContext = _ACS.SessionContext;
            }
            catch (Exception ex) { HandleException(ex, "ACS"); }
        }

        public IEntitlementProxy GetEntitlementById(string entitlementId)
        {
            try { return _ACS.GetEntitlementById(entitlementId); }
            catch (Exception ex) { HandleException(ex, "ACS"); }
            // Reached only after HandleException returned, that is, when a ServiceException
            // handler is set; the same holds for the default returns below.
            return null;
        }

        public IEntitlementProxy GetEntitlementByOffering(string offeringCode)
        {
            try { return _ACS.GetEntitlementByOffering(offeringCode); }
            catch (Exception ex) { HandleException(ex, "ACS"); }
            return null;
        }

        public bool ClientExists(string SSN)
        {
            try { return _ACS.ClientExists(SSN); }
            catch (Exception ex) { HandleException(ex, "ACS"); }
            return false;
        }

        public IClientProxy GetExistingClientBySSN(string SSN)
        {
            try { return _ACS.GetExistingClientBySSN(SSN); }
            catch (Exception ex) { HandleException(ex, "ACS"); }
            return null;
        }

        public IClientProxy AddUpdateClient(IClientProxy clientProxy)
        {
            try { return _ACS.AddUpdateClient(clientProxy); }
            catch (Exception ex) { HandleException(ex, "ACS"); }
            return null;
        }

        public IDocumentProxy UploadDocument(string clientId, IDocumentProxy docProxy)
        {
            try { return _ACS.UploadDocument(clientId, docProxy); }
            catch (Exception ex) { HandleException(ex, "ACS"); }
            return null;
        }

        public IDocumentProxy DownloadDocument(string documentId)
        {
            try { return _ACS.DownloadDocument(documentId); }
            catch (Exception ex) { HandleException(ex, "ACS"); }
            return null;
        }

        public IJobProxy SubmitJob(IJobProxy jobProxy)
        {
            try { return _DES.SubmitJob(jobProxy); }
            catch (Exception ex) { HandleException(ex, "DES"); }
            return null;
        }

        /// <summary>
        /// Reads the job from DES and fills its result documents with their content from ACS.
        /// </summary>
        public IJobProxy DownloadJob(string jobId)
        {
            IJobProxy job;
            try { job = _DES.GetJobStatus(jobId); }
            catch (Exception ex) { HandleException(ex, "DES"); return null; }
            try
            {
                // Each result document gets the Data of a separately downloaded copy. The first
                // failure stops the loop and is reported as an ACS error, so no job is returned
                // even though DES succeeded.
                foreach (IDocumentProxy resultDocument in job.ResultDocuments)
                {
                    resultDocument.Data = _ACS.DownloadDocument(resultDocument.DocumentId).Data;
                }
                return job;
            }
            catch (Exception ex) { HandleException(ex, "ACS"); }
            return null;
        }

        public void MarkJobDownloaded(string jobId)
        {
            // A single id goes through the list overload as a one-item list, so both overloads
            // report errors the same way.
            MarkJobDownloaded(new List<string>() { jobId });
        }

        public void MarkJobDownloaded(IList<string> jobIds)
        {
            try { _DES.MarkJobDownloaded(jobIds); }
            catch (Exception ex) { HandleException(ex, "DES"); }
        }

        public IJobProxy GetJobStatus(string jobId)
        {
            try { return _DES.GetJobStatus(jobId); }
            catch (Exception ex) { HandleException(ex, "DES"); }
            return null;
        }

        public IList<IJobProxy> GetJobStatuses(IStatusQueryProxy statusQuery)
        {
            try { return _DES.GetJobStatuses(statusQuery); }
            catch (Exception ex) { HandleException(ex, "DES"); }
            return null;
        }

        public IInviteUsersResponseProxy InviteUsers(IInviteProxy inviteProxy)
        {
            try { return _DES.InviteUsers(inviteProxy); }
            catch (Exception ex) { HandleException(ex, "DES"); }
            return null;
        }

        #endregion
    }
}
