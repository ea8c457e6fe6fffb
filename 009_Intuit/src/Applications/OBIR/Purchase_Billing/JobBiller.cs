/*
 * Records one billed job as a new row in the activity table, linked to the customer's entitlement
 * row through its RecordID. BillJob checks the usage data, builds a field-to-value list from the
 * entitlement and usage objects and adds the row. Insert errors are not thrown but reported
 * through usageInfo.Status and StatusMessage.
 */
using System;
using System.Collections;
using Intuit.Applications.OBIR.API;

namespace Intuit.Applications.OBIR.Purchase_Billing {
    /// <summary>
    /// JobBiller.
    /// </summary>
    internal class JobBiller : PurchaseQuickBase {

        /// <summary>
        /// Adds the billing activity.
        /// </summary>
        /// <param name="entitlementInfo">The entitlement info.</param>
        /// <param name="usageInfo">The usage info.</param>
        public void BillJob(EntitlementInformation entitlementInfo, UsageInformation usageInfo) {
            #region Validate arguments
            // usageInfo itself is checked before any of its members are read; entitlementInfo is
            // not checked here, so a null one fails inside the try and becomes Status Fail.
            ValidateArg(usageInfo, "BillJob", "bilingInfo");
            ValidateArg(usageInfo.InstanceID, "BillJob", cInstanceIDField);
            ValidateArg(usageInfo.ClientID, "BillJob", cClientIDField);
            ValidateArg(usageInfo.JobSize, "BillJob", cJobSizeField);
            ValidateArg(usageInfo.Pages, "BillJob", cPagesField);
            ValidateArg(usageInfo.Source, "BillJob", "ProductSource");
            #endregion
            try {
                #region Insert Bill Record
                SortedList fieldsIDandData = new SortedList();
                fieldsIDandData.Add(cEntitlementReferenceField, entitlementInfo.RecordID);
                fieldsIDandData.Add(cInstanceIDField, usageInfo.InstanceID);
                fieldsIDandData.Add(cSourceField, usageInfo.Source);
                fieldsIDandData.Add(cOfferingField, "Document eSort");
                fieldsIDandData.Add(cClientIDField, usageInfo.ClientID);
                fieldsIDandData.Add(cClientNameField, usageInfo.ClientName);
                fieldsIDandData.Add(cActivityTypeField, usageInfo.ActivityType);
                // The recorded mode comes from the remaining demo count alone: DemosLeft 3 records
                // Demo, while 0 or a negative value records Licensed.
                fieldsIDandData.Add(cModeField, entitlementInfo.DemosLeft > 0 ? EntitlementState.Demo : EntitlementState.Licensed);
                fieldsIDandData.Add(cJobSizeField, usageInfo.JobSize);
                fieldsIDandData.Add(cPagesField, usageInfo.Pages);
                fieldsIDandData.Add(cUploadDurationField, usageInfo.UploadDuration);
                QBClient.AddRecord(AppConfigSettings.ActivityDbId, fieldsIDandData);
                #endregion
                
                }
            catch(Exception e) {
                // PurchaseController.BillJob returns usageInfo.Status == Success, so this status
                // is the caller's only failure signal.
                usageInfo.Status = PurchaseBillingStatus.Fail;
                usageInfo.StatusMessage = "Unable to add billing activity.\n" + e.Message;
                }
            }
        }
    }
