/*
 * Contract for creating a PDF from HTML and password-protecting a PDF, configured through
 * activation, license, printer and password properties.
 */
namespace Intuit.Engine.ProTaxClientChecklist.PDF
{
    public interface IPDFService
    {
        string ActivationCode { get; set; }
        string LicensedTo { get; set; }
        string PrinterName {get;set;}
        string IntuitPassword { get; set; }
        string CreateFromHTML(string sHTML);
        void PasswordProtectPDF(string sPDF, string sPassword);
    }
}
