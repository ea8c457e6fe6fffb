using Intuit.Applications.OBIR.API;
using Intuit.Applications.OBIR.API.Classes;
using Intuit.Applications.OBIR.API.Interfaces;
using Intuit.Applications.OBIR.PluginManager;
using Intuit.Applications.OBIR.Utilities;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Net;

namespace Intuit.Applications.OBIR.Commands
{
    /// <summary>
    /// Defines the commands provided by OBIR.
    /// </summary>
    [OBIRCommand("base")]
    public abstract class OBIRCommandBase : IOBIRCommand
    {
        string _CommandID;
        IOBIRView _View;
        IOBIRConfigurationManager _ConfigMgr;
        OBIRApplicationInfo _ApplicationInfo;
        object[] _Arguments;
        bool _TraceLogging;
        string _TraceName = String.Empty;

        /// <summary>
        /// Initializes a new instance of the OBIRCommandBase class.
        /// </summary>
        /// <param name="view">The IOBIRView instance to associate with the command.</param>
        /// <param name="configMgr">The OBIRConfigurationManager instance associated with the command.</param>
        /// <param name="applicationInfo">The current OBIR ApplicationInfo instance.</param>
        /// <param name="args">The arguments for the command.</param>
        public OBIRCommandBase(IOBIRView view, IOBIRConfigurationManager configMgr, OBIRApplicationInfo applicationInfo, object[] args)
        {
            _View = view;
            _ConfigMgr = configMgr;
            _ApplicationInfo = applicationInfo;
            _Arguments = args;

            if (_ConfigMgr != null)
            {
                // Only look for the Override Group and Key if we have a reference to the configuration manager.

                // We only accept the string value 'true' here.
                string sTraceLogging = this._ConfigMgr.ReadConfigurationItem("OverrideGroup",
                                                                            "TraceLogging", "false");
                _TraceLogging = 0 == String.Compare(sTraceLogging,"true",true);
            }
        }

        /// <summary>
        /// Base implementation.  Enables tracing if so configured.
        /// </summary>
        protected virtual void DoBeforeExecute()
        {
            if (_TraceLogging)
            {
                Trace.AutoFlush = true;
                string tracePath = FileUtility.GetUserPath();
                _TraceName = String.Format("obir.{0}.Trace", CommandID);
                TraceListener traceListener = new TextWriterTraceListener(Path.Combine(tracePath,_TraceName),_TraceName);
                Trace.Listeners.Add(traceListener);
            }
        }

        /// <summary>
        /// Base implementation.  Disables tracing.
        /// </summary>
        protected virtual void DoAfterExecute()
        {
            if (_TraceLogging)
            {
                Trace.Flush();
                Trace.Listeners.Remove(this._TraceName);
            }
        }

        /// <summary>
        /// The template method that executes this command.  Calls sequentially, DoBeforeExecute,
        /// DoExecute, and DoAfterExecute.
        /// </summary>
        public void Execute()
        {
            DoBeforeExecute();
            try
            {
                DoExecute();
            }
            finally
            {
                DoAfterExecute();
            }
        }

        /// <summary>
        /// Implemented by derived classes. This method is expected to execute 
        /// the command and call back on the IOBIRView instance to notify
        /// of progress, completion, or failure.
        /// </summary>
        protected abstract void DoExecute();

        #region IOBIRCommand Members

        /// <summary>
        /// Gets or sets the command ID in this case a string.
        /// </summary>
        public string CommandID
        {
            get { return _CommandID; }
            set { _CommandID = value; }
        }
     
        /// <summary>
        /// Gets a reference to the IOBIRView instance that should be called to notify
        /// of command progress.
        /// </summary>
        public IOBIRView View
        {
            get { return _View; }
        }


        /// <summary>
        /// Gets a reference to the OBIRConfigurationManager instance associated with
        /// this command.
        /// </summary>
        public IOBIRConfigurationManager ConfigMgr
        {
            get { return _ConfigMgr; }
        }

        /// <summary>
        /// Gets a reference to the OBIRApplicationInfo instance shared in the current
        /// instance of OBIR.
        /// </summary>
        public OBIRApplicationInfo ApplicationInfo
        {
            get { return _ApplicationInfo; }
        }
       
        /// <summary>
        /// Gets an array of arguments to the command.
        /// </summary>
        public object[] Arguments
        {
            get { return _Arguments; }
        }
        #endregion
    }

