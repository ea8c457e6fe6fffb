/*
 * Resolves an OBIR client to its root folder in the default DMS database, acting as a client list
 * provider plugin. ResolveClient opens a DMS COM application and looks for the folder in one of
 * two ways: by Import_ID with a "{" prefix, or by Tax_ID confirmed against Client_ID. It unlocks
 * the folder when it is password protected, then copies the folder's record ID and reserved fields
 * into a new OBIRClient. The database path of the last resolved folder is kept and served through
 * DataID. Password failures are thrown as OBIRClientListProviderException, while other failures go
 * to the PluginException event and the call returns null.
 */
#region Require

using System;
using System.Runtime.InteropServices;
using Intuit.Applications.OBIR.API.Interfaces;
using Intuit.Applications.OBIR.API;
using Intuit.Applications.OBIR.API.Classes;
using DMSAPI;
using Intuit.Applications.OBIR.DocumentProviders.DMS;

#endregion

namespace Intuit.Applications.OBIR.ClientListProviders.DMS
{
    [OBIRPluginInfo(ClientListProviderConst.cPluginName, "AnyYear", "2.2.0")]
    public class ClientListProvider : IClientProviderPlugin
    {
        #region Private Members

        /// <summary>
        /// Set to dms.DatabasePath only when ResolveClient finds a folder. It stays empty before
        /// that, and keeps its previous value when a later resolve fails or finds nothing.
        /// </summary>
        private string _DataID = String.Empty;

        #endregion

        #region IClientProviderPlugin Members

        IClient IClientProviderPlugin.ResolveClient(IClient client)
        {
            return ExecuteResolveClient(client);
        }


        string IClientProviderPlugin.DataID
        {
            get
            {
                return _DataID;
            }
        }


        string IClientProviderPlugin.ProductID
        {
            get
            {
                return "DMS";
            }
        }


        string IClientProviderPlugin.DefaultSaveFolder(string dataID)
        {
            // The dataID argument is ignored, so every database gets the same default save folder
            // from DMSDocumentProviderConst.
            return DMSDocumentProviderConst.cDeafultSaveFolder;
        }


        void IClientProviderPlugin.GetClientList(IClientCollection clientCollection)
        {
            ExecuteGetClientList(clientCollection);
        }

        #endregion

        #region IOBIRPlugin Related Members

        string IOBIRPlugin.ApplicationLocation
        {
            get
            {
                return String.Empty;
            }
        }


        string IOBIRPlugin.ApplicationName
        {
            get
            {
                return "Document Management System";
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
                return ClientListProviderConst.cPluginName;
            }
        }


        /// <summary>
        /// Backing delegate for the explicit PluginException event; OnPluginException invokes it
        /// only when at least one handler is attached.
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

        #region Private Methods

        /// <summary>
        /// Logic to resolve the client folder in the DMS database.
        /// </summary>
        /// <param name="client"></param>
        /// <returns></returns>
        private IClient ExecuteResolveClient(IClient client)
        {
            IDMSApplication dms = null;
            IDMSFolder folder = null;
            OBIRClient oc = null;
            int fieldCount;
            IDMSFieldInfo fieldInfo;

            try
            {
                // InitializeDMS with an empty string takes the database path from the registry.
                // The dms object must be released in the finally block whatever happens after this
                // point.
                dms = new DMSApplicationClass();

                // Use default database path from registry
                dms.InitializeDMS(string.Empty);

                // Locate the folder in DMS
                folder = this.FindDMSClientFolder(dms, client);

                if (folder != null)
                {
                    oc = new OBIRClient();

                    // Store the data path for this folder
                    _DataID = dms.DatabasePath;

                    // The DMS record ID of the found folder, not the incoming client's ID, becomes
                    // the ClientId of the resolved client.
                    oc.ClientId = folder.RecordID.ToString();

                    // Walks every field of the folder but copies only the three reserved names,
                    // ignoring the rest. A field value that is null or not a string becomes an
                    // empty string, and if a name repeats the last one wins.
                    for (fieldCount = 0; fieldCount < folder.DMSFieldInfoCount; fieldCount++)
                    {
                        fieldInfo = folder.get_DMSFieldInfo(fieldCount);

                        switch (fieldInfo.Name)
                        {
                            // Import ID is a reserved field
                            case "Import_ID":
                                oc.UniqueClientId = fieldInfo.Value as string ?? string.Empty;
                                break;
                            // Tax ID is a reserved field
                            case "Tax_ID":
                                oc.TPSSN = fieldInfo.Value as string ?? string.Empty;
                                break;
                            // Display name is a reserved field
                            case "DisplayName":
                                oc.DisplayName = fieldInfo.Value as string ?? string.Empty;
                                break;
                        }
                    }
                }
            }
            catch (OBIRClientListProviderException obirDocEx)
            {
                // Just let the plugin exceptions pass through
                throw obirDocEx;
            }
            catch (Exception ex)
            {
                // Any other failure, including COM errors, is reported through PluginException and
                // the caller gets null; with no handler attached the error is dropped.
                OnPluginException(new OBIRDocumentProviderException(OBIRExceptionType.GeneralExceptionError, "DMSDocumentProvider", "2.2.0", ex));
                return null;
            }
            finally
            {
                // Runs on success and failure alike. ReleaseComObject returns the remaining
                // reference count, so the loop repeats until it reaches zero; for example, a count
                // of 2 takes two calls.
                if (dms != null)
                {
                    while (Marshal.IsComObject(dms) && Marshal.ReleaseComObject(dms) > 0);                    
                }
            }

            // Null when no folder matched, otherwise a new OBIRClient filled from the folder's
            // record ID and reserved fields.
            return oc;
        }


