/*
 * Wraps the native PDF driver library, loaded from a PDFDrvr subfolder, behind instance methods.
 * DriverInit obtains the printer handle, and every other driver call except SetLicenseKey,
 * Encrypt128 and GetLastErrorMsg first checks that handle and throws while it is 0. The shown
 * caller runs DriverInit, then SetDefaultPrinter, DefaultDirectory, EnablePrinter,
 * FileNameOptions, DefaultFileName and BatchConvert, and ends with RestoreDefaultPrinter and
 * DriverEnd. The three property setters and EnablePrinter turn a zero native result into an
 * exception. SetDefaultPrinter, RestoreDefaultPrinter, DriverEnd and SetLicenseKey ignore what the
 * native call returns.
 */
using System;
using System.Runtime.InteropServices;
using System.Text;

namespace Intuit.Engine.ProTaxClientChecklist.PDF
{
    public class CDIntf
    {

        /// <summary>
        /// Like the entry points below, this one is treated by its wrapper as failed when it
        /// returns 0.
        /// </summary>
        [DllImport("PDFDrvr\\cdintf.dll", EntryPoint = "EnablePrinter")]
        private static extern Int64 DLL_EnablePrinter(UInt32 hPrinter, string szCompany,
                                    string szCode);

        [DllImport("PDFDrvr\\cdintf.dll", EntryPoint = "SetLicenseKey")]
        private static extern Int64 DLL_SetLicenseKey(string szCompany,
                                    string szLicenseKey);
    

        /// <summary>
        /// Returns the handle that the other handle-based entry points take as their first
        /// argument.
        /// </summary>
        [DllImport("PDFDrvr\\cdintf.dll", EntryPoint = "DriverInit")]
        private static extern UInt32 DLL_DriverInit(string Printer);

        [DllImport("PDFDrvr\\cdintf.dll", EntryPoint = "DriverEnd")]
        private static extern Int64 DLL_DriverEnd(UInt32 hPrinter);

        [DllImport("PDFDrvr\\cdintf.dll", EntryPoint = "SetDefaultPrinter")]
        private static extern Int64 DLL_SetDefaultPrinter(UInt32 hPrinter);
        
        [DllImport("PDFDrvr\\cdintf.dll", EntryPoint = "SetFileNameOptions")]
        private static extern Int64 DLL_SetFileNameOptions(UInt32 hPrinter, Int32 nOptions);

        [DllImport("PDFDrvr\\cdintf.dll", EntryPoint = "SetDefaultDirectory")]
        private static extern Int64 DLL_SetDefaultDirectory(UInt32 hPrinter,string szDirectory);
        
        [DllImport("PDFDrvr\\cdintf.dll", EntryPoint = "RestoreDefaultPrinter")]
        private static extern Int64 DLL_RestoreDefaultPrinter(UInt32 hPrinter);

        [DllImport("PDFDrvr\\cdintf.dll", EntryPoint = "SetDefaultFileName")]
        private static extern Int64 DLL_SetDefaultFileName(UInt32 hPrinter,string zsFileName);

        [DllImport("PDFDrvr\\cdintf.dll", EntryPoint = "GetLastErrorMsg")]
        private static extern void DLL_GetLastErrorMsg(StringBuilder zsMessage, Int32 nzSize);
        
        /// <summary>
        /// The file name goes through a StringBuilder; BatchConvert builds it from a plain string.
        /// </summary>
        [DllImport("PDFDrvr\\cdintf.dll", EntryPoint = "BatchConvertEx")]
        private static extern Int64 DLL_BatchConvertEx(UInt32 hPrinter, StringBuilder szFileName);
       
        /// <summary>
        /// Needs no printer handle, only the file and the two passwords.
        /// </summary>
        [DllImport("PDFDrvr\\cdintf.dll", EntryPoint = "EncryptPDFDocument128")]
        private static extern Int64 DLL_EncryptPDFDocument128(string FileName,string Owner,string User, int Permissions);
        

        //These are the CDIntf object values.

        public UInt32 PrinterHandle = 0;
        /// <summary>
        /// Last values passed to the setters. Each setter stores its value before calling the
        /// driver, so after a failed call the getter still returns the rejected value.
        /// </summary>
        private string defaultDirectory ;
        private Int32 fileNameOptions ;
        private string defaultFileName;

        public CDIntf()
        {
            
        }

        /// <summary>
        /// Shared guard for handle-based calls. It throws while DriverInit has not succeeded.
        /// </summary>
        private void CheckPrinterHandle()
        {
            if(PrinterHandle == 0)
            {
                Exception x = new Exception("Invalid printer handle");
                throw(x);
            }
        }
        
