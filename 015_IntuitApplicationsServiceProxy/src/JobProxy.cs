/*
 * Holds a client-side snapshot of a DES job, filled either from the service's desJobVO or from
 * another IJobProxy. Each CopyFrom overwrites every scalar field and clears then refills the
 * extra-info dictionary and both document lists, so a proxy can be refreshed again and again
 * without stale entries piling up. The three collections are created once and exposed through
 * get-only properties, so callers holding a reference to one see each refresh.
 */
using System;
using System.Collections.Generic;
using Intuit.Applications.ServiceProxy.DES;

namespace Intuit.Applications.ServiceProxy
{
    class JobProxy : IJobProxy
    {
        private IDictionary<string, string> _ExtraInfo = new Dictionary<string, string>();
        private IList<IDocumentProxy> _InputDocuments = new List<IDocumentProxy>();
        private IList<IDocumentProxy> _ResultDocuments = new List<IDocumentProxy>();

        public JobProxy()
        {
        }

        #region private helper methods

        /// <summary>
        /// Maps the service's status string to the enum; this Enum.Parse overload is
        /// case-sensitive, so "SUBMITTED" yields SUBMITTED while "Submitted", null or an unknown
        /// name all land in the catch and give NONE.
        /// </summary>
        private DESJobStatus DESStatusToStatusEnum(string status)
        {
            try
            {
                return (DESJobStatus)Enum.Parse(typeof(DESJobStatus), status);
            }
            catch
            {
                return DESJobStatus.NONE;
            }
        }

        #endregion
        #region IJobProxy Members

        public void CopyTo(desJobVO jobVO)
        {
            throw new NotImplementedException("IJobProxy.CopyTo not currently implemented.");
        }

        /// <summary>
        /// Normalizes the wire object: null strings become string.Empty, ErrorCode and TryCount are
        /// taken only when their Specified flags are set and otherwise become 0, and an unspecified
        /// submit time becomes default(DateTime) rather than a converted value.
        /// </summary>
        public void CopyFrom(desJobVO jobVO)
        {
            JobId = jobVO.entityId != null ? jobVO.entityId : string.Empty;
            ClientId = jobVO.client != null ? jobVO.client.acsClientId : string.Empty;
            EngagementId = jobVO.acsEngagementId != null ? jobVO.acsEngagementId : string.Empty;
            ProcessingType = jobVO.processingType != null ? jobVO.processingType : string.Empty;
            Status = DESStatusToStatusEnum(jobVO.jobStatus);
            ErrorCode = jobVO.errorCodeSpecified ? jobVO.errorCode : 0;
            TryCount = jobVO.tryCountSpecified ? jobVO.tryCount : 0;
            // The proxy holds local time; for example a UTC value of 12:00 becomes 07:00 on a
            // machine five hours behind UTC.
            SubmittedTime = jobVO.desSubmittedTimeSpecified ? jobVO.desSubmittedTime.ToLocalTime() : new DateTime();
           
            ExtraInfo.Clear();
            if (jobVO.jobExtraInformation != null)
            {
                string key = null;
                foreach (desJobExtraInfoVO extraInfo in jobVO.jobExtraInformation)
                {
                    key = extraInfo.configName;
                    // When several entries share a configName, the first one wins and later ones
                    // are skipped instead of throwing on a duplicate Add.
                    if (!ExtraInfo.ContainsKey(key))
                    {
                        ExtraInfo.Add(key, extraInfo.configValue);
                    }
                }
            }

            InputDocuments.Clear();
            if (jobVO.inputDocs != null)
            {
                foreach (desInputDocVO inputDoc in jobVO.inputDocs)
                {
                    IDocumentProxy docProxy = new DocumentProxy();
                    docProxy.DocumentId = inputDoc.entityId != null ? inputDoc.entityId : string.Empty;
                    docProxy.FileName = inputDoc.name != null ? inputDoc.name : string.Empty;
                    docProxy.Size = inputDoc.docSize;
                    docProxy.MimeType = inputDoc.mimeType != null ? inputDoc.mimeType : string.Empty;
                    InputDocuments.Add(docProxy);
                }
            }

            ResultDocuments.Clear();
            if (jobVO.resultDocs != null)
            {
                foreach (desResultDocVO resultDoc in jobVO.resultDocs)
                {
                    IDocumentProxy docProxy = new DocumentProxy();
                    docProxy.DocumentId = resultDoc.entityId != null ? resultDoc.entityId : string.Empty;
                    docProxy.FileName = resultDoc.name != null ? resultDoc.name : string.Empty;
                    // Result sizes are narrowed with Convert.ToInt32, which throws
                    // OverflowException for a size outside the int range instead of wrapping
                    // around.
                    docProxy.Size = Convert.ToInt32(resultDoc.docSize);
                    docProxy.MimeType = resultDoc.mimeType != null ? resultDoc.mimeType : string.Empty;
                    ResultDocuments.Add(docProxy);
                }
            }
        }

