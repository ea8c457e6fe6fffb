/*
 * Loads the documents of one client's root folder from the default DMS database into an OBIR
 * document collection. GetDocuments checks its arguments and reads the folder key, folder value
 * and client password from the property bag. It then finds and unlocks the root folder and lists
 * every document under it. Each document is wrapped as a DMSDocument carrying the folder and
 * record IDs, the database path and the content size. Errors are not thrown to the caller but
 * reach subscribers of the PluginException event, and the collection keeps whatever was added
 * before a failure.
 */
#region

using System;
using Intuit.Applications.OBIR.API.Interfaces;
using Intuit.Applications.OBIR.API;
using Intuit.Applications.OBIR.API.Classes;
using Intuit.Applications.OBIR.DMS.Shared;
using DMSAPI;

#endregion

namespace Intuit.Applications.OBIR.DocumentProviders.DMS
{
    [OBIRPluginInfo("DMSDocumentProvider", "AnyYear", "2.2.0")]
    public class DMSDocumentProvider : IDocumentProviderPlugin
    {
        #region Private Members

        private string _ApplicationLocation = String.Empty;

        #endregion

        #region IDocumentProviderPlugin Implementation

        void IDocumentProviderPlugin.GetDocuments(IDocumentCollection documents, IPropertyBag propertyBag)
        {
            ExecuteGetDocuments(documents, propertyBag);
        }

        #endregion

        #region IOBIRPlugin Members

        string IOBIRPlugin.ApplicationName
        {
            get
            {
                return "Document Management System";
            }
        }


        string IOBIRPlugin.ApplicationLocation
        {
            get
            {
                return ExecuteGetDMSLocation();
            }
        }


        string IOBIRPlugin.Version
        {
            get
            {
                return "2.2.0";
            }
        }


        string IOBIRPlugin.PluginName
        {
            get
            {
                return "DMSDocumentProvider";
            }
        }

        #endregion

        #region Private Methods

        private string ExecuteGetDMSLocation()
        {
            OnPluginException(new NotImplementedException());
            return String.Empty;
        }


        /// <summary>
        /// Logic to load all the document from the DMS Database
        /// </summary>
        /// <param name="documents"></param>
        /// <param name="propertyBag"></param>
        private void ExecuteGetDocuments(IDocumentCollection documents, IPropertyBag propertyBag)
        {
            if (documents == null)
            {
                OnPluginException(new OBIRDocumentProviderException(OBIRExceptionType.GeneralExceptionError, "DMSDocumentProvider", "2.2.0", String.Format("Document collection is null.")));
                return;
            }

            // Exactly three entries are required. Only the count is checked here; the three named
            // keys are read later inside the try block.
            if ((propertyBag == null) || (propertyBag.Count != 3))
            {
                OnPluginException(new OBIRDocumentProviderException(OBIRExceptionType.GeneralExceptionError, "DMSDocumentProvider", "2.2.0", String.Format("PropertyBag is null or does not contain the correct number of data entries.")));
                return;
            }

            try
            {
                IDMSApplication dms = new DMSApplicationClass();

                // Use default database path from registry
                dms.InitializeDMS(string.Empty);

                string rootFolderKeyName = propertyBag["DMSRootFolderKeyName"];
                string rootFolderValueName = propertyBag["DMSRootFolderValueName"];

                string clientPassword = propertyBag["DMSClientPassword"];

                // Locate the DMS Folder
                IDMSFolder folder = dms.FindRootFolder(rootFolderKeyName, rootFolderValueName);

                if (folder == null)
                {
                    // A missing client is reported as ClientDoesNotExist, with the searched value
                    // also stored in Data so handlers can read it, and nothing is added to the
                    // collection.
                    OBIRDocumentProviderException obirDocEx = new OBIRDocumentProviderException(OBIRExceptionType.ClientDoesNotExist, "DMSDocumentProvider", "2.2.0", String.Format("The client {0} does not currently exist in the selected DMS database.", rootFolderValueName));
                    obirDocEx.Data.Add("DMSRootFolderValueName", rootFolderValueName);

                    OnPluginException(obirDocEx);
                    return;
                }

                // This throw is inside the try block, so it is caught below and reaches handlers
                // wrapped as a GeneralExceptionError instead of leaving the method.
                if (folder.IsPasswordProtected && !folder.UnlockEx(clientPassword))
                {
                    throw new OBIRClientListProviderException(OBIRExceptionType.DMSInvalidClientPassword, "DMSDocumentProvider", "2.2.0");
                }

                // Lists the documents under the folder's record with the *.* pattern; a null
                // result means there is nothing to add.
                object documentsInFolder = dms.BrowseForClientsDocuments(folder.RecordID, "*.*", false);

                if (documentsInFolder == null)
                {
                    return;  // Nothing to do
                }

                // The COM result is treated as an object array, and the loop casts each element to
                // IDMSDocument.
                object[] docArray = documentsInFolder as object[];

                foreach (IDMSDocument doc in docArray)
                {
                    // Get the document source folder
                    IDMSFolder docFolder = folder.FindSubFolderByID(doc.FolderID);

                    string printFolderPath = string.Format("{0}\\{1}", DMSUtils.Instance.CreateFullDMSPath(folder, docFolder, "DMSDocumentProvider"), doc.Name);

                    // The DataStream is what holds the file content
                    long docSize = 0;

                    // Size is the byte length of the content held in DataStream, or zero when the
                    // document has none; for example, a 2048-byte stream gives 2048.
                    if (doc.DataStream != null)
                    {
                        docSize = (doc.DataStream as byte[]).Length;                        
                    }                    

                    // Create document object
                    IDocument obirDoc = new DMSDocument(folder.RecordID, doc.FolderID, doc.RecordID, doc.Name, dms.DatabasePath, docSize);
                    // The name is set as FileName after construction, on top of the name already
                    // passed to the DMSDocument constructor.
                    obirDoc.FileName = doc.Name;

                    documents.Add(obirDoc);
                }

                // all went well

                // There were problems with releasing the com components on this function, especially if an exception occurred
                // so I'm setting all the objects that need to be released immediately to null.  This should allow the c# garbage
                // collector to release the com members immediately

                folder = null;
                documentsInFolder = null;
                docArray = null;

                while (System.Runtime.InteropServices.Marshal.IsComObject(dms) && System.Runtime.InteropServices.Marshal.ReleaseComObject(dms) > 0) ;
            }
            catch (Exception ex)
            {
                // Any failure in the try block ends the loop, including COM errors and the
                // password throw, and documents already added stay in the collection.
                OnPluginException(new OBIRDocumentProviderException(OBIRExceptionType.GeneralExceptionError, "DMSDocumentProvider", "2.2.0", ex));
            }
        }
        #endregion
        #region Protected Methods

        protected void OnPluginException(Exception ex)
        {
            // With no handler attached, the exception is dropped silently and GetDocuments simply
            // returns.
            if (_PluginException != null)
            {
                _PluginException(this, new PluginExceptionEventArgs(ex, "DMSDocumentProvider", "2.2.0"));
            }
            return;
        }
        #endregion
        #region IOBIRPlugin Related Members


        /// <summary>
        /// Backing delegate for the explicit PluginException event; OnPluginException calls it only
        /// when it is non-null.
        /// </summary>
        private EventHandler<PluginExceptionEventArgs> _PluginException;


        event EventHandler<PluginExceptionEventArgs> IOBIRPlugin.PluginException
        {
            add
            {
                _PluginException += value;
            }
            remove
            {
                _PluginException -= value;
            }
        }
        #endregion
    }
}
