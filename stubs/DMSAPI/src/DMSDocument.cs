// Stand-in for the DMS COM server's documents (IDMSDocuments, IDMSDocument): the files of a
// folder of the stand-in database (see DMSDatabase).
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices;

namespace DMSAPI
{
    public interface IDMSDocuments
    {
        int DocumentCount { get; }
        IDMSDocument get_Document(int index);
        IDMSDocument get_DocumentByID(int recordID);
        IDMSDocument AddDocument(string name);
    }

    public interface IDMSDocument
    {
        int RecordID { get; }
        int FolderID { get; }
        string Name { get; }
        object DataStream { get; }
        void LoadFromVariant(object data, string fileName);
        void Save();
    }

    internal sealed class DMSDocumentsClass : IDMSDocuments
    {
        private readonly DMSApplicationClass _Application;
        private readonly string _FolderPath;

        public DMSDocumentsClass(DMSApplicationClass application, string folderPath)
        {
            _Application = application;
            _FolderPath = folderPath;
        }

        private List<string> Files
        {
            get { return _Application.Database.Files(_FolderPath, "*", false); }
        }

        public int DocumentCount
        {
            get { return Files.Count; }
        }

        public IDMSDocument get_Document(int index)
        {
            return new DMSDocumentClass(_Application, Files[index]);
        }

        /// <summary>
        /// A document of this folder; null for any other record.
        /// </summary>
        public IDMSDocument get_DocumentByID(int recordID)
        {
            string path = _Application.Database.PathOf(recordID);
            if ((path == null) || !Files.Contains(path))
            {
                return null;
            }
            return new DMSDocumentClass(_Application, path);
        }

        /// <summary>
        /// A new, empty document of that name; it is written by its Save.
        /// </summary>
        public IDMSDocument AddDocument(string name)
        {
            string path = _FolderPath + "/" + Path.GetFileName(name.Replace('\\', '/'));
            if (File.Exists(_Application.Database.FullPath(path)))
            {
                throw new COMException(string.Format("A document named '{0}' already exists.", name));
            }
            return new DMSDocumentClass(_Application, path);
        }
    }

    internal sealed class DMSDocumentClass : IDMSDocument
    {
        private readonly DMSApplicationClass _Application;
        private readonly string _Path;
        private byte[] _Data;

        public DMSDocumentClass(DMSApplicationClass application, string path)
        {
            _Application = application;
            _Path = path;
        }

        public int RecordID
        {
            get { return _Application.Database.IdOf(_Path); }
        }

        public int FolderID
        {
            get { return _Application.Database.IdOf(_Path.Substring(0, _Path.LastIndexOf('/'))); }
        }

        public string Name
        {
            get { return Path.GetFileName(_Path); }
        }

        /// <summary>
        /// The content as a byte array (loaded and not yet saved, or as stored); null when the
        /// document has none.
        /// </summary>
        public object DataStream
        {
            get
            {
                string file = _Application.Database.FullPath(_Path);
                return _Data ?? (File.Exists(file) ? File.ReadAllBytes(file) : null);
            }
        }

        /// <summary>
        /// Takes the content as a byte array; the document keeps the name it was made with.
        /// </summary>
        public void LoadFromVariant(object data, string fileName)
        {
            byte[] bytes = data as byte[];
            if (bytes == null)
            {
                throw new ArgumentException("The document data must be a byte array.", "data");
            }
            _Data = bytes;
        }

        public void Save()
        {
            File.WriteAllBytes(_Application.Database.FullPath(_Path), _Data ?? new byte[0]);
            _Data = null;
            _Application.Database.IdOf(_Path);
        }
    }
}
