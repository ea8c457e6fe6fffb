/*
 * Saves a collection of documents as files, either in a folder the caller passes or in one the
 * user picks in a folder-browser dialog. Both interface entry points lead to the folder-based
 * ExecuteSaveDocuments, which creates the folder if needed, unpacks zip documents into their
 * entries, and writes each file through ExecuteSaveStream. Failures are not thrown to the caller:
 * OnPluginException raises them through the PluginException event and the method returns null. A
 * fallback folder read from the property bag is kept in a field, so it carries over into later
 * calls on the same instance.
 */
using System;
using System.IO;
using Intuit.Applications.OBIR.API;
using Intuit.Applications.OBIR.API.Interfaces;
using System.Windows.Forms;
using Intuit.Applications.OBIR.API.Classes;

namespace Intuit.Applications.OBIR.DocumentReceivers.FileSystem
{
    [OBIRPluginInfo("FileSystemDocumentReceiver", "AnyYear", "2.2.0")]
    public class FileSystemDocumentReceiver : IDocumentReceiverPlugin, IOBIRPlugin
    {
        /// <summary>
        /// Fallback folder for when the requested destination cannot be created. Only the
        /// folder-taking SaveDocuments overload sets it, and only when a property bag is given; it
        /// is kept across later calls.
        /// </summary>
        String _ForceErrorDownload = string.Empty;

        #region Events
        /// <summary>
        /// Backing delegate for the explicitly implemented event. It is null while nobody is
        /// subscribed, and then reported errors go nowhere.
        /// </summary>
        private EventHandler<PluginExceptionEventArgs> _PluginException;
        #endregion

        #region Events Declaration
        event EventHandler<PluginExceptionEventArgs> IOBIRPlugin.PluginException
        {
            add { _PluginException += value; }
            remove { _PluginException -= value; }
        }
        #endregion

        #region IDocumentReceiverPlugin Members
        IDocumentCollection IDocumentReceiverPlugin.SaveDocuments(String destinationFolder, IDocumentCollection documents, IPropertyBag propertyBag)
        {
            
            // A null bag leaves any fallback from an earlier call in place.
            if (propertyBag != null)
            {
                _ForceErrorDownload = propertyBag.SafeGetValue(FileSystemDocumentReceiverConst.cForceErrorDownload); 
            }
            return ExecuteSaveDocuments(destinationFolder, documents);
        }

        /// <summary>
        /// The property bag is not read here; the user is asked for the folder instead.
        /// </summary>
        IDocumentCollection IDocumentReceiverPlugin.SaveDocuments(IDocumentCollection documents, IPropertyBag propertyBag)
        {
            return ExecuteSaveDocuments(documents);
        }
        #endregion

        #region Local Method

