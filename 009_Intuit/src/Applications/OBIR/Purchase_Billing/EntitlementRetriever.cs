/*
 * Looks up a customer's entitlement record and copies its stored fields onto a new
 * EntitlementInformation. Query checks the customer ID, creates the object with that ID and hands
 * it to GetEntitlement, which fills it in place. Query returns the object when a record exists and
 * null when none does. Lookup or conversion errors are not thrown out of Query; they set the
 * object's Status to Fail.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using Intuit.Applications.OBIR.API;

namespace Intuit.Applications.OBIR.Purchase_Billing {
    /// <summary>
    /// EntitlementRetriever.
    /// </summary>
    class EntitlementRetriever : PurchaseQuickBase {


        #region Private Methods

        /// <summary>
        /// Gets the entitlement.
        /// </summary>
        /// <param name="customerID">The customer ID.</param>
        /// <returns><c>false</c> if no entitlement record exists; otherwise <c>true</c>.</returns>
        private bool GetEntitlement(string customerID, EntitlementInformation ei) {
            try {
                SortedList[] records;
                SortedList fieldName;
                // Exact-match query on the customer ID against field "6"; UpdateEntitlement in
                // ProductBuyer builds the same query.
                string queryString = QueryExpression("6", customerID, QueryCompare.Is);
                QBClient.DoQuery(AppConfigSettings.EntitlementDbId, queryString, out records, out fieldName);
                #region Check for 1 and only 1 record
                // A null or empty result is the only path that returns false, which Query turns
                // into null.
                if ((records == null) || records.Length == 0) {
                    return false;
                    }
                else if (records.Length > 1) {
                    // More than one match is an error, but the throw lands in the catch below, so
                    // the caller sees Status Fail rather than an exception.
                    throw new Exception(string.Format("Recieved {0} records when 1 was expected.", records.Length));
                    }
                #endregion
                SortedList record = records[0];
                // Guards against the query handing back a different customer's record.
                if ((string)record[cCustomerIDField] != customerID) {
                    throw new Exception("The customer record returned was not the expected entitlement record.");
                    }                
                ei.DemoLimit = Convert.ToInt32(record[cDemoLimitField]);
                DateTime dtDate = Convert.ToDateTime(record[cEntitlementDateField]);
                // A stored value that converts to DateTime.MinValue leaves EntitlementDate null.
                if (dtDate != DateTime.MinValue) {
                    ei.EntitlementDate = dtDate.ToShortDateString();
                    }
                ei.AcceptedEULA = Convert.ToBoolean(record[cAcceptedEULAField]);
                // Case-insensitive parse of the stored state name; an unknown name throws and ends
                // in the catch with Status Fail.
                ei.EntitlementState = (EntitlementState)Enum.Parse(typeof(EntitlementState), (string)record[cEntitlementField], true);
                ei.DemosLeft = Convert.ToInt32(record[cDemosLeftField]);
                ei.RecordID = Convert.ToInt32(record[cRecordIDField]);
                }
            catch (Exception e) {
                ei.Status = PurchaseBillingStatus.Fail;
                ei.StatusMessage = "Unable to retrieve entitlement.\n" + e.Message;
                }
            // Reached after success and after a caught error alike, so true only means a record
            // was returned; callers must still check Status.
            return true;
            }
        #endregion

        public EntitlementInformation Query(string customerID) {
            #region Validate arguments
            ValidateArg(customerID, "QueryEntitlementInfo", cCustomerIDField);
            #endregion
            EntitlementInformation ei = new EntitlementInformation();
            ei.CustomerID = customerID;
            return GetEntitlement(customerID, ei) ? ei : null;
            }

        }
    }
