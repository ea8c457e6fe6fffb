using System;
using System.Collections.Generic;
using System.Threading;
using System.Windows.Forms;
using System.IO;
using System.Diagnostics;
using Intuit.Applications.ServiceProxy.ACS;
using Intuit.Applications.ServiceProxy.Utilities;

namespace Intuit.Applications.ServiceProxy.DES
{
    /// <summary>
    /// Mock of the job service that keeps jobs in DESMockDataStore and moves them forward on a five
    /// second timer tick.
    /// </summary>
    class DESMockService : IDESService
    {
        /// <summary>
        /// A Windows Forms timer raises Tick on the UI thread, so the thread that builds this
        /// object needs a running message loop or no job is ever processed.
        /// </summary>
        System.Windows.Forms.Timer processTimer = new System.Windows.Forms.Timer();

        public DESMockService()
        {
            // This replaces the timer made by the field initializer, so only this instance has the
            // Tick handler and is started.
            processTimer = new System.Windows.Forms.Timer();
            processTimer.Interval = 5000;
            processTimer.Tick += new EventHandler(processTimer_Tick);
            processTimer.Start();
        }

        #region Private Methods

        /// <summary>
        /// Function to mimick the 3rd party application that will look for file in their directory
        /// associated with the ssn.  If it finds the file the processing is completed.
        /// </summary>
        /// <param name="acsClientId"></param>
        /// <returns></returns>
        private string CheckForResultsReceived(string acsClientId)
        {
            acsClientDTO client = null;
            if (ACSMockDataStore.ClientList.TryGetValue(acsClientId, out client))
            {
                string ssn = client.person.SSN;
                if (string.IsNullOrEmpty(ssn))
                {
                    return string.Empty;
                }
                string mockResultExt = ServiceProxyFactory.Settings.DESMockResultExt;
                // The result file name is the client's SSN with the configured extension, for
                // example an SSN "123456789" and extension "res" give "123456789.res".
                ssn = Path.ChangeExtension(ssn, mockResultExt);
                Trace.WriteLine("DES Mock Service : Waiting for job result file " + ssn);
                // The name is used as a search pattern, so wildcard characters in it can match
                // more than one file and only the first match is used.
                string[] matchingFiles = Directory.GetFiles(DESMockDataStore.DESMockDataStorePath, ssn);
                if (matchingFiles != null && matchingFiles.Length > 0)
                {
                    return matchingFiles[0];
                }
            }
            // An empty string means no result yet, and callers treat empty as "not received".
            return string.Empty;
        }

        /// <summary>
        /// Function to take the return value from Process Job and add as the jobs return value from a mimicked 
        /// third party aplication partner. 
        /// </summary>
        /// <param name="job"></param>
        /// <returns></returns>
        public bool ResultsProcessed(desJobVO job)
        {
            string resultFile = CheckForResultsReceived(job.client.acsClientId);
            if (File.Exists(resultFile))
            {
                string docId = string.Empty;
                long fileLength = 0;
                // Read the file to a stream to upload to the ACS Mock
                Stream fileStream = FileUtils.ReadFileToStream(resultFile);
                // The length is read before the upload, because the upload consumes the stream and
                // a later read of the position would no longer match.
                fileLength = fileStream.Length;
                // Upload the stream to the ACS
                docId = ACSMockDataStore.UploadDocument(resultFile, "Test Job Results", string.Empty, fileStream);
                if (string.IsNullOrEmpty(docId))
                {
                    // The result file stays on disk here, so the next tick tries the upload again.
                    return false;
                }
                job.resultDocs = new desResultDocVO[1];
                job.resultDocs[0] = new desResultDocVO();
                job.resultDocs[0].name = Path.GetFileName(resultFile);
                // The mime type is the bare extension, for example "result.pdf" gives "pdf".
                job.resultDocs[0].mimeType = Path.GetExtension(resultFile).Replace(".", string.Empty);
                job.resultDocs[0].entityId = docId;
                job.resultDocs[0].docSize = fileLength;
                // Delete the temp file artifact on the hard drive.
                File.Delete(resultFile);
                Trace.WriteLine("DES Mock Service : Job Results pushed to ACS.");
            }
            return !string.IsNullOrEmpty(resultFile);
        }

