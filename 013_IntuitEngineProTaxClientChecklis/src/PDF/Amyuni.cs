using System;
using System.Runtime.InteropServices;
using System.IO;
using Microsoft.Win32;
using System.Windows.Forms;

namespace Intuit.Engine.ProTaxClientChecklist.PDF
{
    //This class implements CDIntf.dll functions

    [System.Runtime.InteropServices.ComVisibleAttribute(true)]
    public class Amyuni : Intuit.Engine.ProTaxClientChecklist.PDF.IPDFService
    {

        /// <summary>
        /// Bit flags for CDIntf.FileNameOptions, added together when converting.
        /// </summary>
        public const int NoPrompt = 1;
        public const int UseFileName = 2;

        /// <summary>
        /// Static, so every instance shares one CDIntf and its single printer handle; constructing
        /// another instance replaces it.
        /// </summary>
        static CDIntf cdi;

        private string mActivationCode;
        private string mLicensedTo;
        private string mPrinterName;
        private string mIntuitPassword;

        public Amyuni()
        {
            cdi = new CDIntf();
        }

        public string ActivationCode
        {
            get { return mActivationCode; }
            set { mActivationCode = value; }
        }

        public string LicensedTo
        {
            get { return mLicensedTo; }
            set { mLicensedTo = value; }
        }

        public string PrinterName
        {
            get { return mPrinterName; }
            set { mPrinterName = value; }
        }

        public string IntuitPassword
        {
            get { return mIntuitPassword; }
            set { mIntuitPassword = value; }
        }
        /// <summary>
        /// This method will write the raw HTML string out to a PDF file in
        /// the temp directory, and will return the file name to the caller 
        /// so the file can be opened if needed later.
        /// </summary>
        /// <param name="sHTML"></param>
        /// <returns></returns>
        public string CreateFromHTML(string sHTML)
        {
            // Saved so the finally block can put the process working directory back, whatever the
            // conversion does to it.
            string orgDir = System.Environment.CurrentDirectory;
            string filePath;
            string tFile;
            string pdfFile;
            StreamWriter writer;

            // Empty HTML yields "" instead of a path, so callers must treat "" as "no PDF". A null
            // argument throws here.
            if (sHTML.Length == 0)
            {
                return "";
            }

            // GetTempFileName creates an empty file. Only its unique name is used: the file is
            // deleted and the name reused with new extensions, e.g. tmp1A2.tmp becomes tmp1A2.htm
            // and tmp1A2.pdf.
            tFile = Path.GetTempFileName();
            if (tFile.Length == 0)
            {
                return "";
            }

            File.Delete(tFile);
            filePath = Path.ChangeExtension(tFile, ".htm");
            pdfFile = Path.ChangeExtension(filePath, ".pdf");
            // Removes any older PDF at the target path so the driver writes a fresh file there.
            File.Delete(pdfFile);

            //write out the HTML to the file system
            writer = new StreamWriter(filePath);
            writer.Write(sHTML);
            writer.Flush();
            writer.Close();

            //enable the driver
            //Note: it is important to Restore the Default printer later in this method
            //      so the default printer is restored if there is a failure. 
            //Use the named printer, and fall back to the regular pdf driver if it cannot be initialized
            try
            {
                // DriverInit throws on a zero handle. On that failure the fixed driver name is
                // tried. If that also fails, "" is returned before the registry or the default
                // printer has been touched.
                cdi.DriverInit(this.mPrinterName);
            }
            catch (Exception ex)
            {
                try
                {
                    cdi.DriverInit("ProSeries PDF Printer");
                }
                catch (Exception ex2)
                {
                    MessageBox.Show("Error: Unable to locate Pro Series PDF Driver ");
                    return string.Empty;
                }
            }

            //fix for the top and bottom margins
            string footer = string.Empty;
            string header = string.Empty;
            string keypath = @"Software\Microsoft\Internet Explorer\PageSetup";
            bool writeMode = true;

            string footerName = "footer";
            string headerName = "header";
            // Opened writable because header and footer are blanked for the conversion and written
            // back in finally. If the key does not exist, nothing is saved or restored.
            RegistryKey regPageKey = Registry.CurrentUser.OpenSubKey(keypath, writeMode);

            if (regPageKey != null)
            {
                //save off what is currently in the registry
                object objCurrentFooter = regPageKey.GetValue(footerName);
                if (objCurrentFooter != null)
                {
                    footer = objCurrentFooter.ToString();
                    //restore faulty html, later
                    regPageKey.SetValue(footerName, "");
                }

                object objCurrentHeader = regPageKey.GetValue(headerName);
                if (objCurrentHeader != null)
                {
                    header = objCurrentHeader.ToString();
                    //restore faulty html, later
                    regPageKey.SetValue(headerName, "");
                }
                regPageKey.Flush();
            }

            try
            {
                // The driver becomes the system default printer for the batch conversion.
                // RestoreDefaultPrinter in finally undoes this even when a later step throws.
                cdi.SetDefaultPrinter();
                cdi.DefaultDirectory = Path.GetDirectoryName(filePath);
                cdi.EnablePrinter(mLicensedTo, mActivationCode);
                // 1 + 2 = 3 sets both flags: write to DefaultFileName without asking the user.
                cdi.FileNameOptions = NoPrompt + UseFileName;
                cdi.DefaultFileName = pdfFile;
                if (sHTML.Length > 0 && cdi.BatchConvert(filePath) == 0)
                {
                    throw new Exception("Could not convert to PDF: " + cdi.GetLastErrorMsg());
                }

                File.Delete(filePath);
            }
            finally
            {
                //In any case, remove the temp HTML file and any page breaking html
                File.Delete(filePath);

                //restore the working directory
                System.Environment.CurrentDirectory = orgDir;

                cdi.FileNameOptions = 0;
                cdi.RestoreDefaultPrinter();
                cdi.DriverEnd();

                //restore header and footer changes
                if (regPageKey != null)
                {
                    // Only non-empty original values are written back. A header or footer that was
                    // absent or empty before stays blank.
                    if (footer != string.Empty)
                    {
                        regPageKey.SetValue(footerName, footer);
                    }
                    if (header != string.Empty)
                    {
                        regPageKey.SetValue(headerName, header);
                    }
                    regPageKey.Flush();

                    regPageKey.Close();
                }
            }

            return (pdfFile);
        }

        /// <summary>
        /// This method will protected a PDF file with a password that requires 128 bit 
        /// encyrption to open.  The first passed parameter is the full path to the PDF
        /// document, including its name.  The secod passed password contains the password
        /// to open the document.  On return, the file passed is modified with the requried 
        /// protection.
        /// </summary>
        /// <param name="sPDF"></param>
        /// <param name="sPassword"></param>
        /// <returns></returns>
        public void PasswordProtectPDF(string sPDF, string sPassword)
        {
            // Encrypts only when both the path and the user password are non-empty; otherwise the
            // file is left as is. Null arguments throw, and the success flag from Encrypt128 is
            // discarded.
            if ((sPassword.Length > 0) && (sPDF.Length > 0))
            {
                //Set the Intuit customer license key
                cdi.SetLicenseKey(mLicensedTo, mActivationCode);
                cdi.Encrypt128(sPDF, mIntuitPassword, sPassword, -60);
            }
        }
    }
}