    /// <summary>
    /// Defines the commands associated with OBIR Web Services.
    /// </summary>
    [OBIRCommand("base")]
    public abstract class OBIRWebCommandBase : OBIRCommandBase, IOBIRWebCommand
    {
        IOBIRService _Service;

        /// <summary>
        /// Initilaizes a new instance of the OBIRWebCommandBase class.
        /// </summary>
        /// <param name="service">The OBIRService proxy object for accessing web services.</param>
        /// <param name="view">The IOBIRView instance that this command should use for notification.</param>
        /// <param name="configMgr">The OBIRConfigurationManager instance for this command. </param>      
        /// <param name="applicationInfo">The OBIRApplicationInfo instance initialized by OBIR.</param>
        /// <param name="args">Any arguments provided to the constructor.</param>
        public OBIRWebCommandBase(IOBIRService service, IOBIRView view, IOBIRConfigurationManager configMgr, OBIRApplicationInfo applicationInfo, object[] args)
            : base(view, configMgr, applicationInfo, args)
        {
            _Service = service;
            if (_Service == null)
            {
                throw new System.ArgumentNullException("Service","Invalid reference to OBIR Service Instance.");
            }
        }

        /// <summary>
        /// Base implementation.  Always calls OBIRCommandBase.DoBeforeExecute() and, if
        /// this instance is a WebCommand, starts the metric timer and but not does not set
        /// CommandID as it should be a GUID value.
        /// </summary>
        protected override void DoBeforeExecute()
        {
            base.DoBeforeExecute();
            if (!string.IsNullOrEmpty(CommandID))
            {
                PerformanceTracker.Instance.StartMetricTimer(CommandID);
            }
        }

        /// <summary>
        /// Base implementation.  Always calls OBIRCommandBase.DoAfterExecute() and, if
        /// this instance is a WebCommand, stops the metric timer but does not set
        /// CommandID as it should be a GUID value.
        /// </summary>
        protected override void DoAfterExecute()
        {
            if (!string.IsNullOrEmpty(CommandID))
            {
                PerformanceTracker.Instance.StopMetricTimer(CommandID);
            }

            base.DoAfterExecute();
        }

        /// <summary>
        /// Gets a reference to the OBIRService instance that this command instance
        /// should be used to access OBIR Webs Services.
        /// </summary>
        public IOBIRService Service
        {
            get { return _Service; }
        }
    }

    [OBIRCommand("DownloadJob", new Type[] { typeof(string) })]
    public class DownloadJobCommand : OBIRWebCommandBase
    {
        public DownloadJobCommand(IOBIRService service, IOBIRView view, IOBIRConfigurationManager configMgr, OBIRApplicationInfo applicationInfo, object[] args)
            : base(service, view, configMgr, applicationInfo, args)
        {
            Service.downloadStreamedJobCompleted += new downloadStreamedJobCompletedEventHandler(Service_DownloadStreamedJobCompleted);
            Service.markJobDownloaded2Completed += new markJobDownloaded2CompletedEventHandler(Service_MarkJobDownloadedCompleted);
        }

        private void ExecuteDownloadJob(downloadStreamedJobResponse downloadResponse)
        {
            if (downloadResponse == null)
            {
                throw new System.ArgumentNullException("Invalid argument passed to ExecuteDownloadJob.","downloadResponse");
            }

            obirJob executedJob = downloadResponse.@return;

            // wrap the submitted document to make it easy to work with
            Job ji = new Job(executedJob.submittedDoc,AuthenticationFactory.FirmCredentials.machineId);

            // Create an input stream and a document from the submittedDoc
            fileDTO fileDtoXmlWithDownloads = executedJob.organizedDoc.file;

            string defaultDownloadLocation = ExecuteGetDefaultDownloadFolder(ji);

            // Get access to a stream of bytes/document wrapper containing the bytes
            MemoryStream inputFileStream = ExecuteDownloadFileStream(fileDtoXmlWithDownloads);
            IDocument submittedDocumentWrapper = new OBIRDocument(fileDtoXmlWithDownloads.filename, inputFileStream);
            submittedDocumentWrapper.DocumentType = OBIRDocumentType.Submitted;

            // add the DMSDataPath to the property bag for the submitted document so that 
            // filestreams will work in the correct context.
            submittedDocumentWrapper.PropertyBag.SafeAddValue("DMSDataPath", ji.DMSDataPath);

            IDocumentCollection documents = new OBIRDocumentCollection();
            documents.Add(submittedDocumentWrapper);

            // Copy the entire doc with new properties 
            documents = ExecuteRenameDownloads(documents, ji);

            // this sama passes up the refeence so if null we have a problem.
            IDocumentCollection successfulDocuments = ExecuteSaveDocumentsToDefaultReceiver(defaultDownloadLocation, documents, ji);
            if (successfulDocuments == null)
            {
                View.JobDownloadFailed(ji.asXml());
                return;
            }


            if (!ExecuteWriteLocation(ji, successfulDocuments))
            {
                // this means the location plugin is not configured or the location
                // could not be written.
                View.JobDownloadFailed(ji.asXml());
                return;
            }

            View.JobDownloaded(ji.asXml());

            
            // At this point we are now responsible for removing the job
            // from ACS.  Otherwise, the response has gotten lost between
            // Acs and OBIR.
            // NOTE: The job ID must not be null or String.Empty
            ExecuteRemoveJobFromACS(ji);
        }

