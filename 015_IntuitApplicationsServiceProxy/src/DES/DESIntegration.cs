using System;
using System.Collections.Generic;
using System.Collections;

using Intuit.Applications.ServiceProxy.ACS;

namespace Intuit.Applications.ServiceProxy.DES
{
    /// <summary>
    /// Main interface to the DES Service.  DES Integration provides 
    /// convenience methods to manage DES jobs.
    /// </summary>
    internal class DESIntegration
    {
        /// <summary>
        /// Captured once in the constructor. DESServiceFactory.Service builds a new service object
        /// on every read.
        /// </summary>
        private IDESService _Service;

        /// <summary>
        /// Decides how the downloaded-job list is folded into the main status list in
        /// ReconcileJobList.
        /// </summary>
        private enum JobReconcileState
        {
            None = 0,
            Merge = 1,
            Overwrite = 2,
            Remove = 3
        }

        /// <summary>
        /// ACS GetSessionContext delegate implementor.
        /// </summary>
        public event ACSGetSessionContextEventHandler GetSessionContext;

        /// <summary>
        /// Constructor
        /// </summary>
        public DESIntegration()
        {
            _Service = DESServiceFactory.Service;
        }

        /// <summary>
        /// Gets the session context for ACS.
        /// </summary>
        private acsSessionContextDTO SessionContext
        {
            get
            {
                // The owner must attach a handler before any DES call, or every call fails here.
                if (GetSessionContext == null)
                {
                    throw new ArgumentNullException("GetSessionContext", "Error getting the DES session context.  The event handler is invalid or missing.");
                }

                ACS.acsSessionContextDTO sessionContext = GetSessionContext();
                if (sessionContext == null)
                {
                    throw new ArgumentNullException("GetSessionContext", "Error getting the ACS session context.  ACS Integration returned an invalid or missing session object.");
                }
                // The ACS and DES session DTOs are distinct types, so the fields are copied one by
                // one. A field added to the DTO must also be copied here, or it will not reach
                // DES.
                acsSessionContextDTO sessionConextDTO = new acsSessionContextDTO();

                sessionConextDTO.ACSAppId = sessionContext.ACSAppId;
                sessionConextDTO.ACSFirmId = sessionContext.ACSFirmId;
                sessionConextDTO.ACSSessionId = sessionContext.ACSSessionId;
                sessionConextDTO.ACSTicket = sessionContext.ACSTicket;
                sessionConextDTO.ACSUserId = sessionContext.ACSUserId;
                sessionConextDTO.IAMAuthId = sessionContext.IAMAuthId;
                sessionConextDTO.IAMRealmId = sessionContext.IAMRealmId;
                sessionConextDTO.IAMTicket = sessionContext.IAMTicket;
                sessionConextDTO.IAMTicketLastValidated = sessionContext.IAMTicketLastValidated;
                sessionConextDTO.IAMTicketLastValidatedSpecified = sessionContext.IAMTicketLastValidatedSpecified;
                sessionConextDTO.issued = sessionContext.issued;
                sessionConextDTO.issuedSpecified = sessionContext.issuedSpecified;

                return sessionConextDTO;
            }
        }

        #region Private Methods

        /// <summary>
        /// Helper method to populate an array of JobProxies from a array of jobs.
        /// </summary>
        /// <param name="jobDTOList">The array of jobDTO.</param>
        /// <returns>The list of job proxies.</returns>
        private IList<IJobProxy> JobsToJobProxyList(desJobVO[] jobDTOList)
        {
            IList<IJobProxy> jobList = new List<IJobProxy>();
            if (jobDTOList != null)
            {
                foreach(desJobVO job in jobDTOList)
                {
                    JobProxy jobProxy = new JobProxy();
                    jobProxy.CopyFrom(job);
                    jobList.Add(jobProxy);
                }
            }
            return jobList;
        }

        /// <summary>
        /// Helper method to propegate an array of desJobExtraInfo from a jobProxy.
        /// </summary>
        /// <param name="jobProxy">The job holding the extra info.</param>
        /// <returns>The extra info array, null if there is none.</returns>
        private desJobExtraInfoVO[] GetJobExtraInfo(IJobProxy jobProxy)
        {
            // No extra info is sent as null, not as an empty array.
            if(jobProxy.ExtraInfo.Count == 0)
            {
                return null;
            }

            List<desJobExtraInfoVO> jobExtraInfoDTOList = new List<desJobExtraInfoVO>();
            string value = null;
            desJobExtraInfoVO jobExtraInfo;
            foreach(string key in jobProxy.ExtraInfo.Keys)
            {
                // The key comes from the same dictionary, so this lookup always succeeds.
                if(jobProxy.ExtraInfo.TryGetValue(key, out value))
                {
                    jobExtraInfo = new desJobExtraInfoVO();
                    jobExtraInfo.configName = key;
                    jobExtraInfo.configValue = value;
                    jobExtraInfoDTOList.Add(jobExtraInfo);
                }
            }
            return jobExtraInfoDTOList.ToArray();
        }

