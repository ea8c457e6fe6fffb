/*
 * Holds everything needed to produce one client checklist: the template, custom text and client
 * data as XML strings, plus the email, printing and PDF services and the browser wrapper used for
 * printing. Setting either file-name property reads that whole file at once into its matching
 * string. The client data is parsed only on the first read of xmlDocClientData and kept from then
 * on. The constructor creates default services and configures the PDF service, and Dispose closes
 * the template reader and then its stream.
 */
using System;
using System.Windows.Forms;
using System.IO;
using System.Xml;
using Intuit.Engine.ProTaxClientChecklist.Email;
using Intuit.Engine.ProTaxClientChecklist.Printing;
using Intuit.Engine.ProTaxClientChecklist.PDF;
using AxSHDocVw;

namespace Intuit.Engine.ProTaxClientChecklist.Model
{
    [System.Runtime.InteropServices.ComVisibleAttribute(true)]
    public class CheckList : Intuit.Engine.ProTaxClientChecklist.Model.ICheckList, IDisposable
    {
        /// <summary>
        /// Released only in Dispose, reader before stream.
        /// </summary>
        FileStream TemplateFileStream = null;
        StreamReader TemplateStreamReader = null;
        
        /// <summary>
        /// Created empty in the constructor; filled on the first read of xmlDocClientData.
        /// </summary>
        private XmlDocument mXmlDocClientData = null;
        private string mSaveToPDFDirectory;

        public string SaveToPDFDirectory
        {
            get { return mSaveToPDFDirectory; }
            set { mSaveToPDFDirectory = value; }
        }
        private string mCustomTextXMLStream;

        /// <summary>
        /// Shares its backing field with CustomTextXMLFileName, so setting that file name replaces
        /// whatever text was assigned here, and the other way round.
        /// </summary>
        public string GlobalTextXMLStream
        {
            get { return mCustomTextXMLStream; }
            set { mCustomTextXMLStream = value; }
        }

        private string strCustomTextXMLFileName;

        public string CustomTextXMLFileName
        {
            get { return strCustomTextXMLFileName; }
            set
            {
                strCustomTextXMLFileName = value;
                // The file is read at once. The name has already been stored on the line above, so
                // if the read throws, the property keeps the new name but the old text.
                using (StreamReader streamReader = new StreamReader(value))
                {
                    mCustomTextXMLStream = streamReader.ReadToEnd();
                }
            }
        }
        private string strChecklistTemplateXMLFileName;

        public string ChecklistTemplateXMLFileName
        {
            get { return strChecklistTemplateXMLFileName; }
            set
            {
                strChecklistTemplateXMLFileName = value;
                // Same pattern as the custom text file: the name is stored first, then the whole
                // file replaces TemplateXMLStream, and a read failure leaves the new name with the
                // old template text.
                using (StreamReader streamReader = new StreamReader(value))
                {
                    mTemplateXMLStream = streamReader.ReadToEnd();
                }
            }
        }
        private string mTemplateXMLStream;

        public string TemplateXMLStream
        {
            get { return mTemplateXMLStream; }
            set { mTemplateXMLStream = value; }
        }

        private string strClientDataXMLStream;

        public string ClientDataXMLStream
        {
            get { return strClientDataXMLStream; }
            set { strClientDataXMLStream = value; }
        }

        private IEmailService mEmailService = null;
        /// <summary>
        /// Email service -- this is how HTML output is emailed out the Client Checklist
        /// </summary>
        public IEmailService EmailService
        {
            get { return mEmailService; }
            set { mEmailService = value; }
        }

        private IPrintingService mPrintingService = null;
        /// <summary>
        /// Printing Sevice.
        /// </summary>
        public IPrintingService PrintingService
        {
            get { return mPrintingService; }
            set { mPrintingService = value; }
        }

        private IPDFService mPDFService = null;
        /// <summary>
        /// PDF Service for PDF Creation and PDF Encryption.
        /// </summary>
        public IPDFService PDFService
        {
            get { return mPDFService; }
            set { mPDFService = value; }
        }

        private IStaticBrowser mStaticBrowser = null;
        /// <summary>
        /// Static Browser Wrapper for printing static HTML documents.
        /// </summary>
        public IStaticBrowser StaticBrowser
        {
            get { return mStaticBrowser; }
            set 
            { 
                // Hands the browser on to the current printing service so both refer to the same
                // object. A printing service assigned later does not receive it.
                if (mPrintingService != null) { mPrintingService.StaticBrowser = value; }
                mStaticBrowser = value;
            }
        }

        private string mEmailAttachmentPassword;
        /// <summary>
        /// Email attachment password.  Leave empty for no password required.
        /// </summary>
        public string EmailAttachmentPassword
        {
            get { return mEmailAttachmentPassword; }
            set { mEmailAttachmentPassword = value; }
        }

        public XmlDocument xmlDocClientData
        {
            get
            {
                // A null DocumentElement means nothing has been loaded yet. After the first
                // successful load, later changes to ClientDataXMLStream are not parsed again.
                if (mXmlDocClientData.DocumentElement == null)
                {
                    try
                    {
                        mXmlDocClientData.LoadXml(strClientDataXMLStream);
                    }
                    catch
                    {
                        // Any load failure is replaced by this single message, and the original
                        // error detail is lost.
                        throw (new Exception("Unable to create a Client Checklist.  Invalid ProTaxExport XML."));
                    }
                }

                return mXmlDocClientData;
            }
        }

        public CheckList()
        {

            mXmlDocClientData = new XmlDocument();
            // With no resolver, LoadXml does not fetch external DTDs or entities.
            mXmlDocClientData.XmlResolver = null;
            // Default services; callers can swap any of them through the properties above.
            mEmailService = new Intuit.Engine.ProTaxClientChecklist.Email.ProTaxMapi();
            mPrintingService = new Intuit.Engine.ProTaxClientChecklist.Printing.Print();
            mPDFService = new Intuit.Engine.ProTaxClientChecklist.PDF.Amyuni();

            mPDFService.ActivationCode = "<PDF_DRIVER_ACTIVATION_CODE>";
            mPDFService.IntuitPassword = "<PDF_OWNER_PASSWORD>";
            mPDFService.LicensedTo = "Example Software Inc.";
            mPDFService.PrinterName = "ProSeries TY08 PDF Printer";
          
        }

        #region IDisposable Members
        /// <summary>
        /// Fields are nulled after closing, so a second Dispose does nothing, and any close error
        /// is swallowed.
        /// </summary>
        public void Dispose()
        {
            try
            {
                if (TemplateStreamReader != null)
                {
                    TemplateStreamReader.Close();
                }

                TemplateStreamReader = null;

                if (TemplateFileStream != null)
                {
                    TemplateFileStream.Close();
                }

                TemplateFileStream = null;
            }
            catch
            {
                //whatever happens, don't raise - this was cleanup.

            }
        }
        #endregion
    }
}
