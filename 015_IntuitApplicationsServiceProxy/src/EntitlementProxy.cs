/*
 * Copies an ACS entitlement DTO into a plain IEntitlementProxy object, turning null strings into
 * empty ones and unspecified numbers or dates into defaults, and building one ActivityProxy per
 * activity DTO. The properties stay at their type defaults until CopyFrom runs. Activities hands
 * out the class's own list, so later CopyFrom calls change what callers already hold.
 */
using System;
using System.Collections.Generic;
using Intuit.Applications.ServiceProxy.ACS;

namespace Intuit.Applications.ServiceProxy
{
    /// <summary>
    /// Entitlement read from ACS, copied from the ACS entitlement object.
    /// </summary>
    internal class EntitlementProxy : IEntitlementProxy
    {
        private List<IActivityProxy> _Activities = new List<IActivityProxy>();

        #region Utility Methods
        public void CopyFrom(acsEntitlementDTO entitlementDTO)
        {
            EntitlementId = entitlementDTO.entityId != null ? entitlementDTO.entityId : string.Empty;
            OrderNumber = entitlementDTO.orderNumber != null ? entitlementDTO.orderNumber : string.Empty;
            ContractId = entitlementDTO.contractId != null ? entitlementDTO.contractId : string.Empty;
            EntitlementState = entitlementDTO.entitlementState;
            ContractState = entitlementDTO.contractState;
            // The *Specified flags tell whether the service sent a value; without one, Duration is
            // 0 and the dates are default(DateTime).
            Duration = entitlementDTO.durationSpecified ? entitlementDTO.duration : 0;
            // ToLocalTime treats a value of unspecified kind as UTC, so the stored dates are
            // always local time.
            StartDate = entitlementDTO.startDateSpecified ? entitlementDTO.startDate.ToLocalTime() : new DateTime();
            ContractChangeDate = entitlementDTO.contractChangeDateSpecified ? entitlementDTO.contractChangeDate.ToLocalTime() : new DateTime();

            // Clearing first lets a repeated CopyFrom replace the activities instead of appending
            // to them.
            _Activities.Clear();
            if (entitlementDTO.activities != null)
            {
                foreach (acsActivityDTO activityDTO in entitlementDTO.activities)
                {
                    ActivityProxy activity = new ActivityProxy();
                    activity.CopyFrom(activityDTO);
                    _Activities.Add(activity);
                }
            }
        }
        #endregion

        #region IEntitlementProxy Members
        public string EntitlementId { get; set; }
        public acsEntitlementState EntitlementState { get; set; }
        public DateTime StartDate { get; set; }
        public string OrderNumber { get; set; }
        public string ContractId { get; set; }
        public DateTime ContractChangeDate { get; set; }
        public int Duration { get; set; }
        public acsContractState ContractState { get; set; }

        public IList<IActivityProxy> Activities
        {
            get { return _Activities; }
        }
        #endregion
    }
}
