/*
 * Exposes service settings to COM callers. Every property reads from and writes to the settings
 * object obtained from ServiceProxyFactory.Settings, with no checks, conversions or state of its
 * own. A value set here goes into that settings object, so any code holding the same object sees
 * the change.
 */
using System;
using System.Runtime.InteropServices;

namespace Intuit.Applications.ServiceProxy
{
    [ComVisible(true)]
    [ComSourceInterfaces(typeof(ICOMSettingsProxy))]
    [ClassInterface(ClassInterfaceType.None)]
    public class COMSettingsProxy : ICOMSettingsProxy
    {
        /// <summary>
        /// The reference is captured once, when the wrapper is created. If
        /// ServiceProxyFactory.Settings later returns a different object, an existing instance
        /// still uses the old one.
        /// </summary>
        private ISettingsProxy SP = ServiceProxyFactory.Settings;

        /// <summary>
        /// Valid ranges and units for the timeouts are whatever the settings object accepts. This
        /// wrapper passes any int through, including zero or a negative value.
        /// </summary>
        public int ConnectivityTimeout
        {
            get { return SP.ConnectivityTimeout; }
            set { SP.ConnectivityTimeout = value; }
        }

        public int DownloadTimeout
        {
            get { return SP.DownloadTimeout; }
            set { SP.DownloadTimeout = value; }
        }

        public int UploadTimeout
        {
            get { return SP.UploadTimeout; }
            set { SP.UploadTimeout = value; }
        }

        public string ACSServiceUrl
        {
            get { return SP.ACSServiceUrl; }
            set { SP.ACSServiceUrl = value; }
        }

        public string ACSUploadServiceUrl
        {
            get { return SP.ACSUploadServiceUrl; }
            set { SP.ACSUploadServiceUrl = value; }
        }

        public string ACSDownloadServiceUrl
        {
            get { return SP.ACSDownloadServiceUrl; }
            set { SP.ACSDownloadServiceUrl = value; }
        }

        public int ACSTransferBufferSize
        {
            get { return SP.ACSTransferBufferSize; }
            set { SP.ACSTransferBufferSize = value; }
        }

        public int ACSSessionDuration
        {
            get { return SP.ACSSessionDuration; }
            set { SP.ACSSessionDuration = value; }
        }

        public int ACSRenewThreshhold
        {
            get { return SP.ACSRenewThreshhold; }
            set { SP.ACSRenewThreshhold = value; }
        }

        public string ACSAppId
        {
            get { return SP.ACSAppId; }
            set { SP.ACSAppId = value; }
        }

        public string ACSAppPassword
        {
            get { return SP.ACSAppPassword; }
            set { SP.ACSAppPassword = value; }
        }

        /// <summary>
        /// The mock switches pass bools through unchanged; what a true value selects is decided by
        /// the code that reads the settings.
        /// </summary>
        public bool ACSMockService
        {
            get { return SP.ACSMockService; }
            set { SP.ACSMockService = value; }
        }

        public string DESServiceUrl
        {
            get { return SP.DESServiceUrl; }
            set { SP.DESServiceUrl = value; }
        }

        public string DESAdapterId
        {
            get { return SP.DESAdapterId; }
            set { SP.DESAdapterId = value; }
        }

        public bool DESMockService
        {
            get { return SP.DESMockService; }
            set { SP.DESMockService = value; }
        }

        public string DESMockResultExt
        {
            get { return SP.DESMockResultExt; }
            set { SP.DESMockResultExt = value; }
        }

        /// <summary>
        /// The array and the date are handed over exactly as the settings object gives and takes
        /// them.
        /// </summary>
        public int[] Signature
        {
            get { return SP.Signature; }
            set { SP.Signature = value; }
        }

        public DateTime SignatureDate
        {
            get { return SP.SignatureDate; }
            set { SP.SignatureDate = value; }
        }
    }
}
