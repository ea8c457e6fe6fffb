// Stand-in for the DMS database engine. A database is a folder holding DATA01A.DAT, the record-id
// file (one "id<TAB>relative path" line per folder or document, so ids stay from run to run).
// Each folder directly in it is a client's root folder, whose fields (Client_ID, Tax_ID,
// Import_ID, DisplayName) and optional Password are "Name=Value" lines in its FOLDER.DMS file;
// subfolders are folders and files are documents.
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices;

namespace DMSAPI
{
    internal sealed class DMSDatabase
    {
        internal const string cIdFile = "DATA01A.DAT";
        internal const string cFieldsFile = "FOLDER.DMS";
        internal const string cPasswordField = "Password";

        private readonly string _Root;
        private readonly Dictionary<string, int> _Ids = new Dictionary<string, int>(StringComparer.Ordinal);
        private readonly Dictionary<int, string> _Paths = new Dictionary<int, string>();

        public static bool Exists(string dataPath)
        {
            return !string.IsNullOrEmpty(dataPath) && File.Exists(Path.Combine(dataPath, cIdFile));
        }

        public DMSDatabase(string dataPath)
        {
            if (!Exists(dataPath))
            {
                throw new COMException(string.Format("No DMS database at '{0}'.", dataPath));
            }
            _Root = dataPath;
            foreach (string root in RootFolders())
            {
                IdOf(root);
            }
        }

        private void Load()
        {
            _Ids.Clear();
            _Paths.Clear();
            foreach (string line in File.ReadAllLines(Path.Combine(_Root, cIdFile)))
            {
                string[] parts = line.Split(new[] { '\t' }, 2);
                int id;
                if ((parts.Length == 2) && int.TryParse(parts[0], out id))
                {
                    _Ids[parts[1]] = id;
                    _Paths[id] = parts[1];
                }
            }
        }

        /// <summary>
        /// The record id of a folder or document (path relative to the database, '/'-separated),
        /// given the next free id and recorded on first use.
        /// </summary>
        public int IdOf(string path)
        {
            int id;
            if (_Ids.TryGetValue(path, out id))
            {
                return id;
            }
            Load();
            if (!_Ids.TryGetValue(path, out id))
            {
                id = (_Paths.Count == 0) ? 1 : Max(_Paths.Keys) + 1;
                File.AppendAllText(Path.Combine(_Root, cIdFile), string.Format("{0}\t{1}\n", id, path));
                _Ids[path] = id;
                _Paths[id] = path;
            }
            return id;
        }

        private static int Max(IEnumerable<int> values)
        {
            int max = 0;
            foreach (int value in values)
            {
                max = Math.Max(max, value);
            }
            return max;
        }

        public string PathOf(int id)
        {
            string path;
            if (!_Paths.TryGetValue(id, out path))
            {
                Load();
                _Paths.TryGetValue(id, out path);
            }
            return path;
        }

        public string FullPath(string path)
        {
            return Path.Combine(_Root, path.Replace('/', Path.DirectorySeparatorChar));
        }

        private string Relative(string fullPath)
        {
            return fullPath.Substring(_Root.TrimEnd(Path.DirectorySeparatorChar).Length + 1).Replace(Path.DirectorySeparatorChar, '/');
        }

        public string[] RootFolders()
        {
            return Folders(null);
        }

        /// <summary>
        /// The folders directly in a folder (null: the database), sorted by name.
        /// </summary>
        public string[] Folders(string path)
        {
            string[] folders = Directory.GetDirectories(path == null ? _Root : FullPath(path));
            for (int i = 0; i < folders.Length; i++)
            {
                folders[i] = Relative(folders[i]);
            }
            Array.Sort(folders, StringComparer.Ordinal);
            return folders;
        }

        /// <summary>
        /// The documents in a folder whose names match the pattern, sorted by name; when recursive,
        /// followed by those of each of its folders in turn.
        /// </summary>
        public List<string> Files(string path, string pattern, bool recursive)
        {
            List<string> files = new List<string>();
            string[] found = Directory.GetFiles(FullPath(path), (pattern == "*.*") ? "*" : pattern);
            Array.Sort(found, StringComparer.Ordinal);
            foreach (string file in found)
            {
                if (Path.GetFileName(file) != cFieldsFile)
                {
                    files.Add(Relative(file));
                }
            }
            if (recursive)
            {
                foreach (string folder in Folders(path))
                {
                    files.AddRange(Files(folder, pattern, true));
                }
            }
            return files;
        }

        /// <summary>
        /// A root folder's fields, in file order.
        /// </summary>
        public Dictionary<string, string> ReadFields(string rootPath)
        {
            Dictionary<string, string> fields = new Dictionary<string, string>(StringComparer.Ordinal);
            string file = Path.Combine(FullPath(rootPath), cFieldsFile);
            if (File.Exists(file))
            {
                foreach (string line in File.ReadAllLines(file))
                {
                    int at = line.IndexOf('=');
                    if (at > 0)
                    {
                        fields[line.Substring(0, at)] = line.Substring(at + 1);
                    }
                }
            }
            return fields;
        }
    }
}
