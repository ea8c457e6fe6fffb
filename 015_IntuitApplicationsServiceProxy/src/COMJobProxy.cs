/*
 * Exposes an IJobProxy to COM through a class with a fixed GUID and no class interface, passing
 * every scalar property through to the wrapped job. ExtraInfo and ResultDocuments are also reached
 * through key, count and index members. Each result document comes back wrapped in a new
 * COMDocumentProxy. getNativeInterface returns the wrapped job, so .NET code can hand it back to
 * the service.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Collections;
using Intuit.Applications.ServiceProxy;
using Intuit.Applications.ServiceProxy.ACS;

namespace Intuit.Applications.ServiceProxy
{
    [ComVisible(true)]
	[Guid("1E637034-6879-4535-A6CE-2C6C366BD05E")]
    [ComSourceInterfaces(typeof(ICOMJobProxy))]
	[ClassInterface(ClassInterfaceType.None)]
	public class COMJobProxy : ICOMJobProxy
    {
        /// <summary>
        /// The job all members forward to; it is set once in the constructor and never replaced.
        /// </summary>
        private IJobProxy m_JP;
        public COMJobProxy(IJobProxy JP)
        {
            m_JP = JP;
        }


        #region ICOMJobProxy Members

        /// <summary>
        /// Uses the dictionary indexer, so a key that is absent throws KeyNotFoundException instead
        /// of returning null.
        /// </summary>
        public string getExtraInfo(string key)
        {
        	return m_JP.ExtraInfo[key];
        }

        public string JobId
        {
            get { return m_JP.JobId; }
            set { m_JP.JobId = value;}
        }

        public string ClientId
        {
            get { return m_JP.ClientId; }
            set { m_JP.ClientId = value;}
        }

        public string EngagementId
        {
            get{return m_JP.EngagementId;}
            set{m_JP.EngagementId = value;}
        }

        public string ProcessingType
        {
        	get{return m_JP.ProcessingType;}
        	set{m_JP.ProcessingType = value;}
        }

        public DESJobStatus Status
        {
            get { return m_JP.Status; }
            set { m_JP.Status = value; }
        }

        public DateTime SubmittedTime
        {
            get { return m_JP.SubmittedTime; }
            set { m_JP.SubmittedTime = value; }
        }

        public int ErrorCode
        {
            get { return m_JP.ErrorCode; }
            set { m_JP.ErrorCode = value; }
        }

        public int TryCount
        {
            get { return m_JP.TryCount; }
            set { m_JP.TryCount = value; }
        }

        /// <summary>
        /// This is a property despite the get prefix. It pairs with getResultDocument, whose valid
        /// indexes run from 0 to this count minus one.
        /// </summary>
        public int getResultDocumentCount
        {
            get{return m_JP.ResultDocuments.Count;}
        }

        public ICOMDocumentProxy getResultDocument(int index)
        {
        	// Builds a new wrapper on each call, so two calls with the same index give distinct
        	// COM objects over one document. An index out of range throws from the list.
        	return new COMDocumentProxy(m_JP.ResultDocuments[index]);
        }
        
    	public IList<IDocumentProxy> InputDocuments
        {
            get { return m_JP.InputDocuments; }
        }

        public IList<IDocumentProxy> ResultDocuments
        {
            get { return m_JP.ResultDocuments;}
        }

        /// <summary>
        /// Returns the wrapped job itself, not a copy, so changes made through it show up in this
        /// wrapper.
        /// </summary>
        public IJobProxy getNativeInterface
        {
            get{return m_JP;}
        }
        #endregion
    }
}
