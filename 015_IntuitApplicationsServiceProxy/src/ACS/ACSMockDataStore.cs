using System;
using System.Collections.Generic;
using System.IO;
using System.Diagnostics;
using Intuit.Applications.ServiceProxy.Utilities;

namespace Intuit.Applications.ServiceProxy.ACS
{
    /// <summary>
    /// Process-wide store for mock clients and documents; the documents are kept as files named by
    /// their document id in the ACS folder.
    /// </summary>
    class ACSMockDataStore
    {
        #region Instance definition and constructor

        // Singleton
        private static ACSMockDataStore _Instance = null;
        // for locking static member critical section
        private static object _CriticalLock = new object();

        const string MOCK_DOC_EXT = ".doc";

		// DataMembers
        private string _ACSFirmId = System.Guid.NewGuid().ToString();
        private Dictionary<string, acsClientDTO> _ClientList = new Dictionary<string, acsClientDTO>();
        private Dictionary<string, acsDocumentDTO> _DocList = new Dictionary<string, acsDocumentDTO>();

		/// <summary>
		/// Private Constructor to insure singleton pattern is maintained.
		/// Also used to cleanup the test data mock data store so that previously
		/// saved information does not affect tests.
		/// </summary>
        private ACSMockDataStore()
        {
            // On first use every file in the ACS folder is deleted, so documents saved by an
            // earlier run cannot be reached; a file that cannot be deleted is skipped.
            Trace.WriteLine("ACS Mock Serivce : Cleaning up data store directory " + ACSMockDataStorePath);
            string[] allFiles = Directory.GetFiles(ACSMockDataStorePath, "*.*");
            foreach(string file in allFiles)
            {
                try
                {
                    File.Delete(file);
                }
                catch{}
            }
        }
            
        #endregion

        #region Static Properties

		/// <summary>
		/// Unit Test directory location.
		/// </summary>
        private static string ACSMockDataStorePath
        { 
            // The folder is created on demand, so every access can touch the disk.
            get 
            {
                string acsMockDataStorePath = FileUtils.MockDataPath;
                acsMockDataStorePath = Path.Combine(acsMockDataStorePath, "ACS");
                if(!Directory.Exists(acsMockDataStorePath))
                {
                    Directory.CreateDirectory(acsMockDataStorePath);
                }
                return acsMockDataStorePath;
            }
        }

		/// <summary>
		/// Thread safe instance singleton instance.
		/// </summary>
        private static ACSMockDataStore Instance
        {
            get
            {
                // The null check sits outside the lock and the lock does not check again, so two
                // threads arriving together can each build an instance and each clear the folder.
                if (_Instance == null)
                {
                    lock (_CriticalLock)
                    {
                        _Instance = new ACSMockDataStore();
                    }
                }
                return _Instance;
            }
        }

        /// <summary>
        /// Function to update or add document to the data store.  Not certain if
        /// we need the document id being created in this fashion
        /// </summary>
        /// <param name="fileName"></param>
        /// <param name="docDescription"></param>
        /// <param name="docType"></param>
        /// <param name="documentStream"></param>
        /// <returns></returns>
        public static string UploadDocument(string fileName, string docDescription, string docType, Stream documentStream)
        {
			// Add a document record
            acsDocumentDTO doc = new acsDocumentDTO();
            doc.entityId = System.Guid.NewGuid().ToString();
            doc.created = DateTime.Now.ToUniversalTime();
            doc.createdSpecified = true;
            doc.size = documentStream.Length.ToString();
            doc.description = docDescription;
            fileName = Path.GetFileName(fileName);
            if (string.IsNullOrEmpty(fileName))
            {
                // With no usable file name the document becomes "<id>.doc".
                fileName = doc.entityId + MOCK_DOC_EXT;
            }
            doc.name = fileName;
            if (string.IsNullOrEmpty(docType))
            {
                // file extension could be php for later versions 
                // remove the "." according to ...
                docType = Path.GetExtension(fileName).Replace(".", string.Empty);
            }
            doc.type = docType;

			// Now that we have the document info create the acs document id
			// and append it as the file name
            fileName = Path.ChangeExtension(doc.entityId, Path.GetExtension(fileName));
			fileName = Path.Combine(ACSMockDataStorePath, fileName);
            Trace.WriteLine("ACS Mock Service : Uploading Document to " + fileName);
            FileUtils.WriteStreamToFile(fileName, documentStream);
            // The record is added only after the file is written, so a failed write leaves no
            // record.
            DocList.Add(doc.entityId, doc);
			return doc.entityId;
		}

        /// <summary>
		/// Function to find the file with the uploaded document id.
		/// </summary>
		/// <param name="documentId"></param>
		/// <returns></returns>
        public static Stream DownloadDocument(string documentId)
        {
            acsDocumentDTO doc = null;
            if (!DocList.TryGetValue(documentId, out doc))
            {
                throw new Exception("Invalid Document Id specified on DownloadDocument.");
            }

            // The path is built the same way as in UploadDocument; changing one of them means
            // changing both.
            string fileName = Path.ChangeExtension(doc.entityId, Path.GetExtension(doc.name));
            fileName = Path.Combine(ACSMockDataStorePath, fileName);
            if (!File.Exists(fileName))
            {
                throw new Exception(string.Format("Document does not exist. {0}.", fileName));
            }
            Trace.WriteLine("ACS Mock Service : Downloading Document from " + fileName);
            MemoryStream retVal = FileUtils.ReadFileToStream(fileName);
            // The stream is rewound so the caller reads from the start.
            retVal.Position = 0;
            return retVal;

        }
        
        #endregion

        #region Static Accessors

		/// <summary>
		/// Function to get the firm id of the singleton instance.
		/// </summary>
        public static string ACSFirmId
        {
            get 
            {
                return ACSMockDataStore.Instance._ACSFirmId; 
            }
        }

		/// <summary>
		/// Function to get the singleton instance of the client list.
		/// </summary>
        public static Dictionary<string, acsClientDTO> ClientList
        {
            get 
            {
                return ACSMockDataStore.Instance._ClientList;                
            }
        }

		/// <summary>
		/// Function to get the singleton instance of the doc list.
		/// </summary>
        public static Dictionary<string, acsDocumentDTO> DocList
        {
            get 
            {
                return ACSMockDataStore.Instance._DocList; 
            }
        }
        #endregion
    }
}
