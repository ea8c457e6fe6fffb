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
}
