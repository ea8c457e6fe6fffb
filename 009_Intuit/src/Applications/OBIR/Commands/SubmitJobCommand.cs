/*
 * Submits one job, given as job XML, through steps spread over two asynchronous service replies.
 * DoExecute parses and completes the job, builds and validates its document collection, zips it
 * and sends document metadata; a failed validation ends in View.JobSubmitFailed instead. The
 * metadata reply drives ExecuteUploadDocuments, which posts the zip over multipart HTTP and then
 * calls submitStreamedJob. That reply drives ExecuteSubmitJobCompleted, which bills usage, reads
 * entitlement and reports View.JobSubmitted. The fields carry the job, collection and zip between
 * the steps, so the handlers depend on DoExecute having filled them.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Web.Services.Protocols;
using System.IO;

using Intuit.Applications.OBIR.API;
using Intuit.Applications.OBIR.API.Classes;
using Intuit.Applications.OBIR.API.Interfaces;
using Intuit.Applications.OBIR.Purchase_Billing;
using Intuit.Applications.OBIR.DMS.Shared;
using Intuit.Applications.OBIR.Utilities;

using System.Net;

namespace Intuit.Applications.OBIR.Commands
{
    /// <summary>
    /// SubmitJob command, encapsulates execution of the web method calls necessary to screenscrape
    /// and upload the contents of a DMS document into the FirmDashboard
    /// </summary>
    [OBIRCommand("SubmitJob", typeof(string))]
    public class SubmitJobCommand : OBIRWebCommandBase
    {
        #region Constructors 

        /// <summary>
        /// Creates the empty collection that ExecuteCreateDocumentCollection fills. It also
        /// attaches the handlers for both replies, which run the second and third steps.
        /// </summary>
        public SubmitJobCommand(IOBIRService service, IOBIRView view, IOBIRConfigurationManager configMgr, OBIRApplicationInfo applicationInfo, object[] args)
            : base(service, view, configMgr, applicationInfo, args)
        {
            _DocumentCollection = new OBIRDocumentCollection();
            Service.submitDocumentMetaDataCompleted += new submitDocumentMetaDataCompletedEventHandler(Service_SubmitDocumentMetaDataCompleted);
            Service.submitStreamedJobCompleted += new submitStreamedJobCompletedEventHandler(Service_SubmitStreamedJobCompleted);
        }

        #endregion Constructors

        #region Methods 

        /// <summary>
        /// The first person is built from the TP fields with taxPayer true, the second from the SP
        /// fields with taxPayer false. Fourteen key/value properties are copied from the job, with
        /// Version, JobSize and JobDocumentCount turned into text.
        /// </summary>
        private clientDTO GetClientFromJob(Job j) 
        {
            clientDTO client = new clientDTO();
            personDTO[] persons = { new personDTO(), new personDTO() };
            persons[0].firstName = j.TPFirstName;
            persons[0].lastName = j.TPLastName;
            persons[0].taxPayer = true;
            persons[1].firstName = j.SPFirstName;
            persons[1].lastName = j.SPLastName;
            persons[1].taxPayer = false;

            client.clientId = j.ClientId;
            client.person = persons;

            List<clientDTOEntry> properties = new List<clientDTOEntry>();

            clientDTOEntry p = new clientDTOEntry();
            p.key = "UniqueClientId";
            p.value = j.UniqueClientId;
            properties.Add(p);

            p = new clientDTOEntry();
            p.key = "DisplayName";
            p.value = j.DisplayName;
            properties.Add(p);

            p = new clientDTOEntry();
            p.key = "PartyId";
            p.value = j.PartyId;
            properties.Add(p);

            p = new clientDTOEntry();
            p.key = "DataId";
            p.value = j.DataId;
            properties.Add(p);

            p = new clientDTOEntry();
            p.key = "DMSDataPath";
            p.value = j.DMSDataPath;
            properties.Add(p);

            p = new clientDTOEntry();
            p.key = "DMSClientPassword";
            p.value = j.DMSClientPassword;
            properties.Add(p);

            p = new clientDTOEntry();
            p.key = "DMSRootFolderId";
            p.value = j.DMSRootFolderId;
            properties.Add(p);

            p = new clientDTOEntry();
            p.key = "ProductId";
            p.value = j.ProductId;
            properties.Add(p);

            p = new clientDTOEntry();
            p.key = "Version";
            p.value = j.Version.ToString();
            properties.Add(p);

            p = new clientDTOEntry();
            p.key = "JobSubmissionTime";
            p.value = j.JobSubmissionTime;
            properties.Add(p);

            p = new clientDTOEntry();
            p.key = "JobPredictedCompletionTime";
            p.value = j.JobPredictedCompletionTime;
            properties.Add(p);

            p = new clientDTOEntry();
            p.key = "JobOrganizedFilename";
            p.value = j.JobOrganizedFilename;
            properties.Add(p);

            p = new clientDTOEntry();
            p.key = "JobSize";
            p.value = j.JobSize.ToString();
            properties.Add(p);

            p = new clientDTOEntry();
            p.key = "JobDocumentCount";
            p.value = j.JobDocumentCount.ToString();
            properties.Add(p);

            client.properties = properties.ToArray();
            return client;
        }

        /// <summary>
        /// Name and id are read from the authenticated firm credentials when this is called.
        /// </summary>
        private firmDTO GetCurrentFirm() 
        {
            return new firmDTO() 
            {
                            name = AuthenticationFactory.FirmCredentials.firmName,
                            firmId = AuthenticationFactory.FirmCredentials.firmId
                        };

        }

        /// <summary>
        /// The user's name is the credentials' machine id.
        /// </summary>
        private userDTO GetCurrentUser()
        {
            return new userDTO() 
            {
                            name = AuthenticationFactory.FirmCredentials.machineId
                        };

        }
        /// <summary>
        /// Runs on the submitStreamedJob reply. Usage is billed to PartyId before entitlement is
        /// read, so a missing entitlement throws after the bill call and the view is not told of
        /// the submission.
        /// </summary>
        private void ExecuteSubmitJobCompleted()
        {
            if (_Job == null)
                throw new ArgumentNullException("job");

            UsageInformation usageInfo = new UsageInformation();
            usageInfo.InstanceID = AuthenticationFactory.FirmCredentials.machineId;
            usageInfo.ActivityType = ActivityType.Usage;
            usageInfo.ClientID = _Job.ClientId;
            usageInfo.ClientName = _Job.DisplayName;
            usageInfo.JobSize= _Job.JobSize;
            usageInfo.Pages = _Job.JobDocumentCount;
            usageInfo.Source = _Job.ProductId;
            // UploadDuration is set only when the tracker returns a timer for this command id.
            TimerMetric usageMetric = PerformanceTracker.Instance.TimerLog(this.CommandID);
            if (usageMetric != null)
            {
                usageInfo.UploadDuration = usageMetric.Seconds;
            }
            PurchaseController.BillJob(_Job.PartyId, usageInfo);

            EntitlementInformation entitlementInfo = PurchaseController.Entitlement(_Job.PartyId);
            if (entitlementInfo == null)
                throw new ArgumentNullException("EntitlementInformation", String.Format("Unable to retrieve entitlement information for customer Id {0} during job submission complete event.", _Job.PartyId));

            View.JobSubmitted(_Job.asXml(), entitlementInfo.AsXml());
        }

        /// <summary>
        /// Runs on the metadata reply. Only the first returned DTO is used: its file id becomes the
        /// documentId field and its filename names the uploaded zip. Null or empty input throws
        /// before any network call.
        /// </summary>
        private void ExecuteUploadDocuments(sourceDocDTO[] sourceDocDTOs)
        {
             if (sourceDocDTOs == null)
                throw new ArgumentNullException("SourceDocDTOs");
            
             if (sourceDocDTOs.Length == 0)
                throw new ArgumentException("Invalid number of source document DTO.", "sourceDocDTOs");

            String documentID = sourceDocDTOs[0].file.id.ToString();

            // The timeouts come from app settings, and the file part holds the zip made in
            // DoExecute.
            HttpWebMultiPartRequest req = new HttpWebMultiPartRequest(AppConfigSettings.TransferServiceURL);
            req.Timeout = AppConfigSettings.ConnectivityTimeout;
            req.ReadWriteTimeout = AppConfigSettings.UploadTimeout;
            req.KeepAlive = true;

            req.AddField("documentId", documentID);

            String fileName = sourceDocDTOs[0].file.filename;
            req.AddFile(fileName, fileName, "multipart/form-data", _ZippedDocument.Document);

            HttpWebResponse httpresp = req.GetResponse();
            if (httpresp == null)
                throw new ArgumentNullException("response", "Error during file upload transfer.");

            // Any status other than 200 OK throws, and the streamed job is then not submitted.
            if (httpresp.StatusCode != HttpStatusCode.OK)
                throw new OBIRException(OBIRExceptionType.OBIRWebException, string.Format("File transfer request failed with status code {0}.\n{1}", httpresp.StatusCode.ToString(), httpresp.StatusDescription));

            httpresp.Close();

            // The first DTO's id is the only source document id sent with the job.
            int[] theSourceDocId = { sourceDocDTOs[0].id };
            
            clientDTO client = this.GetClientFromJob(_Job);

            submitStreamedJob commandBatch = new submitStreamedJob();
            commandBatch.arg0 = AuthenticationFactory.ACSSessionContext;
            commandBatch.arg1 = client;
            commandBatch.arg2 = this.GetCurrentFirm();
            commandBatch.arg3 = this.GetCurrentUser();
            commandBatch.arg4 = theSourceDocId;
                
            Service.submitStreamedJobAsync(commandBatch);
        }

        /// <summary>
        /// Picks the document kind by location prefix. A location starting with DMS:\ becomes a
        /// DMSDocument with length 0. Anything else becomes a FileDocument sized from the file, or
        /// 0 if the file is missing. Example: "C:\scan.pdf" of 2048 bytes gives a FileDocument of
        /// length 2048.
        /// </summary>
        private IDocument ExecuteConvertJobDocument(JobDocument jobDocument)
        {
            if (jobDocument == null)
                throw new ArgumentNullException("jobDocument", "Error converting job document, the document is null or invalid.");

            String jobDocName = jobDocument.Location;
            Trace.TraceInformation("ExecuteConvertJobDocument : Document Name {0}", jobDocName);

            IDocument doc = null;
            long docLength = 0;
            if (jobDocName.IndexOf(@"DMS:\") == 0)
            {
                Trace.TraceInformation("ExecuteConvertJobDocument : DMS Document Location = {0}", jobDocument.Location);
                Trace.TraceInformation("ExecuteConvertJobDocument : DMS Document Length = {0}", docLength);

                doc = new DMSDocument(jobDocument.Location, docLength);
            }
            else
            {
                Trace.TraceInformation("ExecuteConvertJobDocument : File Document Location/Length = {0}", jobDocument.Location);
                
                FileInfo fi = new FileInfo(jobDocument.Location);
                if (fi.Exists)
                    docLength = fi.Length;

                doc = new FileDocument(jobDocument.DisplayName, jobDocument.Location, DocumentProviderType.File, "2.2.0", docLength);
            }

            return doc;
        }

        /// <summary>
        /// Returns null for empty XML or when Job.fromXml yields null. Gaps are filled from
        /// context: a null, empty or "0" PartyId gets the firm id, an empty DataId the provider's
        /// DataID, and Version 0 the application version as an integer. MachineID is filled only
        /// when it equals String.Empty, so null stays null. ProductId is always overwritten.
        /// </summary>
        private Job ExecuteConvertToJob(String xmlJobData)
        {
            if (xmlJobData.Length == 0)
                return null;

            Job job = Job.fromXml(xmlJobData);

            if (job == null)
                return null;

            if (string.IsNullOrEmpty(job.PartyId) || (job.PartyId == "0"))
            {
                job.PartyId = AuthenticationFactory.FirmCredentials.firmId;
            }

            if (String.IsNullOrEmpty(job.DataId))
            {
                job.DataId = ApplicationInfo.ClientProvider.DataID;
            }

            job.ProductId = ApplicationInfo.ClientProvider.ProductID;

            if (job.Version == 0)
            {
                job.Version = Convert.ToInt32(ApplicationInfo.OBIRApplication.ApplicationVersion);
            }

            if (job.MachineID == String.Empty)
            {
                job.MachineID = AuthenticationFactory.FirmCredentials.machineId;
            }
            return job;
        }

        /// <summary>
        /// Applies the DocsMixed and Forms checks. On failure msg gets the validator's feedback
        /// plus a hint on removing files, and false is returned.
        /// </summary>
        private bool ExecuteValidateDocuments(ref string msg)
        {
            OBIRDocumentListValidations validations = OBIRDocumentListValidations.DocsMixed | OBIRDocumentListValidations.Forms;
            string validationFeedback = string.Empty;

            bool val = DocumentListValidation.ValidateCollection(_DocumentCollection, ref validationFeedback, ref validations);
            if (!val)
            {
                msg = String.Format("{0}\n\nClick 'Remove Selected’ to remove file(s).", validationFeedback);
                return false;
            }
            
            return true;
        }

        /// <summary>
        /// Every job document is converted and added, and the count and the summed Document.Length
        /// are stored as JobDocumentCount and JobSize. Example: files of 1000 and 500 give 2 and
        /// 1500. An empty list sets both to 0 and then throws ArgumentException.
        /// </summary>
        private void ExecuteCreateDocumentCollection()
        {
            int docLength = 0;

            if (_Job.DocumentList == null)
                throw new ArgumentNullException("DocumentList", "Error creating document list collection, the job document list is null or invalid.");


            IDocument obirDoc;
            foreach (JobDocument jobDoc in _Job.DocumentList)
            {
                obirDoc = ExecuteConvertJobDocument(jobDoc);
                Trace.WriteLineIf(obirDoc == null, "Document returned null from ExecuteConvertJobDocuemnt");
                
                if (obirDoc.DocumentProviderType == DocumentProviderType.DMS)
                {
                	// DMS documents carry the job's DMS client password in their property bag.
                	obirDoc.PropertyBag.Add("DMSClientPassword", _Job.DMSClientPassword);
                }
                
                _DocumentCollection.Add(obirDoc);
                // Convert.ToInt32 throws OverflowException for a single length above int.MaxValue.
                docLength += Convert.ToInt32(obirDoc.Document.Length);
            }

            _Job.JobDocumentCount = _Job.DocumentList.Count;
            _Job.JobSize = docLength;

            if (_DocumentCollection.Count == 0)
                throw new ArgumentException("documentCollection.Count == 0");
        }

        private sourceDocDTOEntry[] ExecuteCreateDocumentProperties()
        {
            // generate client properties for the submit document meta data call
            clientDTO client = this.GetClientFromJob(_Job);

            if (client == null)
            {
                //if we can't find client, return null - won't be using document properties in this case...
                return null;
            }

            if (client.properties == null || client.properties.Length == 0)
            {
                //if we don't have any properties, return null - won't be using document properties in this case...
                return null;
            }

            List<sourceDocDTOEntry> documentProperties = new List<sourceDocDTOEntry>();
            sourceDocDTOEntry sourceProp;
            foreach (clientDTOEntry prop in client.properties)
            {
                sourceProp = new sourceDocDTOEntry();
                sourceProp.key = prop.key;
                sourceProp.value = prop.value;
                documentProperties.Add(sourceProp);
            }

            return documentProperties.ToArray();
        }

        /// <summary>
        /// Describes one source document, named after the file part of JobOrganizedFilename.
        /// Example: TPFirstName "First", TPLastName "Last" and Version 3 give "First Last Document
        /// eSort 3.pdf".
        /// </summary>
        private submitDocumentMetaData ExecuteCreateSubmitDocMetaData()
        {
            fileDTO sourceDocFile = new fileDTO();
            sourceDocFile.filename = Path.GetFileName(_Job.JobOrganizedFilename);
            
            sourceDocDTO sourceDocumentDTO = new sourceDocDTO();
            sourceDocumentDTO.file = sourceDocFile;

            List<sourceDocDTO> sourceDocs = new List<sourceDocDTO>();
            sourceDocs.Add(sourceDocumentDTO);
            
            submitDocumentMetaData submitDocMetaData = new submitDocumentMetaData();
            submitDocMetaData.arg0 = AuthenticationFactory.ACSSessionContext;
            submitDocMetaData.arg1 = sourceDocs.ToArray();
            
            return submitDocMetaData;
        }

        /// <summary>
        /// Arguments[0] is cast to string. When the command comes from the factory, its single
        /// declared string type guarantees this.
        /// </summary>
        protected override void DoExecute()
        {
            _Job = ExecuteConvertToJob((string)Arguments[0]);
            if (_Job == null)
                throw new ArgumentNullException("_Job", String.Format("Error converting job Xml to job instance during {0} command execution.", CommandID));

            // ExecuteConvertToJob already replaced a null, empty or "0" PartyId with the firm id,
            // so these checks fail only when that firm id is itself null, empty or "0".
            if (_Job.PartyId == null)
                throw new ArgumentNullException("_Job.PartyId", String.Format("Invalid customer Id during {0} command execution.", CommandID));

            if ((_Job.PartyId == string.Empty) || (_Job.PartyId == "0"))
                throw new ArgumentException(String.Format("Invalid customer Id {0} during {1} command execution.", _Job.PartyId, CommandID), "_Job.PartyId");

            // This must come before the metadata is built, which takes its file name from it. The
            // client properties sent later include it as well.
            _Job.JobOrganizedFilename = DocumentNameFactory.Instance.ProposeDocumentName(_Job);
            ExecuteCreateDocumentCollection();

            string msg = String.Empty;
            if (!ExecuteValidateDocuments(ref msg))
            {
                // Ends the command without zipping or calling the service.
                View.JobSubmitFailed(_Job.asXml(), msg);
                return;
            }

            // call the zip methods here
            _ZippedDocument = OBIRZip.Instance.ZipCollection(_Job.JobId, _DocumentCollection);
            if (_ZippedDocument == null)
                throw new InvalidOperationException("Zipped Document is null");

            String xmlJobData = _Job.asXml();

            submitDocumentMetaData submitDocMetaData = this.ExecuteCreateSubmitDocMetaData();

            // hook up so we can tell if an error occurs
            Service.submitDocumentMetaDataAsync(submitDocMetaData, xmlJobData);
            View.JobSubmissionPending(xmlJobData);
        }

        #endregion Methods 

        #region Events 
        private void Service_SubmitDocumentMetaDataCompleted(object sender, submitDocumentMetaDataCompletedEventArgs e)
        {
            // On error the chain stops here and nothing is uploaded.
            if (e.Error != null)
                throw new OBIRException(OBIRExceptionType.OBIRWebException, e.Error);

            ExecuteUploadDocuments(e.Result);
        }

        private void Service_SubmitStreamedJobCompleted(object sender, submitStreamedJobCompletedEventArgs e)
        {
            // On error nothing is billed and the view is not told of the submission.
            if (e.Error != null)
                throw new OBIRException(OBIRExceptionType.OBIRWebException, e.Error);

            ExecuteSubmitJobCompleted();
        }
        #endregion Events

        #region Fields

        /// <summary>
        /// Set by DoExecute and read by the later reply handlers.
        /// </summary>
        private Job _Job;
        private IDocumentCollection _DocumentCollection;
        private IDocument _ZippedDocument;

        #endregion Fields
    }
}
