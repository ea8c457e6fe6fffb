/*
 * Holds the application's string constants (action names, interface text, configuration keys and
 * job file naming) and a few static helpers that build paths and names at run time. The members
 * are independent of one another except where a helper joins constants, as the job name generator
 * does with the prefix, extension and job folder. The message properties are rebuilt on each read
 * from cApplicationName, which comes from the OBIRAPIConstants base class. OBIRAppContext reads
 * cPluginFolder when discovering plugins and cNotConnectedMessage when a connectivity check fails.
 */
using System;
using Intuit.Applications.OBIR.API;
using System.Windows.Forms;
using System.IO;

namespace Intuit.Applications.OBIR
{
    class OBIRConstants : OBIRAPIConstants
    {
        public static string cTokenCaller = "esort";
        public static string cTokenSource = "INTUIT";

        public const string cResolveNotRequired = "ResolveNotRequired";
        public const string cDefaultFileSystemFolderAlias = "[Tax Product Data Folder]";

        #region Action Constants

        /// <summary>
        /// Each action constant's value is the same text as its field name.
        /// </summary>
        public const string cOnLoadAcceptedEULA = "OnLoadAcceptedEULA";
        public const string cOnLoadBillingHistory = "OnLoadBillingHistory";
        public const string cOnLoadEntitlement = "OnLoadEntitlement";
        public const string cOnJobSubmitted = "OnJobSubmitted";
        public const string cOnJobCreated = "OnJobCreated";
        public const string cOnDocumentsAvailable = "OnDocumentsAvailable";
        public const string cOnClientListAvailable = "OnClientListAvailable";
        public const string cOnClientResolution = "OnClientResolution";
        public const string cOnJobUpdated = "OnJobUpdated";
        public const string cOnJobDownloaded = "OnJobDownloaded";
        public const string cOnJobDownloadFailed = "OnJobDownloadFailed";
        public const string cOnLoadOptions = "OnLoadOptions";
        public const string cOnPurchaseComplete = "OnPurchaseComplete";
        public const string cOnSetDefaultFileSystemFolder = "OnSetDefaultFileSystemFolder";
        public const string cOnReturnBrowsePath = "OnReturnBrowsePath";
        public const string cOnFirmRegistered = "OnFirmRegistered";
        public const string cOnJobSubmitFailed = "OnJobSubmitFailed";
        public const string cOnJobSubmissionPending = "OnJobSubmissionPending";

        public const string cOnClosing = "OnClosing";
        public const string cOnWindowMinimized = "OnWindowMinimized";
        public const string cOnWindowRestored = "OnWindowRestored";
        public const string cOnHandleException = "OnHandleException";
        public const string cOnStartRefreshTimer = "OnStartRefreshTimer";

        #endregion

        #region UI Links

        public const string cTrialLearnMoreURL = "http://portal.example/lp/document_esort.aspx";
        public const string cWorkFlowURL = "http://portal.example/lp/document_esort_workflow.aspx";

        #endregion

        #region UI  Text
        public const string cAuthFailedMessage = "Authentication failed. Please check the following and try again:\n" +
                                                    "   - Verify that your Firm Number and ZIP code match up.\n" +
                                                    "   - Make sure you can login to My Account.";

        /// <summary>
        /// Built on each read so cApplicationName and Environment.NewLine are applied;
        /// ExecuteCheckForConnectivity appends the failing URL and error text to it.
        /// </summary>
        public static string cNotConnectedMessage
        {
            get
            {
                return String.Format("{0} is unable to connect to the Internet at this time." +
                                      "{1}Please check your Internet connection and try again.",
                                      OBIRConstants.cApplicationName,
                                      Environment.NewLine);
            }
        }

        public const string cNotConnectedTitle = "Connect";
        /// <summary>
        /// Same wording as the message box text shown by OBIRAppContext.ExecuteCheckForServices
        /// when the echo check fails.
        /// </summary>
        public const string cNotConnectedServicesMessage = "Document eSort is currently down - please be sure you don’t have a local firewall running, then try again. We apologize for any inconvenience.";
        public const string cNotConnectedServicesTitle = "On-line Services";

        public static string cCredentialsInvalid
        {
            get
            {
                return String.Format("ACTION REQUIRED" +
                                     "\nPlease license your tax program immediately." +
                                     "\n{0} has detected incomplete license information and is unable to open.",
                                     OBIRConstants.cApplicationName);
            }
        }

