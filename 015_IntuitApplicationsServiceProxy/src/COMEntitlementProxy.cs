/*
 * Wraps an IEntitlementProxy so COM clients can use an entitlement: each entitlement property
 * reads and writes straight through to the wrapped object, so the wrapper keeps no copy of those
 * values. The one exception is Activities, a list the wrapper owns itself and that has no link to
 * the wrapped proxy.
 */
using System;
using System.Collections.Generic;

using System.Runtime.InteropServices;
using Intuit.Applications.ServiceProxy.ACS;
using Intuit.Applications.ServiceProxy;

namespace Intuit.Applications.ServiceProxy
{
    /// <summary>
    /// ClassInterfaceType.None suppresses the automatically generated class interface, so COM
    /// callers reach these members only through the interfaces the class implements, and the fixed
    /// Guid keeps the class's COM identity the same from build to build.
    /// </summary>
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.None)]
    [GuidAttribute("3B0CA4D1-5600-45d4-B22D-23418F0CEFD8")]
    [ComSourceInterfaces(typeof(ICOMEntitlementProxy))]
    public class COMEntitlementProxy : ICOMEntitlementProxy
    {
        private IEntitlementProxy m_EP;
        /// <summary>
        /// Kept locally and starts empty; nothing in this class fills it or keeps it in step with
        /// the wrapped proxy.
        /// </summary>
        private IList<IActivityProxy> _Activities = new List<IActivityProxy>();

        /// <summary>
        /// The wrapped proxy is stored without a null check, so a null argument only shows up as a
        /// NullReferenceException on the first property access.
        /// </summary>
        public COMEntitlementProxy(IEntitlementProxy EP)
        {
            m_EP = EP;
        }

        #region ICOMEntitlementProxy Members
        public string EntitlementId 
        { 
            get 
            { 
                return m_EP.EntitlementId; 
            } 
            set 
            { 
                m_EP.EntitlementId = value; 
            } 
        }
        public acsEntitlementState EntitlementState 
        { 
            get 
            { 
                return m_EP.EntitlementState; 
            } 
            set 
            { 
                m_EP.EntitlementState = value; 
            } 
        }
        public DateTime StartDate 
        { 
            get 
            { 
                return m_EP.StartDate; 
            } 
            set 
            { 
                m_EP.StartDate = value; 
            } 
        }
        public string OrderNumber 
        { 
            get 
            { 
                return m_EP.OrderNumber; 
            } 
            set 
            { 
                m_EP.OrderNumber = value; 
            } 
        }
        public string ContractId 
        { 
            get 
            { 
                return m_EP.ContractId; 
            } 
            set 
            { 
                m_EP.ContractId = value; 
            } 
        }
        public DateTime ContractChangeDate 
        { 
            get 
            { 
                return m_EP.ContractChangeDate; 
            } 
            set 
            { 
                m_EP.ContractChangeDate = value; 
            } 
        }
        public int Duration 
        { 
            get 
            { 
                return m_EP.Duration; 
            } 
            set 
            { 
                m_EP.Duration = value; 
            } 
        }
        public acsContractState ContractState 
        { 
            get 
            { 
                return m_EP.ContractState; 
            } 
            set 
            { 
                m_EP.ContractState = value; 
            } 
        }
        public IList<IActivityProxy> Activities 
        { 
            get 
            { 
                return _Activities; 
            } 
        }
        #endregion

    }
}
