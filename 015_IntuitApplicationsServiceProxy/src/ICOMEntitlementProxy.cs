/*
 * Declares the dual COM interface for an entitlement, with a fixed GUID. It matches
 * IEntitlementProxy member for member, and Activities stays a generic IList of IActivityProxy
 * rather than COM wrappers.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Runtime.InteropServices;
using Intuit.Applications.ServiceProxy.ACS;

namespace Intuit.Applications.ServiceProxy
{
    [Guid("E9E04FF5-F585-48b2-A9BF-19B3FC39D68C")]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    [ComVisible(true)]
    public interface ICOMEntitlementProxy
    {
        string EntitlementId { get; set; }
        acsEntitlementState EntitlementState { get; set; }
        DateTime StartDate { get; set; }
        string OrderNumber { get; set; }
        string ContractId { get; set; }
        DateTime ContractChangeDate { get; set; }
        int Duration { get; set; }
        acsContractState ContractState { get; set; }
        IList<IActivityProxy> Activities { get; }
    }
}