        /// <summary>
        /// Downloads a file as specified by the file value.
        /// </summary>
        /// <param name="file">The fileDTO value representing the file to be downloaded.</param>
        /// <returns>A MemoryStream that contains the contents from the file server.</returns>
        public MemoryStream ExecuteDownloadFileStream(fileDTO file)
        {
            if (file == null)
            {
                // If this is null, we have no way of retrieving the actual file.
                throw new ArgumentNullException("file", "Invalid file DTO reference in ExecuteDownloadFileStream.");
            }

            MemoryStream downloadStream = new MemoryStream();
            MemoryStream msTemp = new MemoryStream();

            WebClient wc = new WebClient();
            wc.QueryString.Add("documentId", file.id.ToString());
            using (BinaryWriter bw = new BinaryWriter(msTemp))
            {
                using (Stream inputFileStream = wc.OpenRead(AppConfigSettings.TransferServiceURL))
                {
                    inputFileStream.ReadTimeout = AppConfigSettings.DownloadTimeout;
                    byte[] barr = new byte[AppConfigSettings.StreamBufferSize];
                    int bc = 0;
                    do {
                        bc = inputFileStream.Read(barr, 0, barr.Length);
                        if (bc > 0)
                            bw.Write(barr, 0, bc);
                    } while (bc > 0);

                    inputFileStream.Close();
                }

                msTemp.Position = 0;
                downloadStream.Write(msTemp.ToArray(), 0, (int)msTemp.Length);
                downloadStream.Position = 0;
                bw.Close();
            }

            return downloadStream;
        }


        /// <summary>
        /// Removes the specified job from ACS.
        /// </summary>
        /// <param name="job">The job instance that should be removed.</param>
        private void ExecuteRemoveJobFromACS(Job job)
        {
            // job cannot be null, calling this function is not allowed.
            if (job == null)
            {
                throw new ArgumentNullException("Unable to remove job from ACS.","job");
            }

            // NOTE: The job ID must not be null or String.Empty
            markJobDownloaded2 markJobDownloaded2Value = new markJobDownloaded2();
            markJobDownloaded2Value.arg0 = AuthenticationFactory.ACSSessionContext;
            markJobDownloaded2Value.arg1 = job.JobId;
            // call the web service api asynchronously.
            Service.markJobDownloaded2Async(markJobDownloaded2Value, job.asXml());
        }

        private string ExecuteGetDefaultDownloadFolder(Job job)
        {
            string defaultDownloadLocation = ConfigMgr.DefaultDownloadFolder(OBIRConfigurationManager.ActiveProductYear);

            if (defaultDownloadLocation == "[Tax Product Data Folder]")
            {
                // have the clienttax plugin get the value
                IClientProviderPlugin clientTaxProvider = ApplicationInfo.ClientProvider;

                // Get the path that we should actually save the files to.
                defaultDownloadLocation = clientTaxProvider.DefaultSaveFolder(job.DataId);
            }

            return defaultDownloadLocation;
        }

        private IDocumentCollection ExecuteRenameDownloads(IDocumentCollection documents, Job jobInfo)
        {
            OBIRDocumentCollection retval = new OBIRDocumentCollection();

            // Copy the entire doc with new properties 
            foreach (IDocument document in documents)
            {
                retval.Add(DocumentNameFactory.Instance.NameDocument(document, jobInfo));
            }

            return retval;
        }