        /// <summary>
        /// Function to mimick the 3rd party application that will process the job submitted and 
        /// transition the job status.
        /// </summary>
        private void MockJobProcess()
        {
            DESJobStatus status, updatedStatus;
            // This lock is shared with GetJobUpdate, SubmitJob and InviteUsers, so the job list is
            // never changed while it is being enumerated.
            lock (DESMockDataStore._CriticalLock)
            {
                // Loop thru the job list and determine the job status.
                // Depending on the status state in the switch statement
                // check for results and update the state of the job.
                foreach (desJobVO job in DESMockDataStore.JobList.Values)
                {
                    try
                    {
                        // Any status text that does not parse is treated as FAILED and then
                        // written back, so the job is rewritten as "FAILED".
                        status = (DESJobStatus)Enum.Parse(typeof(DESJobStatus), job.jobStatus);
                    }
                    catch
                    {
                        status = DESJobStatus.FAILED;
                    }
                    // No need to process jobs already downloaded.
                    if (status == DESJobStatus.RECEIVEDRESULTS || status == DESJobStatus.DOWNLOADED)
                    {
                        continue;
                    }
                    Trace.WriteLine("DES Mock Service : Processing job Id " + job.entityId);
                    updatedStatus = status;
                    // A job moves ACCEPTEDBYDES to SUBMITTED on one tick, and from SUBMITTED to
                    // RECEIVEDRESULTS only on a later tick once its result file exists.
                    switch (status)
                    {
                        case DESJobStatus.ACCEPTEDBYDES:
                            updatedStatus = DESJobStatus.SUBMITTED;
                            break;
                        case DESJobStatus.SUBMITTED:
                            if (ResultsProcessed(job))
                            {
                                updatedStatus = DESJobStatus.RECEIVEDRESULTS;
                            }
                            break;
                        default:
                            break;
                    }
                    job.jobStatus = updatedStatus.ToString();
                }
                Trace.Unindent();
            }
        }

        /// <summary>
        /// Timer tick is an event handler that will process the Mock Jobs associated with the 
        /// sevice.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void processTimer_Tick(object sender, EventArgs e)
        {
            // Jobs?  No point if we don't have any.
            if (DESMockDataStore.JobList.Count == 0)
            {
                return;
            }
            Trace.WriteLine("DES Mock Service : Starting processing of submitted jobs.");
            // The timer is stopped while the jobs are processed so a slow pass does not overlap
            // the next tick, and finally restarts it even if processing throws.
            processTimer.Stop();
            try
            {
                MockJobProcess();
            }
            finally
            {
                processTimer.Start();
            }
        }

        /// <summary>
        /// Helper method to see if a job id is within a job list.
        /// Used for filtering.
        /// </summary>
        /// <param name="aId"></param>
        /// <param name="ids"></param>
        /// <returns></returns>
        private bool JobMatchList(string aId, string[] ids)
        {
            if (ids != null)
            {
                foreach (string id in ids)
                {
                    if (aId == id)
                    {
                        return true;
                    }
                }
                return false;
            }
            // if list not specified then all is a match
            return true;
        }

        /// <summary>
        /// private method to make sure incoming arguments contain all data required to succesfully process a job
        /// </summary>
        /// <param name="inviteUsers1"></param>
        /// <returns></returns>
        private desMailerResponseVO validateInviteUsers(inviteUsers inviteUsers1)
        {
            desMailerResponseVO response = new desMailerResponseVO();
            response.status = "REQUESTFAILED";

            if (inviteUsers1.arg0 == null)
            {
                response.message = "InviteUsers.arg0 is null.";
            }
            else if (inviteUsers1.arg1 == null) 
            {
                response.message = "InviteUsers.arg1 is null.";               
            }
            else if(string.IsNullOrEmpty(inviteUsers1.arg1.firmName)
                || string.IsNullOrEmpty(inviteUsers1.arg1.fromEmail)
                || string.IsNullOrEmpty(inviteUsers1.arg1.replyToEmail)
                || string.IsNullOrEmpty(inviteUsers1.arg1.subject)
                || string.IsNullOrEmpty(inviteUsers1.arg1.template))
                
            {
                response.message = string.Format("A parameter is empty: FirmName[{0}] FromEmail [{1}] ReplyToEmail [{2}] EmailSubject [{3}] EmailTemplate [{4}].",
                inviteUsers1.arg1.firmName
                ,inviteUsers1.arg1.fromEmail
                ,inviteUsers1.arg1.replyToEmail
                ,inviteUsers1.arg1.subject
                ,inviteUsers1.arg1.template);
            }
            else if (inviteUsers1.arg1.clientList == null)
            {
                response.message = "List of Clients to Invite is null.";
            }
            else if (inviteUsers1.arg1.clientList.Length == 0)
            {
                response.message = "List of Clients to Invite is empty.";
            }
             // At this point we shoud have a reasonably complete request so go ahead and return success.
            else
            {
                // Success only makes a fresh request id; nothing is stored or sent.
                response.requestId = System.Guid.NewGuid().ToString();
                response.status = "REQUESTQUEUED";
                response.message = "Request is processed and Queued.";
            }
            return response;
       }

