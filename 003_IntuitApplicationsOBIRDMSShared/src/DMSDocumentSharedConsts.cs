using Intuit.Applications.OBIR.API.Interfaces;

namespace Intuit.Applications.OBIR.DMS.Shared
{
	/// <summary>
	/// This class represents all the constants used by the assembly.
	/// </summary>
	public class DMSDocumentSharedConsts
	{
		/// <summary>
		/// Backslash-separated parts before '?': root folder, folder, record, name. Indices 0 to 3
		/// below address them.
		/// </summary>
		public const int cDMSDelimiterDataCount = 4;
		/// <summary>
		/// The path splits on '?' into name part (index 0) and data path (index 1).
		/// </summary>
		public const int cDMSFileNameDataPathDelimiterDataCount = 2;
		public const int cRootFolderIDIndex = 0;
		public const int cSubFolderIDIndex = 1;
		public const int cDocumentIDIndex = 2;
		public const int cFileNameAndDataPathIndex = 3;
		public const int cFileNameIndex = 0;
		public const int cDataPathIndex = 1;
		//Folder Delimiter
		public const char cDMSFolderDelimiter = '\\';
		//DataPath Delimiter
		public const char cDMSDataPathDelimiter = '?';
		/// <summary>
		/// Worked layout: prefix + "12\34\56\a.pdf" + "?" + data path. DMSUtils.IsDMSPath tests the
		/// same literal, so both must change together.
		/// </summary>
		public const string cDMSPathPrefix = @"DMS:\";
		public const string cDMSDocumentReceivername = "DMSDocumentReceiver";
		public const string cDMSDocumentReceiverVersion = "2.2.0";
		public const string cDMSDocumentProviderPluginName = "DMSDocumentProvider";
		public const string cApplicationName = "Document Management System";
		public const string cProductID = "DMS";
		public const string cDMSDocumentLocation = "DMS";
		public const string cBrowseFilter = "*.*";

		/* POINT OF NO RETURN. DO NOT CHANGE SOMEHOW */
		public const string cDMSDocumentRootFolderID = "DMSDocumentRootFolderID";
		public const string cDMSDocumentFolderID = "DMSDocumentFolderID";
		public const string cDMSDocumentRecordID = "DMSDocumentRecordID";
		public const string cDMSClientPassword = "DMSClientPassword";
		/* POINT OF NO RETURN. DO NOT CHANGE SOMEHOW */
		public const string cJobXML = "JobXML";
		public const string cDMSRootFolderKeyName = "DMSRootFolderKeyName";
		public const string cDMSRootFolderValueName = "DMSRootFolderValueName";
		/// <summary>
		/// This is a property bag key, stored alongside the three ID keys above.
		/// </summary>
		public const string cDMSDataPath = "DMSDataPath";

		/// <summary>
		/// Keys used to map attributes in OBIR to the which represent properties in TaxDMS and DMS.
		/// </summary>
		public const string cTaxClientIdKey = "TaxClientIdKey";
		public const string cTaxClientSSNKey = "TaxClientSSNKey";
		public const string cTaxClientUniqueIdKey = "TaxClientUniqueIdKey";

		/// <summary>
		/// Keys used to reference values in an array of type DMSAPI.
		/// </summary>
		public const string cDMSAPIClientIdKey = "Client_ID";
		public const string cDMSAPISSNKey = "Tax_ID";
		public const string cDMSAPIUniqueClientIdKey = "Import_ID";
		public const string cDMSAPIDisplayNameKey = "DisplayName";
	}
}
