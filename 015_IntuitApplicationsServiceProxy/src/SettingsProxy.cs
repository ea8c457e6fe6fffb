/*
 * Keeps connection, ACS, DES and signature settings in memory with fixed defaults. Each setter
 * stores its value as given, except DESMockService, which refuses true unless ACSMockService is
 * already true. Because that check reads ACSMockService only when DESMockService is set, the ACS
 * mock must be enabled first, and turning ACSMockService off later leaves DESMockService as it
 * was.
 */
using System;

namespace Intuit.Applications.ServiceProxy
{
    class SettingsProxy : ISettingsProxy
    {
        #region ISettingsProxy Members

        #region Connection Properties

        /// <summary>
        /// Timeout defaults are 30 here and 300 for download and upload below; the setters store
        /// any int, including zero or negative, unchanged.
        /// </summary>
        private int _ConnectivityTimeout = 30;

        public int ConnectivityTimeout
        {
            get
            {
                return _ConnectivityTimeout;
            }
            set
            {
                _ConnectivityTimeout = value;
            }
        }

        private int _DownloadTimeout = 300;

        public int DownloadTimeout
        {
            get
            {
                return _DownloadTimeout;
            }
            set
            {
                _DownloadTimeout = value;
            }
        }

        private int _UploadTimeout = 300;

        public int UploadTimeout
        {
            get
            {
                return _UploadTimeout;
            }
            set
            {
                _UploadTimeout = value;
            }
        }

        #endregion


        #region ACS Properties

        /// <summary>
        /// Service URLs start as empty strings, not null, so reads before configuration return an
        /// empty string.
        /// </summary>
        private string _ACSServiceUrl = string.Empty;

        public string ACSServiceUrl
        {
            get
            {
                return _ACSServiceUrl;
            }
            set
            {
                _ACSServiceUrl = value;
            }
        }

        private string _ACSUploadServiceUrl = string.Empty;

        public string ACSUploadServiceUrl
        {
            get
            {
                return _ACSUploadServiceUrl;
            }
            set
            {
                _ACSUploadServiceUrl = value;
            }
        }

        private string _ACSDownloadServiceUrl = string.Empty;

        public string ACSDownloadServiceUrl
        {
            get
            {
                return _ACSDownloadServiceUrl;
            }
            set
            {
                _ACSDownloadServiceUrl = value;
            }
        }

        /// <summary>
        /// 10240 is 10 × 1024; the setter accepts any int, so a zero or negative buffer size is not
        /// rejected here.
        /// </summary>
        private int _ACSTransferBufferSize = 10240; // 10 KB

        public int ACSTransferBufferSize
        {
            get
            {
                return _ACSTransferBufferSize;
            }
            set
            {
                _ACSTransferBufferSize = value;
            }
        }

        private int _ACSSessionDuration = 30;

        public int ACSSessionDuration
        {
            get
            {
                return _ACSSessionDuration;
            }
            set
            {
                _ACSSessionDuration = value;
            }
        }

        /// <summary>
        /// Defaults to 5 against a session duration of 30; no relation between the two is checked
        /// when either one is set.
        /// </summary>
        private int _ACSRenewThreshhold = 5;

        public int ACSRenewThreshhold
        {
            get
            {
                return _ACSRenewThreshhold;
            }
            set
            {
                _ACSRenewThreshhold = value;
            }
        }

        /// <summary>
        /// App id and password also default to empty strings and are returned exactly as set.
        /// </summary>
        private string _ACSAppId = string.Empty;

        public string ACSAppId
        {
            get
            {
                return _ACSAppId;
            }
            set
            {
                _ACSAppId = value;
            }
        }

        private string _ACSAppPassword = string.Empty;

        public string ACSAppPassword
        {
            get
            {
                return _ACSAppPassword;
            }
            set
            {
                _ACSAppPassword = value;
            }
        }

        /// <summary>
        /// False by default; the DESMockService setter reads this value whenever it is set to true.
        /// </summary>
        private bool _ACSMockService = false;

        public bool ACSMockService
        {
            get
            {
                return _ACSMockService;
            }
            set
            {
                _ACSMockService = value;
            }
        }

        #endregion


        #region DES Properties

        private string _DESServiceUrl = string.Empty;

        public string DESServiceUrl
        {
            get
            {
                return _DESServiceUrl;
            }
            set
            {
                _DESServiceUrl = value;
            }
        }


        private string _DESAdapterId = string.Empty;

        public string DESAdapterId
        {
            get
            {
                return _DESAdapterId;
            }
            set
            {
                _DESAdapterId = value;
            }
        }

        private bool _DESMockService = false;

        public bool DESMockService
        {
            get
            {
                return _DESMockService;
            }
            set
            {
                // Only enabling is guarded: false always succeeds, while true with ACSMockService
                // false throws ArgumentException for parameter DESMockService and leaves the field
                // unchanged.
                if (value && !ACSMockService)
                    throw new ArgumentException("DES Mock Service requires the use of ACSMockService also.", "DESMockService");

                _DESMockService = value;
            }
        }

        /// <summary>
        /// The default keeps its leading dot; the setter neither adds one nor checks the format.
        /// </summary>
        private string _DESMockResultExt = ".DOC";

        public string DESMockResultExt
        {
            get
            {
                return _DESMockResultExt;
            }
            set
            {
                _DESMockResultExt = value;
            }
        }
        #endregion


        #region Signed Info

        /// <summary>
        /// Null until set; the setter keeps the caller's array reference, so later changes to that
        /// array show through the getter.
        /// </summary>
        private int[] _Signature;
        public int[] Signature 
        { 
            get
            {
                return _Signature;
            }
            set
            {
                _Signature = value;
            } 
        }

        /// <summary>
        /// Starts at DateTime.MinValue until a date is assigned.
        /// </summary>
        DateTime _SignatureDate = DateTime.MinValue;
        public DateTime SignatureDate 
        {
            get
            {
                return _SignatureDate;
            }
            set
            {
                _SignatureDate = value;
            }
        }

        #endregion

        #endregion
    }
}
