/*
 * Reads a firm's billing activity in two steps. First the firm's entitlement is looked up; then
 * the activity database is queried for records that reference that entitlement's record id,
 * optionally bounded by creation date, and each record's fields are mapped into a
 * BillingInformation. The one-argument overload takes its start date from configuration and leaves
 * the end open. Malformed record values throw during that mapping.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using Intuit.Applications.OBIR.API;

namespace Intuit.Applications.OBIR.Purchase_Billing {
    /// <summary>
    /// BillingHistoryRetriever: reads the activity records billed to a firm's entitlement.
    /// </summary>
    internal class BillingHistoryRetriever : PurchaseQuickBase {

        /// <summary>
        /// Gets the billing history from the configured ActivityFilterDate, if any.
        /// </summary>
        /// <param name="customerID">The customer ID.</param>
        public List<BillingInformation> Query(string customerID) {
            DateTime startDate = DateTime.MinValue;
            if (!string.IsNullOrEmpty(AppConfigSettings.ActivityFilterDate)) {
                // The date is parsed in the current culture; text that does not parse throws
                // FormatException.
                startDate = Convert.ToDateTime(AppConfigSettings.ActivityFilterDate);
                }
            return Query(customerID, startDate, DateTime.MaxValue);
            }

        /// <summary>
        /// Gets the billing history between two dates, both included; MinValue and MaxValue leave
        /// that end open. A firm with no entitlement has no history.
        /// </summary>
        /// <param name="customerID">The customer ID.</param>
        /// <param name="startDate">The start date.</param>
        /// <param name="endDate">The end date.</param>
        public List<BillingInformation> Query(string customerID, DateTime startDate, DateTime endDate) {
            // A null or empty customer ID throws before any database lookup.
            ValidateArg(customerID, "QueryBillingHistory", cCustomerIDField);
            List<BillingInformation> history = new List<BillingInformation>();

            EntitlementInformation entitlement = new EntitlementRetriever().Query(customerID);
            if (entitlement == null) {
                return history;
                }
            // A failed lookup is surfaced as a SystemError that carries the entitlement's own
            // message.
            if (entitlement.Status != PurchaseBillingStatus.Success) {
                throw new OBIRException(OBIRExceptionType.SystemError, entitlement.StatusMessage);
                }

            // For record id 42 this gives {'Entitlement Reference'.EX.'42'}.
            string queryString = QueryExpression(cEntitlementReferenceField, entitlement.RecordID.ToString(CultureInfo.InvariantCulture), QueryCompare.Is);
            if (startDate != DateTime.MinValue) {
                // Conditions are joined by a bare "AND" with no spaces, e.g. {'Entitlement
                // Reference'.EX.'42'}AND{'1'.OAF.'yyyy-MM-dd'}. Only the day is compared, so the
                // time of day in startDate or endDate has no effect.
                queryString += "AND" + QueryExpression(cDateCreatedFID, startDate.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture), QueryCompare.OnOrAfter);
                }
            if (endDate != DateTime.MaxValue) {
                queryString += "AND" + QueryExpression(cDateCreatedFID, endDate.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture), QueryCompare.OnOrBefore);
                }

            SortedList[] records;
            SortedList fieldName;
            QBClient.DoQuery(AppConfigSettings.ActivityDbId, queryString, out records, out fieldName);
            foreach (SortedList record in records) {
                BillingInformation bi = new BillingInformation();
                // A missing field reads as null; Convert.ToDateTime turns that into
                // DateTime.MinValue.
                bi.Date = Convert.ToDateTime(record[cDateCreatedField]);
                // Parsing ignores case, so "usage" gives ActivityType.Usage; a name outside the
                // enum, or a null field, throws.
                bi.ActivityType = (ActivityType)Enum.Parse(typeof(ActivityType), (string)record[cActivityTypeField], true);
                bi.Mode = (EntitlementState)Enum.Parse(typeof(EntitlementState), (string)record[cModeField], true);
                bi.ClientID = (string)record[cClientIDField];
                bi.ClientName = (string)record[cClientNameField];
                bi.Source = (string)record[cSourceField];
                // A null field converts to 0, while non-numeric text throws FormatException.
                bi.JobSize = Convert.ToInt32(record[cJobSizeField]);
                bi.Pages = Convert.ToInt32(record[cPagesField]);
                bi.UploadDuration = Convert.ToInt32(record[cUploadDurationField]);
                history.Add(bi);
                }
            return history;
            }
        }
    }
