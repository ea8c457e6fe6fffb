/// <summary>
/// This file declares the methods used to call through the Interop to the C++ Methods.
/// Access to the C++ Methods is gained through the 
/// DBAccess.DLL
/// 
/// The call from C# to these methods in the 
/// DBAccess.DLL
/// is through Platform Invoke or PInvoke to go 'cross-language'.
/// 
/// 
/// </summary>
using System;
using System.Runtime.InteropServices;

namespace Intuit.ProSeries.ProSeriesOBIR
{

    /// <summary>
    /// Every member is a static extern entry point into one native library, and most take no
    /// arguments. They therefore act on state held inside that library rather than on values passed
    /// in. The client list and location writer paths call them inside Const.SyncLock, between
    /// DB_Init and DB_Release.
    /// </summary>
    class DataAccess
    {

        #region PInvokes
        /// <summary>
        /// Returns an Int32 status, and the location writer treats 0 as failure.
        /// </summary>
        [DllImport("DBAccess08.dll", EntryPoint = "DB_UpdateStatus")]
        public static extern Int32 DB_UpdateStatus(string sClientID);

        /// <summary>
        /// Callers map only kTRUE to PasswordProtected.
        /// </summary>
        [DllImport("DBAccess08.dll", EntryPoint = "DB_GetPassword")]
        public static extern Int32 DB_GetPassword();

        /// <summary>
        /// Pass kFirstRecord (1) to start and kNextRecord (0) to advance. Callers compare the
        /// result with kTRUE.
        /// </summary>
        [DllImport("DBAccess08.dll", EntryPoint = "DB_GetNextRecord")]
        public static extern Int32 DB_GetNextRecord(Int32 bFirstRecord);

        /// <summary>
        /// A kTRUE result leaves the matched record current for the DB_Get readers.
        /// </summary>
        [DllImport("DBAccess08.dll", EntryPoint = "DB_LookUpClient")]
        public static extern Int32 DB_LookUpClient(string sTPLastName, string sTPSSN, string sClientGUID);

        /// <summary>
        /// GetClientList calls this on both its success path and its failure path before
        /// DB_Release.
        /// </summary>
        [DllImport("DBAccess08.dll", EntryPoint = "DB_CloseAllDatabases")]
        public static extern void DB_CloseAllDatabases();

        /// <summary>
        /// The firm getters feed IFirmInformation in ApplicationProvider, which calls them without
        /// DB_Init.
        /// </summary>
        [DllImport("DBAccess08.dll", EntryPoint = "_GetZipCode")]
        public static extern string _GetZipCode();

        [DllImport("DBAccess08.dll", EntryPoint = "_GetPartyID")]
        public static extern string _GetPartyID();

        [DllImport("DBAccess08.dll", EntryPoint = "_GetFirmName")]
        public static extern string _GetFirmName();

        /// <summary>
        /// The location writer joins this folder directly to a file name with no separator between
        /// them, so the returned path needs a trailing separator for the file to land inside the
        /// folder.
        /// </summary>
        [DllImport("DBAccess08.dll", EntryPoint = "GetProSeriesOBIRTempFolder")]
        public static extern string GetProSeriesOBIRTempFolder();

        [DllImport("DBAccess08.dll", EntryPoint = "GetProSeriesOBSaveLocation")]
        public static extern string GetProSeriesOBSaveLocation();

        /// <summary>
        /// Converts an absolute folder path into the form that the location writer stores in its
        /// file-system locator entry.
        /// </summary>
        [DllImport("DBAccess08.dll", EntryPoint = "FullyQualifiedToRelative")]
        public static extern string FullyQualifiedToRelative(string sPath);

        /// <summary>
        /// The DB_Get readers take no arguments and return fields of whichever record the last
        /// DB_GetNextRecord or DB_LookUpClient call left current.
        /// </summary>
        [DllImport("DBAccess08.dll", EntryPoint = "DB_GetClientGUID")]
        public static extern string DB_GetClientGUID();

        [DllImport("DBAccess08.dll", EntryPoint = "DB_GetClientID")]
        public static extern string DB_GetClientID();

        [DllImport("DBAccess08.dll", EntryPoint = "DB_GetDisplayName")]
        public static extern string DB_GetDisplayName();

        [DllImport("DBAccess08.dll", EntryPoint = "DB_GetSPFirstName")]
        public static extern string DB_GetSPFirstName();

        [DllImport("DBAccess08.dll", EntryPoint = "DB_GetSPLastName")]
        public static extern string DB_GetSPLastName();

        [DllImport("DBAccess08.dll", EntryPoint = "DB_GetSPMiddleName")]
        public static extern string DB_GetSPMiddleName();

        [DllImport("DBAccess08.dll", EntryPoint = "DB_GetSPSSN")]
        public static extern string DB_GetSPSSN();

        [DllImport("DBAccess08.dll", EntryPoint = "DB_GetSPSuffix")]
        public static extern string DB_GetSPSuffix();

        [DllImport("DBAccess08.dll", EntryPoint = "DB_GetTPFirstName")]
        public static extern string DB_GetTPFirstName();

        [DllImport("DBAccess08.dll", EntryPoint = "DB_GetTPLastName")]
        public static extern string DB_GetTPLastName();

        [DllImport("DBAccess08.dll", EntryPoint = "DB_GetTPMiddleName")]
        public static extern string DB_GetTPMiddleName();

        [DllImport("DBAccess08.dll", EntryPoint = "DB_GetTPSSN")]
        public static extern string DB_GetTPSSN();

        [DllImport("DBAccess08.dll", EntryPoint = "DB_GetTPSuffix")]
        public static extern string DB_GetTPSuffix();

        /// <summary>
        /// DB_Init and DB_Release bracket each locked use of the record functions, and the callers
        /// balance the pair on every exit path, including their catch blocks.
        /// </summary>
        [DllImport("DBAccess08.dll", EntryPoint = "DB_Init")]
        public static extern void DB_Init();

        [DllImport("DBAccess08.dll", EntryPoint = "DB_Release")]
        public static extern void DB_Release();
        #endregion
    }
}