        /// <summary>
        /// Helper method to propegate an array of desInputDocVO from a jobProxy.
        /// </summary>
        /// <param name="jobProxy">The job holding the input documents.</param>
        /// <returns>The input document array, null if there are none.</returns>
        private desInputDocVO[] GetJobInputDocuments(IJobProxy jobProxy)
        {
            if(jobProxy.InputDocuments.Count == 0)
            {
                return null;
            }
            List<desInputDocVO> docList = new List<desInputDocVO>();
            desInputDocVO doc;
            foreach (IDocumentProxy inputDoc in jobProxy.InputDocuments)
            {
                doc = new desInputDocVO();
                (inputDoc as DocumentProxy).CopyTo(doc);
                docList.Add(doc);
            }
            return docList.ToArray();
        }

        /// <summary>
        /// Helper method to create an array from a list of strings.
        /// </summary>
        /// <param name="list">The list to convert.</param>
        /// <returns>An array of strings.</returns>
        private string[] CreateArrayFromList(IList<string> list)
        {
            // Null and empty lists both map to null, so the service never receives an empty array.
            if (list == null || list.Count == 0)
            {
                return null;
            }
            string[] value = new string[list.Count];
            for (int index = 0; index < list.Count; index++)
            {
                value[index] = list[index];
            }
            return value;
        }

        /// <summary>
        /// Helper method to execute the DTO job status query.
        /// </summary>
        /// <param name="statusQuery">The query to execute.</param>
        /// <returns>A list of job proxies.</returns>
        private IList<IJobProxy> ExecuteGetJobStatuses(IStatusQueryProxy statusQuery)
        {
            getJobUpdate request = new getJobUpdate();
            request.arg0 = SessionContext;

            // Build the query
            desJobQueryVO query = new desJobQueryVO();
            query.acsFirmId = request.arg0.ACSFirmId;
            bool allStatusNotDownloaded = false;
            List<string> statusList = new List<string>();
            // An exact ALL_STATUS_NOT_DOWNLOADED sends no status filter and leaves jobDownloaded
            // unset.
            if (statusQuery.Status == DESJobStatus.ALL_STATUS_NOT_DOWNLOADED)
            {
                allStatusNotDownloaded = true;
            }
            else if ((DESJobStatus.DOWNLOADED & statusQuery.Status) == DESJobStatus.DOWNLOADED)
            {
                // A downloaded job is queried as RECEIVEDRESULTS with the downloaded flag set.
                query.jobDownloaded = true;
                statusList.Add(DESJobStatus.RECEIVEDRESULTS.ToString());
                allStatusNotDownloaded = true;
            }
            else
            {
                query.jobDownloaded = false;
                Array descValues = System.Enum.GetValues(typeof(DESJobStatus)); 
                foreach(DESJobStatus descValue in descValues)
                {
                    // This keeps every enum value whose bits are all contained in the requested
                    // status.
                    if((descValue != DESJobStatus.ALL_STATUS_NOT_DOWNLOADED) && ((descValue & statusQuery.Status) == descValue))
                    {
                        statusList.Add(descValue.ToString());
                    }
                }
                // When no status matches, the flag stays false and no service call is made. The
                // result is then an empty list.
                allStatusNotDownloaded = statusList.Count > 0;
            }
            query.statusList = CreateArrayFromList(statusList);
            query.acsClientIds = CreateArrayFromList(statusQuery.ClientIds);
            query.jobIds = CreateArrayFromList(statusQuery.JobIds);
            if(statusQuery.AdapterIds.Count ==0)
            {
                // This writes the default adapter into the caller's query, so the caller's
                // AdapterIds list is changed.
                statusQuery.AdapterIds.Add(ServiceProxyFactory.Settings.DESAdapterId);
            }
            query.desAdapterId = CreateArrayFromList(statusQuery.AdapterIds);

            request.arg1 = query;

            // execute the query.
            desJobVO[] jobDTOList = null;
            // This flag decides whether the service is called at all.
            if (allStatusNotDownloaded)
            {
                jobDTOList = _Service.GetJobUpdate(request);
            }
            return JobsToJobProxyList(jobDTOList);
        }

        /// <summary>
        /// Helper method to get a job by id from list.
        /// </summary>
        /// <param name="job">The job whose id to look for.</param>
        /// <param name="jobList">The list to look in.</param>
        /// <returns>A job, null if the job was not found.</returns>
        private IJobProxy GetJobFromList(IJobProxy job, IList<IJobProxy> jobList)
        {
            if (jobList == null || job == null)
            {
                return null;
            }
            foreach (IJobProxy existingJob in jobList)
            {
                if (existingJob.JobId == job.JobId)
                {
                    return existingJob;
                }
            }
            return null;
        }