        /// <summary>
        /// Logic to build the client list from the DMS database.
        /// </summary>
        /// <param name="clientCollection"></param>
        private void ExecuteGetClientList(IClientCollection clientCollection)
        {
        }


        /// <summary>
        /// Logic to unlock the DMSFolder
        /// </summary>
        /// <param name="folder"></param>
        /// <param name="password"></param>
        /// <returns></returns>
        private bool UnlockDMSFolder(IDMSFolder folder, string password)
        {
            // A non-null folder either unlocks or throws, so this method never returns false for
            // it. An unprotected folder or an accepted password gives true. A protected folder
            // with an empty password throws DMSClientIsProtectedByPassword, and a non-empty
            // password that Unlock rejects throws DMSInvalidClientPassword.
            if (folder == null) return false;

            if (!folder.IsPasswordProtected) return true;

            OBIRClientListProviderException ex;

            // Check the password - even if the client field values match
            if (password != string.Empty)
            {
                if (!folder.Unlock(password))
                {
                    ex = new OBIRClientListProviderException(OBIRExceptionType.DMSInvalidClientPassword, "DMSDocumentProvider", "2.2.0");
                    throw ex;
                }
                return true;
            }

            ex = new OBIRClientListProviderException(OBIRExceptionType.DMSClientIsProtectedByPassword, "DMSDocumentProvider", "2.2.0");
            throw ex;
        }


        /// <summary>
        /// Gets a DMSFiledInfo
        /// </summary>
        /// <param name="folder"></param>
        /// <param name="fieldID"></param>
        /// <returns></returns>
        private IDMSFieldInfo GetDMSFieldInfo(IDMSFolder folder, string fieldID)
        {
            // Returns the first field whose name equals fieldID under string.Compare, which is
            // case-sensitive and culture-aware, or null when no field matches; folder must not be
            // null.
            IDMSFieldInfo fieldInfo = null;

            for (int fieldCount = 0; fieldCount < folder.DMSFieldInfoCount; fieldCount++)
            {
                fieldInfo = folder.get_DMSFieldInfo(fieldCount);
                if (string.Compare(fieldInfo.Name, fieldID) == 0)
                {
                    return fieldInfo;
                }
            }
            return null;
        }


        /// <summary>
        /// Locates the DMS Client Folder
        /// </summary>
        /// <param name="dms"></param>
        /// <param name="client"></param>
        /// <returns></returns>
        private IDMSFolder FindDMSClientFolder(IDMSApplication dms, IClient client)
        {
            // Tries Import_ID first and falls back to Tax_ID only when that finds nothing; the
            // result is null or a folder that is unlocked or unprotected.
            IDMSFolder folder = null;

            string key;
            string label;

            // Try the Import ID first - we should find a match here if the client
            // was imported by the OBIR Client Synchronizer
            key = "Import_ID";
            // The Import_ID search value is the client's UniqueClientId prefixed with "{"; for
            // example, an id abc is searched as "{abc".
            label = "{" + client.UniqueClientId;
            folder = dms.FindRootFolder(key, label);

            if (folder != null)
            {
                // Because UnlockDMSFolder throws on a missing or wrong password, a protected
                // folder found here either unlocks or ends the resolve with an exception that
                // ExecuteResolveClient passes on.
                if (!this.UnlockDMSFolder(folder, client.DMSClientPassword))
                {
                    return null;
                }
            }
            else
            {
                // Now try the TaxID
                key = "Tax_ID";

                label = client.TPSSN;

                folder = dms.FindRootFolder(key, label);

                if (folder != null)
                {
                    // Check one more field to eliminate odd duplicates

                    // Try the client ID field
                    // Locate the DMS Folder
                    IDMSFolder temp = dms.FindRootFolder("Client_ID", client.ClientId);

                    if (temp == null)
                    {
                        folder = null;
                    }
                    else if (folder.RecordID != temp.RecordID)
                    {
                        folder = null;
                    }
                    else if (folder.IsPasswordProtected && !this.UnlockDMSFolder(folder, client.DMSClientPassword))
                    {
                        folder = null;
                    }
                }
            }

            return folder;
        }


        private bool DoesFolderFieldMatch(IDMSFolder folder, string fieldKey, string expectedValue)
        {
            // Gives true when some field has exactly the name fieldKey (ordinal comparison) and a
            // value that Object.Equals the expected string; a null folder gives false.
            if (folder == null) return false;

            for (int i = 0; i < folder.DMSFieldInfoCount; i++)
            {
                IDMSFieldInfo fieldInfo = folder.get_DMSFieldInfo(i);

                if (String.Equals(fieldInfo.Name, fieldKey) && Object.Equals(fieldInfo.Value, expectedValue))
                {
                    return true;
                }
            }

            return false;
        }

        #endregion

        #region Protected Methods

        protected void OnPluginException(Exception ex)
        {
            // Wraps the exception with this plugin's name and version before handing it to
            // subscribers.
            if (_PluginException != null)
            {
                _PluginException(this, new PluginExceptionEventArgs(ex, ClientListProviderConst.cPluginName, "2.2.0"));
            }
        }

        #endregion
    }
}
