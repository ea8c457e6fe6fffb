using System.Collections.Generic;

namespace Intuit.Applications.ServiceProxy
{
    /// <summary>
    /// Query for job statuses: the statuses to match and, optionally, the jobs, adapters and
    /// clients to restrict it to.
    /// </summary>
    public interface IStatusQueryProxy
    {
        DESJobStatus Status { get; set; }
        IList<string> JobIds { get; }
        IList<string> AdapterIds { get; }
        IList<string> ClientIds { get; }
    }

    internal class StatusQueryProxy : IStatusQueryProxy
    {
        private List<string> _JobIds = new List<string>();
        private List<string> _AdapterIds = new List<string>();
        private List<string> _ClientIds = new List<string>();

        #region IStatusQueryProxy Members

        /// <summary>
        /// ALL_STATUS_NOT_DOWNLOADED unless set.
        /// </summary>
        public DESJobStatus Status { get; set; }

        public IList<string> JobIds
        {
            get { return _JobIds; }
        }

        public IList<string> AdapterIds
        {
            get { return _AdapterIds; }
        }

        public IList<string> ClientIds
        {
            get { return _ClientIds; }
        }

        #endregion
    }
}
