using System;
using System.IO;
using System.Text;
using System.Runtime.InteropServices;

namespace Intuit.Applications.OBIR.Utilities
{
    /// <summary>
    ///  UNCPath Class to deal with UNC paths (<LETTER>:\<PATH> to \\PC-NAME\SCAN-DATA\<PATH>)
    ///  This class does NOT restore shared drives for you.
    /// </summary>
    public static class UNCPath
    {

        /// <summary>
        /// <remarks>http://pinvoke.net/default.aspx/mpr/WNetGetConnection.html</remarks>
        /// </summary>
        [DllImport("mpr.dll", CharSet = CharSet.Unicode, SetLastError = true)]
        public static extern int WNetGetConnection(
            [MarshalAs(UnmanagedType.LPTStr)] string localName,
            [MarshalAs(UnmanagedType.LPTStr)] StringBuilder remoteName,
            ref int length);


        /// <summary>
        /// Takes a path and returns the Unified Naming Convention path for it (if it wasn't already a UNC path. (*1) 
        /// <remarks>
        /// *1 = not true - If it does not find a network path then it just returns it without updating it.  if there is a searchPath sent and it is bad or mislabeled, the path to the file is od too, and it would fail to find it.
        ///       Example: Lets says searchPath is C:\TempScans , and for some reason it is actually called C:\TempScan (notice the lack of "s" on the end", therefore the path is wrong.
        /// </remarks>
        /// </summary>
        /// <param name="path">Original path of a network location</param>
        /// <returns>UNC path of a mapped drive location, else it returns the original path</returns>
        /// <example>X:\Apps ==> \\PC-NAME\Scan-Data\Apps</example>
        public static string GetUNCPath(string path)
        {
            // The buffer holds 512 characters. If the remote name is longer, the call returns a
            // nonzero code and the path comes back unchanged.
            StringBuilder sb = new StringBuilder(512);
            int size = sb.Capacity;
            // Only drive-letter paths longer than "X:" are looked up. UNC, relative and bare "X:"
            // paths are returned as given, and a null path throws.
            if (path.Length > 2 && path[1] == ':')
            {
                char c = path[0];
                if ((c >= 'a' && c <= 'z') || (c >= 'A' && c <= 'Z'))
                {
                    int error;
                    // Only the "X:" prefix is resolved. Any nonzero result, such as for a local or
                    // unmapped drive, leaves the path unchanged.
                    error = WNetGetConnection(path.Substring(0, 2), sb, ref size);
                    if (error == 0)
                    {
                        DirectoryInfo dir = new DirectoryInfo(path);
                        // Example: "X:\Apps\a.pdf" has root "X:\" (3 characters), which leaves
                        // "Apps\a.pdf". If X: is mapped to \\PC-NAME\Scan-Data, the result is
                        // \\PC-NAME\Scan-Data\Apps\a.pdf.
                        string pathSegment = Path.GetFullPath(path).Substring(Path.GetPathRoot(path).Length);
                        path = Path.Combine(sb.ToString().TrimEnd(), pathSegment);
                    }
                }
            }
            return path;
        }
    }
}
