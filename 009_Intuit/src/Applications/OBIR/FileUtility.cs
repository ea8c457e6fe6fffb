#region using directives

using System;
using System.IO;
using System.Windows.Forms;

#endregion

namespace Intuit.Applications.OBIR
{
    public class FileUtility
    {
        public FileUtility()
        {

        }

        #region VerifyFileSecurity
        const string cTestFileName = "security.txt";
        /// <summary>
        /// Tests write access by creating a new file and deleting it. CreateNew fails if the file
        /// already exists, so a leftover test file makes the path count as not writable.
        /// </summary>
        static private bool CheckPathSecurity(string path)
        {
            string fileName = Path.Combine(path, cTestFileName);

            try
            {
                // Create and write a file
                using (FileStream file = new FileStream(fileName, FileMode.CreateNew))
                {
                    using (StreamWriter sw = new StreamWriter(file))
                    {
                        sw.WriteLine("Security Test");
                        sw.Close();
                    }
                    file.Close();
                }

                File.Delete(fileName);
                return true;
            }
            catch
            {
                return false;
            }



        }
        #endregion

        #region Profanity beyond any reason
        // DO NOT remove the version from the application settings root file path as it will override the file name
        // if it's a new version and it's not the Application.Product version and will generate an exception
        public static string RemoveVersion(string path)
        {
            // Strips the product version out of the path so that data is kept across upgrades.
            // Every occurrence is removed, not just the version folder.
            if (path.Contains(Application.ProductVersion))
            {
                path = path.Replace(Application.ProductVersion, string.Empty);
            }

            return path;
        }

        /// <summary>
        /// Prefers the shared all-users folder when it is writable and falls back to the per-user
        /// folder, which is not checked.
        /// </summary>
        public static string GetUserPath()
        {
            string path = RemoveVersion(Application.CommonAppDataPath);
            if (CheckPathSecurity(path))
            {
                return path;
            }

            return RemoveVersion(Application.UserAppDataPath);
        }
        #endregion
    }
}
