using Intuit.Engine.ProTaxClientChecklist.Model;

namespace Intuit.Engine.ProTaxClientChecklist.Services
{
    /// <summary>
    /// High-level checklist operations; each one returns a string result to the caller.
    /// </summary>
    public interface ICheckListServices
    {
        /// <summary>
        /// Prints the passed in checklist object to the default printer.
        /// </summary>
        string PrintCheckList(ICheckList aModel);
        /// <summary>
        /// Prints the passed in checklist object to the default printer.
        /// </summary>
        string PrintCheckList(ICheckList aModel, bool Quiet);
        /// <summary>
        /// Prints the passed in checklist object to the passed in printer.
        /// </summary>
        string PrintCheckList(ICheckList aModel, string printerName);
        /// <summary>
        /// Prints the passed in checklist object to the passed printerName.
        /// </summary>
        string PrintCheckList(ICheckList aModel, string printerName, bool Quiet);

        /// <summary>
        /// Emails the passed checklist to the ClientEmailAddress as an encrypted PDF file.
        /// </summary>
        string EmailCheckList(ICheckList aModel);

        /// <summary>
        /// Opens the checklist for preview and customization before printing or e-mailing it.
        /// </summary>
        string PreviewCustomizeCheckList(ICheckList checklist);

        void Dispose();
    }
}
