/*
 * Adapts a native IServiceProxy for COM callers. Each interface method forwards to the wrapped
 * service, unwraps COM arguments through their getNativeInterface property before the call, and
 * wraps any native result in the matching COM proxy. Every failure inside a call goes to
 * HandleException. It either raises a ServiceProxyException or, when a ServiceException handler
 * has been set, reports the error through that handler. In the second case the method carries on
 * past its catch block and returns false, null or nothing, so a COM caller that registers a
 * handler must check those values.
 */
using System;
using System.Runtime.InteropServices;
using System.Collections.Generic;

namespace Intuit.Applications.ServiceProxy
{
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
        /// Does nothing for a null exception. An exception that is already a ServiceProxyException
        /// passes through unchanged. Any other exception becomes the inner exception of a new one
        /// whose message names the service: with Name X and Version 2 it reads "X version 2 raised
        /// an undefined service exception."
        /// </summary>
        private void HandleException(Exception ex)
        {
            if (null != ex)
            {
                Exception tex = null;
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
                    // The false argument marks the error as not terminating the process, and the
                    // handler gets the exception through the args' ExceptionObject.
                    UnhandledExceptionEventArgs args = new UnhandledExceptionEventArgs(
                        tex, false);
                    ServiceException(this, args);
                }
                else
                {
                    // Reached only when no handler is set, so the exception travels back to
                    // whoever called the interface method.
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
        /// A COM caller sets this to receive errors instead of having them thrown. While it is
        /// null, which is the default, exceptions are thrown.
        /// </summary>
        public UnhandledExceptionEventHandler ServiceException
        {
            get;
            set;
        }

        /// <summary>
        /// The explicit interface methods from here on can be reached only through an
        /// ICOMServiceProxy reference, which is how COM sees this class.
        /// </summary>
        bool ICOMServiceProxy.Available()
        {
            try { return this.m_SP.Available(); }
            catch (Exception ex) { HandleException(ex); }
            // Reached only when HandleException passed the error to the handler instead of
            // throwing it.
            return false;
        }

        void ICOMServiceProxy.Authenticate(ICOMLicenseProxy licenseProxy)
        {
            // A null licenseProxy fails inside the try, so the resulting NullReferenceException is
            // wrapped and routed like any service error.
            try { this.m_SP.Authenticate(licenseProxy.getNativeInterface); }
            catch (Exception ex) { HandleException(ex); }
        }

        ICOMEntitlementProxy ICOMServiceProxy.GetEntitlementById(string entitlementId)
        {
            try { return new COMEntitlementProxy(this.m_SP.GetEntitlementById(entitlementId)); }
            catch (Exception ex) { HandleException(ex); }
            return null;
        }

        ICOMEntitlementProxy ICOMServiceProxy.GetEntitlementByOffering(string offeringCode)
        {
            try { return new COMEntitlementProxy(this.m_SP.GetEntitlementByOffering(offeringCode)); }
            catch (Exception ex) { HandleException(ex); }
            return null;
        }

        bool ICOMServiceProxy.ClientExists(string SSN)
        {
            try { return this.m_SP.ClientExists(SSN); }
            catch (Exception ex) { HandleException(ex); }
            return false;
        }

        ICOMClientProxy ICOMServiceProxy.GetExistingClientBySSN(string SSN)
        {
            try { return new COMClientProxy(this.m_SP.GetExistingClientBySSN(SSN)); }
            catch (Exception ex) { HandleException(ex); }
            return null;
        }

        ICOMClientProxy ICOMServiceProxy.AddUpdateClient(ICOMClientProxy clientProxy)
        {
            try { return new COMClientProxy(this.m_SP.AddUpdateClient(clientProxy.getNativeInterface)); }
            catch (Exception ex) { HandleException(ex); }
            return null;
        }

        ICOMDocumentProxy ICOMServiceProxy.UploadDocument(string clientId, ICOMDocumentProxy docProxy)
        {
            try { return new COMDocumentProxy(this.m_SP.UploadDocument(clientId, docProxy.getNativeInterface)); }
            catch (Exception ex) { HandleException(ex); }
            return null;
        }

        ICOMDocumentProxy ICOMServiceProxy.DownloadDocument(string documentId)
        {
            try { return new COMDocumentProxy(this.m_SP.DownloadDocument(documentId)); }
            catch (Exception ex) { HandleException(ex); }
            return null;
        }

        ICOMJobProxy ICOMServiceProxy.SubmitJob(ICOMJobProxy jobProxy)
        {
            try { return new COMJobProxy(this.m_SP.SubmitJob(jobProxy.getNativeInterface)); }
            catch (Exception ex) { HandleException(ex); }
            return null;
        }

        ICOMJobProxy ICOMServiceProxy.DownloadJob(string jobId)
        {
            try { return new COMJobProxy(this.m_SP.DownloadJob(jobId)); }
            catch (Exception ex) { HandleException(ex); }
            return null;
        }

        void ICOMServiceProxy.MarkJobDownloaded(string jobId)
        {
            try { this.m_SP.MarkJobDownloaded(jobId); }
            catch (Exception ex) { HandleException(ex); }
        }

        /// <summary>
        /// This overload marks several job ids at once and passes the list to the service as given.
        /// </summary>
        void ICOMServiceProxy.MarkJobDownloaded(IList<string> jobIds)
        {
            try { this.m_SP.MarkJobDownloaded(jobIds); }
            catch (Exception ex) { HandleException(ex); }
        }

        ICOMJobProxy ICOMServiceProxy.GetJobStatus(string jobId)
        {
            try { return new COMJobProxy(this.m_SP.GetJobStatus(jobId)); }
            catch (Exception ex) { HandleException(ex); }
            return null;
        }

        /// <summary>
        /// The job list wrapper comes from the COM namespace, unlike the other result wrappers
        /// here.
        /// </summary>
        COM.ICOMJobListProxy ICOMServiceProxy.GetJobStatuses(ICOMStatusQueryProxy statusQuery)
        {
            try { return new COM.COMJobListProxy(this.m_SP.GetJobStatuses(statusQuery.getNativeInterface)); }
            catch (Exception ex) { HandleException(ex); }
            return null;
        }

        ICOMInviteUsersResponseProxy ICOMServiceProxy.InviteUsers(ICOMInviteProxy inviteProxy)
        {
            try { return new COMInviteUsersResponseProxy(this.m_SP.InviteUsers(inviteProxy.getNativeInterface)); }
            catch (Exception ex) { HandleException(ex); }
            return null;
        }
        #endregion
        #region Attributes
        #endregion

        #endregion
    }
}
