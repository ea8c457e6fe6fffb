/*
 * Records where a saved document ended up so the tax application can find it later. It builds an
 * OBIRFileLocatorData describing either a DMS entry or a file system location, serializes it as
 * XML into a .dat file named after the client's unique ID in the application's temp folder, and
 * then asks the native library to flag that client's status. Both StoreDocumentLocation overloads
 * funnel into one helper, which runs under the same Const.SyncLock as the client list provider and
 * brackets its work with DB_Init and DB_Release. Errors are reported through the PluginException
 * event and a false return rather than thrown.
 */
using System;
using System.Xml.Serialization;

using Intuit.Applications.OBIR.API;
using Intuit.Applications.OBIR.API.Classes;
using Intuit.Applications.OBIR.API.Interfaces;
using System.IO;

namespace Intuit.ProSeries.ProSeriesOBIR
{
    /// <summary>
    /// The plugin name and version in this attribute match Const.kDocumentLocationWriter and
    /// Const.kVersion, which the members below report.
    /// </summary>
    [OBIRPluginInfo("ProSeriesLocationWriter09", "2009", "2.2.0")]
    internal class DocumentLocationWriter : IDocumentLocationWriterPlugin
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
            get { return Const.kDocumentLocationWriter; }
        }

        bool IDocumentLocationWriterPlugin.StoreDocumentLocation(ILocationInfo locationInfo, IDocument document)
        {
            return DoStoreDocumentLocation(locationInfo, document);
        }

        /// <summary>
        /// The propertybag argument is ignored; only document.PropertyBag feeds the DMS fields, so
        /// both overloads behave the same.
        /// </summary>
        bool IDocumentLocationWriterPlugin.StoreDocumentLocation(ILocationInfo locationInfo, IDocument document, IPropertyBag propertybag)
        {
            return DoStoreDocumentLocation(locationInfo, document);
        }

        private event EventHandler<PluginExceptionEventArgs> PluginException;

        /// <summary>
        /// Indicate to the caller that exception has been occurred in the plugin. 
        /// </summary>
        /// <param name="ex"></param>
        protected void OnPluginException(Exception ex)
        {
            if (PluginException != null)
            {
                PluginExceptionEventArgs args = new PluginExceptionEventArgs(ex, Const.kDocumentLocationWriter, Const.kVersion);
                PluginException(this, args);
            }
        }


        event EventHandler<PluginExceptionEventArgs> IOBIRPlugin.PluginException
        {
            add { PluginException += value; }
            remove { PluginException -= value; }
        }

        #endregion

        #region Private Helpers

        /// <summary>
        /// This method creates the OBIR.DAT xml file.
        /// </summary>
        /// <param name="locationInfo"></param>
        /// <param name="document"></param>
        /// <returns></returns>
        private bool DoStoreDocumentLocation(ILocationInfo locationInfo, IDocument document)
        {
            // Checked before taking the lock and before DB_Init, so a bad call returns false
            // without touching the library. The unique client ID is required because it names the
            // .dat file and identifies the client for the status update.
            if( locationInfo == null || String.IsNullOrEmpty( locationInfo.UniqueClientID ) || document == null )
            {
                OnPluginException( new ArgumentException( "One or more parameters are either null or blank." ) );
                return false;
            }

            // The library state used from DB_Init through DB_UpdateStatus is shared with
            // ClientListProvider, which holds this same lock.
            lock( Const.SyncLock )
            {
                try
                {
                    DataAccess.DB_Init();

                    #region Create a new location info structure

                    OBIRFileLocatorData dataObject = new OBIRFileLocatorData();

                    // Any provider type other than DMS is written as a file system location,
                    // because the locator holds only one kind.
                    if (document.DocumentProviderType == DocumentProviderType.DMS)
                    {
                        dataObject.OBIRFile = new OBIRFileLocationType();
                        dataObject.OBIRFile.LocationType = OBIRFileLocationTypeLocationType.DMS;

                        // DMSDataPath
                        dataObject.OBIRFile.DMSInfo = new DMSInformationType();
                        // The DMS fields come from the document's property bag under fixed key
                        // names, while the file name comes from the document itself.
                        dataObject.OBIRFile.DMSInfo.DataPath = document.PropertyBag["DMSDataPath"];

                        // DMSFileName
                        dataObject.OBIRFile.DMSInfo.FileName = document.FileName;

                        // DMSRootFolderID
                        dataObject.OBIRFile.DMSInfo.DMSRootFolderID = document.PropertyBag["DMSDocumentRootFolderID"];

                        // DMSFolderID
                        dataObject.OBIRFile.DMSInfo.DMSDocumentFolderID = document.PropertyBag["DMSDocumentFolderID"];

                        // DMSDocumentID
                        dataObject.OBIRFile.DMSInfo.DMSDocumentID = document.PropertyBag["DMSDocumentRecordID"];
                    }
                    else
                    {
                        // LocationWriter can never support FileSystem and DMS copy. Has to be one or the other...
                        dataObject.OBIRFile = new OBIRFileLocationType();
                        // The folder is stored through FullyQualifiedToRelative applied to the
                        // directory part of FolderAndFileName; for a document at
                        // C:\Data\Client\1040.pdf the library receives C:\Data\Client.
                        dataObject.OBIRFile.FileSystemInfo = new FileSystemInformationType();
                        dataObject.OBIRFile.LocationType = OBIRFileLocationTypeLocationType.FileSystem;

                        // FileSystemFileName
                        dataObject.OBIRFile.FileSystemInfo.FileName = document.FileName;

                        // FileSystemFolder, which has to be relative.
                        dataObject.OBIRFile.FileSystemInfo.Folder = DataAccess.FullyQualifiedToRelative(Path.GetDirectoryName(document.FolderAndFileName));
                    }

                    // The temp folder is where the locator file goes; an empty answer ends the
                    // call with false.
                    string tempFolder = DataAccess.GetProSeriesOBIRTempFolder();

                    if (string.IsNullOrEmpty(tempFolder))
                    {
                        OnPluginException(new OBIRLocationWriterException(OBIRExceptionType.Fatal, Const.kDocumentLocationWriter, Const.kVersion, "Could not get the temp folder from ProSeries."));
                        // Each early return releases the library itself, because the release after
                        // the try block is reached only when the try completes.
                        DataAccess.DB_Release();
                        return false;
                    }

                    // Check if the directory exists. Create it if it doesn't. 
                    // This is where the OBIRCopyLocator.dat file will be created by the LocationWriter
                    if (!Directory.Exists(tempFolder))
                    {
                        DirectoryInfo dirInfo = Directory.CreateDirectory(tempFolder);
                        if (dirInfo == null)
                        {
                            OnPluginException(new OBIRLocationWriterException(OBIRExceptionType.Fatal, Const.kDocumentLocationWriter, Const.kVersion, "Could not create the ProSeries temp folder."));
                            DataAccess.DB_Release();
                            return false;
                        }
                    }

                    #endregion

                    // full path to the OBIRCopyLocator.dat file
                    string filePath = String.Format(@"{0}{1}.{2}", tempFolder, locationInfo.UniqueClientID, "dat");

                    #region Serialize to the OBIRCopyLocator.dat file

                    // Serialize the locator data to the .dat file
                    XmlSerializer serializer = new XmlSerializer(typeof(OBIRFileLocatorData));
                    // The path is built by plain concatenation, so the temp folder must already
                    // end with a separator: folder C:\Temp\ and ID abc give C:\Temp\abc.dat.
                    // FileMode.Create replaces an earlier locator for the same client, and
                    // FileShare.None blocks other openers while it is written.
                    using (FileStream fileStream = new FileStream(filePath, FileMode.Create, FileAccess.Write, FileShare.None))
                    {
                        serializer.Serialize(fileStream, dataObject);
                    }

                    #endregion

                    #region Update ProSeries status

                    string statusWithOBFile = "1";
                    // Status "1" is sent for this client; only a result of kFALSE (0) counts as
                    // failure, so any other return value is taken as success.
                    int iRetVal = DataAccess.DB_UpdateStatus(locationInfo.UniqueClientID, statusWithOBFile);
                    if (iRetVal == Const.kFALSE)
                    {
                        OnPluginException(new OBIRLocationWriterException(OBIRExceptionType.Fatal, Const.kDocumentLocationWriter, Const.kVersion, "Could not update the ProSeries Status."));
                        DataAccess.DB_Release();
                        return false;
                    }

                    #endregion
                }
                catch (Exception ex)
                {
                    // Exceptions from the library, the folder check, serialization or the file
                    // write all end here as one fatal exception and a false result.
                    OnPluginException(new OBIRLocationWriterException(OBIRExceptionType.Fatal, Const.kDocumentLocationWriter, Const.kVersion, ex));

                    DataAccess.DB_Release();

                    return false;
                }

                DataAccess.DB_Release();
            }

            // Reached only when the locator file was written and the status update did not return
            // kFALSE.
            return true;
        }

        #endregion
    }
}
