using System;
using System.Runtime.InteropServices;

namespace Intuit.Applications.ServiceProxy
{
    /// <summary>
    /// General service proxy factory.
    /// </summary>
    [ComVisible(true)]
    [Guid("19E23B88-9F63-4fd6-8356-6A294E6C0A47")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComSourceInterfaces(typeof(ICOMServiceProxyFactory))]
    public class COMServiceProxyFactory : ICOMServiceProxyFactory
    {
        /// <summary>
        /// Static, so every COM factory instance hands out the same settings object.
        /// </summary>
        private static ICOMSettingsProxy _Settings = new COMSettingsProxy();

        /// <summary>
        /// General service proxy settings.
        /// </summary>
        public ICOMSettingsProxy Settings {
            get {
                return _Settings;
            }
        }

        /// <summary>
        /// Create an instance of a Service proxy.
        /// </summary>
        /// <returns>A Service proxy.</returns>
        public ICOMServiceProxy CreateServiceProxy()
        {
            // Each Create method builds a new core object and wraps it in its COM adapter. Nothing
            // is cached.
            return new COMServiceProxy(ServiceProxyFactory.CreateServiceProxy());
        }

        /// <summary>
        /// Create an instance of a License proxy.
        /// </summary>
        /// <returns>A License proxy.</returns>
        public ICOMLicenseProxy CreateLicenseProxy()
        {
            return new COMLicenseProxy(ServiceProxyFactory.CreateLicense());
        }

        /// <summary>
        /// Create an instance of a Client proxy.
        /// </summary>
        /// <returns>A Client proxy.</returns>
        public ICOMClientProxy CreateClientProxy()
        {
            return new COMClientProxy(ServiceProxyFactory.CreateClient());
        }

        /// <summary>
        /// Create an instance of a Address proxy.
        /// </summary>
        /// <returns>A Address proxy.</returns>
        public ICOMAddressProxy CreateAddressProxy()
        {
            return new COMAddressProxy(ServiceProxyFactory.CreateAddress());
        }

        /// <summary>
        /// Create an instance of a Document proxy.
        /// </summary>
        /// <returns>A Document proxy.</returns>
        public ICOMDocumentProxy CreateDocumentProxy()
        {
            return new COMDocumentProxy(ServiceProxyFactory.CreateDocument());
        }

        /// <summary>
        /// Create an instance of a Job proxy.
        /// </summary>
        /// <returns>A Job proxy.</returns>
        public ICOMJobProxy CreateJobProxy()
        {
            return new COMJobProxy(ServiceProxyFactory.CreateJob());
        }

        /// <summary>
        /// Create an instance of a Invite proxy.
        /// </summary>
        /// <returns>A Invite proxy.</returns>
        public ICOMInviteProxy CreateInviteProxy()
        {
            return new COMInviteProxy(ServiceProxyFactory.CreateInvite());
        }

        /// <summary>
        /// Create an instance of a InviteClient proxy.
        /// </summary>
        /// <returns>A InviteClient proxy.</returns>
        public ICOMInviteClientProxy CreateInviteClientProxy()
        {
            return new COMInviteClientProxy(ServiceProxyFactory.CreateInviteClient());
        }

        /// <summary>
        /// Create an instance of a StatusQuert proxy.
        /// </summary>
        /// <returns>A StatusQuery proxy.</returns>
        public ICOMStatusQueryProxy CreateStatusQueryProxy()
        {
            return new COMStatusQueryProxy(ServiceProxyFactory.CreateStatusQuery());
        }

        /// <summary>
        /// Create an instance of a Entitlement proxy.
        /// </summary>
        /// <returns>A Entitlement proxy.</returns>
        public ICOMEntitlementProxy CreateEntitlementProxy()
        {
            return new COMEntitlementProxy(ServiceProxyFactory.CreateEntitlement());
        }

        /// <summary>
        /// Create an instance of a Activity proxy.
        /// </summary>
        /// <returns>A Activity proxy.</returns>
        public ICOMActivityProxy CreateActivityProxy()
        {
            return new COMActivityProxy(ServiceProxyFactory.CreateActivity());
        }
    }
}
