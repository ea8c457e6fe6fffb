/*
 * Lists and looks up tax clients held by the native database library, copying each record's fields
 * into OBIRClient objects for the host framework, and supplies the default save folder.
 * GetClientList and ResolveClient each hold the shared Const.SyncLock for their whole DB_Init to
 * DB_Release span, so neither can overlap the other or the document location writer, which takes
 * the same lock around the same library. Failures are not thrown to the caller. They are wrapped
 * as fatal provider exceptions and raised through the PluginException event, and the method
 * returns what it has: a partly filled collection, null, or an empty path.
 */
using System;

using Intuit.Applications.OBIR.API.Interfaces;
using Intuit.Applications.OBIR.API.Classes;
using Intuit.Applications.OBIR.API;
using System.IO;

namespace Intuit.ProSeries.ProSeriesOBIR
{
    /// <summary>
    /// The plugin name and version in this attribute match Const.kClientListProvider and
    /// Const.kVersion, which the members below report.
    /// </summary>
    [OBIRPluginInfo("ProSeriesClientListProvider09", "2009", "2.2.0")]
    internal class ClientListProvider : IClientProviderPlugin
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
        /// Walks the library's record cursor and appends one client per record to the caller's
        /// collection; records read before a failure stay in the collection.
        /// </summary>
        void IClientProviderPlugin.GetClientList(IClientCollection clientCollection)
        {
            // The library keeps one current record that the getters below read, so the lock stops
            // another thread from moving that cursor between DB_GetNextRecord and the field reads.
            lock( Const.SyncLock )
            {
                DataAccess.DB_Init();

                try
                {
                    IClient client = null;
                    // The first call passes kFirstRecord (1) to start at the top and each later
                    // call passes kNextRecord (0); the loop stops at the first result other than
                    // kTRUE (1), so an empty database adds nothing to the collection.
                    for (bool bIsSuccess = DataAccess.DB_GetNextRecord(Const.kFirstRecord) == Const.kTRUE; bIsSuccess; bIsSuccess = DataAccess.DB_GetNextRecord(Const.kNextRecord) == Const.kTRUE)
                    {
                        // A new object is made for each record, so every entry in the collection
                        // keeps its own values instead of being overwritten by the next record.
                        client = new OBIRClient();

                        client.ClientId = DataAccess.DB_GetClientID();
                        client.UniqueClientId = DataAccess.DB_GetClientGUID();
                        client.DisplayName = DataAccess.DB_GetDisplayName();

                        // Taxpayer information
                        client.TPFirstName = DataAccess.DB_GetTPFirstName();
                        client.TPMiddleName = DataAccess.DB_GetTPMiddleName();
                        client.TPLastName = DataAccess.DB_GetTPLastName();
                        client.TPSuffix = DataAccess.DB_GetTPSuffix();
                        client.TPSSN = DataAccess.DB_GetTPSSN();

                        // Spouse information
                        client.SPFirstName = DataAccess.DB_GetSPFirstName();
                        client.SPMiddleName = DataAccess.DB_GetSPMiddleName();
                        client.SPLastName = DataAccess.DB_GetSPLastName();
                        client.SPSuffix = DataAccess.DB_GetSPSuffix();
                        client.SPSSN = DataAccess.DB_GetSPSSN();

                        // Retrieve password protection status
                        client.PasswordProtected = (DataAccess.DB_GetPassword() == Const.kTRUE);

                        clientCollection.Add(client);
                    }

                    // Close the pippenger.dll and be a good citizen. Since we had opened them in DB_GetNextRecord()
                    DataAccess.DB_CloseAllDatabases();
                }
                catch (Exception ex)
                {
                    // OnPluginException raises nothing when no handler is attached, and in that
                    // case the failure shows only as a shorter list.
                    OnPluginException(new OBIRClientListProviderException(OBIRExceptionType.Fatal, Const.kClientListProvider, Const.kVersion, ex));

                    // Close the pippenger.dll and be a good citizen. Since we had opened them in DB_GetNextRecord()
                    DataAccess.DB_CloseAllDatabases();
                }

                // Be a good citizen. We had initialized the pippenger.dll in this function. Consumer expects us to close it.
                DataAccess.DB_Release();
            }
        }

