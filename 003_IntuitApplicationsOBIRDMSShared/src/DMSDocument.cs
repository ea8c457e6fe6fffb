/*
 * Represents a document stored in DMS, identified by root folder, subfolder and document IDs plus
 * a name and an optional database path. Both constructors end in the five-part builder. That
 * builder composes the DMS:\root\folder\document\name?datapath string returned as
 * FolderAndFileName, and stores the IDs and data path in the base property bag.
 * ExecuteGetDocumentStream later reads those entries back. It opens the DMS API, walks from root
 * folder to subfolder to document, and wraps the document bytes in a MemoryStream.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Text;
using System.Diagnostics;
using DMSAPI;
using Intuit.Applications.OBIR.API;
using Intuit.Applications.OBIR.API.Classes;
using Intuit.Applications.OBIR.API.Interfaces;

namespace Intuit.Applications.OBIR.DMS.Shared
{
	/// <summary>
	/// Implementation of <see cref="Document"/> using DMS. Has all the functionality for the OBIR Core.
	/// </summary>
	/// <remarks>
	/// <para>Property <see cref="Document.FolderAndFileName"/>, returns in the form: DMS:\RootFolderID\FolderID\DocumentID\DocumentName?DataPath</para>
	/// <para>There are master, instance documents and many more<see cref="OBIRDocumentType"/> properties for how the core component uses this document.</para>
	/// <para>Provider information can be read from the <see cref="IDocumentProvider.ProviderType"/> and <see cref="IDocumentProvider.ProviderVersion"/></para>
	/// </remarks>
	public class DMSDocument : Document
	{
		/// <summary>
		/// The folder and file can only be set through folderAndFileName constructor
		/// </summary>
		string _FolderAndFileName = string.Empty;
		private const string cDMSFolderIDKey = "DMSFolderID";
		private OBIRDocumentType _DocumentType;


		/// <summary>
		/// Parses a full DMS path string and throws ArgumentException when its shape is wrong.
		/// </summary>
		public DMSDocument(string dmsIDAndFilename, long documentSize)
			: base(documentSize)
		{
			ExecuteCreateFolderAndFileName(dmsIDAndFilename);
		}

		public DMSDocument(int rootFolderID, int subFolderID, int documentID, string documentName, string dmsDataPath, long documentSize)
			: base(documentSize)
		{
			// The IDs are turned into decimal strings so both constructors share one builder and
			// the same property bag entries.
			ExecuteCreateFolderAndFileName(Convert.ToString(rootFolderID), Convert.ToString(subFolderID), Convert.ToString(documentID), documentName, dmsDataPath);
		}

		private void ExecuteCreateFolderAndFileName(string dmsIDAndFileName)
		{
			Trace.TraceInformation("ExecuteCreateFolderAndFileName with param {0}", dmsIDAndFileName);
			// The prefix must be at the very start, so a string that only contains it later is
			// rejected. A null argument fails here before any parsing.
			if (dmsIDAndFileName.IndexOf(DMSDocumentSharedConsts.cDMSPathPrefix) != 0)
			{
				Trace.TraceError("Unable to create folder and file name from DMS path {0}: DMS path is invalid.", dmsIDAndFileName);
				throw new ArgumentException(string.Format("Unable to create folder and file name from DMS path {0}: DMS path is invalid.", dmsIDAndFileName));
			}
			string working = dmsIDAndFileName.Remove(0, DMSDocumentSharedConsts.cDMSPathPrefix.Length);
			Trace.TraceInformation("ExecuteCreateFolderAndFileName : working = {0}", working);
			// Splitting on '?' comes first, so backslashes in the data path are kept. For example,
			// DMS:\1\2\3\Report.pdf?C:\Data gives "1\2\3\Report.pdf" and "C:\Data". A second '?'
			// makes three parts and fails the check below.
			string[] fileNameDataPath = working.Split(DMSDocumentSharedConsts.cDMSDataPathDelimiter);
			foreach (string item in fileNameDataPath)
			{
				Trace.TraceInformation("ExecuteCreateFolderAndFileName : fileNameDataPath part = {0}", item);
			}
			Trace.TraceInformation("ExecuteCreateFolderAndFileName : filenameDataPath Length = {0}", fileNameDataPath.Length);
			if (fileNameDataPath.Length != DMSDocumentSharedConsts.cDMSFileNameDataPathDelimiterDataCount)
			{
				Trace.TraceError("Parsing of DMS filename and data path {0} failed.", dmsIDAndFileName);
				throw new ArgumentException(string.Format("Parsing of DMS filename and data path {0} failed.", dmsIDAndFileName));
			}
			string toSplit = fileNameDataPath[DMSDocumentSharedConsts.cFileNameIndex];
			string[] splitValues = toSplit.Split(DMSDocumentSharedConsts.cDMSFolderDelimiter);
			foreach (string item in splitValues)
			{
				Trace.TraceInformation("ExecuteCreateFolderAndFileName : data path delimited = {0}", item);
			}
			// Exactly four backslash-separated parts are required. A backslash inside the document
			// name or a missing ID fails here, as in "1\2\3\Report.pdf" splitting into 1, 2, 3 and
			// Report.pdf.
			if (splitValues.Length != DMSDocumentSharedConsts.cDMSDelimiterDataCount)
			{
				Trace.TraceError("Parsing of DMS path {0} failed: Resulted in too many or too less data items.", fileNameDataPath[DMSDocumentSharedConsts.cFileNameIndex]);
				throw new ArgumentException(string.Format("Parsing of DMS path {0} failed: Resulted in too many or too less data items.", fileNameDataPath[DMSDocumentSharedConsts.cFileNameIndex]));
			}
			ExecuteCreateFolderAndFileName(
				splitValues[DMSDocumentSharedConsts.cRootFolderIDIndex],
				splitValues[DMSDocumentSharedConsts.cSubFolderIDIndex],
				splitValues[DMSDocumentSharedConsts.cDocumentIDIndex],
				splitValues[DMSDocumentSharedConsts.cFileNameAndDataPathIndex],
				fileNameDataPath[DMSDocumentSharedConsts.cDataPathIndex]
			);
			Trace.TraceInformation("ExecuteCreateFolderAndFileName : _FolderAndFileName = {0}", _FolderAndFileName);
		}

		private void ExecuteCreateFolderAndFileName(string rootFolderID, string subFolderID, string documentID, string documentName, string dmsDataPath)
		{
			// Any failure while composing or storing the values, including one raised by the
			// property bag, is rethrown as an OBIRException of type DocumentNotFound, with the
			// original as its inner exception.
			try
			{
				StringBuilder sb = new StringBuilder(DMSDocumentSharedConsts.cDMSPathPrefix);
				sb.Append(rootFolderID);
				sb.Append(DMSDocumentSharedConsts.cDMSFolderDelimiter);
				sb.Append(subFolderID);
				sb.Append(DMSDocumentSharedConsts.cDMSFolderDelimiter);
				sb.Append(documentID);
				sb.Append(DMSDocumentSharedConsts.cDMSFolderDelimiter);
				sb.Append(documentName);
				sb.Append(DMSDocumentSharedConsts.cDMSDataPathDelimiter);
				sb.Append(dmsDataPath);
				_FolderAndFileName = sb.ToString();
				_PropertyBag.Add(DMSDocumentSharedConsts.cDMSDocumentRootFolderID, rootFolderID);
				_PropertyBag.Add(DMSDocumentSharedConsts.cDMSDocumentFolderID, subFolderID);
				_PropertyBag.Add(DMSDocumentSharedConsts.cDMSDocumentRecordID, documentID);
				_PropertyBag.Add(DMSDocumentSharedConsts.cDMSDataPath, dmsDataPath);
				_FileName = documentName;
			}
			catch (Exception xcp)
			{
				throw new OBIRException(OBIRExceptionType.DocumentNotFound, xcp);
			}
		}

		/// <summary>
		/// Returns null rather than throwing for an incomplete bag, empty IDs, an unknown root
		/// folder, a failed unlock, a missing folder or document, or empty data. Non-numeric IDs
		/// still throw from Convert.ToInt32.
		/// </summary>
		protected override Stream ExecuteGetDocumentStream()
		{
			// The constructors add four entries, so a fifth must be present before the document is
			// read. The password is then looked up by its key.
			if (_PropertyBag.Count != 5)
			{
				return null;
			}

			string rootFolderID = _PropertyBag[DMSDocumentSharedConsts.cDMSDocumentRootFolderID];
			if (rootFolderID == string.Empty)
			{
				return null;
			}
			int rootFolder = Convert.ToInt32(rootFolderID);

			string folderID = _PropertyBag[DMSDocumentSharedConsts.cDMSDocumentFolderID];
			if (folderID == string.Empty)
			{
				return null;
			}
			int folder = Convert.ToInt32(folderID);

			string recordID = _PropertyBag[DMSDocumentSharedConsts.cDMSDocumentRecordID];
			if (recordID == string.Empty)
			{
				return null;
			}
			int record = Convert.ToInt32(recordID);

			string password = _PropertyBag[DMSDocumentSharedConsts.cDMSClientPassword];

			IDMSApplication application = new DMSApplicationClass();
			// The API is first initialized with its default database. When a different non-empty
			// data path was stored, that path is set and initialization repeats, so the folder
			// lookups below use that database.
			application.InitializeDMS(string.Empty);

			string dataPath = _PropertyBag.SafeGetValue(DMSDocumentSharedConsts.cDMSDataPath);
			if ((string.IsNullOrEmpty(dataPath) == false) && (application.DatabasePath != dataPath))
			{
				application.DatabasePath = dataPath;
				application.InitializeDMS(string.Empty);
			}

			IDMSFolder rootFolder_ = application.get_RootFolderByID(rootFolder);
			if (rootFolder_ == null)
			{
				return null;
			}
			if (rootFolder_.IsPasswordProtected)
			{
				if (rootFolder_.Unlock(password) == false)
				{
					return null;
				}
				// After a successful unlock the root folder is fetched again by ID, and the later
				// lookups use this new object.
				rootFolder_ = application.get_RootFolderByID(rootFolder);
			}
			IDMSFolder folder_ = rootFolder_.FindSubFolderByID(folder);
			if (folder_ == null)
			{
				// A document filed directly in the root carries the root ID as its folder ID too,
				// for example root 5 and folder 5, so the root itself serves as the folder.
				if (folder == rootFolder)
				{
					folder_ = rootFolder_;
				}
				else
				{
					return null;
				}
			}
			IDMSDocument document = folder_.Documents.get_DocumentByID(record);
			if (document == null)
			{
				return null;
			}
			byte[] data = document.DataStream as byte[];
			if (data.Length == 0)
			{
				return null;
			}
			return new MemoryStream(data);
		}

		/// <summary>
		/// Defines an implementation for the property <see cref="DocumentProvider.ProviderType"/>.
		/// </summary>
		/// <returns>type of the provider.</returns>
		protected override DocumentProviderType ExecuteGetDocumentProviderType()
		{
			return DocumentProviderType.DMS;
		}

		/// <summary>
		/// Defines an implementation for the property <see cref="DocumentProvider.ProviderVersion"/>.
		/// </summary>
		/// <returns>Provider version.</returns>
		protected override string ExecuteGetDocumentProviderVersion()
		{
			// Same literal as the receiver version constant and the version passed with DMSUtils
			// plugin exceptions.
			return "2.2.0";
		}
		/// <summary>
		/// Defines an implementation for the property <see cref="Document.FolderAndFileName"/>.
		/// </summary>
		/// <returns>Returns a name and possibly folder location of a document.</returns>
		protected override string ExecuteGetFolderAndFileName()
		{
			return _FolderAndFileName;
		}


		/// <summary>
		/// Defines an implementation for the property <see cref="Document.DocumentType"/>.
		/// </summary>
		protected override OBIRDocumentType ExecuteGetDocumentType()
		{
			return _DocumentType;
		}

		/// <summary>
		/// Defines An implementation for the property <see cref="Document.DocumentType"/>.
		/// </summary>
		protected override void ExecuteSetDocumentType(OBIRDocumentType obirDocumentType)
		{
			// Stored only here and returned unchanged by the getter. Until set, it holds the
			// enum's default value.
			_DocumentType = obirDocumentType;
		}
	}
}
