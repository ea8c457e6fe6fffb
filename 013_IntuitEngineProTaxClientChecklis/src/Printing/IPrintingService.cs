/*
 * Prints HTML to the default printer or a named one, and can use a supplied static browser.
 */
using Intuit.Engine.ProTaxClientChecklist.Model;
using System.Drawing.Printing;

namespace Intuit.Engine.ProTaxClientChecklist.Printing
{
    public interface IPrintingService
    {
        IStaticBrowser StaticBrowser { get; set; }
        void doPrint(string html, string printerName, bool showUI);
        void doPrint(string html, bool showUI);


    }
}
