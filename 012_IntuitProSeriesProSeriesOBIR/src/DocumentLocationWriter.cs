using System;

using Intuit.Applications.OBIR.API;
using Intuit.Applications.OBIR.API.Interfaces;
using Intuit.Applications.OBIR.API.Classes;

using System.IO;
using System.Xml.Serialization;

namespace Intuit.ProSeries.ProSeriesOBIR
{
    /// <summary>
    /// Plug-in that records where a received document was stored and marks the client's status.
    /// </summary>
    [OBIRPluginInfoAttribute(Const.kDocumentLocationWriter, Const.kProductYear, "2.2.0")]
    class DocumentLocationWriter : IDocumentLocationWriterPlugin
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
        #endregion

        #region IDocumentLocationWriterPlugin Members

        /// <summary>
        /// Stores the document location information passed in appropriately.
        /// </summary>
        /// <param name="locationInfo">Location information of the file.</param>
        /// <param name="document">Document used to retrieve the filename.</param>
        /// <returns>True if the document is stored without any exceptions; otherwise false.</returns>        
        bool IDocumentLocationWriterPlugin.StoreDocumentLocation(ILocationInfo locationInfo, IDocument document)
        {
            // Both overloads share one implementation; the property bag argument is ignored.
            return DoStoreDocumentLocation(locationInfo, document);
        }

        /// <summary>
        /// StoreFileLocation currently doesn't use the propertybag for anything.  Here to satisfy the contract.
        /// </summary>
        /// <param name="locationInfo"></param>
        /// <param name="document"></param>
        /// <param name="propertybag"></param>
        /// <returns></returns>
        bool IDocumentLocationWriterPlugin.StoreDocumentLocation(ILocationInfo locationInfo, IDocument document, IPropertyBag propertybag)
        {
            return DoStoreDocumentLocation(locationInfo, document);
        }

