/*
 * Exposes a license object to COM callers. It holds the native ILicenseProxy passed to the
 * constructor and forwards every Product and CustomerId read and write straight to it, so it keeps
 * no state of its own.
 */
using System;
using System.Runtime.InteropServices;

namespace Intuit.Applications.ServiceProxy
{
    [Guid("C87F4E41-1673-4a97-ACF2-DA362C554981")]
    [ComVisible(true)]
    [ComSourceInterfaces(typeof(ICOMLicenseProxy))]
    [ClassInterface(ClassInterfaceType.None)]
    public class COMLicenseProxy : ICOMLicenseProxy
    {
        private ILicenseProxy m_LP;

        public COMLicenseProxy(ILicenseProxy LP)
        {
            this.m_LP = LP;
        }

        #region ICOMLicenseProxyMembers

        public AuthenticatingProduct Product
        {
            get { return m_LP.Product; }
            set { m_LP.Product = value; }
        }

        public string CustomerId
        {
            get { return m_LP.CustomerId; }
            set { m_LP.CustomerId = value; }
        }

        /// <summary>
        /// COMServiceProxy.Authenticate reads this so that the native service receives the wrapped
        /// object rather than the COM wrapper.
        /// </summary>
        public ILicenseProxy getNativeInterface
        {
            get { return m_LP; }
        }

        #endregion
    }
}
