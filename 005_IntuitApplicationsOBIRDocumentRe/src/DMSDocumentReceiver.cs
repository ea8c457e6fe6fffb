/*
 * Stores incoming document collections in a DMS folder tree, and falls back to writing them to a
 * file-system directory. SaveDocuments passes the work to ExecuteSaveDocuments, which reads the
 * job XML and settings from the property bag and unpacks zip documents. It then sends each
 * document through ExecuteSaveDocumentToDMS, which opens the DMS database, finds and unlocks the
 * root folder, finds or creates the subfolder path and writes the bytes. Failures are reported
 * through the PluginException event and the method returns null. The per-call fields _JobXML and
 * _ForceErrorDownload are set first in ExecuteSaveDocuments and read by the later steps.
 */
using System;
using System.IO;
using System.Xml;
using System.Xml.XPath;
using DMSAPI;
using Intuit.Applications.OBIR.API;
using Intuit.Applications.OBIR.API.Classes;
using Intuit.Applications.OBIR.API.Interfaces;
using Intuit.Applications.OBIR.DMS.Shared;

namespace Intuit.Applications.OBIR.DocumentReceivers.DMS
{
	/// <summary>
	/// Constants used only by this receiver, on top of those shared with the other DMS code.
	/// </summary>
	internal class DMSDocumentReceiverConst : DMSDocumentSharedConsts
	{
		/// <summary>
		/// Prefix removed from every destination path before the folder walk. Replace strips all
		/// occurrences, so "Client Name\Tax\Returns" becomes "Tax\Returns".
		/// </summary>
		public const string cDMSClientNameFolder = @"Client Name\";
		/// <summary>
		/// Property bag key whose value, if it names an existing directory, turns on the
		/// file-system fallback.
		/// </summary>
		public const string cForceErrorDownload = @"ForceErrorDownload";
	}

	/// <summary>
	/// Document receiver plugin registered under the shared DMS receiver name and version. Errors
	/// and trace messages both leave through the PluginException event, so a host that never
	/// subscribes sees only null results.
	/// </summary>
	[OBIRPluginInfo(DMSDocumentSharedConsts.cDMSDocumentReceivername, "", DMSDocumentSharedConsts.cDMSDocumentReceiverVersion)]
	public class DMSDocumentReceiver : IDocumentReceiverPlugin, IOBIRPlugin
	{
		#region Constructor
		#endregion

		#region Private Members
		/// <summary>
		/// Backing delegate for the explicitly implemented PluginException event; OnPluginException
		/// is its only raiser.
		/// </summary>
		private EventHandler<PluginExceptionEventArgs> _PluginException;
		/// <summary>
		/// Job XML of the current SaveDocuments call, attached as "JobXML" to most configuration
		/// exceptions so the host can tell which job failed.
		/// </summary>
		private string _JobXML = string.Empty;
		/// <summary>
		/// Fallback directory path for the current call; Directory.Exists on an empty or missing
		/// path is false, so an unset value disables the fallback.
		/// </summary>
		private string _ForceErrorDownload = string.Empty;
		#endregion

		#region Private Methods
		/// <summary>
		/// Reports NotImplementedException through the event and returns an empty string, so
		/// ApplicationLocation never yields a path.
		/// </summary>
		private string ExecuteGetApplicationLocation()
		{
			OnPluginException(new NotImplementedException());
			return string.Empty;
		}

		/// <summary>
		/// Asks the root folder to force the whole backslash-separated path into existence in one
		/// call. It is used only after ExecuteGetRootSubFolder has failed to find it.
		/// </summary>
		private IDMSFolder ExecuteCreateRootSubFolders(string destinationFolder, IDMSFolder rootFolder)
		{
			string[] Folders = destinationFolder.Split('\\');
			return rootFolder.ForceSubFolder(destinationFolder);
		}