        /// <summary>
        /// The two sentences are joined by Environment.NewLine, so the note appears on its own
        /// line.
        /// </summary>
        public static string cDMSClientDoesNotExist
        {
            get
            {
                return String.Format("{0}{1}{2}",
                                     "This client does not exist in the DMS database – be sure the client exists in DMS and try again.",
                                     Environment.NewLine,
                                     "Note: To change DMS databases, open DMS, go to the File menu, click Database, then select Open.");
            }
        }

        #endregion

        public static string cMutexID()
        {
            // Guid.ToString() gives the default hyphenated lowercase form without braces, so every
            // call returns the same string.
            return  new Guid("{A911B920-8E75-4f0b-B64C-118EB9EC2FEE}").ToString();
        }

        #region Config
        /// <summary>
        /// Same group name that OBIRAppContext.ExecuteReadOverrideValue passes as a literal when
        /// reading timeout overrides.
        /// </summary>
        public const string cOverrideGroup = "OverrideGroup";
        public const string cAuthGroup = "AuthGroup";

        public const string cMachineIDKey = "MachineID";
        public const string cApplicationProvider = "ApplicationProvider";
        public const string cLocationWriterPluginKey = "LocationWriter";

        public const string cDMSRegistryRootKeyPath = @"HKEY_CURRENT_USER\Software\Lacerte\DMS";
        public const string cDMSRegistryProgramKey = "Program";
        public const int cMinSupportedDMSMajorVersion = 6;
        public const int cMinSupportedDMSMinorVersion = 0;
        public const int cMinSupportedDMSBuildVersion = 4;

        public const string cFlexCloseReason = "FlexClosing";

        /// <summary>
        /// Keeps the third and fourth characters of the year, so "2009" becomes "TY09\" followed by
        /// the application name; a productYear shorter than four characters makes Substring throw
        /// ArgumentOutOfRangeException.
        /// </summary>
        public static string cDefaultDMSPath(string productYear)
        {
            string sProductYear = productYear.Substring(2, 2);
            return String.Format(@"TY{0}\{1}", sProductYear, OBIRConstants.cApplicationName);
        }        
        #endregion

        #region Job path/format Stuff
        public const string cJobEncryptKey = "JOB_ENCRYPT_KEY_";
        public const string cJobExtension = ".xml";
        public const string cJobLockExtention = ".lck";
        public const string cJobPrefix = "job";
        /// <summary>
        /// Matches the names cNewJobFileName produces from cJobPrefix and cJobExtension.
        /// </summary>
        public const string cJobFileFilter = @"job*.xml";

        private static readonly Random sJobNameRandom = new Random();
        private static readonly object sJobNameLock = new object();
        /// <summary>
        /// One shared generator picks names from job0.xml to job99998.xml, skipping names that
        /// already exist in the job folder.
        /// </summary>
        public static string cNewJobFileName()
        {
            string oNewJobName;
            // The lock covers both the shared Random, which is not thread-safe, and the existence
            // check, so callers inside this process do not pick the same free name in overlapping
            // calls.
            lock (sJobNameLock)
            {
                do
                {
                    // Next(99999) returns 0 through 99998, for example 4521 gives "job4521.xml"
                    // inside the job folder.
                    int iNum = sJobNameRandom.Next(99999);
                    oNewJobName = cJobPrefix + iNum.ToString() + cJobExtension;
                    // The full path is checked, so the loop repeats until no file with that name
                    // exists in the user path; if all 99999 names were taken it would not end.
                    oNewJobName = Path.Combine(cJobFilePath(), oNewJobName);
                } while (File.Exists(oNewJobName));
            }
            return oNewJobName;
        }
        public static string cJobFilePath()
        {
            // Job files live in the folder FileUtility.GetUserPath returns, and that path is also
            // what cNewJobFileName combines with each candidate name.
            return FileUtility.GetUserPath();
        }
        #endregion

        public static string cPluginFolder()
        {
            // The folder containing the running executable; plugin discovery scans this folder.
            return String.Format(@"{0}", Path.GetDirectoryName(Application.ExecutablePath));
        }

        public static string cOrderString()
        {
            // Returns a format template, not a finished string: the caller fills {0} with
            // String.Format, for example a season of "2010" gives "APD_ESORT_2010_{0}".
            return "APD_ESORT_" + AppConfigSettings.EntitlementSeason + "_{0}";
        }

    }
}
