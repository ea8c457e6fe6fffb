/*
 * Describes a checklist model. It holds file names and XML streams for the template, client data,
 * custom text and global text, a PDF save directory, an attachment password and the parsed
 * client-data document. It also carries the email, printing, PDF and browser services that work
 * with a checklist.
 */
using Intuit.Engine.ProTaxClientChecklist.Email;
using Intuit.Engine.ProTaxClientChecklist.Printing;
using Intuit.Engine.ProTaxClientChecklist.PDF;
using System.Xml;


namespace Intuit.Engine.ProTaxClientChecklist.Model
{
    public interface ICheckList
    {
    	#region Fields
        string ChecklistTemplateXMLFileName{get;set;}
        string ClientDataXMLStream{get;set;}
        string CustomTextXMLFileName{get;set;}
        string GlobalTextXMLStream{get;set;}
        string EmailAttachmentPassword{get;set;}
        string TemplateXMLStream { get; set; }
        string SaveToPDFDirectory { get; set; }
        XmlDocument xmlDocClientData{get;}
        #endregion

        #region Methods
                void Dispose();
        #endregion

        #region Properties
                IStaticBrowser StaticBrowser { get; set; }
        IEmailService EmailService{ get; set; }
        IPrintingService PrintingService { get; set; }
        IPDFService PDFService { get; set; }
        #endregion
    }
}
