// Stand-in for the DMS COM server's application object (DMSApplication / DMSApplicationClass).
// A database is a folder holding DATA01A.DAT; see DMSDatabase.
using System.Runtime.InteropServices;
using Microsoft.Win32;

namespace DMSAPI
{
    public interface IDMSApplication
    {
        string DatabasePath { get; set; }
        bool IsDatabaseOpen { get; }
        bool IsDemo { get; }
        IDMSDocumentSaver DMSDocumentSaver { get; }
        void InitializeDMS(string dataPath);
        IDMSFolder FindRootFolder(string fieldName, string fieldValue);
        IDMSFolder get_RootFolderByID(int recordID);
        object BrowseForClientsDocuments(int folderID, string pattern, bool allClients);
    }

    public interface DMSApplication : IDMSApplication
    {
    }

    public class DMSApplicationClass : DMSApplication
    {
        private string _DatabasePath;
        private DMSDatabase _Database;

        /// <summary>
        /// Starts on the database the DMS last opened: the current user's LastDataLocation.
        /// </summary>
        public DMSApplicationClass()
        {
            using (RegistryKey key = Registry.CurrentUser.OpenSubKey(@"Software\Lacerte\DMS\ProgramOptions"))
            {
                _DatabasePath = (key == null) ? string.Empty : (key.GetValue("LastDataLocation") as string ?? string.Empty);
            }
        }

        /// <summary>
        /// Setting it opens that database and throws when the folder holds none.
        /// </summary>
        public string DatabasePath
        {
            get { return _DatabasePath; }
            set
            {
                _Database = new DMSDatabase(value);
                _DatabasePath = value;
            }
        }

        public bool IsDatabaseOpen
        {
            get { return DMSDatabase.Exists(_DatabasePath); }
        }

        /// <summary>
        /// The stand-in is a full edition of the DMS, not its demo.
        /// </summary>
        public bool IsDemo
        {
            get { return false; }
        }

        public IDMSDocumentSaver DMSDocumentSaver
        {
            get { return new DMSDocumentSaverClass(this); }
        }

        /// <summary>
        /// An empty path opens the current database (at first the registry's LastDataLocation).
        /// </summary>
        public void InitializeDMS(string dataPath)
        {
            DatabasePath = string.IsNullOrEmpty(dataPath) ? _DatabasePath : dataPath;
        }

        public IDMSFolder FindRootFolder(string fieldName, string fieldValue)
        {
            foreach (string root in Database.RootFolders())
            {
                string value;
                if (Database.ReadFields(root).TryGetValue(fieldName, out value) && value == fieldValue)
                {
                    return new DMSFolderClass(this, root);
                }
            }
            return null;
        }

        public IDMSFolder get_RootFolderByID(int recordID)
        {
            string path = Database.PathOf(recordID);
            if ((path == null) || path.Contains("/") || !System.IO.Directory.Exists(Database.FullPath(path)))
            {
                return null;
            }
            return new DMSFolderClass(this, path);
        }

        /// <summary>
        /// Every document below the folder's client (or below every client) whose name matches
        /// the pattern, as an object array of IDMSDocument; null when there is none.
        /// </summary>
        public object BrowseForClientsDocuments(int folderID, string pattern, bool allClients)
        {
            string path = Database.PathOf(folderID);
            if (path == null)
            {
                throw new COMException(string.Format("DMS folder {0} does not exist.", folderID));
            }
            System.Collections.Generic.List<object> documents = new System.Collections.Generic.List<object>();
            foreach (string root in allClients ? Database.RootFolders() : new[] { path.Split('/')[0] })
            {
                DMSFolderClass folder = new DMSFolderClass(this, root);
                folder.CheckUnlocked();
                foreach (string file in Database.Files(root, pattern, true))
                {
                    documents.Add(new DMSDocumentClass(this, file));
                }
            }
            return (documents.Count == 0) ? null : documents.ToArray();
        }

        /// <summary>
        /// Root folders unlocked with their password in this session.
        /// </summary>
        internal readonly System.Collections.Generic.HashSet<string> UnlockedRoots = new System.Collections.Generic.HashSet<string>();

        internal DMSDatabase Database
        {
            get
            {
                if (_Database == null)
                {
                    _Database = new DMSDatabase(_DatabasePath);
                }
                return _Database;
            }
        }
    }
}