        /// <summary>
        /// Returns a new collection describing the written files, or null after reporting the first
        /// failure. Files written before that failure stay on disk.
        /// </summary>
        private IDocumentCollection ExecuteSaveDocuments(String destinationFolder, IDocumentCollection documents)
        {
            if (documents == null || documents.Count == 0)
            {
                OnPluginException(new OBIRDocumentReceiverException(OBIRExceptionType.ImplementationFailed, FileSystemDocumentReceiverConst.cPluginName, String.Empty, "Unable to store documents to the file system: Document collection is empty or null."));
                return null;
            }

            // CreateDirectory also creates any missing parent folders of the destination.
            if (!Directory.Exists(destinationFolder))
            { 
                try
                {
                    Directory.CreateDirectory(destinationFolder);
                }
                catch
                {
                    // The fallback is used only if it already exists as a directory. An empty or
                    // missing value leads to the DestinationNotAvailable report instead.
                    if (Directory.Exists(_ForceErrorDownload))
                    {
                        destinationFolder = _ForceErrorDownload;
                    }
                    else
                    {

                        OnPluginException(new OBIRDocumentReceiverException(OBIRExceptionType.DestinationNotAvailable, FileSystemDocumentReceiverConst.cPluginName, "2.2.0", destinationFolder));
                        return null;
                    }

               } 
            }

            try
            {
                IDocumentCollection sendBackCollection = new OBIRDocumentCollection();
                foreach (IDocument document in documents)
                {
                    // Only the name part of the document's file name is kept, so any folder parts
                    // are dropped and the file lands directly in the destination. A name ending in
                    // a separator yields an empty string here.
                    String filename = Path.GetFileName(document.FileName);
                    if (filename == String.Empty)
                    {
                        throw new OBIRDocumentReceiverException(OBIRExceptionType.ImplementationFailed, ToString(), FileSystemDocumentReceiverConst.cPluginName, "Document does not have a filename.");
                    }
                    // Zip documents themselves are not written. Each extracted entry is saved as
                    // its own file and listed in the result in place of the zip.
                    if (document.DocumentType == OBIRDocumentType.Zip)
                    {  // Extract the documents if they are Zipped
                        IDocumentCollection docCollection = OBIRZip.Instance.ExtractDocuments(document);
                        foreach (IDocument document2 in docCollection)
                        {
                            // Entry names may contain folder parts, so the combined path is
                            // checked against the destination before anything is written.
                            String fileAndFolder = Path.Combine(destinationFolder, document2.FileName);
                            if (!IsInsideFolder(destinationFolder, fileAndFolder))
                            {
                                throw new OBIRDocumentReceiverException(OBIRExceptionType.ImplementationFailed, ToString(), FileSystemDocumentReceiverConst.cPluginName, "Document filename points outside the destination folder.");
                            }
                            IDocument resultDoc = ExecuteSaveStream(fileAndFolder, document2);
                            // A null result means ExecuteSaveStream has already reported the
                            // problem, so returning null here avoids a second report.
                            if (resultDoc == null)
                            {
                                return null;
                            }
                            sendBackCollection.Add(resultDoc);
                        }
                    }
                    else
                    {
                        String fileAndFolder = Path.Combine(destinationFolder, filename);
                        IDocument resultDoc = ExecuteSaveStream(fileAndFolder, document);
                        if (resultDoc == null)
                        {
                            return null;
                        }
                        sendBackCollection.Add(resultDoc);
                    }
                }
                return sendBackCollection;
            }
            catch (Exception ex)
            {
                // Exceptions thrown inside the loop, including the missing-name and outside-folder
                // cases, are reported here like any other failure.
                OnPluginException(ex);
                return null;
            }
        }


        /// <summary>
        /// Keeps prompting until the user picks an existing folder, then hands off to the
        /// folder-based overload.
        /// </summary>
        private IDocumentCollection ExecuteSaveDocuments(IDocumentCollection documents)
        {
            if (documents == null || documents.Count == 0)
            {
                OnPluginException(new OBIRDocumentReceiverException(OBIRExceptionType.ImplementationFailed, FileSystemDocumentReceiverConst.cPluginName, String.Empty, "Unable to store documents to the file system: Document collection is empty or null."));
                return null;
            }
            try
            {
                FolderBrowserDialog fileDialog = new FolderBrowserDialog();
                fileDialog.ShowNewFolderButton = true;
                fileDialog.Description = FileSystemDocumentReceiverConst.cFolderBrowserDescription;
                string destinationFolder = String.Empty;
                // The path starts empty so the dialog opens at least once. Cancelling at any point
                // returns null without reporting an error.
                while (!Directory.Exists(destinationFolder))
                {
                    if (fileDialog.ShowDialog() != DialogResult.OK)
                    {
                        return null;
                    }
                    destinationFolder = fileDialog.SelectedPath;
                    if (!Directory.Exists(destinationFolder))
                    {
                        MessageBox.Show(String.Format("The folder {0} does not exist. Please select an existing folder.", destinationFolder));
                        destinationFolder = String.Empty;
                    }

                }
                return ExecuteSaveDocuments(destinationFolder, documents);

            }
            catch (Exception ex)
            {
                OnPluginException(ex);
                return null;
            }

        }