        private void ExecuteValidateStringArgument(String argument, String argumentName)        
        {
            if (argumentName == null)
                throw new ArgumentNullException("argumentName");
            if (argument == null)
                throw new ArgumentNullException("argument");
            if (argument == String.Empty)
                throw new ArgumentException(String.Format("Argument {0} cannot be empty string.", argumentName));
        }

        private IDocumentCollection ExecuteSaveDocumentsToFileSystem(String destinationFolder, string fileSystemReceiverPluginName, IDocumentCollection documents)
        {
            ExecuteValidateStringArgument(destinationFolder, "destinationFolder");
            if (String.IsNullOrEmpty(fileSystemReceiverPluginName))
                fileSystemReceiverPluginName = "FileSystemDocumentReceiver";

            IOBIRPlugin plugin = OBIRPluginManager.Instance.CreatePlugin(typeof(IDocumentReceiverPlugin), fileSystemReceiverPluginName);
            IDocumentReceiverPlugin documentReceiver = plugin as IDocumentReceiverPlugin;
            IPropertyBag properties = new OBIRPropertyBag();

            AddErrorDownloadToPropertyBag(properties);

            IDocumentCollection retval = documentReceiver.SaveDocuments(destinationFolder, documents, properties);

            return retval;
        }

        private IDocumentCollection ExecuteSaveDocumentsToDMS(String destinationFolder, string dmsReceiverPluginName, IDocumentCollection documents, Job currentJob)
        {
            if (currentJob == null) throw new ArgumentNullException("job");

            ExecuteValidateStringArgument(destinationFolder, "destinationFolder");
            if (String.IsNullOrEmpty(dmsReceiverPluginName))
                dmsReceiverPluginName = "DMSDocumentReceiver";

            IOBIRPlugin plugin = OBIRPluginManager.Instance.CreatePlugin(typeof(IDocumentReceiverPlugin), dmsReceiverPluginName);
            IDocumentReceiverPlugin documentReceiver = plugin as IDocumentReceiverPlugin;
            IPropertyBag properties = new OBIRPropertyBag();

            // .Add would throw if the dictionary already contained the property
            properties.Add("DMSRootFolderValueName", currentJob.DMSRootFolderId);
            properties.Add("DMSDataPath", currentJob.DMSDataPath);
            properties.Add("JobXML", currentJob.asXml());

            AddErrorDownloadToPropertyBag(properties);
            
            IDocumentCollection retval = documentReceiver.SaveDocuments(destinationFolder, documents, properties);

            return retval;
        }

        /// <summary>
        /// Determines the correct plugin to use to save these documents to the final destination.
        /// All options for plugins in this function consume the documents and 
        /// return a new list of documents.  If a document is not persisted for some reason the 
        /// destination should be null or empty.  Later in the caller we check to see if
        /// the destination is empty and then note this as an error condition.
        /// </summary>
        /// <param name="documents">IDocumentCollection containing list of documents to save</param>
        /// <param name="job">current job being processed.</param>
        /// <returns>The documents saved to disk.</returns>
        private IDocumentCollection ExecuteSaveDocumentsToDefaultReceiver(string destinationFolder, IDocumentCollection documents, Job job)
        {
            if (!string.IsNullOrEmpty(job.DMSRootFolderId))
            {
                return ExecuteSaveDocumentsToDMS(destinationFolder, "DMSDocumentReceiver", documents, job);
            }
            else
            {
                return ExecuteSaveDocumentsToFileSystem(UNCPath.GetUNCPath(destinationFolder), "FileSystemDocumentReceiver", documents);
            }
        }

        /// <summary>
        /// Writes the local locations of the provided files.
        /// </summary>
        /// <param name="job">The Job instance that should be used to output the location.</param>
        /// <param name="documentLocations">An IDocumentCollection of documentLocations to consume.</param>
        /// <returns>True if the documentLocation was written successfully, otherwise false.</returns>
        private bool ExecuteWriteLocation(Job job, IDocumentCollection documentLocations)
        {
            if (documentLocations == null)
            {
                throw new ArgumentNullException("documentLocations");
            }
            if (job == null)
            {
                throw new ArgumentNullException("job");
            }

            IOBIRPlugin plugin = this.ApplicationInfo.LocationWriter;
            if (plugin == null)
            {
                // This means we have not configured the LocationWriter plugin.
                return false;
            }

            IDocumentLocationWriterPlugin documentLocationWriter = plugin as IDocumentLocationWriterPlugin;
            if (documentLocationWriter == null)
            {
                // This means we have not config
                return false;
            }

            IPropertyBag properties = new OBIRPropertyBag();
            AddErrorDownloadToPropertyBag(properties);
            bool retval = false;

            foreach (IDocument documentLocation in documentLocations)
            {
                // Allow the plugin to write the location.
                retval = documentLocationWriter.StoreDocumentLocation(job, documentLocation, properties);
            }

            return retval;
        }