        /// <summary>
        /// Helper method to merge the destination job list with the source job list using the specified state.
        /// </summary>
        /// <param name="sourceJobs">The entities to reconcile from.</param>
        /// <param name="destinationJobs">The entities to reconcile to.</param>
        /// <param name="state">The state used to reconcile the entities.</param>
        /// <returns>The resulting list.</returns>
        private IList<IJobProxy> ReconcileJobList(IList<IJobProxy> sourceJobs, IList<IJobProxy> destinationJobs, JobReconcileState state)
        {
            // if source items is null then return the destination list
            if (sourceJobs == null)
            {
                // A null source leaves the destination as is, or replaces a null destination with
                // an empty list.
                if (destinationJobs == null)
                {
                    return new List<IJobProxy>();
                }
                return destinationJobs;
            }

            // if the destination list is null create one
            if (destinationJobs == null)
            {
                // The destination list is modified in place and returned.
                destinationJobs = new List<IJobProxy>();
            }

            IJobProxy existingJob = null;
            // go through all source entities.
            foreach (IJobProxy job in sourceJobs)
            {
                // Reconcile using state.
                switch (state)
                {
                    case JobReconcileState.Merge:
                        {
                            // No duplicate checking, just add the source to the destination.
                            destinationJobs.Add(job);
                            break;
                        }
                    case JobReconcileState.Overwrite:
                        {
                            // Get an existing entity from the destination list.
                            existingJob = GetJobFromList(job, destinationJobs);

                            // if the entity exists then remove the entity from the destination.
                            if (existingJob != null)
                            {
                                // Only the first job with a matching JobId is removed. The
                                // replacement goes to the end, so the order changes.
                                destinationJobs.Remove(existingJob);
                            }

                            // add the source entity to the destination.
                            destinationJobs.Add(job);
                            break;
                        }
                    case JobReconcileState.Remove:
                        {
                            // Get an existing entity from the destination list.
                            existingJob = GetJobFromList(job, destinationJobs);

                            // if the entity exists then remove the entity from the destination.
                            if (existingJob != null)
                            {
                                destinationJobs.Remove(existingJob);
                            }
                            break;
                        }
                    default:
                        {
                            // failing that just add the source entity.
                            destinationJobs.Add(job);
                            break;
                        }
                }
            }
            return destinationJobs;
        }
        #endregion

        #region Public Methods

        /// <summary>
        /// Helper method to get the status of a specific job.
        /// </summary>
        /// <param name="jobId">The job to get status for.</param>
        /// <returns>The status of a job.</returns>
        /// <remarks>
        /// This is a convenience method that calls GetJobStatuses.
        /// </remarks>
        public IJobProxy GetJobStatus(string jobId)
        {
            IStatusQueryProxy statusQuery = ServiceProxyFactory.CreateStatusQuery();
            // The query filters only by this job id. If nothing comes back, a new empty job is
            // returned instead of null.
            statusQuery.JobIds.Add(jobId);
            IList<IJobProxy> jobList = GetJobStatuses(statusQuery);
            if (jobList.Count > 0)
            {
                return jobList[0];
            }
            return ServiceProxyFactory.CreateJob();
        }

        /// <summary>
        /// Helper method to get the downloaded status to a list of jobs.
        /// </summary>
        /// <param name="statusQuery">The query to exectute the request on.</param>
        /// <returns>The job status list.</returns>
        public IList<IJobProxy> GetJobStatuses(IStatusQueryProxy statusQuery)
        {
            DESJobStatus queryStatus = statusQuery.Status;

            // None means the downloaded list stays null and the main list is returned unchanged.
            JobReconcileState jobReconcileState = JobReconcileState.None;

            // Check to see if we need to handle downloaded satatus separately.
            IList<IJobProxy> jobListDownload = null;
            IList<IJobProxy> jobList = null;
            if (((DESJobStatus.DOWNLOADED & queryStatus) == DESJobStatus.DOWNLOADED) || ((DESJobStatus.DELETED & queryStatus) == DESJobStatus.DELETED) )
            {
                // With DOWNLOADED and DELETED both set, downloaded jobs replace jobs with the same
                // id. With only DOWNLOADED, they are appended. With only DELETED, same-id jobs are
                // removed from the main list.
                if (((DESJobStatus.DOWNLOADED & queryStatus) == DESJobStatus.DOWNLOADED) && ((DESJobStatus.DELETED & queryStatus) == DESJobStatus.DELETED) )
                {
                    jobReconcileState = JobReconcileState.Overwrite;
                }
                else if ((DESJobStatus.DOWNLOADED & queryStatus) == DESJobStatus.DOWNLOADED)
                {
                    jobReconcileState = JobReconcileState.Merge;
                }
                else
                {
                    jobReconcileState = JobReconcileState.Remove;
                }

                // Mutates the caller's query. On return it holds the remaining status, with
                // DOWNLOADED removed.
                statusQuery.Status = DESJobStatus.DOWNLOADED;
                jobListDownload = ExecuteGetJobStatuses(statusQuery);
                // Downloaded state just means received_results
                if (jobListDownload != null)
                {
                    foreach (IJobProxy job in jobListDownload)
                    {
                        // The service returns these as received results, so they are relabelled as
                        // DOWNLOADED.
                        job.Status = DESJobStatus.DOWNLOADED;
                    }
                }

                // remove the downloaded from the defult status.
                if ((queryStatus & DESJobStatus.DOWNLOADED) == DESJobStatus.DOWNLOADED)
                {
                    // XOR clears the bit here only because the check above guarantees that it is
                    // set.
                    queryStatus = queryStatus ^ DESJobStatus.DOWNLOADED;

                    // is this the only status to look for.
                    if (queryStatus == DESJobStatus.ALL_STATUS_NOT_DOWNLOADED)
                    {
                        // When nothing else was requested, the second query is skipped.
                        return jobListDownload;
                    }
                }
            }

            statusQuery.Status = queryStatus;
            jobList = ExecuteGetJobStatuses(statusQuery);

            return ReconcileJobList(jobListDownload, jobList, jobReconcileState);
        }

