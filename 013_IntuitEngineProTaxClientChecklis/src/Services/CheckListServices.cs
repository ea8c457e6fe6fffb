/*
 * Exposes emailing, printing and preview of a checklist model. Each entry point validates the
 * model, assigns it to one form created in the constructor, and lets that form do the work.
 * Because the same form instance is reused across calls, every call replaces the model it holds.
 * Validation saves the client data to ProTaxExport.xml in the working directory, requires both XML
 * file names, and requires a client_checklist element whose text is longer than two characters.
 * Problems are raised as exceptions, and Dispose releases the form.
 */
using System;
using System.Windows.Forms;
using Intuit.Engine.ProTaxClientChecklist.Model;
using Intuit.Engine.ProTaxClientChecklist.View;

namespace Intuit.Engine.ProTaxClientChecklist.Services
{
	
	[System.Runtime.InteropServices.ComVisibleAttribute(true)]
	public class CheckListServices : ICheckListServices, IDisposable
	{
        /// <summary>
        /// A single form per services instance, reused by every call.
        /// </summary>
        private PreviewCustomizeForm theForm;

        public CheckListServices()
        {
            theForm = new PreviewCustomizeForm();
        }

        #region ICheckListServices Members
        /// <summary>
        /// Sends the accompanysing ProTax Client Checklist/Summary through the email service.
        /// </summary>
        /// <param name="checklist"></param>
        /// <returns></returns>
        public string EmailCheckList(Intuit.Engine.ProTaxClientChecklist.Model.ICheckList aModel)
        {
            // ValidateModel reports problems by throwing, so on success callers receive this empty
            // string.
            string retval = "";

            if (!ValidateModel(aModel, retval))
            {
                return (retval);
            }

            theForm.CheckList = aModel;
            theForm.doEmail();
            return (retval);
        }

        public string PrintCheckList(Intuit.Engine.ProTaxClientChecklist.Model.ICheckList aModel)
        {
            return (PrintCheckList(aModel,false));
        }
        /// <summary>
        /// showUI is passed to the form and decides whether it shows its own UI while printing.
        /// </summary>
        public string PrintCheckList(Intuit.Engine.ProTaxClientChecklist.Model.ICheckList aModel, bool showUI)
        {
            string retval = "";

            if (!ValidateModel(aModel, retval))
            {
                return (retval);
            }

            theForm.CheckList = aModel;
            theForm.doPrint(showUI);
            return (retval);
        }

        /// <summary>
        /// Prints the accompanying Pro Series Client Checklist/Summary to the device named.
        /// </summary>
        /// <param name="checklist"></param>
        /// <param name="printer"></param>
        /// <returns></returns>
        public string PrintCheckList(Intuit.Engine.ProTaxClientChecklist.Model.ICheckList aModel, string printerName)
        {
            return (PrintCheckList(aModel, printerName,false));
        }
        /// <summary>
        /// Same path as the other print overload, except that the form is told which printer to
        /// use.
        /// </summary>
        public string PrintCheckList(Intuit.Engine.ProTaxClientChecklist.Model.ICheckList aModel, string printerName,bool showUI)
        {
            string retval = "";

            if (!ValidateModel(aModel, retval))
            {
                return (retval);
            }

            theForm.CheckList = aModel;
            theForm.doPrint(printerName,showUI);
            return (retval);

        }

        /// <summary>
        /// Shows the customize features for the accompanying Pro Series Client Checklist/Summary
        /// </summary>
        /// <param name="checklist"></param>
        /// <returns></returns>
        public string PreviewCustomizeCheckList(Intuit.Engine.ProTaxClientChecklist.Model.ICheckList aModel)
        {
            string retval = "";

            if (!ValidateModel(aModel, retval))
            {
                return (retval);
            }

            theForm.CheckList = aModel;
            // Modal: blocks until the form is closed. The dialog result is ignored.
            theForm.ShowDialog();
            return ("");

        }

        #endregion

        /// <summary>
        /// Runs its steps in order: save the client data, check both file names, then parse the
        /// client data and look for checklist content.
        /// </summary>
        protected bool ValidateModel(Intuit.Engine.ProTaxClientChecklist.Model.ICheckList checklist, string err)
        {
            // Relative path, so the file lands in the current working directory and is overwritten
            // on every call. This happens before any check, so it runs even when validation then
            // fails.
            System.IO.StreamWriter sw = System.IO.File.CreateText("ProTaxExport.xml");
            sw.Write(checklist.ClientDataXMLStream);
            sw.Close();
            if (string.IsNullOrEmpty(checklist.CustomTextXMLFileName))
            {
                throw (new Exception("Missing Custom Text File Name. Aborting."));
            }
            if (string.IsNullOrEmpty(checklist.ChecklistTemplateXMLFileName))
            {
                throw (new Exception("Missing Checklist Template File Name. Aborting."));
            }
            // Reading xmlDocClientData triggers the first parse, so invalid client XML throws here
            // with the model's own message.
            System.Xml.XmlNode chklist = (checklist.xmlDocClientData.DocumentElement as System.Xml.XmlNode).SelectSingleNode("/ProTaxExport/client_checklist");
            // Text of two characters or fewer counts as empty. For example, a two-character "\r\n"
            // fails, while any three-character content passes.
            if ((chklist == null) || (chklist.InnerText.Length <= 2))
            {
                // Used in the message when client_info/last_name is absent.
                string lName = "<unknown>";
                System.Xml.XmlNode xNode = (checklist.xmlDocClientData.DocumentElement as System.Xml.XmlNode).SelectSingleNode("/ProTaxExport/client_info/last_name");
                if (xNode != null)
                {
                    lName = xNode.InnerText;
                }

                throw (new Exception("Unable to create a Client Checklist for client " + lName + ". \n\nThis client was not transferred or has no tax documents to create a Checklist with."));
            }

            return (true);
        }

        #region IDisposable Members

        public void Dispose()
        {
            //members of this class which need to be cleaned up.
            theForm.Dispose();
        }

        #endregion
    }
}
