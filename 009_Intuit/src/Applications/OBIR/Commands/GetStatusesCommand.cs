/*
 * Asks the web service for the firm's job statuses and turns the reply into at most one XML job
 * update per client for the view. DoExecute builds the request and starts the asynchronous call.
 * The handler attached in the constructor passes the returned documents to ExecuteProcessStatuses,
 * which filters them through ExecuteFilterJobs and sends each kept job to View.JobUpdated. A
 * service error is rethrown as an OBIRException from that handler. After execution the view's
 * refresh timer is started.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;

using Intuit.Applications.OBIR.API;
using Intuit.Applications.OBIR.API.Classes;
using Intuit.Applications.OBIR.API.Interfaces;

namespace Intuit.Applications.OBIR.Commands
{
    /// <summary>
    /// GetJobStatuses command
    /// </summary>
    [OBIRCommand("GetJobStatuses", typeof(string))]
    public class GetStatusesCommand : OBIRWebCommandBase
    {
        // Constructors 
        public GetStatusesCommand(IOBIRService service, IOBIRView view, IOBIRConfigurationManager configMgr, OBIRApplicationInfo applicationInfo, object[] args)
            : base(service, view, configMgr, applicationInfo, args)
        {
            // Without this handler the reply from getJobStatuses2Async would never reach
            // ExecuteProcessStatuses.
            Service.getJobStatuses2Completed += new getJobStatuses2CompletedEventHandler(Service_GetJobStatuses2Completed);
        }

        #region Constants 

        // The Job Status values we're filtering the collection for. 
        private const String cStatusCOMPLETED = "COMPLETED";
        private const String cStatusSUBMITTED = "SUBMITTED";
        private const String cStatusDOWNLOADED = "DOWNLOADED";

        #endregion Constants

        #region Methods

        /// <summary>
        /// Reduces the documents to one Job per client id, skipping documents whose user name
        /// differs from machineID. The first document for a client is stored, and the stored job's
        /// status decides whether a later document replaces it: SUBMITTED is never replaced,
        /// COMPLETED only by a document whose status is exactly "SUBMITTED", DOWNLOADED by any
        /// later document, and any other status throws ArgumentException. Example: the stored job
        /// is COMPLETED, so a next document with "SUBMITTED" replaces it and one with "DOWNLOADED"
        /// does not.
        /// </summary>
        private Dictionary<string, Job> ExecuteFilterJobs(submittedDocumentDTO[] docs, string machineID)
        {
            Dictionary<string, Job> docCollection = new Dictionary<string, Job>();

            // create the collection, keyed by ClientId only if the job is done ..emailing 
            // or download is complete,  to handle multiple "stamps" for a job or multiple 
            // leftover jobs for that job on the server
            string clientId = string.Empty;
            String jobStatus = String.Empty;
            bool addJob = false;
            
            Job currentJob = null;

            foreach (submittedDocumentDTO sd in docs)
            {
                // only process jobs that belong to this machine id
                if (sd.user.name != machineID)
                    continue;

                // The client id is the dictionary key, so a document without a client stops the
                // whole filter.
                if (sd.client == null)
                    throw new ArgumentNullException("sd.client", String.Format("Error accessing submitted document client during execution of {0} command", CommandID));

                clientId = sd.client.clientId;

                // check dictionary for this client id
                if (docCollection.TryGetValue(clientId, out currentJob))
                {
                    if (currentJob == null)
                        throw new ArgumentNullException("job", String.Format("Error retieving job from client job collection during execution of {0} command", CommandID));

                    if (currentJob.JobStatus == null)
                        throw new ArgumentNullException("jobstatus", String.Format("Error accessing job status during execution of {0} command", CommandID));

                    addJob = false;
                    // The stored status is upper-cased before matching, but sd.status is compared
                    // case-sensitively in the COMPLETED branch.
                    switch (currentJob.JobStatus.ToUpper())
                    {
                        case cStatusSUBMITTED:
                            continue;
                        case cStatusCOMPLETED:
                            addJob = (String.Compare(sd.status, cStatusSUBMITTED) == 0);
                            break;
                        case cStatusDOWNLOADED:
                            addJob = true;
                            break;
                        default:
                            throw new ArgumentException(String.Format("The job status {0} is unhandled during execution of {1} commandID.", currentJob.JobStatus, CommandID), "job.JobStatus");
                    }

                    if (addJob)
                    {
                        // Add alone would throw on the existing key, so the old entry is removed
                        // first and the newer document's job takes its place.
                        docCollection.Remove(clientId);
                        docCollection.Add(clientId, new Job(sd, machineID));
                    }
                }
                else
                {
                    docCollection.Add(clientId, new Job(sd, machineID));
                }
            }
            return docCollection;
        }

        /// <summary>
        /// Filters on the machine id from the configuration manager. A job whose asXml returns null
        /// throws, after any earlier jobs were already sent to the view.
        /// </summary>
        private void ExecuteProcessStatuses(submittedDocumentDTO[] docs)
        {
            Dictionary<string, Job> docCollection = ExecuteFilterJobs(docs, ConfigMgr.MachineID);

            // Process the collection, one file per client
            String xmlJobData = string.Empty;
            
            // Call into the view for each...
            foreach (Job job in docCollection.Values)
            {
                xmlJobData = job.asXml();
                if (xmlJobData == null)
                    throw new ArgumentNullException("xmlJobData", String.Format("Error updating job during execution of {0} command", CommandID));

                View.JobUpdated(xmlJobData);
            }
        }

        protected override void DoAfterExecute()
        {
            base.DoAfterExecute();
            View.StartRefreshTimer();
        }

        protected override void DoExecute()
        {
            // Only a first argument reading "true" in any casing turns this on. No arguments, a
            // null, an empty string, a non-string or other text leave it false.
            bool detailedResult = false;
            
            if (this.Arguments != null && this.Arguments.Length > 0)
            {
                string arg = this.Arguments[0] as string;
                if (!String.IsNullOrEmpty(arg))
                {
                    detailedResult = (arg.ToUpper() == Boolean.TrueString.ToUpper());
                }
            }
            
            // add detailedResult value
            getJobStatuses2 jobRequest = new getJobStatuses2();
            // The request carries the session context, the firm id and the detail flag. The reply
            // comes back through Service_GetJobStatuses2Completed.
            jobRequest.arg0 = AuthenticationFactory.ACSSessionContext;
            jobRequest.arg1 = AuthenticationFactory.FirmCredentials.firmId;
            jobRequest.arg2 = detailedResult; // nillable "true" or "false"
            Service.getJobStatuses2Async(jobRequest); 
        }

        #endregion Methods

        #region Events
        private void Service_GetJobStatuses2Completed(object sender, getJobStatuses2CompletedEventArgs e)
        {
            // On error no statuses are processed.
            if (e.Error != null)
                throw new OBIRException(OBIRExceptionType.OBIRWebException, e.Error);

            ExecuteProcessStatuses(e.Result);
        }
        #endregion Events
    }
}
