public class zStaticBrowser : Intuit.Engine.ProTaxClientChecklist.Model.IStaticBrowser
{
	/// <summary>
	/// The raw native dialog pointer is stored as given, with no null check or ownership transfer.
	/// </summary>
	public unsafe zafDHtmlDialog* fpBrowser;

	public unsafe zStaticBrowser(zafDHtmlDialog* pBrowser)
	{
		this.fpBrowser = pBrowser;
	}

	/// <summary>
	/// Prints the checklist HTML through the host's dialog.
	/// </summary>
	public unsafe void BrowserPrintFromMemory(string html, bool showUI)
	{
		zafDHtmlDialog.BrowserPrintFromMemory(this.fpBrowser, html, showUI);
	}
}