        /// <summary>
        /// Writes one document's stream to the given full path and returns a new document pointing
        /// at that file, or null after reporting why not.
        /// </summary>
        private IDocument ExecuteSaveStream(string destinationFolderAndFileName, IDocument document)
        {
            // An empty stream counts as a failure, so a zero-byte document is never written.
            if (document == null || document.Document == null || document.Document.Length == 0)
            {
                OnPluginException(new OBIRDocumentReceiverException(OBIRExceptionType.ImplementationFailed, FileSystemDocumentReceiverConst.cPluginName, String.Empty, "Unable to store documents to the file system: Document is null, data stream is null, or data stream is empty."));
                return null;
            }
            try
            {
                Stream objStreamInput = document.Document;
                IDocument returnDocument = new OBIRDocument(System.IO.Path.GetFileName(destinationFolderAndFileName), destinationFolderAndFileName, DocumentProviderType.FileSystem, "2.2.0");
                document.FileName = document.FileName;
                try
                {

                    // FileMode.Create overwrites an existing file of the same name, and
                    // FileShare.None keeps others from opening it during the write.
                    using (FileStream outFile = new FileStream(destinationFolderAndFileName, FileMode.Create, FileAccess.Write, FileShare.None))
                    {
                        using (BinaryWriter binWriter = new BinaryWriter(outFile))
                        {
                            // The buffer is sized to the whole stream, so usually one read copies
                            // everything; the loop stops when a read returns 0. Disposing the
                            // BinaryReader also closes the document's input stream.
                            byte[] buffer = new byte[objStreamInput.Length];
                            using (BinaryReader binReader = new BinaryReader(objStreamInput))
                            {
                                int size = binReader.Read(buffer, 0, buffer.Length);
                                while (size != 0)
                                {
                                    binWriter.Write(buffer, 0, size);
                                    size = binReader.Read(buffer, 0, buffer.Length);
                                }
                            }
                        }
                    }

                }
                catch (IOException ex)
                {
                    // I/O failures are wrapped with the target path stored in Data under
                    // "FileName". Other exceptions go to the outer catch and are reported
                    // unwrapped.
                    OBIRDocumentProviderException opex = new OBIRDocumentProviderException(OBIRExceptionType.CouldNotSaveDocument, FileSystemDocumentReceiverConst.cPluginName, "2.2.0", ex);
                    opex.Data.Add("FileName", destinationFolderAndFileName);
                    OnPluginException(opex);
                    return null;


                }

                return returnDocument;

            }
            catch (Exception ex)
            {
                OnPluginException(ex);
                return null;
            }
        }

        /// <summary>
        /// Resolves both paths to full form and checks, ignoring case, that the path starts with
        /// the folder plus a trailing separator. For example, folder C:\out and path
        /// C:\out\..\x.txt give C:\x.txt against root C:\out\, so the result is false. The added
        /// separator also keeps C:\outside\a.txt from matching C:\out.
        /// </summary>
        private static bool IsInsideFolder(string folder, string path)
        {
            string root = Path.GetFullPath(folder);
            if (!root.EndsWith(Path.DirectorySeparatorChar.ToString()))
            {
                root += Path.DirectorySeparatorChar;
            }
            return Path.GetFullPath(path).StartsWith(root, StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// Raises PluginException with this plugin's name and version, and does nothing when there
        /// are no subscribers.
        /// </summary>
        protected void OnPluginException(Exception ex)
        {
            if (_PluginException != null)
            {
                _PluginException(this, new PluginExceptionEventArgs(ex, FileSystemDocumentReceiverConst.cPluginName, "2.2.0"));
            }
        }
        #endregion

        #region IOBIRPlugin Members

        /// <summary>
        /// ApplicationLocation and ApplicationName both report empty strings for this plugin.
        /// </summary>
        string IOBIRPlugin.ApplicationLocation
        {
            get { return String.Empty; }
        }

        string IOBIRPlugin.ApplicationName
        {
            get { return String.Empty; }
        }

        string IOBIRPlugin.Version
        {
            get { return "2.2.0"; }
        }

        string IOBIRPlugin.PluginName
        {
            get { return FileSystemDocumentReceiverConst.cPluginName; }
        }
        #endregion


    }
}
