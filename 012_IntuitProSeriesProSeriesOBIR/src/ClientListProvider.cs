/// \addtogroup ProSeriesPlugins
/// @{
#region Using directives


using System;

using Intuit.Applications.OBIR.API.Interfaces;
using Intuit.Applications.OBIR.API.Classes;
using Intuit.Applications.OBIR.API;
#endregion
namespace Intuit.ProSeries.ProSeriesOBIR
{
    #region OBIR Client Provider Plugin
    /// <summary>
    /// The attribute's name and the PluginName property both come from kClientListProvider, so they
    /// always agree.
    /// </summary>
    [OBIRPluginInfoAttribute(Const.kClientListProvider, Const.kProductYear, "2.2.0")]
    class ClientListProvider : IClientProviderPlugin
    {
        #region IOBIRPlugin Members
        string IOBIRPlugin.ApplicationLocation
        {
            get { return Const.kAppLocation; }
        }

        string IOBIRPlugin.ApplicationName
        {
            get { return Const.kApplicationName; }
        }

        string IOBIRPlugin.Version
        {
            get { return Const.kVersion; }
        }

        string IOBIRPlugin.PluginName
        {
            get { return Const.kClientListProvider; }
        }
        #endregion

        #region IClientProviderPlugin Members

        /// <summary>
        /// DataID is always empty, and DefaultSaveFolder likewise ignores its dataID argument.
        /// </summary>
        string IClientProviderPlugin.DataID
        {
            get { return string.Empty; }
        }

        /// <summary>
        /// ProductID reuses kApplicationName, the same value that ApplicationName reports.
        /// </summary>
        string IClientProviderPlugin.ProductID
        {
            get { return Const.kApplicationName; }
        }

        /// <summary>
        /// Get all of the clients from the ProSeries database.
        /// </summary>
        /// <param name="clientCollection">Client collection, to which the clients are to be added.</param>
        void IClientProviderPlugin.GetClientList(IClientCollection clientCollection)
        {
            // This blocks all DataAccess functions for the duration of OBIR access.
            lock (Const.SyncLock)
            {
                IClient client;
                // DB_Init runs inside the lock, so no other locked caller can initialise or
                // release the native layer between this call and DB_Release.
                DataAccess.DB_Init();
                try
                {
                    client = null;
                    // The first call passes kFirstRecord (1) and later calls pass kNextRecord (0),
                    // and the loop continues only while the result equals kTRUE (1). If the first
                    // call returns anything else, nothing is added and the collection stays as it
                    // was.
                    bool bFirstRecord = (DataAccess.DB_GetNextRecord(Const.kFirstRecord) == Const.kTRUE);
                    while (bFirstRecord)
                    {
                        // Create an OBIR client instance
                        client = new OBIRClient();
                        /*
                        // populate the OBIR Client instance with the property values (data) from 
                        // the client record...
                        */
                        client.ClientId = DataAccess.DB_GetClientID();
                        // The getters take no arguments and read the record left current by the
                        // last DB_GetNextRecord call, so all of them must run before the cursor is
                        // advanced.
                        client.UniqueClientId = DataAccess.DB_GetClientGUID();
                        client.DisplayName = DataAccess.DB_GetDisplayName();
                        client.TPFirstName = DataAccess.DB_GetTPFirstName();
                        client.TPMiddleName = DataAccess.DB_GetTPMiddleName();
                        client.TPLastName = DataAccess.DB_GetTPLastName();
                        client.TPSuffix = DataAccess.DB_GetTPSuffix();
                        client.TPSSN = DataAccess.DB_GetTPSSN();    // clear text SSN - for local use only
                        client.SPFirstName = DataAccess.DB_GetSPFirstName();
                        client.SPMiddleName = DataAccess.DB_GetSPMiddleName();
                        client.SPLastName = DataAccess.DB_GetSPLastName();
                        client.SPSuffix = DataAccess.DB_GetSPSuffix();
                        client.SPSSN = DataAccess.DB_GetSPSSN();
                        // Only an exact kTRUE (1) marks the client as password protected; kFALSE
                        // or any other value gives false.
                        client.PasswordProtected = (DataAccess.DB_GetPassword() == Const.kTRUE);

                        // Add this client to the Clients Collection....
                        clientCollection.Add(client);

                        // Next Client
                        bFirstRecord = (DataAccess.DB_GetNextRecord(Const.kNextRecord) == Const.kTRUE);
                    }

                    // Databases are closed here on the normal path and in the catch block on
                    // failure, so either way they are closed once before DB_Release.
                    DataAccess.DB_CloseAllDatabases();
                }
                catch (Exception ex)
                {
                    // A failure partway through the loop leaves the clients already added in the
                    // collection. The error goes to PluginException subscribers instead of
                    // reaching the caller.
                    OnPluginException(new OBIRClientListProviderException(OBIRExceptionType.Error, Const.kClientListProvider, Const.kVersion, ex));
                    DataAccess.DB_CloseAllDatabases();
                }

                // This call pairs with DB_Init and runs after both the success path and the catch
                // path.
                DataAccess.DB_Release();
            }
        }

