using System.Diagnostics;

namespace Intuit.Applications.OBIR
{
    internal class InternetExplorer
    {
        /// <summary>
        /// Open an Internet Explorer process using an external URL (versus an embedded browser)
        /// </summary>
        /// <param name="sURL">The URL to open</param>
        /// <returns>true if successful</returns>
        public static bool OpenURL(string sURL)
        {
            Process procIE = new Process();
            procIE.StartInfo.FileName = "iexplore.exe";
            procIE.StartInfo.Arguments = sURL;
            procIE.StartInfo.UseShellExecute = true;
            return procIE.Start();
        }

    }
}
