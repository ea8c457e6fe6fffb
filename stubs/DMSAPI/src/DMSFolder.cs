// Stand-in for the DMS COM server's folders (IDMSFolder) and folder fields (IDMSFieldInfo): a
// folder of the stand-in database (see DMSDatabase).
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices;

namespace DMSAPI
{
    public interface IDMSFieldInfo
    {
        string Name { get; }
        object Value { get; }
    }

    public interface IDMSFolder
    {
        int RecordID { get; }
        string DisplayName { get; }
        IDMSFolder ParentFolder { get; }
        bool IsPasswordProtected { get; }
        bool Unlock(string password);
        bool UnlockEx(string password);
        int DMSFieldInfoCount { get; }
        IDMSFieldInfo get_DMSFieldInfo(int index);
        int SubFolderCount { get; }
        IDMSFolder get_SubFolder(int index);
        IDMSFolder FindSubFolderByID(int recordID);
        IDMSFolder ForceSubFolder(string folderPath);
        IDMSDocuments Documents { get; }
    }

    internal sealed class DMSFieldInfoClass : IDMSFieldInfo
    {
        public DMSFieldInfoClass(string name, object value)
        {
            Name = name;
            Value = value;
        }

        public string Name { get; private set; }
        public object Value { get; private set; }
    }

    internal sealed class DMSFolderClass : IDMSFolder
    {
        private readonly DMSApplicationClass _Application;
        private readonly string _Path;

        public DMSFolderClass(DMSApplicationClass application, string path)
        {
            _Application = application;
            _Path = path;
        }

        private DMSDatabase Database
        {
            get { return _Application.Database; }
        }

        private string RootPath
        {
            get { return _Path.Split('/')[0]; }
        }

        public int RecordID
        {
            get { return Database.IdOf(_Path); }
        }

        public string DisplayName
        {
            get { return Path.GetFileName(_Path); }
        }

        public IDMSFolder ParentFolder
        {
            get
            {
                int at = _Path.LastIndexOf('/');
                return (at < 0) ? null : new DMSFolderClass(_Application, _Path.Substring(0, at));
            }
        }

        /// <summary>
        /// The client's password, kept in its root folder, guards all of the client's folders.
        /// </summary>
        public bool IsPasswordProtected
        {
            get { return !string.IsNullOrEmpty(Password); }
        }

        private string Password
        {
            get
            {
                string password;
                Database.ReadFields(RootPath).TryGetValue(DMSDatabase.cPasswordField, out password);
                return password;
            }
        }

        public bool Unlock(string password)
        {
            if (!IsPasswordProtected)
            {
                return true;
            }
            if (password != Password)
            {
                return false;
            }
            _Application.UnlockedRoots.Add(RootPath);
            return true;
        }

        /// <summary>
        /// As Unlock, but a wrong password throws.
        /// </summary>
        public bool UnlockEx(string password)
        {
            if (!Unlock(password))
            {
                throw new COMException(string.Format("The password of DMS folder {0} is not valid.", RecordID));
            }
            return true;
        }

        /// <summary>
        /// A locked client's folders can be seen, but not its documents, nor changed.
        /// </summary>
        internal void CheckUnlocked()
        {
            if (IsPasswordProtected && !_Application.UnlockedRoots.Contains(RootPath))
            {
                throw new COMException(string.Format("DMS folder {0} is locked by a password.", RecordID));
            }
        }

        /// <summary>
        /// Only a client's root folder has fields; the password is not one of them.
        /// </summary>
        private List<IDMSFieldInfo> Fields
        {
            get
            {
                List<IDMSFieldInfo> fields = new List<IDMSFieldInfo>();
                if (_Path == RootPath)
                {
                    foreach (KeyValuePair<string, string> entry in Database.ReadFields(_Path))
                    {
                        if (entry.Key != DMSDatabase.cPasswordField)
                        {
                            fields.Add(new DMSFieldInfoClass(entry.Key, entry.Value));
                        }
                    }
                }
                return fields;
            }
        }

        public int DMSFieldInfoCount
        {
            get { return Fields.Count; }
        }

        public IDMSFieldInfo get_DMSFieldInfo(int index)
        {
            return Fields[index];
        }

        public int SubFolderCount
        {
            get
            {
                return Database.Folders(_Path).Length;
            }
        }

        public IDMSFolder get_SubFolder(int index)
        {
            return new DMSFolderClass(_Application, Database.Folders(_Path)[index]);
        }

        /// <summary>
        /// A folder anywhere below this one; null for this folder itself or any other.
        /// </summary>
        public IDMSFolder FindSubFolderByID(int recordID)
        {
            string path = Database.PathOf(recordID);
            if ((path == null) || !path.StartsWith(_Path + "/") || !Directory.Exists(Database.FullPath(path)))
            {
                return null;
            }
            return new DMSFolderClass(_Application, path);
        }

        /// <summary>
        /// The folder at the backslash-separated path below this one, made where missing.
        /// </summary>
        public IDMSFolder ForceSubFolder(string folderPath)
        {
            CheckUnlocked();
            string path = _Path;
            foreach (string name in folderPath.Split('\\', '/'))
            {
                if (name != string.Empty)
                {
                    path = path + "/" + name;
                }
            }
            Directory.CreateDirectory(Database.FullPath(path));
            return new DMSFolderClass(_Application, path);
        }

        public IDMSDocuments Documents
        {
            get
            {
                CheckUnlocked();
                return new DMSDocumentsClass(_Application, _Path);
            }
        }
    }
}
