using System;
using System.Runtime.InteropServices;
using System.Collections.Generic;

namespace Intuit.Applications.ServiceProxy
{
    /// <summary>
    /// COM-visible wrapper that exposes the native service proxy to COM callers and turns native
    /// results into their COM wrapper types.
    /// </summary>
    [Guid("C4B0286A-24EC-49ec-8BF8-F03786614C59")]
    [ComVisible(true)]
    [ComSourceInterfaces(typeof(ICOMServiceProxy))]
    [ClassInterface(ClassInterfaceType.None)]
    public class COMServiceProxy : ICOMServiceProxy
    {
        private IServiceProxy m_SP;

        public COMServiceProxy(IServiceProxy SP)
        {
            this.m_SP = SP;
        }

        /// <summary>
        /// Null input does nothing; any other exception is either handed to a registered
        /// ServiceException handler or thrown, never both.
        /// </summary>
        private void HandleException(Exception ex)
        {
            if (null != ex)
            {
                Exception tex = null;
                // ServiceProxyException instances pass through unchanged so their message is kept;
                // anything else is wrapped with the proxy name and version.
                if (ex is ServiceProxyException)
                {
                    tex = ex;
                }
                else
                {
                    tex = new ServiceProxyException(
                        string.Format("{0} version {1} raised an undefined service exception.",
                            this.Name, this.Version), ex);
                }

                //if a COM service exception has been registered, call it rather than raising the
                //exception
                if (null != this.ServiceException)
                {
                    // The false flag marks the exception as not terminating the runtime; the
                    // caller's handler decides what happens next.
                    UnhandledExceptionEventArgs args = new UnhandledExceptionEventArgs(
                        tex, false);
                    ServiceException(this, args);
                }
                else
                {
                    throw tex;
                }
            }
        }

        #region ICOMServiceProxyMembers

        #region Interface Methods
        public string Name
        {
            get { return this.m_SP.Name; }
        }

        public string Version
        {
            get { return this.m_SP.Version; }
        }

        /// <summary>
        /// When this is null, HandleException throws instead of reporting through the handler.
        /// </summary>
        public UnhandledExceptionEventHandler ServiceException
        {
            get;
            set;
        }

        bool ICOMServiceProxy.Available()
        {
            return this.m_SP.Available();
        }

        void ICOMServiceProxy.Authenticate(ICOMLicenseProxy licenseProxy)
        {
            // The native interface is unwrapped from the COM license wrapper before it is passed
            // to the native proxy, so licenseProxy must not be null.
            this.m_SP.Authenticate(licenseProxy.getNativeInterface);
        }

        ICOMEntitlementProxy ICOMServiceProxy.GetEntitlementById(string entitlementId)
        {
            // Every result is wrapped in a new COM object on each call, so callers never get the
            // same wrapper instance back twice.
            return new COMEntitlementProxy(this.m_SP.GetEntitlementById(entitlementId));
        }

        ICOMEntitlementProxy ICOMServiceProxy.GetEntitlementByOffering(string offeringCode)
        {
            return new COMEntitlementProxy(this.m_SP.GetEntitlementByOffering(offeringCode));
        }

        bool ICOMServiceProxy.ClientExists(string SSN)
        {
            return this.m_SP.ClientExists(SSN);
        }

        ICOMClientProxy ICOMServiceProxy.GetExistingClientBySSN(string SSN)
        {
            return new COMClientProxy(this.m_SP.GetExistingClientBySSN(SSN));
        }

        ICOMClientProxy ICOMServiceProxy.AddUpdateClient(ICOMClientProxy clientProxy)
        {
            return new COMClientProxy(this.m_SP.AddUpdateClient(clientProxy.getNativeInterface));
        }

        ICOMDocumentProxy ICOMServiceProxy.UploadDocument(string clientId, ICOMDocumentProxy docProxy)
        {
            return new COMDocumentProxy(this.m_SP.UploadDocument(clientId, docProxy.getNativeInterface));
        }

        ICOMDocumentProxy ICOMServiceProxy.DownloadDocument(string documentId)
        {
            return new COMDocumentProxy(this.m_SP.DownloadDocument(documentId));
        }

        ICOMJobProxy ICOMServiceProxy.SubmitJob(ICOMJobProxy jobProxy)
        {
            return new COMJobProxy(this.m_SP.SubmitJob(jobProxy.getNativeInterface));
        }

        ICOMJobProxy ICOMServiceProxy.DownloadJob(string jobId)
        {
            return new COMJobProxy(this.m_SP.DownloadJob(jobId));
        }

        void ICOMServiceProxy.MarkJobDownloaded(string jobId)
        {
            this.m_SP.MarkJobDownloaded(jobId);
        }

        /// <summary>
        /// COM callers can mark several jobs at once through this overload; it forwards the list as
        /// given.
        /// </summary>
        void ICOMServiceProxy.MarkJobDownloaded(IList<string> jobIds)
        {
            this.m_SP.MarkJobDownloaded(jobIds);
        }

        ICOMJobProxy ICOMServiceProxy.GetJobStatus(string jobId)
        {
            return new COMJobProxy(this.m_SP.GetJobStatus(jobId));
        }

        /// <summary>
        /// COM.COMJobListProxy comes from the COM sub-namespace, unlike the other wrappers here.
        /// </summary>
        COM.ICOMJobListProxy ICOMServiceProxy.GetJobStatuses(ICOMStatusQueryProxy statusQuery)
        {
            return new COM.COMJobListProxy(this.m_SP.GetJobStatuses(statusQuery.getNativeInterface));
        }

        ICOMInviteUsersResponseProxy ICOMServiceProxy.InviteUsers(ICOMInviteProxy inviteProxy)
        {
            return new COMInviteUsersResponseProxy(this.m_SP.InviteUsers(inviteProxy.getNativeInterface));
        }
        #endregion
        #region Attributes
        #endregion

        #endregion
    }
}
