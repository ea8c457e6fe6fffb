/*
 * Packs a document collection into one in-memory zip and unpacks a zip document back into
 * in-memory documents, using SharpZipLib through one lazily created shared instance. Packing adds
 * each non-empty document stream as an entry through ZipDataSource and returns a ZipDocument over
 * the rewound zip stream. Unpacking copies each file entry into its own MemoryStream and wraps it
 * in an OBIRDocument. ZipDocument fixes its type to Zip, and only the private stream-to-file copy
 * writes to disk.
 */
using System;
using ICSharpCode.SharpZipLib.Zip;
using System.IO;
using Intuit.Applications.OBIR.API.Interfaces;

namespace Intuit.Applications.OBIR.API.Classes
{
    public class OBIRZip
    {
        private static OBIRZip _Instance = null;
        public static OBIRZip Instance
        {
            get
            {
                if ( _Instance == null)
                {
                    _Instance = new OBIRZip();
                }
                return _Instance;
            }
        }

        #region Private Execute Methods section
        /// <summary>
        /// Does nothing for a null stream or an empty path. FileMode.Create replaces an existing
        /// file. Copying starts at the stream's current position and moves cReadBytes (2048) bytes
        /// at a time until Read returns 0.
        /// </summary>
        private void ExecuteStreamToDisk(Stream documentstream, string documentFolderFileName)
        {
            if (documentstream == null)
            {
                return;
            }
            if (string.IsNullOrEmpty(documentFolderFileName))
            {
                return;
            }
            using (FileStream outputStream = new FileStream(documentFolderFileName, FileMode.Create, FileAccess.Write, FileShare.None))
            {
                byte[] buffer = new byte[OBIRAPIConstants.cReadBytes];
                int bytesRead = documentstream.Read(buffer, 0, OBIRAPIConstants.cReadBytes);
                while (bytesRead != 0)
                {
                    outputStream.Write(buffer, 0, bytesRead);
                    bytesRead = documentstream.Read(buffer, 0, OBIRAPIConstants.cReadBytes);
                }
            }
        }
        #endregion

        public IDocument ZipCollection(string zipFileName, IDocumentCollection documentCollection)
        {
            // A null collection gives null rather than a zip.
            if (documentCollection == null) return null;

            MemoryStream zipStream = new MemoryStream();
            //----- Create zip file in-memory
            ZipFile zipContent = ZipFile.Create(zipStream);

            //----- Add each file to the zip
            foreach (IDocument document in documentCollection)
            {
                Stream s = document.Document;
                try
                {
                    // Null or zero-length streams are skipped and produce no entry.
                    if (s != null && s.Length > 0L)
                    {
                        ZipDataSource zipDataSource = new ZipDataSource(s);
                        // Each entry is committed before the next is added, so its data is read
                        // from s while s is still open. The entry name is the document's FileName.
                        zipContent.BeginUpdate();
                        zipContent.Add(zipDataSource, document.FileName);
                        zipContent.CommitUpdate();
                    }
                }
                finally
                {
                    // The stream is disposed here whether it was added, skipped as empty, or
                    // adding threw.
                    if (s != null) s.Dispose();
                }
            }

            // Rewound so the ZipDocument's reader starts at the first byte; the size passed on is
            // the full length written.
            zipStream.Seek(0, SeekOrigin.Begin);
            return new ZipDocument(zipFileName, zipStream);
        }

        /// <summary>
        /// Null for a null document. Each file entry becomes an OBIRDocument named by the entry
        /// name, backed by a rewound MemoryStream; folder entries are skipped.
        /// </summary>
        public IDocumentCollection ExtractDocuments(IDocument zippedDocument)
        {
            if (zippedDocument == null) return null;

            IDocumentCollection ret = new OBIRDocumentCollection();

            using (ZipFile zipFile = new ZipFile(zippedDocument.Document))
            {
                foreach (ZipEntry ze in zipFile)
                {
                    if (ze.IsDirectory) continue;
                    Stream s = zipFile.GetInputStream(ze);
                    if (s != null)
                    {
                        // An entry that declares more than int.MaxValue bytes, such as 3 GB, is
                        // refused; a negative (unknown) size passes this check.
                        if (ze.Size > int.MaxValue)
                        {
                            throw new OverflowException("Unable to unzip document: Size is greater than " + int.MaxValue.ToString());
                        }
                        MemoryStream ms = new MemoryStream();
                        // Copies in 128000-byte chunks until Read returns 0, so the whole entry
                        // ends up in memory.
                        byte[] buffer = new byte[128000];
                        int read = s.Read(buffer, 0, 128000);
                        while (read != 0)
                        {
                            ms.Write(buffer, 0, read);
                            read = s.Read(buffer, 0, 128000);
                        }
                        // Rewound so each OBIRDocument is read from its start.
                        ms.Seek(0, SeekOrigin.Begin);

                        IDocument doc = new OBIRDocument(ze.Name, ms);
                        ret.Add(doc);
                    }
                }
            }
            return ret;
        }

    }

    /// <summary>
    /// A document over a finished zip stream. Its type is always Zip, its provider is None, its
    /// version and folder are empty, and its size is the stream length at construction.
    /// </summary>
    public class ZipDocument : Document
    {
        DocumentProviderType _DocumentProviderType = DocumentProviderType.None;
        Stream _ZipStream = null;
        string _DocumentProviderVersion = string.Empty;
        string _FolderAndFileName = string.Empty;

        public ZipDocument(string fileName, Stream zipStream) : base(zipStream.Length)
        {
            _FileName = fileName;
            _FolderAndFileName = String.Empty;
            _DocumentProviderType = DocumentProviderType.None;
            _DocumentProviderVersion = string.Empty;
            _ZipStream = zipStream;
        }

        #region DocumentBase implementations

        protected override DocumentProviderType ExecuteGetDocumentProviderType()
        {
            return this._DocumentProviderType;
        }

        protected override string ExecuteGetDocumentProviderVersion()
        {
            return this._DocumentProviderVersion;
        }

        protected override Stream ExecuteGetDocumentStream()
        {
            return _ZipStream;
        }

        protected override string ExecuteGetFolderAndFileName()
        {
            return _FolderAndFileName;
        }

        protected override OBIRDocumentType ExecuteGetDocumentType()
        {
            return OBIRDocumentType.Zip;
        }

        protected override void ExecuteSetDocumentType(OBIRDocumentType obirDocumentType)
        {
            return; //Document type is always Zip
        }

        #endregion
    }

    /// <summary>
    /// Hands the wrapped stream to SharpZipLib, which reads it when the update is committed; every
    /// call returns the same stream.
    /// </summary>
    public class ZipDataSource : IStaticDataSource
    {
        private Stream _Stream;
        public ZipDataSource(Stream stream)
        {
            _Stream = stream;
        }
        #region IStaticDataSource Members

        Stream IStaticDataSource.GetSource()
        {
            return _Stream;
        }

        #endregion
    }

}