        #endregion

        #region IDESService Members

        /// <summary>
        /// Returns the jobs that match all three filters, each filter being optional when null.
        /// </summary>
        desJobVO[] IDESService.GetJobUpdate(getJobUpdate getJobUpdate1)
        {
            // The timer is paused so no tick changes job statuses while the list is read.
            processTimer.Stop();
            try
            {
                List<desJobVO> result;
                lock (DESMockDataStore._CriticalLock)
                {
                    result = new List<desJobVO>();
                    foreach (desJobVO job in DESMockDataStore.JobList.Values)
                    {
                        if (JobMatchList(job.client.acsClientId, getJobUpdate1.arg1.acsClientIds)
                        && JobMatchList(job.entityId, getJobUpdate1.arg1.jobIds)
                        && JobMatchList(job.jobStatus, getJobUpdate1.arg1.statusList))
                        {
                            result.Add(job);
                        }
                    }
                    return result.ToArray();
                }
            }
            finally
            {
                processTimer.Start();
            }
        }

        submitJobResponse IDESService.SubmitJob(submitJob submitJob1)
        {
            processTimer.Stop();
            try
            {
                lock (DESMockDataStore._CriticalLock)
                {
                    // Build the mock job
                    desJobVO mockJob = new desJobVO();
                    mockJob.client = new desFirmClientVO();
                    mockJob.client.acsClientId = submitJob1.arg1.acsClientId;
                    mockJob.client.firmId = submitJob1.arg0.ACSFirmId;
                    mockJob.adapterId = submitJob1.arg1.adapterId;
                    mockJob.applicationId = submitJob1.arg1.appId;
                    // A new GUID is the job id and the key in the job list, so Add cannot hit a
                    // duplicate key.
                    mockJob.entityId = System.Guid.NewGuid().ToString();
                    // Every new job starts as ACCEPTEDBYDES and reaches SUBMITTED on the next
                    // timer tick.
                    mockJob.jobStatus = DESJobStatus.ACCEPTEDBYDES.ToString();
                    mockJob.jobExtraInformation = submitJob1.arg1.extraJobInfo;
                    mockJob.inputDocs = submitJob1.arg1.docList;
                    mockJob.desSubmittedTime = DateTime.Now.ToUniversalTime();
                    mockJob.desSubmittedTimeSpecified = true;
                    Trace.WriteLine("DES Mock Service : Adding job id " + mockJob.entityId);
                    DESMockDataStore.JobList.Add(mockJob.entityId, mockJob);
                    submitJobResponse retVal = new submitJobResponse();
                    retVal.@return = mockJob;

                    return retVal;
                }
            }
            finally
            {
                processTimer.Start();
            }
        }

        markJobsDownloadedResponse IDESService.MarkJobsDownloaded(markJobsDownloaded markJobsDownloaded1)
        {
            markJobsDownloadedResponse response = new markJobsDownloadedResponse();
            // NOP
            return response;
        }

        inviteUsersResponse IDESService.InviteUsers(inviteUsers inviteUsers1)
        {
            processTimer.Stop();
            try
            {
                lock(DESMockDataStore._CriticalLock)
                {
                    inviteUsersResponse response = new inviteUsersResponse(); 
                    response.@return = validateInviteUsers(inviteUsers1);
                    // The prefix marks the message as coming from this mock for both failed and
                    // queued responses.
                    response.@return.message = "(DESMockService) " + response.@return.message;
                    return response;
                }
            }
            finally
            {
                 processTimer.Start();
            }
            
        }

        #endregion
    }
}
