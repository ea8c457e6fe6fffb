/*
 * Prints HTML held in memory; Print hands work to it when one is set.
 */
namespace Intuit.Engine.ProTaxClientChecklist.Model
{
    public interface IStaticBrowser
    {
        void BrowserPrintFromMemory(string html, bool showUI);
    }
}
