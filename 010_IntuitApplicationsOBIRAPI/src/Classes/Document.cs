/*
 * Gives IDocument implementations a shared base: every interface member is implemented explicitly
 * and forwards to a protected Execute method. Subclasses supply the provider, stream, folder path
 * and document type, while the base keeps size, file name and property bag. The members are
 * reachable only through an IDocument reference, and overriding an Execute method changes what
 * that interface member returns.
 */
using System.IO;

using Intuit.Applications.OBIR.API.Interfaces;


namespace Intuit.Applications.OBIR.API.Classes
{
    public abstract class Document : IDocument
    {
        /// <summary>
        /// The size is fixed here and never recomputed; ExecuteGetDocumentSize returns it unless a
        /// subclass overrides that method.
        /// </summary>
        public Document(long size)
        {
            _Size = size;
        }

        #region member variables

        protected long _Size;

        /// <summary>
        /// Each instance gets its own bag, created before the constructor body runs.
        /// </summary>
        protected IPropertyBag _PropertyBag = new OBIRPropertyBag();
        /// <summary>
        /// Starts empty rather than null, so FileName reads return null only if a setter assigns
        /// null.
        /// </summary>
        protected string _FileName = string.Empty;

        #endregion

        #region abstract methods

        /// <summary>
        /// Subclasses must supply these; FileDocument answers them from fields set in its
        /// constructor.
        /// </summary>
        protected abstract DocumentProviderType ExecuteGetDocumentProviderType();
        protected abstract string ExecuteGetDocumentProviderVersion();
        protected abstract Stream ExecuteGetDocumentStream();
        protected abstract string ExecuteGetFolderAndFileName();
        protected abstract OBIRDocumentType ExecuteGetDocumentType();
        protected abstract void ExecuteSetDocumentType(OBIRDocumentType obirDocumentType);

        #endregion

        #region interface methods

        protected virtual long ExecuteGetDocumentSize()
        {
            return _Size;
        }

        protected virtual string ExecuteGetFileName()
        {
            return _FileName;
        }

        protected virtual void ExecuteSetFileName(string fileName)
        {
            _FileName = fileName;
        }

        protected virtual IPropertyBag ExecuteGetPropertyBag()
        {
            return _PropertyBag;
        }

        #region IDocument Members

        string IDocument.FileName
        {
            get
            {
                return ExecuteGetFileName();
            }
            set
            {
                ExecuteSetFileName(value);
            }
        }

        string IDocument.FolderAndFileName
        {
            get
            {
                return ExecuteGetFolderAndFileName();
            }
        }

        Stream IDocument.Document
        {
            get
            {
                return ExecuteGetDocumentStream();
            }
        }

        OBIRDocumentType IDocument.DocumentType
        {
            get
            {
                return ExecuteGetDocumentType();
            }
            set
            {
                ExecuteSetDocumentType(value);
            }
        }

        IPropertyBag IDocument.PropertyBag
        {
            get
            {
                return ExecuteGetPropertyBag();
            }
        }

        DocumentProviderType IDocument.DocumentProviderType
        {
            get
            {
                return ExecuteGetDocumentProviderType();
            }
        }

        string IDocument.DocumentProviderVersion
        {
            get
            {
                return ExecuteGetDocumentProviderVersion();
            }
        }

        /// <summary>
        /// Reports the value given at construction; it is not measured from the stream.
        /// </summary>
        long IDocument.Size
        {
            get
            {
                return ExecuteGetDocumentSize();
            }
        }

        #endregion

        #endregion
    }
}
