/*
 * Implements IDocument directly, without the Document base, storing file name, type and property
 * bag in fields of its own.
 */
using System;
using System.IO;
using System.Xml.Xsl;
using System.Windows.Forms;

using Intuit.Applications.OBIR.API.Interfaces;

namespace Intuit.Applications.OBIR.API.Classes
{
    /// <summary>
    /// FlexDocument - class to provide management and control of a file.  This allows us to work with third party 
    /// providers (scanners, other systems) from within OBIR.
    /// </summary>
    public class FlexDocument : IDocument
    {
        #region member variables

        /// <summary>
        /// There is no constructor, so the type and provider fields start at their enum defaults
        /// and the path and version at empty strings; only FileName and DocumentType can change
        /// afterwards.
        /// </summary>
        private OBIRDocumentType _DocumentType;
        private DocumentProviderType _DocumentProviderType;
        private string _FileName = string.Empty;
        private string _FolderAndFileName = string.Empty;
        private string _DocumentProviderVersion = string.Empty;
        private OBIRPropertyBag _PropertyBag = new OBIRPropertyBag();

        #endregion

        #region properties

        /// <summary>
        /// Exposes the same bag as IDocument.PropertyBag, but typed as OBIRPropertyBag for callers
        /// holding a FlexDocument.
        /// </summary>
        public OBIRPropertyBag PropertyBag
        {
            get { return _PropertyBag; }
        }

        #endregion

        #region interface methods

        #region IDocument Members

        public string FileName
        {
            get { return _FileName; }
            set { _FileName = value; }
        }

        /// <summary>
        /// Stays empty because nothing in the class assigns _FolderAndFileName.
        /// </summary>
        public string FolderAndFileName
        {
            get { return _FolderAndFileName; }
        }

        public System.IO.Stream Document
        {
            get { throw new NotImplementedException(); }
        }

        public OBIRDocumentType DocumentType
        {
            get
            {
                return _DocumentType;
            }
            set
            {
                _DocumentType = value;
            }
        }

        public DocumentProviderType DocumentProviderType
        {
            get { return _DocumentProviderType; }
        }

        public string DocumentProviderVersion
        {
            get { return _DocumentProviderVersion; }
        }

        /// <summary>
        /// Explicit implementation is needed because the public PropertyBag returns the concrete
        /// type, which does not match the interface signature.
        /// </summary>
        IPropertyBag IDocument.PropertyBag
        {
            get { return _PropertyBag; }
        }
        
        long IDocument.Size
        {
            get
            {
                throw new NotImplementedException("FlexDocument.Size not yet implemented.");
            }
        }

        #endregion

        #endregion
    }
}