		/// <summary>
		/// Walks the path one segment at a time from rootFolder, returning the last folder reached,
		/// or null on a missing segment, null input or any exception.
		/// </summary>
		private IDMSFolder ExecuteGetRootSubFolder(string folder, IDMSFolder rootFolder)
		{
			if (string.IsNullOrEmpty(folder))
				return null;

			if (rootFolder == null)
				return null;

			IDMSFolder idmsFolder;
			try
			{
				IDMSFolder idmsBaseFolder = rootFolder;
				var Folders = folder.Split('\\');
				if (Folders.Length == 0)
					return null;
				for (int i = 0; i < Folders.Length; i++)
				{
					// Empty segments from doubled or trailing backslashes are skipped. For
					// example, "Tax\\Returns\" walks only "Tax" then "Returns".
					if (Folders[i] != string.Empty)
					{
						idmsBaseFolder = ExecuteFindSubFolder(Folders[i], idmsBaseFolder);
						if (idmsBaseFolder == null)
							return null;
					}
				}
				idmsFolder = idmsBaseFolder;
			}
			catch (System.Exception ex)
			{
				OnPluginException(new OBIRDocumentReceiverException(OBIRExceptionType.OBIRAPIException, DMSDocumentSharedConsts.cDMSDocumentReceivername, DMSDocumentSharedConsts.cDMSDocumentReceiverVersion, ex));
				idmsFolder = null;
			}
			return idmsFolder;
		}

		/// <summary>
		/// Returns the first direct child whose DisplayName equals the name exactly (ordinal,
		/// case-sensitive). Returns null when there is no match or there are no children.
		/// </summary>
		private IDMSFolder ExecuteFindSubFolder(string subFolderName, IDMSFolder parentFolder)
		{
			if (string.IsNullOrEmpty(subFolderName))
				return null;

			if (parentFolder == null)
				return null;
			if (parentFolder.SubFolderCount == 0)
				return null;

			try
			{
				for (int index = 0; index < parentFolder.SubFolderCount; index++)
				{
					IDMSFolder idmsSubFolder = parentFolder.get_SubFolder(index);
					if (idmsSubFolder.DisplayName == subFolderName)
						return idmsSubFolder;
				}
				return null;
			}
			catch (System.Exception ex)
			{
				OnPluginException(new OBIRDocumentReceiverException(OBIRExceptionType.OBIRAPIException, DMSDocumentSharedConsts.cDMSDocumentReceivername, DMSDocumentSharedConsts.cDMSDocumentReceiverVersion, ex));
				return null;
			}
		}

