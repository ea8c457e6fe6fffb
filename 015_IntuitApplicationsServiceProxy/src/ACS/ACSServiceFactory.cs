/*
 * Hands out the ACS web-service client and holds a shared license object, all through static
 * members. Each read of Service builds a fresh client from ServiceProxyFactory.Settings. When
 * ACSMockService is set, the client is an ACSMockService. Otherwise it is an ACS instance pointed
 * at ACSServiceUrl, with a timeout taken from ConnectivityTimeout. Settings must be filled in
 * before Service is read.
 */
using System;
using System.Diagnostics;

using Intuit.Applications.ServiceProxy.ACS;

namespace Intuit.Applications.ServiceProxy.ACS
{
    sealed class ACSServiceFactory
    {
        /// <summary>
        /// The private constructor leaves the static members as the only way to use the class.
        /// </summary>
        private ACSServiceFactory() { }

        private static object _CriticalLock = new object();
        private static ILicenseProxy _License;

        private static IACSService GetACSService()
        {
            if (ServiceProxyFactory.Settings.ACSMockService)
            {
                Trace.WriteLine( "Creating ACS Mock Serice");
                return new ACSMockService();
            }
            else
            {
                string lACSServiceURL = ServiceProxyFactory.Settings.ACSServiceUrl;
                Trace.WriteLine("Creating ACS Serice ; " +lACSServiceURL);
                // A null or empty URL throws ArgumentNullException before any client is built; the
                // mock branch above never reaches this check.
                if (string.IsNullOrEmpty(lACSServiceURL))
                {
                    throw new ArgumentNullException("ACSServiceUrl", "The ACS Service Url is invalid or missing.");
                }

                ACS lACS = new ACS();
                lACS.Url = ServiceProxyFactory.Settings.ACSServiceUrl;

                // set the timeout (convert sec to msec)
                lACS.Timeout = ServiceProxyFactory.Settings.ConnectivityTimeout * 1000;
                return lACS;
            }
        }

        #region Properties

        public static ILicenseProxy License
        {
            get { return _License; }
            set
            {
                // Writes take the lock on _CriticalLock; the getter reads the field without it.
                lock(_CriticalLock)
                {
                    _License = value;
                }
            }
        }

        public static IACSService Service
        {
            // Nothing is cached: every read builds a new client, so settings changed between reads
            // apply to the next one.
            get{ return GetACSService();}
        }

        #endregion
    }
}