        /// <summary>
        /// Find a client in the ProSeries database.
        /// </summary>
        /// <param name="passedClient">The client to use for searching.</param>
        /// <returns>The client (if found); otherwise 'null'.</returns>
        IClient IClientProviderPlugin.ResolveClient(IClient passedClient)
        {
            // This blocks all DataAccess functions for the duration of OBIR access.
            lock (Const.SyncLock)
            {
                IClient returnClient;
                DataAccess.DB_Init();
                // The result stays null unless a match is found, so a miss and a caught exception
                // both return null.
                returnClient = null;

                try
                {
                    // A null passedClient throws inside the try block, so the failure is reported
                    // through PluginException and null is returned.
                    bool bFound = false;
                    //try and match by name, SSN and UID
                    bFound = (DataAccess.DB_LookUpClient(passedClient.DisplayName,
                                                    passedClient.TPSSN,
                                                    passedClient.UniqueClientId) == Const.kTRUE);

                    // A kTRUE result from DB_LookUpClient leaves the matched record current, and
                    // the getters below read from it.
                    if (bFound)
                    {
                        returnClient = new OBIRClient();
                        // Fields are copied from the database record, not from passedClient, so
                        // the returned client reflects what the database holds even when the
                        // search values differ.
                        returnClient.ClientId = DataAccess.DB_GetClientID();
                        returnClient.UniqueClientId = DataAccess.DB_GetClientGUID();
                        returnClient.DisplayName = DataAccess.DB_GetDisplayName();
                        returnClient.TPFirstName = DataAccess.DB_GetTPFirstName();
                        returnClient.TPMiddleName = DataAccess.DB_GetTPMiddleName();
                        returnClient.TPLastName = DataAccess.DB_GetTPLastName();
                        returnClient.TPSuffix = DataAccess.DB_GetTPSuffix();
                        returnClient.TPSSN = DataAccess.DB_GetTPSSN();  // clear text - local use
                        returnClient.SPFirstName = DataAccess.DB_GetSPFirstName();
                        returnClient.SPMiddleName = DataAccess.DB_GetSPMiddleName();
                        returnClient.SPLastName = DataAccess.DB_GetSPLastName();
                        returnClient.SPSuffix = DataAccess.DB_GetSPSuffix();
                        returnClient.SPSSN = DataAccess.DB_GetSPSSN();
                        returnClient.PasswordProtected = (DataAccess.DB_GetPassword() == Const.kTRUE);
                    }
                }
                catch (Exception ex)
                {
                    OnPluginException(new OBIRClientListProviderException(OBIRExceptionType.Error, Const.kClientListProvider, Const.kVersion, ex));
                }

                // The return is inside the lock, so another plugin can take the lock only after
                // DB_Release has completed.
                DataAccess.DB_Release();
                return returnClient;
            }
        }

        /// <summary>
        /// Get the ProSeries save folder.
        /// </summary>
        /// <param name="dataID">Not used.</param>
        /// <returns>The save location or 'String.Empty' if an error occurs.</returns>
        string IClientProviderPlugin.DefaultSaveFolder(string dataID)
        {
            // This method runs outside Const.SyncLock and without DB_Init. Because dataID is
            // ignored, every call asks the native layer for the same location.
            string ProSeriesSaveLocation = DataAccess.GetProSeriesOBSaveLocation();

            // A null or empty path from the native call is reported to subscribers and turned into
            // String.Empty, which is the failure value callers receive.
            if (String.IsNullOrEmpty(ProSeriesSaveLocation))
            {
                this.OnPluginException(new OBIRClientListProviderException(OBIRExceptionType.Error, Const.kClientListProvider, Const.kVersion, "Could not get the OB save Path from ProSeries."));
                return String.Empty;
            }

            // A missing folder is created together with any missing parent folders. Exceptions
            // from CreateDirectory are not caught in this method.
            if (!System.IO.Directory.Exists(ProSeriesSaveLocation))
            {
                System.IO.DirectoryInfo di = System.IO.Directory.CreateDirectory(ProSeriesSaveLocation);

                if (di == null)
                {
                    this.OnPluginException(new OBIRClientListProviderException(OBIRExceptionType.Error, Const.kClientListProvider, Const.kVersion, "Could not create the ProSeries OB save Path."));
                    return String.Empty;
                }
            }
            // The path is returned exactly as the native call gave it, with no normalising and no
            // trailing separator added.
            return ProSeriesSaveLocation;
        }

        #endregion

        #region IOBIRPlugin Members
        event EventHandler<PluginExceptionEventArgs> IOBIRPlugin.PluginException
        {
            add { PluginException += value; }
            remove { PluginException -= value; }
        }

        /// <summary>
        /// This backing delegate for the explicit event stays null until the first handler
        /// subscribes.
        /// </summary>
        private EventHandler<PluginExceptionEventArgs> PluginException;
        /// <summary>
        /// Sends a PluginExceptionEventArgs exception.
        /// </summary>
        /// <param name="ex"></param>
        protected void OnPluginException(Exception ex)
        {
            if (null == PluginException)
                return;

            // Tagging the args with the client list provider name lets handlers tell these
            // failures apart from those of the other plugins.
            PluginExceptionEventArgs args = new PluginExceptionEventArgs(ex, Const.kClientListProvider, Const.kVersion);
            PluginException(this, args);
        }
        #endregion
    }
    #endregion
}
/// @}
