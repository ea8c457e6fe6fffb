/*
 * Event arguments wrapping a job data string, fixed at construction and readable only within the
 * same assembly.
 */
using System;

namespace Intuit.Applications.OBIR
{
    public class JobEventArgs : EventArgs
    {
        private readonly string m_jobData;

        public JobEventArgs(string jobData)
        {
            m_jobData = jobData;
        }
        internal string JobData
        {
            get { return m_jobData; }
        }
    }
}
