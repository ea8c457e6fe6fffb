using System;
using Intuit.Applications.OBIR.API;
using Intuit.Applications.OBIR.API.Views;

namespace Intuit.Applications.OBIR.Purchase_Billing {
    /// <summary>
    /// Comparisons a query expression can make.
    /// </summary>
    internal enum QueryCompare {
        Is,
        OnOrAfter,
        OnOrBefore
        }

    /// <summary>
    /// Base of the classes that read and write the purchase databases (entitlement, activity and
    /// orders tables) through the QuickBase client. Fields are named by the constants below; the
    /// FID constants are the field ids of the entitlement table (customer id is 6, accepted EULA 7).
    /// </summary>
    internal abstract class PurchaseQuickBase {

        #region Field Constants
        protected const string cRecordIDField = "Record ID#";
        protected const string cDateCreatedField = "Date Created";
        protected const string cDateCreatedFID = "1";

        // Entitlement table
        protected const string cCustomerIDField = "Customer ID";
        protected const string cAcceptedEULAField = "Accepted EULA";
        protected const string cEntitlementField = "Entitlement";
        protected const string cEntitlementEntitlementStateFID = "8";
        protected const string cEntitlementDateField = "Entitlement Date";
        protected const string cEntitlementEntitlementDateFID = "9";
        protected const string cDemoLimitField = "Demo Limit";
        protected const string cDemosLeftField = "Demos Left";

        // Activity and orders tables
        protected const string cEntitlementReferenceField = "Entitlement Reference";
        protected const string cSourceField = "Source";
        protected const string cOfferingField = "Offering";
        protected const string cInstanceIDField = "Instance ID";
        protected const string cClientIDField = "Client ID";
        protected const string cClientNameField = "Client Name";
        protected const string cActivityTypeField = "Activity Type";
        protected const string cModeField = "Mode";
        protected const string cJobSizeField = "Job Size";
        protected const string cPagesField = "Pages";
        protected const string cUploadDurationField = "Upload Duration";
        protected const string cPaymentCardholderNameField = "Payment Cardholder Name";
        protected const string cPaymentAccountNumberField = "Payment Account Number";
        protected const string cPaymentExpirationField = "Payment Expiration";
        protected const string cPaymentRoutingNumberField = "Payment Routing Number";
        protected const string cPaymentTypeField = "Payment Type";
        protected const string cPaymentAuthorizationField = "Payment Authorization";
        protected const string cPaymentAuthAmountField = "Payment Auth Amount";
        #endregion

        private const string cPurchaseDbPassword = "<purchase-db-password>";

        private QuickBaseClient _QBClient;

        /// <summary>
        /// The client of the purchase databases, signed in as the configured purchase user.
        /// </summary>
        protected QuickBaseClient QBClient {
            get {
                if (_QBClient == null) {
                    _QBClient = new QuickBaseClient(AppConfigSettings.PurchaseDbUser, cPurchaseDbPassword);
                    }
                return _QBClient;
                }
            }

        /// <summary>
        /// Throws for a missing argument or an empty string.
        /// </summary>
        /// <param name="value">The argument.</param>
        /// <param name="method">The operation it was passed to.</param>
        /// <param name="name">The argument's name.</param>
        protected static void ValidateArg(object value, string method, string name) {
            if (value == null) {
                throw new ArgumentNullException(name, string.Format("Invalid {0} passed to {1}.", name, method));
                }
            if ((value is string) && ((string)value).Length == 0) {
                throw new ArgumentException(string.Format("Empty {0} passed to {1}.", name, method), name);
                }
            }

        /// <summary>
        /// Builds one query condition, e.g. {'6'.EX.'1234'}; conditions are joined with AND.
        /// </summary>
        /// <param name="field">The field id or name.</param>
        /// <param name="value">The value compared with.</param>
        /// <param name="compare">The comparison.</param>
        protected static string QueryExpression(string field, string value, QueryCompare compare) {
            string op = (compare == QueryCompare.Is) ? "EX" : (compare == QueryCompare.OnOrAfter) ? "OAF" : "OBF";
            return string.Format("{{'{0}'.{1}.'{2}'}}", field, op, value);
            }
        }
    }
