/*
 * Represents one document whose stream, file location, size, type and provider details are kept in
 * fields and returned by the overridden Execute methods. The size passed to the base constructor
 * comes from the stream's length, an explicit value, or the file on disk, depending on the
 * constructor. The document type can change after construction through SetDocumentType or
 * ExecuteSetDocumentType; until then it is the enum's zero value.
 */
using System;
using System.IO;
using Intuit.Applications.OBIR.API.Interfaces;

namespace Intuit.Applications.OBIR.API.Classes
{
    public class OBIRDocument : Document
    {
        private Stream _Document = null;
        private OBIRDocumentType _DocumentType;
        private DocumentProviderType _DocumentProviderType;
        private string _FolderAndFileName = String.Empty;
        private string _DocumentProviderVersion = string.Empty;

        /// <summary>
        /// documentStream must be non-null and report a Length. This overload keeps the name and
        /// location but not the stream itself.
        /// </summary>
        public OBIRDocument(string fileName, string location, Stream documentStream)
            : base(documentStream.Length)
        {
            _FileName = fileName;
            _FolderAndFileName = location;
        }

        /// <summary>
        /// Chains with an empty location, then keeps the stream so ExecuteGetDocumentStream returns
        /// it.
        /// </summary>
        public OBIRDocument(string fileName, Stream documentStream)
            : this(fileName, string.Empty, documentStream)
        {
            _FileName = fileName;
            _Document = documentStream;
        }

        public OBIRDocument(string fileName, string folderAndFileName, long fileSize)
            : base(fileSize)
        {
            _FileName = fileName;
            _FolderAndFileName = folderAndFileName;
        }

        /// <summary>
        /// Starts at size 0 and reads the length from disk only when the path exists at
        /// construction, so a missing file leaves the size at 0.
        /// </summary>
        public OBIRDocument(string fileName, string folderAndFileName, DocumentProviderType pluginProvider, string pluginVersion) : base(0)
        {
            _FileName = fileName;
            _FolderAndFileName = folderAndFileName;
            if(File.Exists(_FolderAndFileName))
            {
                FileInfo fi = new FileInfo(_FolderAndFileName);
                _Size = fi.Length;
            }
            _DocumentProviderType = pluginProvider;
            _DocumentProviderVersion = pluginVersion;
        }

        public void SetDocumentType(OBIRDocumentType documentType)
        {
            this._DocumentType = documentType;
        }

        public void SetFolderAndFileName(string folderAndFileName)
        {
            _FolderAndFileName = folderAndFileName;
        }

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
            return _Document;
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
            this._DocumentType = obirDocumentType;
        }
    }
}