        /// <summary>
        /// Copies values as they are, with no null-to-empty normalization; documents are rebuilt as
        /// new DocumentProxy objects, so the two proxies do not share document instances. Copying a
        /// proxy onto itself leaves its collections empty, because each one is cleared before it is
        /// read.
        /// </summary>
        public void CopyFrom(IJobProxy jobProxy)
        {
            JobId = jobProxy.JobId;
            ClientId = jobProxy.ClientId;
            EngagementId = jobProxy.EngagementId;
            ProcessingType = jobProxy.ProcessingType;
            Status = jobProxy.Status;
            ErrorCode = jobProxy.ErrorCode;
            TryCount = jobProxy.TryCount;
            SubmittedTime = jobProxy.SubmittedTime;
            
            ExtraInfo.Clear();
            string value = null;
            // Keys are unique in the source dictionary, so Add cannot meet a duplicate in the
            // freshly cleared target.
            foreach (string key in jobProxy.ExtraInfo.Keys)
            {
                if (jobProxy.ExtraInfo.TryGetValue(key, out value))
                {
                    ExtraInfo.Add(key, value);
                }
            }

            InputDocuments.Clear();
            IDocumentProxy inputDocProxy = null;
            foreach (IDocumentProxy inputDocument in jobProxy.InputDocuments)
            {
                inputDocProxy = new DocumentProxy();
                inputDocProxy.DocumentId = inputDocument.DocumentId;
                inputDocProxy.FileName = inputDocument.FileName;
                inputDocProxy.Size = inputDocument.Size;
                inputDocProxy.MimeType = inputDocument.MimeType;
                InputDocuments.Add(inputDocProxy);
            }

            ResultDocuments.Clear();
            IDocumentProxy resultDocProxy = null;
            foreach (IDocumentProxy resultDocument in jobProxy.ResultDocuments)
            {
                resultDocProxy = new DocumentProxy();
                resultDocProxy.DocumentId = resultDocument.DocumentId;
                resultDocProxy.FileName = resultDocument.FileName;
                resultDocProxy.Size = resultDocument.Size;
                resultDocProxy.MimeType = resultDocument.MimeType;
                ResultDocuments.Add(resultDocProxy);
            }
        }

        public string JobId
        {
            get;
            set;
        }

        public string ClientId 
        {
            get;
            set;
        }

        public string EngagementId
        {
            get;
            set;
        }

        public string ProcessingType 
        {
            get;
            set;
        }

        public DESJobStatus Status
        {
            get;
            set;
        }

        public DateTime SubmittedTime
        {
            get;
            set;
        }

        public int ErrorCode 
        {
            get;
            set;
        }

        public int TryCount 
        {
            get;
            set;
        }

        /// <summary>
        /// Get-only: callers can edit the dictionary's contents but cannot put another instance in
        /// its place, which is what lets CopyFrom clear and refill it in place.
        /// </summary>
        public IDictionary<string, string> ExtraInfo
        {
            get
            {
                return _ExtraInfo;
            }
        }

        public IList<IDocumentProxy> InputDocuments
        {
            get
            {
                return _InputDocuments;
            }
        }

        public IList<IDocumentProxy> ResultDocuments
        {
            get
            {
                return _ResultDocuments;
            }
        }
        #endregion
    }
}