        /// <summary>
        /// Adds the ForceErrorDownload key and value to the provided propertyBag.
        /// </summary>
        /// <param name="propertyBag">The property bag to update with the ForceErrorDownload value.</param>
        private void AddErrorDownloadToPropertyBag(IPropertyBag propertyBag)
        {
            string sErrorDownload = this.ConfigMgr.ReadConfigurationItem("OverrideGroup",
                                                                        "ForceErrorDownload", 
                                                                        String.Empty);

            propertyBag.Add("ForceErrorDownload", sErrorDownload);
        }

        /// <summary>
        /// This function is responsible for executing the DownloadJobCompleted event handler
        /// with the xml obirJob returned from ACS.
        /// </summary>
        /// <param name="xmlJobData">The xml representation of the downloaded obirJob.</param>
        private void ExecuteDownloadJobCompleted(string xmlJobData)
        {
            if (xmlJobData == null)
            { 
                throw new ArgumentNullException("xmlJobData"); 
            }

            View.JobDownloaded(xmlJobData);
        }

        protected override void DoAfterExecute()
        {
            base.DoAfterExecute();
            View.StartRefreshTimer();
        }

        protected override void DoExecute()
        {
            string jobId = Arguments[0] as string;

            // invoke the service for the ACS
            downloadStreamedJob downloadStreamedJob = new downloadStreamedJob();
            downloadStreamedJob.arg0 = AuthenticationFactory.ACSSessionContext;
            downloadStreamedJob.arg1 = jobId;
            Service.downloadStreamedJobAsync(downloadStreamedJob);
        }


        void Service_DownloadStreamedJobCompleted(object sender, downloadStreamedJobCompletedEventArgs e)
        {
            if (e.Error != null)
            {
                // The view is told, as it is of the other download failures; the thread exception
                // handler reports the error.
                View.JobDownloadFailed(new Job { JobId = (string)Arguments[0] }.asXml());
                throw new OBIRException(OBIRExceptionType.OBIRWebServiceError, e.Error);
            }

            // now start the process that downloads the job.
            ExecuteDownloadJob(e.Result);
        }

        void Service_MarkJobDownloadedCompleted(object sender, markJobDownloaded2CompletedEventArgs e)
        {
            if (e.Error != null)
            {
                throw new OBIRException(OBIRExceptionType.OBIRWebServiceError, e.Error);
            }

            // extract the original folder and job Id information from the tag.
            string xmlJobData = (string)e.UserState;

            //NOTE: The mark job downloaded method doesn't actually return anything even though
            // the Web Service thinks it does.  There may be a timing dependency here that will
            // cause the download scenarios to work differently then pro.
            ExecuteDownloadJobCompleted(xmlJobData);
        }
    }

    [OBIRCommand("GetFirmCredentials")]
    public class GetFirmCredentialsCommand : OBIRWebCommandBase
    {
        public GetFirmCredentialsCommand(IOBIRService service, IOBIRView view, IOBIRConfigurationManager configMgr, OBIRApplicationInfo applicationInfo, object[] args)
            : base(service, view, configMgr, applicationInfo, args)
        {
            Service.GetFirmCredentials2Completed += new GetFirmCredentials2CompletedEventHandler(Service_GetFirmCredentialsCompleted);

        }

        protected override void DoExecute()
        {
            GetFirmCredentials2 gfc = new GetFirmCredentials2();
            gfc.arg0 = (identityInfo)Arguments[0];
            gfc.arg1 = (string)Arguments[1];
            Service.GetFirmCredentials2Async(gfc, null);
        }

        void Service_GetFirmCredentialsCompleted(object sender, GetFirmCredentials2CompletedEventArgs e)
        { 
            if (e.Error != null)
            {
                AuthenticationFactory.ReportAuthenticationFailed(new OBIRException(OBIRExceptionType.OBIRWebServiceError, e.Error));
                return;
            }

            AuthenticationFactory.FirmCredentials = e.Result.@return;
        }
    }
}