		/// <summary>
		/// Saves one document into the DMS and returns a DMSDocument that describes where it
		/// landed. Every failure path reports an exception and returns null, which makes
		/// ExecuteSaveDocuments abandon the whole batch.
		/// </summary>
		private IDocument ExecuteSaveDocumentToDMS(string destinationFolder, IDocument documentToSave, string dmsRootFolderId, string dmsSubFolder, string dmsDataPath, string password)
		{
			if (string.IsNullOrEmpty(destinationFolder))
			{
				OnPluginException(new OBIRDocumentReceiverException(OBIRExceptionType.OBIRAPIException, DMSDocumentSharedConsts.cDMSDocumentReceivername, DMSDocumentSharedConsts.cDMSDocumentReceiverVersion, "Unable to save document to DMS: Destination folder is empyt or null."));
				return null;
			}
			if (documentToSave == null)
			{
				OnPluginException(new OBIRDocumentReceiverException(OBIRExceptionType.OBIRAPIException, DMSDocumentSharedConsts.cDMSDocumentReceivername, DMSDocumentSharedConsts.cDMSDocumentReceiverVersion, "Unable to save document to DMS: Document is null."));
				return null;
			}

			try
			{
				// A fresh DMS application object is created for each document saved.
				IDMSApplication dmsApplication = new DMSApplicationClass();
				dmsApplication.InitializeDMS("");
				try
				{
					// The database path is changed only when one was given and it differs from the
					// current one.
					if ((dmsDataPath != string.Empty) && (dmsApplication.DatabasePath != dmsDataPath))
						dmsApplication.DatabasePath = dmsDataPath;
				}
				catch (Exception ex)
				{
					// If the database path can't be set, this one document goes to the fallback
					// directory instead, keeping only its file name.
					if (System.IO.Directory.Exists(_ForceErrorDownload))
						return ExecuteSaveErrorStream(Path.Combine(_ForceErrorDownload, Path.GetFileName(documentToSave.FileName)), documentToSave);
					else
					{
						OBIRDocumentReceiverException is_oex = new OBIRDocumentReceiverException(OBIRExceptionType.ApplicationConfigException, DMSDocumentSharedConsts.cDMSDocumentReceivername, DMSDocumentSharedConsts.cDMSDocumentReceiverVersion, ex);
						is_oex.Data.Add("JobXML", _JobXML);
						OnPluginException(is_oex);
						return null;
					}
				}

				// The root folder ID arrives as a string. A non-numeric value makes
				// Convert.ToInt32 throw, which the outer catch reports as an API exception.
				IDMSFolder rootFolder = dmsApplication.get_RootFolderByID(Convert.ToInt32(dmsRootFolderId));
				// A folder with no subfolders and a null display name is treated the same as a
				// missing root folder.
				if ((rootFolder == null) || ((rootFolder.SubFolderCount == 0) && (rootFolder.DisplayName == null)))
				{
					OBIRDocumentReceiverException is_oex = new OBIRDocumentReceiverException(OBIRExceptionType.OpenRoleConfigException, DMSDocumentSharedConsts.cDMSDocumentReceivername, DMSDocumentSharedConsts.cDMSDocumentReceiverVersion, string.Format("Unable to find DMS folder for client document."));
					is_oex.Data.Add("JobXML", _JobXML);
					OnPluginException(is_oex);
					return null;
				}

				// Locked folders must be unlocked with the password from the job XML before any
				// subfolder can be read or created.
				if (rootFolder.IsPasswordProtected)
				{
					if (!rootFolder.Unlock(password))
					{
						OBIRDocumentReceiverException is_oex = new OBIRDocumentReceiverException(OBIRExceptionType.OpenRoleConfigException, DMSDocumentSharedConsts.cDMSDocumentReceivername, DMSDocumentSharedConsts.cDMSDocumentReceiverVersion, string.Format("Password for DMS folder {0} is invalid.",rootFolder.RecordID));
						is_oex.Data.Add("JobXML", _JobXML);
						OnPluginException(is_oex);
						return null;
					}
				}

				// The client-name prefix is stripped before the walk; see cDMSClientNameFolder.
				destinationFolder = destinationFolder.Replace(DMSDocumentReceiverConst.cDMSClientNameFolder, string.Empty);
				IDMSFolder dmsFolder = ExecuteGetRootSubFolder(destinationFolder, rootFolder);
				if (dmsFolder == null)
					dmsFolder = ExecuteCreateRootSubFolders(destinationFolder, rootFolder);
				if (dmsFolder == null)
				{
					OBIRDocumentReceiverException is_oex = new OBIRDocumentReceiverException(OBIRExceptionType.ApplicationIoException, DMSDocumentSharedConsts.cDMSDocumentReceivername, DMSDocumentSharedConsts.cDMSDocumentReceiverVersion, string.Format("Could not find or create DMS folder(s): {0}", destinationFolder));
					is_oex.Data.Add("JobXML", _JobXML);
					OnPluginException(is_oex);
					return null;
				}
				IDMSDocument dmsDocument = ExecuteWriteDocumentToDMSFolder(documentToSave, dmsFolder);
				if (dmsDocument == null)
				{
					OBIRDocumentReceiverException is_oex = new OBIRDocumentReceiverException(OBIRExceptionType.OBIRAPIException, DMSDocumentSharedConsts.cDMSDocumentReceivername, DMSDocumentSharedConsts.cDMSDocumentReceiverVersion, "Could not write DMS documnent");
					is_oex.Data.Add("JobXML", _JobXML);
					OnPluginException(is_oex);
					return null;
				}

				long dataStreamSize = 0;
				if (dmsDocument.DataStream != null)
					dataStreamSize = (dmsDocument.DataStream as byte[]).Length;


				DMSUtils.Instance.CreateFullDMSPath(rootFolder, dmsFolder, DMSDocumentSharedConsts.cDMSDocumentReceivername);
				IDocument doc = new DMSDocument(rootFolder.RecordID,
												dmsFolder.RecordID,
												dmsDocument.RecordID,
												dmsDocument.Name,
												dmsApplication.DatabasePath,
												dataStreamSize);
				return doc;
			}
			catch (System.Exception ex)
			{
				OnPluginException(new OBIRDocumentReceiverException(OBIRExceptionType.OBIRAPIException, DMSDocumentSharedConsts.cDMSDocumentReceivername, DMSDocumentSharedConsts.cDMSDocumentReceiverVersion, ex));
				return null;
			}
		}

