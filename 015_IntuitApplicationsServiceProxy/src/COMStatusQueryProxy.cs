using System.Collections.Generic;


namespace Intuit.Applications.ServiceProxy
{
    /// <summary>
    /// COM wrapper that forwards everything to the wrapped status query. It stores no state of its
    /// own, so changes through either object are seen by both.
    /// </summary>
    public class COMStatusQueryProxy : ICOMStatusQueryProxy {

        private IStatusQueryProxy m_SQ;
        /// <summary>
        /// A null argument is stored as given and only fails on first member access.
        /// </summary>
        public COMStatusQueryProxy( IStatusQueryProxy SQ )
        {
               m_SQ = SQ;
        }

        #region ICOMStatusQueryProxy Members
   
        public IStatusQueryProxy getNativeInterface
        {
            get
            {
                return m_SQ;
            }
        }
        public DESJobStatus Status
        {
            get
            {
                return m_SQ.Status;
            }
            set
            {
                m_SQ.Status = value;
            }
        }
        /// <summary>
        /// Provides the count of job-ids.
        /// </summary>
        public int getJobIdsCount
        {
            get
            {
                // The count is read live from the wrapped list, so it changes as ids are added.
                return m_SQ.JobIds.Count;
                
            }
        }
        /// <summary>
        /// Provides the count of AdapterIds
        /// </summary>
        public int getAdapterIdsCount
        {
            get
            {
                return m_SQ.AdapterIds.Count;
                
            }
        }
        /// <summary>
        /// Provides the Count of ClientIds
        /// </summary>
        public int getClientIdsCount
        {
            get
            {
                return m_SQ.ClientIds.Count;            
            }
        }
        /// <summary>
        /// This method adds the AdapterId to the existing list of AdapterIds.
        /// </summary>
        /// <param name="adapterId"></param>
        public void addAdapterId(string adapterId)
        {
            // Goes through the AdapterIds property, which is the wrapped list itself, so the id
            // lands in the native query.
            AdapterIds.Add(adapterId);
        }        
        /// <summary>
        /// Returns the jobId in the index position.
        /// </summary>
        /// <param name="index"></param>
        /// <returns></returns>
        public string getJobId(int index)
        {
            // Indexes the wrapped list directly; an index outside 0 to getJobIdsCount - 1 throws
            // ArgumentOutOfRangeException.
            return m_SQ.JobIds[index];
        }
        /// <summary>
        /// Returns the AdapterId Specified by the index.
        /// </summary>
        /// <param name="index"></param>
        /// <returns></returns>
        public string getAdapterId(int index)
        {
            return m_SQ.AdapterIds[index];
        }
        /// <summary>
        /// Returns the Client Id specified by the index
        /// </summary>
        /// <param name="index"></param>
        /// <returns></returns>
        public string getClientId( int index )
        {
            return m_SQ.ClientIds[index];
        }       


        #endregion

        #region Native Interface For Internal use only

        /// <summary>
        /// Provides a reference to the JobIds.
        /// </summary>
        public System.Collections.Generic.IList<string> JobIds
        {
            get
            {
                // Returns the live list, not a copy, so callers can change the query's job ids.
                return m_SQ.JobIds;
            }
        }
        /// <summary>
        /// Provides a reference to AdapterIds.
        /// </summary>
        public System.Collections.Generic.IList<string> AdapterIds
        {
            get
            {
                return m_SQ.AdapterIds;
            }
        }
        /// <summary>
        /// provides a reference to the ClientIds
        /// </summary>
        public System.Collections.Generic.IList<string> ClientIds
        {
            get
            {
                return m_SQ.ClientIds;
            }
        }

        #endregion
    }
}
