/*
 * Shared constants for names, the API version, buffer size, file extensions and exception-data
 * keys.
 */
namespace Intuit.Applications.OBIR.API
{
   public class OBIRAPIConstants
    {
        public const string cApplicationName = "Document eSort";
        public const string cOBIRAPIVersion = "2.2.0";
        /// <summary>
        /// The chunk size used by ExecuteStreamToDisk.
        /// </summary>
        public const int cReadBytes = 2048;
        /// <summary>
        /// Built on each read from cApplicationName followed by " - Warning".
        /// </summary>
        public static string cOBIRErrorMessageCaption
        {
            get { return string.Format("{0} - Warning", cApplicationName); }
        }

        /// <summary>
        /// cZipExt has no leading dot, unlike cOrganizeDocExt.
        /// </summary>
        public const string cZipExt = "zip";
        public const string cOrganizeDocExt = ".pdf";
        public const string cEmptyTaxYear = "AnyYear";
        public const string cPurchasePassword = "PURCHASE_PASSWORD_PLACEHOLDER";
        #region ExceptionData keys
            public const string cExceptionData_FileName = "FileName";
            public const string cExceptionData_RetryAction = "RetryAction";
            public const string cExceptionData_JobXML = "JobXML";
        #endregion
    }
}