		/// <summary>
		/// Matches on the exact document name against the incoming FileName and returns the first
		/// hit. recordId is 0 when nothing matches.
		/// </summary>
		private bool DocumentAlreadyExistsInFolder(IDocument document, IDMSFolder dmsFolder, out int recordId)
		{
			for (int index = 0; index < dmsFolder.Documents.DocumentCount; index++)
			{
				IDMSDocument existingDoc = dmsFolder.Documents.get_Document(index);
				if (existingDoc.Name == document.FileName)
				{
					recordId = existingDoc.RecordID;
					return true;
				}
			}
			recordId = 0;
			return false;
		}

		private IDMSDocument ExecuteWriteDocumentToDMSFolder(IDocument document, IDMSFolder dmsFolder)
		{
			try
			{
				IDMSDocument idmsDoc;
				int recordId;
				// A same-named document is reloaded by ID and overwritten in place, so repeated
				// saves do not add duplicates.
				if (DocumentAlreadyExistsInFolder(document, dmsFolder, out recordId))
					idmsDoc = dmsFolder.Documents.get_DocumentByID(recordId);
				else
					idmsDoc = dmsFolder.Documents.AddDocument(document.FileName);

				Stream doc = document.Document;
				// A missing or empty stream yields null, which the caller reports as "Could not
				// write DMS documnent".
				if ((doc == null) || (doc.Length == 0))
					return null;

				// The whole stream is read with one Read call from its current position. A length
				// above int.MaxValue makes Convert.ToInt32 throw OverflowException, which is
				// caught and reported below.
				byte[] b = new byte[doc.Length];
				int iLen = System.Convert.ToInt32(doc.Length);
				doc.Read(b, 0, iLen);

				idmsDoc.LoadFromVariant(b, document.FileName);
				idmsDoc.Save();
				return idmsDoc;
			}
			catch (System.Exception ex)
			{
				OnPluginException(new OBIRDocumentReceiverException(OBIRExceptionType.OBIRAPIException, DMSDocumentSharedConsts.cDMSDocumentReceivername, DMSDocumentSharedConsts.cDMSDocumentReceiverVersion, ex));
				return null;
			}
		}

