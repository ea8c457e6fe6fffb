/*
 * Builds the DES web service client that DESIntegration uses, choosing between a mock and a SOAP
 * client from ServiceProxyFactory settings. The static Service property goes through a lazily
 * created singleton and calls GetDESService on every read, so each read returns a new service
 * object built from the current settings.
 */
using System;
using System.Diagnostics;

namespace Intuit.Applications.ServiceProxy.DES
{
    /// <summary>
    /// Service factory for the DES Service.
    /// </summary>
    internal sealed class DESServiceFactory
    {
        // Critical section lock.
        private static object _CriticalLock = new object();

        // Singleton instance.
        static private DESServiceFactory _Instance = null;

        /// <summary>
        /// Private constructor.
        /// </summary>
        private DESServiceFactory() { }

        /// <summary>
        /// Singleton accessor.
        /// </summary>
        static DESServiceFactory Instance
        {
            get
            {
                if (_Instance == null)
                {
                    lock (_CriticalLock)
                    {
                        _Instance = new DESServiceFactory();
                    }
                }
                return _Instance;
            }
        }

        /// <summary>
        /// (Private) method to get the DES service.
        /// </summary>
        private IDESService GetDESService()
        {
            #region MOCK Service
            // When the mock setting is on, the URL is neither read nor checked, so a missing URL
            // does not throw.
            if (ServiceProxyFactory.Settings.DESMockService)
            {
                Trace.WriteLine("Creating DES Mock Service.");
                return new DESMockService();
            }
            #endregion

            string url = ServiceProxyFactory.Settings.DESServiceUrl;
            Trace.WriteLine("Creating DES Service at: " + url);
            if (string.IsNullOrEmpty(url))
            {
                throw new ArgumentNullException("The DES Service Url is invalid or missing.", "DESServiceUrl");
            }
            // The timeout setting is multiplied by 1000 to get the milliseconds that Timeout
            // takes; for example, a setting of 30 gives 30000.
            return new DESSoap() 
            { 
                Url = url,
                Timeout = ((ServiceProxyFactory.Settings.ConnectivityTimeout) * 1000) 
            };
        }

        /// <summary>
        /// Get the DES service instance.
        /// </summary>
        static public IDESService Service
        {
            get
            {
                return Instance.GetDESService();
            }
        }
    }
}
