// Stand-in for zafDHtmlDialog, the host's native HTML dialog (a browser window) that
// zStaticBrowser wraps. Its print writes the HTML into a browser document and prints it through
// the browser stand-in (stubs/SHDocVw): the job lands in the default printer's spool folder.
using System.Reflection;
using System.Runtime.InteropServices;

[StructLayout(LayoutKind.Sequential, Size = 4)]
public struct zafDHtmlDialog
{
    /// <summary>Prints an HTML string without saving it to a file.</summary>
    public static unsafe void BrowserPrintFromMemory(zafDHtmlDialog* self, string html, bool showUI)
    {
        var browser = new SHDocVw.InternetExplorerClass();
        object o = Missing.Value;
        browser.Navigate("about:blank", ref o, ref o, ref o, ref o);
        var doc = (MSHTML.IHTMLDocument2)browser.Document;
        doc.clear();
        doc.writeln(html);
        doc.close();
        browser.ExecWB(SHDocVw.OLECMDID.OLECMDID_PRINT,
            showUI ? SHDocVw.OLECMDEXECOPT.OLECMDEXECOPT_PROMPTUSER : SHDocVw.OLECMDEXECOPT.OLECMDEXECOPT_DONTPROMPTUSER, ref o, ref o);
    }
}
