using System.Runtime.InteropServices;

namespace Intuit.ProSeries.ProSeriesOBIR
{
    /// <summary>
    /// Static P/Invoke bindings into the native database library named by Const.kDBAccess. Each
    /// method runs in that library with no managed wrapper, so callers must take Const.SyncLock and
    /// bracket calls with DB_Init and DB_Release.
    /// </summary>
    internal class DataAccess
    {
        #region DBAccess9.dll DLLImports

        // This will allow us to to mark ProSeries status as having OB file
        [DllImport(Const.kDBAccess)]
        public static extern int DB_UpdateStatus(string sClientID, string sStatusInd);

        // Modified 2/2/2007. Part of efail changes.
        // This call will return to us whether the client is password protected or not.
        // Return value of 1 means that the client is password protected.
        [DllImport(Const.kDBAccess)]
        public static extern int DB_GetPassword();

        /// <summary>
        /// Pass Const.kFirstRecord (1) to start at the first client and Const.kNextRecord (0) to
        /// move on. A return of Const.kTRUE means a record is now current for the DB_Get* readers.
        /// </summary>
        [DllImport(Const.kDBAccess)]
        public static extern int DB_GetNextRecord(int bFirstRecord);

        /// <summary>
        /// On a Const.kTRUE return the matched client becomes the current record, so the DB_Get*
        /// calls that follow read that client.
        /// </summary>
        [DllImport(Const.kDBAccess)]
        public static extern int DB_LookUpClient(string sTPLastName, string sTPSSN, string sClientGUID);

        /// <summary>
        /// GetClientList calls this on both its success and its failure path, after walking the
        /// records.
        /// </summary>
        [DllImport(Const.kDBAccess)]
        public static extern void DB_CloseAllDatabases();

        #region API changes

        // These 3 calls will retrieve the corresponding values for the Customer Firm Information
        [DllImport(Const.kDBAccess)]
        public static extern string _GetZipCode();

        /// <summary>
        /// Read by GetFirmInformation as the firm's customer ID.
        /// </summary>
        [DllImport(Const.kDBAccess)]
        public static extern string _GetPartyID();

        [DllImport(Const.kDBAccess)]
        public static extern string _GetFirmName();

        /// <summary>
        /// The locator writer puts its .dat file here. The writer appends the file name straight
        /// after this value with no separator, so the returned folder needs its own trailing
        /// separator.
        /// </summary>
        [DllImport(Const.kDBAccess)]
        public static extern string GetProSeriesOBIRTempFolder();

        [DllImport(Const.kDBAccess)]
        public static extern string GetProSeriesOBSaveLocation();

        // Function to get proforma file name for ON BASE processing
        [DllImport(Const.kDBAccess)]
        public static extern string GetProformaFileName(string sEncryptedPath, string sDecryptedFileName);   //sDecryptedFileName is like 1040.pdf

        #endregion

        #region Client record functions

        // Helper function
        [DllImport(Const.kDBAccess)]
        public static extern string FullyQualifiedToRelative(string sPath);

        // Added 2/1/2007
        [DllImport(Const.kDBAccess)]
        public static extern string DB_GetClientGUID();

        /// <summary>
        /// These readers return fields of whichever record the last DB_GetNextRecord or
        /// DB_LookUpClient call made current.
        /// </summary>
        [DllImport(Const.kDBAccess)]
        public static extern string DB_GetClientID();

        [DllImport(Const.kDBAccess)]
        public static extern string DB_GetDisplayName();

        [DllImport(Const.kDBAccess)]
        public static extern string DB_GetSPFirstName();

        [DllImport(Const.kDBAccess)]
        public static extern string DB_GetSPLastName();

        [DllImport(Const.kDBAccess)]
        public static extern string DB_GetSPMiddleName();

        [DllImport(Const.kDBAccess)]
        public static extern string DB_GetSPSSN();

        [DllImport(Const.kDBAccess)]
        public static extern string DB_GetSPSuffix();

        [DllImport(Const.kDBAccess)]
        public static extern string DB_GetTPFirstName();

        [DllImport(Const.kDBAccess)]
        public static extern string DB_GetTPLastName();

        [DllImport(Const.kDBAccess)]
        public static extern string DB_GetTPMiddleName();

        [DllImport(Const.kDBAccess)]
        public static extern string DB_GetTPSSN();

        [DllImport(Const.kDBAccess)]
        public static extern string DB_GetTPSuffix();

        /// <summary>
        /// Every DB_Init in this assembly is matched by one DB_Release on every exit path, all
        /// under Const.SyncLock.
        /// </summary>
        [DllImport(Const.kDBAccess)]
        public static extern void DB_Init();

        [DllImport(Const.kDBAccess)]
        public static extern void DB_Release();
        #endregion

        #endregion
    }
}
