/*
 * Contract for emailing one client: callers fill the address, subject, body and attachment path
 * properties, may validate the address, then send.
 */
namespace Intuit.Engine.ProTaxClientChecklist.Email
{
    public interface IEmailService
    {
        string ClientEmail {get;set;}
        string FirmEmail {get;set;}
        string FirmName {get;set;}
        string EmailSubject {get;set;}
        string EmailBody {get;set;}
        string PDFPath {get;set;}
        string ClientName {get;set;}

        bool isValidEmailAddress();
        bool SendMail();
    }
}
