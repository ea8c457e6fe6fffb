using System.Windows.Forms;
using AxSHDocVw;
using MSHTML;

namespace ProTaxClientChecklistOneOne
{
	public class BrowserHtmlWriter
	{
		public BrowserHtmlWriter()
		{
		}

		public void writeHtml(AxWebBrowser AxWebBrowser,string html)
		{
			IHTMLDocument2 doc2 = (IHTMLDocument2)AxWebBrowser.Document;
			// clear/writeln/close replaces the whole document; close ends the write stream so the
			// document can finish loading.
			doc2.clear();
			doc2.writeln(html);
			doc2.close();

			doc2 = null;

		}

		public string getLiveHtml(AxWebBrowser AxWebBrowser)
		{
			//run the document's doSave() script, which stores the HTML in the
			//title attribute of the return element
			IHTMLDocument2 doc=(IHTMLDocument2)AxWebBrowser.Document;
			// The loaded page must define doSave() and an element with id htmlReturnVal; without
			// the element, reading title throws.
			doc.parentWindow.execScript("doSave()","javascript");
			IHTMLDocument3 ihtml3=(IHTMLDocument3)AxWebBrowser.Document;
			IHTMLElement returnElement = ihtml3.getElementById("htmlReturnVal");

            doc = null;
            ihtml3 = null;


            return returnElement.title;
		}
	}
}