        private bool DoStoreDocumentLocation(ILocationInfo locationInfo, IDocument document)
        {
            // Verify arguments
            if ((null == locationInfo) ||
                (String.IsNullOrEmpty(locationInfo.UniqueClientID)) ||
                (null == document))
            {
                // The error is reported and false returned before the database is touched.
                OnPluginException(new ArgumentException("One or more parameters are either null or blank."));
                return false;
            }

            // This blocks all DataAccess functions for the duration of OBIR access.
            lock (Const.SyncLock)
            {
                try
                {
                    // Using the OBIRFileLocatorData class instead of the OBIRDMSFileLocatorData
                    // class because when using the OBIRDMSFileLocatorData class, it is not possible
                    // to glean out the DMSDataPath which is need to store the OBIRFileLocatorData.dat
                    // file.

                    DataAccess.DB_Init();
                    // Built for both the DMS and file-system cases and written below as XML.
                    OBIRFileLocatorData fileLocation = new OBIRFileLocatorData();

                    // Any provider type other than DMS is stored as a file-system location.
                    if (document.DocumentProviderType == DocumentProviderType.DMS)
                    {
                        /// DMS is the same regardless of year and plugin
                        fileLocation.OBIRFile = new OBIRFileLocationType();
                        fileLocation.OBIRFile.LocationType = OBIRFileLocationTypeLocationType.DMSFolder;
                        fileLocation.OBIRFile.DMSInfo = new DMSInformationType();
                        // A key missing from the document's property bag leaves the matching field
                        // as the bag returns it.
                        fileLocation.OBIRFile.DMSInfo.DataPath = document.PropertyBag["DMSDataPath"];
                        fileLocation.OBIRFile.DMSInfo.FileName = document.FileName;
                        fileLocation.OBIRFile.DMSInfo.DMSRootFolderID = document.PropertyBag["DMSDocumentRootFolderID"];
                        fileLocation.OBIRFile.DMSInfo.DMSDocumentFolderID = document.PropertyBag["DMSDocumentFolderID"];
                        fileLocation.OBIRFile.DMSInfo.DMSDocumentID = document.PropertyBag["DMSDocumentRecordID"];
                    }
                    else // Assume local file system
                    {
                        /// file system is year spesific and plugin specific
                        fileLocation.OBIRFile = new OBIRFileLocationType();
                        fileLocation.OBIRFile.FileSystemInfo = new FileSystemInformationType();
                        fileLocation.OBIRFile.LocationType = OBIRFileLocationTypeLocationType.FileSystem;
                        fileLocation.OBIRFile.FileSystemInfo.FileName = document.FileName;
                        // Only the folder part of the full path is converted to relative form; the
                        // file name is kept separately.
                        fileLocation.OBIRFile.FileSystemInfo.Folder =
                            DataAccess.FullyQualifiedToRelative(System.IO.Path.GetDirectoryName(document.FolderAndFileName));
                    }
                    /// use ProSeries temp folder to store the file to prevent problems with profiles and automated batch
                    /// do not touch security
                    string ProSeriesTempFolder = DataAccess.GetProSeriesOBIRTempFolder();

                    if (String.IsNullOrEmpty(ProSeriesTempFolder))
                    {
                        OnPluginException(new OBIRLocationWriterException(OBIRExceptionType.Error, Const.kDocumentLocationWriter, Const.kVersion, "Could not get the temp folder from ProSeries."));
                        // Every early return releases the database itself because there is no
                        // finally block.
                        DataAccess.DB_Release();
                        return false;
                    }

                    if (!System.IO.Directory.Exists(ProSeriesTempFolder))
                    {
                        // CreateDirectory throws on failure, which the catch below reports.
                        DirectoryInfo di = System.IO.Directory.CreateDirectory(ProSeriesTempFolder);
                        if (null == di)
                        {
                            OnPluginException(new OBIRLocationWriterException(OBIRExceptionType.Error, Const.kDocumentLocationWriter, Const.kVersion, "Could not create the ProSeries temp folder."));
                            DataAccess.DB_Release();
                            return false;
                        }
                    }

                    // Using the unique client ID as the file name makes the file unique per client.
                    string filename = String.Format("{0}{1}.{2}", ProSeriesTempFolder, locationInfo.UniqueClientID, "dat");
                    XmlSerializer ser = new XmlSerializer(typeof(OBIRFileLocatorData));
                    //Open the file for write.
                    using (FileStream fs = new FileStream(filename, FileMode.Create, FileAccess.Write, FileShare.None))
                    {
                        // FileMode.Create overwrites the earlier file, so only the latest location
                        // for a client is kept.
                        ser.Serialize(fs, fileLocation);
                    }

                    // Use the recommended UID (locationInfo is populated from client query) to update the status
                    if (0 == DataAccess.DB_UpdateStatus(locationInfo.UniqueClientID))
                    {
                        OnPluginException(new OBIRLocationWriterException(OBIRExceptionType.Error, Const.kDocumentLocationWriter, Const.kVersion,
                            "Could not update the ProSeries Status."));
                        DataAccess.DB_Release();
                        return false;
                    }
                }
                catch (Exception ex)
                {
                    OnPluginException(new OBIRLocationWriterException(OBIRExceptionType.Error, Const.kDocumentLocationWriter, Const.kVersion, ex));
                    DataAccess.DB_Release();
                    return false;
                }

                // Reached only on success, so each path still releases exactly once.
                DataAccess.DB_Release();
                return true;
            }
        }
        #endregion

        #region IOBIRPlugin Members
        event EventHandler<PluginExceptionEventArgs> IOBIRPlugin.PluginException
        {
            add { PluginException += value; }
            remove { PluginException -= value; }
        }

        private EventHandler<PluginExceptionEventArgs> PluginException;
        /// <summary>
        /// Sends a PluginExceptionEventArgs exception.
        /// </summary>
        /// <param name="ex"></param>
        protected void OnPluginException(Exception ex)
        {
            // With no subscriber the error is dropped and only the false return signals it.
            if (null == PluginException)
                return;

            PluginExceptionEventArgs args = new PluginExceptionEventArgs(ex, Const.kDocumentLocationWriter, Const.kVersion);
            PluginException(this, args);
        }
        #endregion
    }
}
