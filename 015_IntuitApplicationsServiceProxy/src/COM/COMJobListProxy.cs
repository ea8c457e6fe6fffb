/*
 * Shows a list of job proxies to COM callers as a count plus indexed access, wrapping a job in a
 * new COMJobProxy each time one is fetched. The list is kept by reference, not copied, so changes
 * to it appear here, and getNativeInterface gives back that same list.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace Intuit.Applications.ServiceProxy.COM
{
    /// <summary>
    /// COM view of a job list; jobs are reached by count and index because COM callers cannot use
    /// IList generics.
    /// </summary>
    [Guid("C6FC5692-CF31-4AA8-83B2-98F799EAC3F5")]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    [ComVisible(true)]
    public interface ICOMJobListProxy
    {
        int getJobCount { get; }
        ICOMJobProxy getJob(int index);
        IList<IJobProxy> getNativeInterface { get; }
    }

    [Guid("76F0E10D-DB36-4C82-A5EB-5B924230F5B4")]
    [ComVisible(true)]
    [ComSourceInterfaces(typeof(ICOMJobListProxy))]
    [ClassInterface(ClassInterfaceType.None)]
    public class COMJobListProxy : ICOMJobListProxy
    {
        private IList<IJobProxy> m_JL;

        public COMJobListProxy(IList<IJobProxy> JL)
        {
            this.m_JL = JL;
        }

        public int getJobCount
        {
            get { return m_JL.Count; }
        }

        public ICOMJobProxy getJob(int index)
        {
            // Index runs from 0 to getJobCount - 1, and the list's own indexer decides what
            // happens outside that range. Each call gives a separate wrapper over the same job.
            return new COMJobProxy(m_JL[index]);
        }

        public IList<IJobProxy> getNativeInterface
        {
            get { return m_JL; }
        }
    }
}
