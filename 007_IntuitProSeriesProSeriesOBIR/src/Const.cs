using System;

namespace Intuit.ProSeries.ProSeriesOBIR
{
    /// <summary>
    /// Constant definition for the ProSeries pippenger assembly
    /// </summary>
    internal class Const
    {
        // DLL name
        public const string kDBAccess = "DBAccess09.dll";

        // Tax Year
        public const string kTaxYear = "09";

        // Product year (IE: "2008")
        public const string kProductYear = "2009"; 

        // ProSeries version of the Intuit Applications ClientListProvider API
        public const string kClientListProvider = "ProSeriesClientListProvider09";

        // ProSeries version of the Intuit Applications DocumentLocationWriter API
        public const string kDocumentLocationWriter = "ProSeriesLocationWriter09";

        // ProSeries version of the Intuit Applications ApplicationProvider API
        public const string kApplicationProvider = "ProSeriesApplicationProvider09";

        // Application Provider Name for ProSeries
        public const string kApplicationProviderName = "ProSeriesApplicationProvider";

        // Application Name for ProSeries
        public const string kApplicationName = "ProSeries";

        // Location of the ProSeries application
        public const string kAppLocation = "";

        // Version of the application - 4 part number
        public const string kVersion = "2.2.0";

        // The ApplicationID for ProSeries.
        public const string kProSeriesAppID = "D8757E3C-BC49-428a-BABC-9A9962077DC1";

        // Found C# native Library functions to work with the above DB access DLL
        public const int kFirstRecord = 1;
        /// <summary>
        /// Passed to DB_GetNextRecord to move past the current record. kFirstRecord (1) starts the
        /// walk again from the beginning.
        /// </summary>
        public const int kNextRecord = 0;

        // General purpose
        public const int kTRUE = 1;
        /// <summary>
        /// The native calls return ints. Results are compared with kTRUE or kFALSE, never treated
        /// as bools.
        /// </summary>
        public const int kFALSE = 0;

        // for thread safety
        public static object SyncLock = new object();
    }
}