        /// <summary>
        /// Finds one client by the display name, taxpayer SSN and unique ID taken from
        /// passedClient, and returns a freshly filled OBIRClient; passedClient itself is only read,
        /// never changed.
        /// </summary>
        IClient IClientProviderPlugin.ResolveClient(IClient passedClient)
        {
            lock( Const.SyncLock )
            {
                DataAccess.DB_Init();

                IClient client = null;

                try
                {
                    // A successful lookup leaves the matching record current, and the getters
                    // below read from that record.
                    bool bIsSuccess = DataAccess.DB_LookUpClient(passedClient.DisplayName, passedClient.TPSSN, passedClient.UniqueClientId) == Const.kTRUE;

                    if (bIsSuccess)
                    {
                        client = new OBIRClient();

                        client.ClientId = DataAccess.DB_GetClientID();
                        client.UniqueClientId = DataAccess.DB_GetClientGUID();
                        client.DisplayName = DataAccess.DB_GetDisplayName();

                        // Retrieve Taxpayer information
                        client.TPFirstName = DataAccess.DB_GetTPFirstName();
                        client.TPMiddleName = DataAccess.DB_GetTPMiddleName();
                        client.TPLastName = DataAccess.DB_GetTPLastName();
                        client.TPSuffix = DataAccess.DB_GetTPSuffix();
                        client.TPSSN = DataAccess.DB_GetTPSSN();

                        // Retrieve Spouse information
                        client.SPFirstName = DataAccess.DB_GetSPFirstName();
                        client.SPMiddleName = DataAccess.DB_GetSPMiddleName();
                        client.SPLastName = DataAccess.DB_GetSPLastName();
                        client.SPSuffix = DataAccess.DB_GetSPSuffix();
                        client.SPSSN = DataAccess.DB_GetSPSSN();

                        // Retrieve password protection status
                        client.PasswordProtected = (DataAccess.DB_GetPassword() == Const.kTRUE);
                    }
                }
                catch (Exception ex)
                {
                    // If the failure happens after the new object is created, the partly filled
                    // client is still returned; otherwise client stays null.
                    OnPluginException(new OBIRClientListProviderException(OBIRExceptionType.Fatal, Const.kClientListProvider, Const.kVersion, ex));
                }

                // Be a good citizen. We had initialized the pippenger.dll in this function. Consumer expects us to close it.
                DataAccess.DB_Release();

                // Returned only after DB_Release, so the library is released on every path through
                // the lock, including a failed lookup.
                return client;
            }
        }

        string IClientProviderPlugin.DataID
        {
            // This getter returns an empty string, whatever data set is being used.
            get { return string.Empty; }
        }

        string IClientProviderPlugin.ProductID
        {
            get { return Const.kApplicationName; }
        }

        /// <summary>
        /// Asks the library for the save folder and creates it when missing; the dataID argument is
        /// not used. When no location is known or the folder cannot be created, it raises a fatal
        /// exception and returns an empty string.
        /// </summary>
        string IClientProviderPlugin.DefaultSaveFolder(string dataID)
        {
            string saveLocation = DataAccess.GetProSeriesOBSaveLocation();

            if (string.IsNullOrEmpty(saveLocation))
            {
                OnPluginException(new OBIRClientListProviderException(OBIRExceptionType.Fatal, Const.kClientListProvider, Const.kVersion, "Could not get the OB save Path from ProSeries."));
                return String.Empty;
            }

            // Check if the directory exists. Create it if it doesn't. 
            if (!Directory.Exists(saveLocation))
            {
                // CreateDirectory also creates any missing parent folders along the path.
                DirectoryInfo dirInfo = Directory.CreateDirectory(saveLocation);
                if (dirInfo == null)
                {
                    OnPluginException(new OBIRClientListProviderException(OBIRExceptionType.Fatal, Const.kClientListProvider, Const.kVersion, "Could not create the ProSeries OB save Path."));
                    return String.Empty;
                }
            }

            return saveLocation;
        }

        private event EventHandler<PluginExceptionEventArgs> PluginException;

        /// <summary>
        /// Indicate to the caller that exception has been occurred in the plugin. 
        /// </summary>
        /// <param name="ex"></param>
        protected void OnPluginException(Exception ex)
        {
            // Without subscribers the exception is dropped, and the caller learns of the failure
            // only through the method's return value.
            if (PluginException != null)
            {
                PluginExceptionEventArgs args = new PluginExceptionEventArgs(ex, Const.kClientListProvider, Const.kVersion);
                PluginException(this, args);
            }
        }

        /// <summary>
        /// The explicit interface event forwards to the private field so that OnPluginException can
        /// test and raise it.
        /// </summary>
        event EventHandler<PluginExceptionEventArgs> IOBIRPlugin.PluginException
        {
            add { PluginException += value; }
            remove { PluginException -= value; }
        }

        #endregion
    }
}
