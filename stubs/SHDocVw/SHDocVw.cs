// Stand-in for SHDocVw, the browser application (InternetExplorer): it navigates to a blank page
// or a file, holds the document (the MSHTML stand-in) and prints it. A print writes the document
// to the spool folder of the default printer (see Spool); no print dialog is shown.
using System;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;

namespace SHDocVw
{
    public enum OLECMDID
    {
        OLECMDID_PRINT = 6,
    }

    public enum OLECMDEXECOPT
    {
        OLECMDEXECOPT_DODEFAULT = 0,
        OLECMDEXECOPT_PROMPTUSER = 1,
        OLECMDEXECOPT_DONTPROMPTUSER = 2,
        OLECMDEXECOPT_SHOWHELP = 3,
    }

    public enum tagREADYSTATE
    {
        READYSTATE_UNINITIALIZED = 0,
        READYSTATE_LOADING = 1,
        READYSTATE_LOADED = 2,
        READYSTATE_INTERACTIVE = 3,
        READYSTATE_COMPLETE = 4,
    }

    public interface IWebBrowserApp
    {
        bool Visible { get; set; }
        bool Busy { get; }
        tagREADYSTATE ReadyState { get; }
        object Document { get; }
        void Navigate(string URL, ref object Flags, ref object TargetFrameName, ref object PostData, ref object Headers);
    }

    public interface InternetExplorer : IWebBrowserApp
    {
        void ExecWB(OLECMDID cmdID, OLECMDEXECOPT cmdexecopt, ref object pvaIn, ref object pvaOut);
    }

    public class InternetExplorerClass : InternetExplorer
    {
        private HostedDocument document;

        public bool Visible { get; set; }

        // Navigation here loads at once, so the browser is never busy and a loaded page is complete.
        public bool Busy => false;

        public tagREADYSTATE ReadyState => document == null ? tagREADYSTATE.READYSTATE_UNINITIALIZED : tagREADYSTATE.READYSTATE_COMPLETE;

        public object Document => document;

        public void Navigate(string URL, ref object Flags, ref object TargetFrameName, ref object PostData, ref object Headers)
        {
            document = HostedDocument.Load(URL);
        }

        public void ExecWB(OLECMDID cmdID, OLECMDEXECOPT cmdexecopt, ref object pvaIn, ref object pvaOut)
        {
            if (cmdID != OLECMDID.OLECMDID_PRINT)
                throw new COMException("Command not supported", unchecked((int)0x80040100));
            if (document == null)
                throw new COMException("No document", unchecked((int)0x80004005));
            Spool.Print(document.documentHTML);
        }
    }

    /// <summary>
    /// The document a browser shows; the host may give it a UI handler.
    /// </summary>
    public class HostedDocument : MSHTML.HTMLDocumentClass, MsHtmHstInterop.ICustomDoc
    {
        public MsHtmHstInterop.IDocHostUIHandler UIHandler { get; private set; }

        public HostedDocument(string html) : base(html) { }

        public void SetUIHandler(MsHtmHstInterop.IDocHostUIHandler pUIHandler) { UIHandler = pUIHandler; }

        /// <summary>about:blank gives an empty page; a file path or file: URL gives the file's HTML.</summary>
        public static HostedDocument Load(string url)
        {
            if (string.IsNullOrEmpty(url) || url.Equals("about:blank", StringComparison.OrdinalIgnoreCase))
                return new HostedDocument("<html><head></head><body></body></html>");
            string path = url.StartsWith("file:", StringComparison.OrdinalIgnoreCase) ? new Uri(url).LocalPath : url;
            return new HostedDocument(File.ReadAllText(path));
        }
    }

    /// <summary>
    /// The printer side: each print is written as an HTML file to &lt;spool&gt;/&lt;default printer&gt;/.
    /// The spool folder is $OBIR_SPOOL_DIR, or "spool" in the temp folder.
    /// </summary>
    public static class Spool
    {
        private static int count;

        [DllImport("winspool.drv", SetLastError = true)]
        private static extern bool GetDefaultPrinter(StringBuilder buffer, ref int bufferSize);

        public static string Folder =>
            Environment.GetEnvironmentVariable("OBIR_SPOOL_DIR") is string d && d.Length > 0 ? d : Path.Combine(Path.GetTempPath(), "spool");

        public static string DefaultPrinterName()
        {
            int size = 256;
            var sb = new StringBuilder(size);
            if (!GetDefaultPrinter(sb, ref size) || sb.Length == 0)
                throw new COMException("No default printer", unchecked((int)0x80070709));
            return sb.ToString();
        }

        /// <summary>Writes one job and returns the spool file's path.</summary>
        public static string Print(string html)
        {
            string printer = DefaultPrinterName();
            foreach (char c in Path.GetInvalidFileNameChars()) printer = printer.Replace(c, '_');
            string dir = Path.Combine(Folder, printer);
            Directory.CreateDirectory(dir);
            string file = Path.Combine(dir, DateTime.Now.ToString("yyyyMMdd-HHmmss-fff") + "-" + Interlocked.Increment(ref count) + ".html");
            File.WriteAllText(file, html, new UTF8Encoding(false));
            return file;
        }
    }
}
