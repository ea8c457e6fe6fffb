/*
 * Holds one document's id, name, type, size and content, and converts it to and from the transfer
 * objects of the two services. The FileName setter keeps only the file part of a path. The Data
 * setter keeps Size in step with any stream assigned. CopyFrom(IDocumentProxy) makes an
 * independent in-memory copy of another proxy's content, and GetContentAsString reads the content
 * back as text.
 */
using System;
using System.IO;
using Intuit.Applications.ServiceProxy.ACS;
using Intuit.Applications.ServiceProxy.DES;

namespace Intuit.Applications.ServiceProxy
{
    internal class DocumentProxy : IDocumentProxy
    {
        #region IDocumentProxyMembers

        #region Interface Methods
        public void CopyTo(desInputDocVO documentVO)
        {
            documentVO.entityId = this.DocumentId;
            // The target field is an int, so Convert.ToInt32 throws OverflowException for a Size
            // above 2147483647.
            documentVO.docSize = System.Convert.ToInt32(this.Size);
            documentVO.name = this.FileName;
            documentVO.mimeType = (this.MimeType != null ? this.MimeType : string.Empty);
            // Both store fields are sent as a single space rather than left null.
            documentVO.docStore = " ";
            documentVO.docLocation = " ";
        }
        public void CopyTo(acsDocumentDTO documentDTO)
        {
            documentDTO.entityId = this.DocumentId;
            // Only the flag that marks the created value as present is set here.
            documentDTO.createdSpecified = true;
            documentDTO.description = this.Description;
            documentDTO.name = this.FileName;
            documentDTO.type = this.MimeType;
            documentDTO.size = this.Size.ToString();
        }
        public void CopyFrom(acsDocumentDTO documentDTO)
        {
            this.DocumentId = (documentDTO.entityId != null ? documentDTO.entityId : string.Empty);
            this.Description = (documentDTO.description != null ? documentDTO.description : string.Empty);
            this.FileName = (documentDTO.name != null ? documentDTO.name : string.Empty);
            this.MimeType = (documentDTO.type != null ? documentDTO.type : string.Empty);
            // Assigning null skips the Data setter's size update, so Size keeps its previous
            // value.
            this.Data = null;//set data to null.  Should be filled in when calling DownloadDocuments
        }
        public void CopyFrom(IDocumentProxy documentProxy)
        {
            this.DocumentId = documentProxy.DocumentId;
            this.Description = documentProxy.Description;
            this.FileName = documentProxy.FileName;
            this.MimeType = documentProxy.MimeType;

            if (null != documentProxy.Data)
            {
                // The source stream must support seeking, and it is left positioned at its end
                // after the copy.
                documentProxy.Data.Seek(0, SeekOrigin.Begin);//reset to beginning so we can read

                this.Data = new MemoryStream();

                byte[] buffer = new Byte[2048];

                // Copies in 2048-byte chunks until Read returns 0. For a 5000-byte source the
                // reads return 2048, 2048, 904 and then 0.
                int count = documentProxy.Data.Read(buffer, 0, buffer.Length);
                while (count > 0)
                {
                    this.Data.Write(buffer, 0, count);
                    count = documentProxy.Data.Read(buffer, 0, buffer.Length);
                }

                this.Data.Seek(0, SeekOrigin.Begin);//set back to beginning
                // Assigning the empty MemoryStream set Size to 0, so Size is set again from the
                // filled copy.
                this.Size = this.Data.Length;
            }
        }
        #endregion
        #region Attributes

        public string DocumentId
        {
            get;
            set;
        }

        public string FileName
        {
            get { return this._FileName; }
            set
            {
                if (null != value)
                {
                    // For example, "C:\docs\return.pdf" becomes "return.pdf"; a null value is
                    // stored as null.
                    value = Path.GetFileName(value);
                }
                this._FileName = value;
            }
        }

        public long Size
        {
            get;
            set;
        }

        public string Description
        {
            get;
            set;
        }

        public string MimeType
        {
            get;
            set;
        }

        public Stream Data
        {
            get { return this._Data; }
            set
            {
                if (null != value)
                {
                    this.Size = value.Length;
                }

                this._Data = value;
            }
        }

        public string GetContentAsString()
        {
            string content = string.Empty;
            if (null != this._Data)
            {
                // Rewinds first so the whole content is read whatever earlier reads did, which
                // needs a seekable stream. With no data the result is an empty string. A byte
                // order mark in the data overrides the UTF-8 default.
                this._Data.Position = 0;
                // The reader leaves _Data open, so the content can be read or copied again.
                using (StreamReader reader = new StreamReader(this._Data, System.Text.Encoding.UTF8, true, 1024, true))
                {
                    content = reader.ReadToEnd();
                }
            }

            return content;
        }
        #endregion
        #endregion
        #region Private Members
        private string _FileName = null;
        private Stream _Data = null;
        #endregion
    }
}