		/// <summary>
		/// Checks inputs and required settings, then saves every document, expanding zips first.
		/// Any single failure returns null for the whole call. Documents already written earlier in
		/// the loop are not removed.
		/// </summary>
		private IDocumentCollection ExecuteSaveDocuments(string destinationFolder, IDocumentCollection documents, IPropertyBag propertyBag)
		{
			if ((documents == null) || (documents.Count == 0))
			{
				OnPluginException(new OBIRDocumentReceiverException(OBIRExceptionType.OBIRAPIException, DMSDocumentSharedConsts.cDMSDocumentReceivername, string.Empty, "Unable to store documents: Document collection is empty or null."));
				return null;
			}

			if (string.IsNullOrEmpty(destinationFolder))
			{
				OnPluginException(new OBIRDocumentReceiverException(OBIRExceptionType.DestinationFolderDoesNotExistException, DMSDocumentSharedConsts.cDMSDocumentReceivername, DMSDocumentSharedConsts.cDMSDocumentReceiverVersion, string.Format("Unable to store documents: Destination folder is empyt or null.", destinationFolder)));
				return null;
			}

			try
			{
				// _JobXML is set before any other setting is read, so every later exception in
				// this call can carry it.
				_JobXML = propertyBag["JobXML"];
				if (string.IsNullOrEmpty(_JobXML))
				{
					OBIRDocumentReceiverException oex = new OBIRDocumentReceiverException(OBIRExceptionType.StringIsNullOrEmpty, DMSDocumentSharedConsts.cDMSDocumentReceivername, DMSDocumentSharedConsts.cDMSDocumentReceiverVersion, "Job data is missing, unable to save to DMS.");
					OnPluginException(oex);
					return null;
				}
				XmlReader xrJobData = XmlReader.Create(new StringReader(_JobXML));
				XPathDocument xpJobData = new XPathDocument(xrJobData);
				string password = string.Empty;
				try
				{
				    // A missing DMSClientPassword node makes SelectSingleNode return null, and
				    // reading Value then throws. The catch turns that into an empty password.
				    XPathNavigator xnPassword = xpJobData.CreateNavigator().SelectSingleNode("/Job/DMSClientPassword");
					password = xnPassword.Value;
				}
				catch (Exception)
				{
					password = string.Empty;
				}

				_ForceErrorDownload = propertyBag.SafeGetValue(DMSDocumentReceiverConst.cForceErrorDownload);

				// The root folder ID is required. Without it, the fallback directory is used if it
				// exists; otherwise a configuration error is raised.
				string dmsRootFolderId = propertyBag["DMSRootFolderValueName"];
				if (string.IsNullOrEmpty(dmsRootFolderId))
				{
					if (System.IO.Directory.Exists(_ForceErrorDownload))
						return ExecuteSaveErrorDocuments(documents);
					else
					{
						OBIRDocumentReceiverException is_oex = new OBIRDocumentReceiverException(OBIRExceptionType.OpenRoleConfigException, DMSDocumentSharedConsts.cDMSDocumentReceivername, DMSDocumentSharedConsts.cDMSDocumentReceiverVersion, string.Format("DMS Root Folder lookup value (clientID) is required from property bag.", destinationFolder));
						is_oex.Data.Add("JobXML", _JobXML);
						OnPluginException(is_oex);
						return null;
					}
				}

				// The data path is required too, with the same fallback rule as the root folder
				// ID.
				string dmsDataPath = propertyBag["DMSDataPath"];
				if (string.IsNullOrEmpty(dmsDataPath))
				{
					if (System.IO.Directory.Exists(_ForceErrorDownload))
						return ExecuteSaveErrorDocuments(documents);
					else
					{
						OBIRDocumentReceiverException is_oex = new OBIRDocumentReceiverException(OBIRExceptionType.ApplicationConfigException, DMSDocumentSharedConsts.cDMSDocumentReceivername, DMSDocumentSharedConsts.cDMSDocumentReceiverVersion, "DMS DataPath is empty or null.");
						is_oex.Data.Add("JobXML", _JobXML);
						OnPluginException(is_oex);
						return null;
					}
				}

				IDocumentCollection returnedDocuments = new OBIRDocumentCollection();

				foreach (IDocument document in documents)
				{
					// Zip documents are expanded, and each inner document is saved on its own; the
					// zip itself is never stored.
					if (document.DocumentType == OBIRDocumentType.ZipDocument)
					{
						IDocumentCollection zipDocuments = OBIRZip.Instance.ExtractDocuments(document);
						foreach (IDocument zipDocument in zipDocuments)
						{
							IDocument storeDoc = ExecuteSaveDocumentToDMS(destinationFolder, zipDocument, dmsRootFolderId, destinationFolder, dmsDataPath, password);
							if (storeDoc == null)
								return null;
							returnedDocuments.Add(storeDoc);
						}
					}
					else
					{
						IDocument storeDoc = ExecuteSaveDocumentToDMS(destinationFolder, document, dmsRootFolderId, destinationFolder, dmsDataPath, password);
						if (storeDoc == null)
							return null;
						returnedDocuments.Add(storeDoc);
					}
				}

				return returnedDocuments;
			}
			catch (System.Exception ex)
			{
				OnPluginException(ex);
				return null;
			}
		}

