/*
 * Represents a file on disk as an IDocument. The constructor records name, path, provider and
 * size, and derives the document type once from the file name's extension. The stream getter opens
 * the file read-only from the folder part of the stored path joined with the current file name.
 */
using System;
using System.IO;

using Intuit.Applications.OBIR.API.Interfaces;

namespace Intuit.Applications.OBIR.API.Classes
{
    /// <summary>
    /// File - class to provide management and control of a file.
    /// </summary>
    public class FileDocument : Document
    {

        #region statics

        public const string cPDFExt = "PDF";
        public const string cTIFExt = "TIF";
        public const string cTIFFExt = "TIFF";

        #endregion

        #region member variables

        private OBIRDocumentType _DocumentType;
        private string _FolderAndFileName = string.Empty;
        private DocumentProviderType _DocumentProviderType = DocumentProviderType.FileSystem;
        private string _DocumentProviderVersion = string.Empty;

        #endregion

        #region constructors

        /// <summary>
        /// folder is kept as the full folder-and-file path; only its directory part is used when
        /// the stream is opened.
        /// </summary>
        public FileDocument(string fileName, string folder, DocumentProviderType providerName, string providerVersion, long fileSize)
            : base(fileSize)
        {
            _FileName = fileName;
            _FolderAndFileName = folder;

            // The type is taken from the constructor's file name only; a later FileName change
            // does not re-derive it, though DocumentType can be set directly.
            _DocumentType = ExecuteGetDocumentType(fileName);

            _DocumentProviderType = providerName;
            _DocumentProviderVersion = providerVersion;
        }

        #endregion

        #region execute methods

        private OBIRDocumentType ExecuteGetDocumentType(string fileName)
        {
            // Matching ignores case through ToUpper: "scan.Tiff" gives "TIFF" and maps to TIFF,
            // while a name with no extension gives an empty string and maps to Unsupported.
            string ext = Path.GetExtension(fileName).TrimStart('.').ToUpper();

            if (ext == cPDFExt)
                return OBIRDocumentType.PDF;
            else if (ext == cTIFExt)
                return OBIRDocumentType.TIFF;
            else if (ext == cTIFFExt)
                return OBIRDocumentType.TIFF;
            else
                return OBIRDocumentType.Unsupported;
        }

        #endregion

        #region interface methods

        protected override DocumentProviderType ExecuteGetDocumentProviderType()
        {
            return _DocumentProviderType;
        }
        protected override string ExecuteGetDocumentProviderVersion()
        {
            return _DocumentProviderVersion;
        }
        protected override Stream ExecuteGetDocumentStream()
        {
            // For example, a stored path of C:\scans\a.pdf with FileName b.pdf opens
            // C:\scans\b.pdf, so renaming through FileName changes which file is read.
            string filePath = Path.Combine(Path.GetDirectoryName(_FolderAndFileName), _FileName);
            if (!File.Exists(filePath))
            {
                throw new FileNotFoundException(string.Format("Unable to locate file {0}", filePath));
            }

            FileStream fileStream = null;
            // A missing file is reported by the exception above, but these open failures return
            // null instead, so callers must handle both outcomes; FileShare.Read lets other
            // readers open the file while this stream is held.
            try
            {
                fileStream = new FileStream(filePath, FileMode.Open, FileAccess.Read, FileShare.Read);
            } 
            catch(System.NotSupportedException)
            {
                return null;
            }
            catch(System.IO.FileNotFoundException)
            {
                return null;
            }
            catch(System.Security.SecurityException)
            {
                return null;
            }
            catch(System.UnauthorizedAccessException)
            {
                return null;
            }
            catch(System.IO.PathTooLongException)
            {
                return null;
            }

            return fileStream;
        }

        protected override string ExecuteGetFolderAndFileName()
        {
            return _FolderAndFileName;
        }

        protected override OBIRDocumentType ExecuteGetDocumentType()
        {
            return _DocumentType;
        }

        protected override void ExecuteSetDocumentType(OBIRDocumentType obirDocumentType)
        {
            _DocumentType = obirDocumentType;
        }

        #endregion
    }
}
