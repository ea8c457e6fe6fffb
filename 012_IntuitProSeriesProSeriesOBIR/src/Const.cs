/*
 * Holds the identifiers, record-navigation flags and lock object shared by the plugins in this
 * assembly. The strings give each plugin its name, year and version. kFirstRecord and kNextRecord
 * select the native cursor step, and kTRUE and kFALSE mirror the native Int32 results. SyncLock is
 * static, so every locked caller in the process shares one object and native access is serialised
 * across plugins.
 */
using System;

namespace Intuit.ProSeries.ProSeriesOBIR
{
    class Const
    {
        // Change this constant per release year....
        public const string kDBAccess = "DBAccess08.dll";
        public const string kTaxYear = "08";
        public const string kProductYear = "2008";

        // Client and Document Writer Plugins
        public const string kClientListProvider = "ProSeriesClientListProvider08";
        public const string kDocumentLocationWriter = "ProSeriesLocationWriter08";

        // Application 
        public const string kApplicationProvider = "ProSeriesApplicationProvider08";
        public const string kApplicationProviderName = "ProSeriesApplicationProvider";

        public const string kApplicationName = "ProSeries";
        public const string kAppLocation = "";
        public const string kVersion = "2.2.0";
        public const string kProSeriesAppID = "D8757E3C-BC49-428a-BABC-9A9962077DC1";

        public const Int32 kFirstRecord = 1;
        public const Int32 kNextRecord = 0;
        public const Int32 kTRUE = 1;
        public const Int32 kFALSE = 0;

        // Global SyncLock object. Used across all Plugins.
        public static object SyncLock = new object();
 
    }
}