        /// <summary>
        /// On failure the handle is left at 0, so any later handle-based call also throws through
        /// CheckPrinterHandle.
        /// </summary>
        public void DriverInit(string Printer)
        {
           
            PrinterHandle = DLL_DriverInit(Printer);
            if(PrinterHandle == 0)
            {
                Exception x = new Exception("Could not init driver");
                throw(x);
            }
        }
        /// <summary>
        /// Only the handle check can raise an error here, because the native result is discarded.
        /// </summary>
        public void SetDefaultPrinter()
        {
            CheckPrinterHandle();
            DLL_SetDefaultPrinter(PrinterHandle);
        }
        /// <summary>
        /// The native result is discarded, just as in SetDefaultPrinter.
        /// </summary>
        public void RestoreDefaultPrinter()
        {
            CheckPrinterHandle();
            DLL_RestoreDefaultPrinter(PrinterHandle);
        }
        
        public string DefaultDirectory 
        {
            set 
            {
                CheckPrinterHandle();
                defaultDirectory = value;
                // A zero native result means the driver rejected the directory.
                if(DLL_SetDefaultDirectory(PrinterHandle,defaultDirectory) == 0)
                {
                    Exception x = new Exception("Could not set default directory");
                    throw(x);
                }
            }
            get 
            {
                return(defaultDirectory);
            }
        
        }

        /// <summary>
        /// Flags are added by the caller. For example, the PDF service passes 1 + 2 = 3 before
        /// converting and sets the value back to 0 afterwards.
        /// </summary>
        public Int32 FileNameOptions
        {
            set
            {
                CheckPrinterHandle();
                fileNameOptions = value;
                // A zero native result throws, and the new value is still cached.
                if(DLL_SetFileNameOptions(PrinterHandle,fileNameOptions) == 0)
                {
                    Exception x = new Exception("Could not set file name options");
                    throw(x);
                }
                
            }
            get
            {
                return(fileNameOptions);
            }

        }

        public string DefaultFileName
        {
            set
            {
                CheckPrinterHandle();
                defaultFileName= value;
                // A zero native result throws, and the rejected name stays cached.
                if(DLL_SetDefaultFileName(PrinterHandle,defaultFileName) == 0)
                {
                    System.Exception x = new Exception("Could not set default file name");
                    throw(x);
                }

            }
            get
            {
                return(defaultFileName);
            }

        }
        /// <summary>
        /// Company and code are passed straight to the driver, and a zero result throws.
        /// </summary>
        public void EnablePrinter(string Company, string Code)
        {
            CheckPrinterHandle();
            if(DLL_EnablePrinter(PrinterHandle, Company,Code)==0)
            {
                System.Exception x = new Exception("Could not enable printer");
                throw(x);
            }
            
        }
        /// <summary>
        /// Returns the raw native result. The shown caller treats 0 as failure and then reads
        /// GetLastErrorMsg.
        /// </summary>
        public Int64 BatchConvert(string FileName)
        {
            CheckPrinterHandle();
            StringBuilder sb = new StringBuilder(FileName);
            return DLL_BatchConvertEx(PrinterHandle,sb);
        }
        
        /// <summary>
        /// PrinterHandle keeps its value after this call, so CheckPrinterHandle still passes.
        /// </summary>
        public void DriverEnd()
        {
            CheckPrinterHandle();
            DLL_DriverEnd(PrinterHandle);
        }

        /// <summary>
        /// Works without a printer handle, and its native result is ignored.
        /// </summary>
        public void SetLicenseKey(string Company, string Code)
        {
            DLL_SetLicenseKey(Company, Code);
        }
        
        /// <summary>
        /// Returns TRUE if successful. The FileName parameter specifies the full pathname of the target PDF file. 
        /// The Owner and User parameters specify the owner and the user passwords, respectively, and they must be different. 
        /// The Permission parameter is a bit array that specifies the permissions.
        /// </summary>
        /// <param name="FileName"></param>
        /// <param name="Owner"></param>
        /// <param name="User"></param>
        /// <param name="Permissions"></param>
        /// <returns></returns>
        public bool Encrypt128(string FileName,string Owner,string User,Int32 Permissions)
        {
            // Any non-zero native result counts as success.
            if(DLL_EncryptPDFDocument128(FileName,Owner,User,Permissions)==0)
            {
                return(false);
            }
            else
            {
                return(true);
            }

        }

        public string GetLastErrorMsg()
        {
            // The native call gets the buffer capacity of 256 characters as its size limit.
            StringBuilder zsMessage = new StringBuilder(256);
            DLL_GetLastErrorMsg(zsMessage,zsMessage.Capacity);
            return(zsMessage.ToString());
        }

    }
}