        /// <summary>
        /// Submits a job to DES.
        /// </summary>
        /// <param name="jobProxy">The job to submit.</param>
        /// <returns>The result of the transaction.</returns>
        public IJobProxy SubmitJob(IJobProxy jobProxy)
        {
            // Read once, so the firm id in the job and the session sent as arg0 come from the same
            // context.
            acsSessionContextDTO sessionContext = SessionContext;

            desJobCreationVO job = new desJobCreationVO();
            job.acsFirmId = sessionContext.ACSFirmId;
            job.acsClientId = jobProxy.ClientId;
            // The adapter and app ids always come from settings, never from the job proxy.
            job.adapterId = ServiceProxyFactory.Settings.DESAdapterId;
            job.appId = ServiceProxyFactory.Settings.ACSAppId;
            job.acsEngagementId = jobProxy.EngagementId;
            job.extraJobInfo = GetJobExtraInfo(jobProxy);
            job.docList = GetJobInputDocuments(jobProxy);

            submitJob request = new submitJob();
            request.arg0 = sessionContext;
            request.arg1 = job;

            submitJobResponse response = _Service.SubmitJob(request);
            JobProxy responseProxy = new JobProxy();
            responseProxy.CopyFrom(response.@return);
            return responseProxy;
        }

        /// <summary>
        /// Marks a list of jobs as downloaded.
        /// </summary>
        /// <param name="jobIds">The ids of the jobs too mark.</param>
        public void MarkJobDownloaded(IList<string> jobIds)
        {
            // A null list throws. An empty list is sent as a null array.
            if (jobIds == null)
            {
                throw new ArgumentException("Error marking jobs downloaded from DES.  The job Ids are invalid or missing.", "jobIds");
            }

            // ***Backdoor going on here, there is no actual way to update a job status from insode IDP.
            // Therefore, we call the web service to set the job downloaded flag.  The job itself still
            // has the ADAPTER_RESULTS_RECEIVED flag, but the job downloaded flag is now set in tandum.
            // For now this is an acceptable process.

            markJobsDownloaded request = new markJobsDownloaded();
            request.arg0 = SessionContext;
            request.arg1 = CreateArrayFromList(jobIds);

            _Service.MarkJobsDownloaded(request);
        }


        /// <summary>
        /// Invites users to use the specified program and client.
        /// </summary>
        /// <param name="inviteProxy">The users, program, and client information.</param>
        /// <returns>The invitee list and the datestamp limiter.</returns>
        public IInviteUsersResponseProxy InviteUsers(IInviteProxy inviteProxy)
        {

            // Read once, so the mailer firm id and arg0 match. The invite proxy must be an
            // InviteProxy for the CopyTo cast to work.
            acsSessionContextDTO sessionContext = SessionContext;
            desMailerRequestVO mailerRequest = new desMailerRequestVO();
            mailerRequest.firmId = sessionContext.ACSFirmId;

            // Copy in all the users and client information.
            (inviteProxy as InviteProxy).CopyTo(mailerRequest);

            inviteUsers request = new inviteUsers();
            request.arg0 = sessionContext;
            request.arg1 = mailerRequest;

            desMailerResponseVO response = _Service.InviteUsers(request).@return;

            // Prepare outbound responce
            InviteUsersResponseProxy responseProxy = new InviteUsersResponseProxy();
            responseProxy.CopyFrom(response);
            return responseProxy;
        }
        #endregion

    }
}
