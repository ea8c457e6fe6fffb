/*
 * Wraps an IActivityProxy for COM callers. Every property reads and writes straight through to the
 * wrapped object, which holds all the state.
 */
using System;

using Intuit.Applications.ServiceProxy.ACS;

namespace Intuit.Applications.ServiceProxy
{
    public class COMActivityProxy : ICOMActivityProxy
    {
        private IActivityProxy m_AP;
        /// <summary>
        /// The argument is stored as given, with no null check, so a null here surfaces only on the
        /// first property access.
        /// </summary>
        public COMActivityProxy(IActivityProxy AP)
        {
            m_AP = AP;
        }
        

        #region Properties

        public string ActivityId
        {
            get{ return m_AP.ActivityId;}
            set { m_AP.ActivityId = value; }
        }

        public string Description
        {
            get { return m_AP.Description; }
            set{ m_AP.Description = value;}
        }

        public string Notes
        {
            get{ return m_AP.Notes;}
            set{ m_AP.Notes = value;}
        }

        public acsOrigin Source
        {
            get { return m_AP.Source; }
            set { m_AP.Source = value; }
        }

        public acsActivityType Type
        {
            get { return m_AP.Type; }
            set { m_AP.Type = value; }
        }

        #endregion
    }
}