		/// <summary>
		/// Writes every document, or each entry of a zip document, into the _ForceErrorDownload
		/// directory under its bare file name. It returns null on the first failure.
		/// </summary>
		private IDocumentCollection ExecuteSaveErrorDocuments(IDocumentCollection documents)
		{
			if ((documents == null) || (documents.Count == 0))
			{
				OnPluginException(new OBIRDocumentReceiverException(OBIRExceptionType.OBIRAPIException, DMSDocumentSharedConsts.cDMSDocumentReceivername, DMSDocumentSharedConsts.cDMSDocumentReceiverVersion, "Unable to store documents to the file system: Document collection is empty or null."));
				return null;
			}

			if (!System.IO.Directory.Exists(_ForceErrorDownload))
			{
				OnPluginException(new OBIRDocumentReceiverException(OBIRExceptionType.DestinationFolderDoesNotExistException, DMSDocumentSharedConsts.cDMSDocumentReceivername, DMSDocumentSharedConsts.cDMSDocumentReceiverVersion, string.Format("Unable to store documents: Directory {0} does not exist.", _ForceErrorDownload)));
				return null;
			}

			try
			{
				IDocumentCollection returnedDocuments = new OBIRDocumentCollection();

				foreach (IDocument document in documents)
				{
					string filename = System.IO.Path.GetFileName(document.FileName);
					// A document without a file name throws here. The outer catch reports it, so
					// zips also need a file name even though only their entries are written.
					if (filename == string.Empty)
						throw new OBIRDocumentReceiverException(OBIRExceptionType.OBIRAPIException, ToString(), DMSDocumentSharedConsts.cDMSDocumentReceivername, "Document does not have a filename.");
					if (document.DocumentType == OBIRDocumentType.ZipDocument)
					{
						IDocumentCollection zipDocuments = OBIRZip.Instance.ExtractDocuments(document);
						foreach (IDocument zipDocument in zipDocuments)
						{
							string destinationFolderAndFileName = Path.Combine(_ForceErrorDownload, Path.GetFileName(zipDocument.FileName));
							IDocument storeDoc = ExecuteSaveErrorStream(destinationFolderAndFileName, zipDocument);
							if (storeDoc == null)
								return null;
							returnedDocuments.Add(storeDoc);
						}
					}
					else
					{
						IDocument storeDoc = ExecuteSaveErrorStream(Path.Combine(_ForceErrorDownload, filename), document);
						if (storeDoc == null)
							return null;
						returnedDocuments.Add(storeDoc);
					}
				}

				return returnedDocuments;
			}
			catch (System.Exception ex)
			{
				OnPluginException(ex);
				return null;
			}
		}

