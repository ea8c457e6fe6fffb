/*
 * Lets the user pick PDF or TIFF files from disk through a file dialog and adds each one to the
 * caller's collection as a file-system document that records its size. GetDocuments forwards to
 * ExecuteGetDocuments. That method builds each document through ExecuteCreateDocument and checks
 * it against per-document and whole-collection size validations before keeping it. Exceptions
 * thrown while creating or collecting documents are caught and raised through the PluginException
 * event rather than passed on to the host. With no subscribers they are dropped.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Intuit.Applications.OBIR.API;
using Intuit.Applications.OBIR.API.Interfaces;
using Intuit.Applications.OBIR.API.Classes;

namespace Intuit.Applications.OBIR.DocumentProviders.FileSystem
{
    [OBIRPluginInfo(FileSystemDocumentProviderConsts.cPluginName, "AnyYear", "2.2.0")]
    public class FileSystemDocumentProvider : IDocumentProviderPlugin, IOBIRPlugin
    {
        /// <summary>
        /// Backing delegate for the explicitly implemented PluginException event; it stays null
        /// until a handler subscribes.
        /// </summary>
        private EventHandler<PluginExceptionEventArgs> _PluginException;
        /// <summary>
        /// Returns null both when the file does not exist and when reading it throws, so callers
        /// must null-check the result; a thrown exception also raises PluginException.
        /// </summary>
        private IDocument ExecuteCreateDocument(string fileName)
        {
            try
            {
                if (!System.IO.File.Exists(fileName))
                {
                    return null;
                }

                // The file length in bytes becomes the document size that the CheckSize validation
                // later inspects.
                System.IO.FileInfo fileInfo = new FileInfo(fileName);
                // Only the file name part is used as the display name, so "C:\scans\a.pdf" gives
                // "a.pdf", while the full path is kept alongside it.
                IDocument document = new FileDocument(System.IO.Path.GetFileName(fileName),
                                                fileName,
                                                DocumentProviderType.FileSystem,
                                                "2.2.0",
                                                fileInfo.Length);
                return document;
            }
            catch (Exception ex)
            {
                OnPluginException(new OBIRDocumentProviderException(OBIRExceptionType.ExceptionRunningComponent,
                    FileSystemDocumentProviderConsts.cPluginName, "2.2.0", ex));
                return null;
            }
        }

        private void ExecuteGetDocuments(IDocumentCollection documents)
        {
            try
            {
                OpenFileDialog fd = new OpenFileDialog();
                fd.DefaultExt = FileSystemDocumentProviderConsts.cDefaultExt;
                fd.Filter = FileSystemDocumentProviderConsts.cFilters;
                fd.Title = FileSystemDocumentProviderConsts.cSelectDocuments;
                fd.Multiselect = true;
                fd.CheckFileExists = true;
                fd.CheckPathExists = true;
                DialogResult dialogResult = fd.ShowDialog();
                // Cancelling returns without touching the collection.
                if (dialogResult == DialogResult.Cancel)
                {
                    return;
                }
                else
                {
                    foreach (string fn in fd.FileNames)
                    {
                        // Checked again because a file can be removed after the dialog closes.
                        if (System.IO.File.Exists(fn))
                        {
                            IDocument document = ExecuteCreateDocument(fn);
                            if (document != null)
                            {
                                // Only the size check is requested; the flags and message are
                                // passed by ref, so the per-document call may change them before
                                // the collection check reuses them.
                                OBIRDocumentListValidations validations = OBIRDocumentListValidations.CheckSize;
                                string message = string.Empty;
                                if (!DocumentListValidation.ValidateDocument(document, ref message, ref validations))
                                {
                                    string msg = string.Format("Unable to add file {0} to the upload queue. {1}", Path.GetFileName(fn), message);
                                    MessageBox.Show(msg, "Document eSort", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                    // A file that fails its own check is reported and skipped, and
                                    // the remaining selections are still tried.
                                    continue;
                                }
                                // The document is added first so ValidateCollection judges the
                                // collection with it included. If that fails, the document is
                                // removed and the loop stops, so later files are never considered.
                                // For example, choosing five files where the third breaks the
                                // collection limit keeps only the first two.
                                documents.Add(document);
                                if (!DocumentListValidation.ValidateCollection(documents, ref message, ref validations))
                                {
                                    MessageBox.Show(message, "Document eSort", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                    documents.Remove(document);
                                    break;
                                }
                            }
                        }                        
                    }
                }
            }
            catch (Exception ex)
            {
                // An exception here ends the loop, and documents added before it stay in the
                // collection.
                OnPluginException(new OBIRDocumentProviderException(OBIRExceptionType.ExceptionRunningComponent,
                    FileSystemDocumentProviderConsts.cPluginName, "2.2.0", ex));
            }
        }

        #region IDocumentProviderPlugin Members

        /// <summary>
        /// The property bag is not used.
        /// </summary>
        void IDocumentProviderPlugin.GetDocuments(IDocumentCollection documents, IPropertyBag propertyBag)
        {
            ExecuteGetDocuments(documents);
        }

        #endregion

        #region IOBIRPlugin Members

        string IOBIRPlugin.ApplicationLocation
        {
            get { return string.Empty; }
        }

        string IOBIRPlugin.ApplicationName
        {
            get { return string.Empty; }
        }

        string IOBIRPlugin.Version
        {
            get { return "2.2.0"; }
        }

        string IOBIRPlugin.PluginName
        {
            get { return FileSystemDocumentProviderConsts.cPluginName; }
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
        /// Subscribers are checked first so raising with none does nothing; the event args carry
        /// the plugin name and version.
        /// </summary>
        protected void OnPluginException(Exception ex)
        {
            if (_PluginException != null)
            {
                _PluginException(this, new PluginExceptionEventArgs(ex,
                    FileSystemDocumentProviderConsts.cPluginName, "2.2.0"));
            }
        }

        #endregion
    }

    class FileSystemDocumentProviderConsts
    {
        public const string cPluginName = "FileSystemDocumentProvider";
        /// <summary>
        /// Extension the dialog appends when the user types a name without one.
        /// </summary>
        public const string cDefaultExt = "tif";
        /// <summary>
        /// Pairs of display text and patterns are separated by '|', and the first pair is the one
        /// selected when the dialog opens.
        /// </summary>
        public const string cFilters = "Supported Files (*.pdf, *.tif, *.tiff)|*.pdf;*.tif;*.tiff|TIF Files (*.tif)|*.tif|PDF Files (*.pdf)|*.pdf";
        public const string cSelectDocuments = "Select documents...";
    }
}