		/// <summary>
		/// Copies the document's stream into a file at the given path and returns an OBIRDocument
		/// pointing to that file. Returns null if the write fails.
		/// </summary>
		private IDocument ExecuteSaveErrorStream(string destinationFolderAndFileName, IDocument document)
		{
			if ((document == null) || (document.Document == null) || (document.Document.Length == 0))
				OnPluginException(new OBIRDocumentReceiverException(OBIRExceptionType.OBIRAPIException, DMSDocumentSharedConsts.cDMSDocumentReceivername, string.Empty, "Unable to store documents to the file system: Document is null, data stream is null, or data stream is empty."));

			try
			{
				Stream inFile = document.Document;
				IDocument doc = new OBIRDocument(Path.GetFileName(destinationFolderAndFileName), destinationFolderAndFileName, DocumentProviderType.FileSystemDocumentProvider, DMSDocumentSharedConsts.cDMSDocumentReceiverVersion);
				document.FileName = document.FileName;
				try
				{
					// FileMode.Create overwrites any existing file of the same name.
					using (FileStream fileStream = new FileStream(destinationFolderAndFileName, FileMode.Create, FileAccess.Write, FileShare.None))
					{
						using (BinaryWriter writer = new BinaryWriter(fileStream))
						{
							// The buffer is sized to the whole stream, so the loop normally runs
							// once and then exits when Read returns 0.
							byte[] buffer = new byte[inFile.Length];
							// Disposing the BinaryReader also closes the document's own stream, so
							// it can't be read again after this copy.
							using (BinaryReader reader = new BinaryReader(inFile))
							{
								var bytesRead = reader.Read(buffer, 0, buffer.Length);
								while (bytesRead != 0)
								{
									writer.Write(buffer, 0, bytesRead);
									bytesRead = reader.Read(buffer, 0, buffer.Length);
								}
							}
						}
					}
					// Success is reported as a TraceMessage through the same exception event,
					// carrying the written path.
					OnPluginException(new OBIRDocumentReceiverException(OBIRExceptionType.TraceMessage, DMSDocumentSharedConsts.cDMSDocumentReceivername, DMSDocumentSharedConsts.cDMSDocumentReceiverVersion, destinationFolderAndFileName));
				}
				catch (IOException ioex)
				{
					// IO failures are wrapped with the target file name in Data["FileName"] so the
					// host can see which file failed.
					OBIRDocumentProviderException is_oex = new OBIRDocumentProviderException(OBIRExceptionType.SaveFileException, DMSDocumentSharedConsts.cDMSDocumentReceivername, DMSDocumentSharedConsts.cDMSDocumentReceiverVersion, ioex);
					is_oex.Data.Add("FileName", destinationFolderAndFileName);
					OnPluginException(is_oex);
					return null;
				}
				return doc;
			}
			catch (System.Exception ex)
			{
				OnPluginException(ex);
				return null;
			}
		}
		#endregion

		#region IDMSDocumentReceiver Members
		string IOBIRPlugin.ApplicationLocation
		{
			get
			{
				return ExecuteGetApplicationLocation();
			}
		}

		string IOBIRPlugin.ApplicationName
		{
			get
			{
				return "Document Management System";
			}
		}

		string IOBIRPlugin.Version
		{
			get
			{
				return DMSDocumentSharedConsts.cDMSDocumentReceiverVersion;
			}
		}
		string IOBIRPlugin.PluginName
		{
			get
			{
				return DMSDocumentSharedConsts.cDMSDocumentReceivername;
			}
		}

		event EventHandler<PluginExceptionEventArgs> IOBIRPlugin.PluginException
		{
			add
			{
				_PluginException += value;
			}
			remove
			{
				_PluginException -= value;
			}
		}

		/// <summary>
		/// Raises PluginException with the receiver's name and version. With no subscribers, the
		/// exception is dropped silently.
		/// </summary>
		protected void OnPluginException(Exception ex)
		{
			if (_PluginException != null)
				_PluginException(this, new PluginExceptionEventArgs(ex, DMSDocumentSharedConsts.cDMSDocumentReceivername, DMSDocumentSharedConsts.cDMSDocumentReceiverVersion));
		}

		/// <summary>
		/// The only working save entry point; it needs a destination folder path.
		/// </summary>
		IDocumentCollection IDocumentReceiverPlugin.SaveDocuments(string destinationFolder, IDocumentCollection documents, IPropertyBag propertyBag)
		{
			return ExecuteSaveDocuments(destinationFolder, documents, propertyBag);
		}

		/// <summary>
		/// The overload without a destination folder reports NotImplementedException and returns
		/// null.
		/// </summary>
		IDocumentCollection IDocumentReceiverPlugin.SaveDocuments(IDocumentCollection documents, IPropertyBag propertyBag)
		{
			OnPluginException(new NotImplementedException());
			return null;
		}
		#endregion
	}
}
