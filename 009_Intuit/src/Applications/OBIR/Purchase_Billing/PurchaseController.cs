using System;
using System.Collections.Generic;
using System.Text;
using Intuit.Applications.OBIR.API;
using System.Xml.Serialization;
using System.Xml;
using System.IO;

namespace Intuit.Applications.OBIR.Purchase_Billing {
    /// <summary>
    /// Purchase Complete Event Args subclass to store erros.
    /// </summary>
    public class PurchaseCompleteEventArgs : EventArgs {
        /// <summary>
        /// ProductBuyer always passes null for the exception. Message is empty on success and holds
        /// the error text otherwise.
        /// </summary>
        private OBIRException _Exception;
        private string _Message = string.Empty;
        private PurchaseInformation _Info;

        /// <summary>
        /// Initializes a new instance of the <see cref="PurchaseCompleteEventArgs"/> class.
        /// </summary>
        /// <param name="e">The e.</param>
        /// <param name="msg">The MSG.</param>
        public PurchaseCompleteEventArgs(PurchaseInformation pi, OBIRException e, string msg) {            
            _Message = msg;
            _Exception = e;
            _Info = pi;
            }

        /// <summary>
        /// Gets or sets the message.
        /// </summary>
        /// <value>The message.</value>
        public string Message {
            get { return _Message; }
            set { _Message = value; }
            }

        /// <summary>
        /// Gets or sets the exception.
        /// </summary>
        /// <value>The exception.</value>
        public OBIRException Exception {
            get { return _Exception; }
            set { _Exception = value; }
            }

        /// <summary>
        /// Gets or sets the purchase information.
        /// </summary>
        /// <value>The purchase information.</value>
        public PurchaseInformation Info {
            get { return _Info; }
            set { _Info = value; }
            }
        }

    /// <summary>
    /// PurchaseController.
    /// </summary>
    public sealed class PurchaseController {

        #region Private Member Variables

        /// <summary>
        /// The Instance to PurchaseController.
        /// </summary>
        private static PurchaseController _Instance;
		#endregion

        #region Private Member Fields
        /// <summary>
        /// One instance of each worker is shared by all callers through the singleton.
        /// </summary>
        private ProductBuyer _ProductBuyer;
        private JobBiller _JobBiller;
        private EntitlementRetriever _EntitlementRetriever;
        private BillingHistoryRetriever _BillingHistoryRetriever;
        #endregion

        #region Purchase and billing publics
        /// <summary>
        /// Event raised upon event completion.
        /// </summary>
        public event EventHandler<PurchaseCompleteEventArgs> _PurchaseComplete;
        #endregion

        #region Constructor

        /// <summary>
        /// Create the singleton instance.
        /// </summary>
        private PurchaseController() {
            _ProductBuyer = new ProductBuyer();
            _JobBiller = new JobBiller();
            _EntitlementRetriever = new EntitlementRetriever();
            _BillingHistoryRetriever = new BillingHistoryRetriever();
            }
        #endregion

        #region Instance Properties
        /// <summary>
        /// Gets PurchaseController.
        /// </summary>
        private static PurchaseController Instance {
            // Created on first use; every static member goes through this instance.
            get {
                if (_Instance == null)
                    _Instance = new PurchaseController();                

                return _Instance;
                }
            }
        #endregion

        #region Purchase/billing

        /// <summary>
        /// Does the buy product.
        /// </summary>
        /// <param name="customerID">The customer ID.</param>
        /// <param name="purchaseInfo">The purchase info.</param>
        private void DoBuyProduct(string customerID, PurchaseInformation purchaseInfo) {
            // Removing before adding keeps repeated purchases from stacking handlers. Removing a
            // handler that is not subscribed does nothing.
            Instance._ProductBuyer.PurchaseComplete -= new EventHandler<PurchaseCompleteEventArgs>(OnPurchaseComplete);
            Instance._ProductBuyer.PurchaseComplete += new EventHandler<PurchaseCompleteEventArgs>(OnPurchaseComplete);
            Instance._ProductBuyer.BuyProduct(customerID, purchaseInfo);
            }

        /// <summary>
        /// Handles the PurchaseComplete event of the _ProductBuyer control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="Intuit.Applications.OBIR.Purchase_Billing.PurchaseCompleteEventArgs"/> instance containing the event data.</param>
        private void OnPurchaseComplete(object sender, PurchaseCompleteEventArgs e) {
            // Forwards the event with the ProductBuyer as sender.
            if (_PurchaseComplete != null) {
                _PurchaseComplete(sender, e);
                }
            }
        #endregion

        #region Public Methods
        /// <summary>
        /// Occurs when [purchase complete].
        /// </summary>
        public static event EventHandler<PurchaseCompleteEventArgs> PurchaseComplete {
            // The static event stores its handlers on the singleton, so they live as long as the
            // process.
            add {
                Instance._PurchaseComplete += value;
                }
            remove {
                Instance._PurchaseComplete -= value;
                }
            }
        /// <summary>
        /// Buys the product.
        /// </summary>
        /// <param name="customerID">The customer ID.</param>
        /// <param name="purchaseInfo">The purchase info.</param>
        public static void BuyProduct(string customerID, PurchaseInformation purchaseInfo) {
            #region Arg Validation
            if (purchaseInfo == null) {
                throw new ArgumentNullException("purchaseInfo", "Unable to execute BuyProduct.  Purchase information is invalid object reference.");
                }
            // The entitlement is read synchronously. Only a customer whose record exists and is in
            // Demo state may buy.
            EntitlementInformation ei = Entitlement(customerID);
            if (ei == null) {
                throw new ArgumentNullException("EntitlementState", String.Format("Unable to buy product, the entitlement entry for customer ID {0} does not exist.", customerID)); 
                }
            if (ei.EntitlementState != EntitlementState.Demo) {
                throw new ArgumentNullException("EntitlementState", String.Format("Unable to buy product, the entitlement state for customer ID {0} is already in purchased mode.", customerID));
                }
            #endregion
            // Returns before the purchase completes; subscribe to PurchaseComplete for the result.
            Instance.DoBuyProduct(customerID, purchaseInfo);
            }

        /// <summary>
        /// Starts the trial.
        /// </summary>
        /// <param name="entitlementInfo">The entitlement info.</param>
        /// <returns></returns>
        public static bool StartTrial(EntitlementInformation entitlementInfo) {
            #region Arg Validation
            if (entitlementInfo == null) {
                throw new ArgumentNullException("entitlementInfo", "Unable to execute StartTrial.  Entitlement information is invalid object reference.");
                }
            #endregion
	        Instance._ProductBuyer.StartTrial(entitlementInfo);
            // Success is judged only by the Status that StartTrial left on entitlementInfo.
            return (entitlementInfo.Status == PurchaseBillingStatus.Success);
            }  

        /// <summary>
        /// Bills the job.
        /// </summary>
        /// <param name="customerID">The customer ID.</param>
        /// <param name="usageInfo">The usage info.</param>
        /// <returns></returns>
        public static bool BillJob(string customerID, UsageInformation usageInfo) {
            #region Arg Validation
            if (usageInfo == null) {
                throw new ArgumentNullException("billingInfo", "Unable to execute BillJob.  Billing information is invalid object reference.");
                }
            #endregion
            // A customer with no entitlement record yields null here, which BillJob reports as a
            // Fail status rather than an exception.
            Instance._JobBiller.BillJob(PurchaseController.Entitlement(customerID), usageInfo);
            return (usageInfo.Status == PurchaseBillingStatus.Success);
            }

        /// <summary>
        /// Gets the entitlement.
        /// </summary>
        /// <param name="customerID">The customer ID.</param>
        /// <returns>The entitlement for the customer, if exists; otherwise null is returned.</returns>
        public static EntitlementInformation Entitlement(string customerID) {
            return Instance._EntitlementRetriever.Query(customerID);
            }

        /// <summary>
        /// Gets the billing history.
        /// </summary>
        /// <param name="customerID">The customer ID.</param>
        /// <returns></returns>
        public static List<BillingInformation> BillingHistory(string customerID) {
            return Instance._BillingHistoryRetriever.Query(customerID);
            }

        /// <summary>
        /// Gets the billing history.
        /// </summary>
        /// <param name="customerID">The customer ID.</param>
        /// <param name="startDate">The start date.</param>
        /// <param name="endDate">The end date.</param>
        /// <returns></returns>
        public static List<BillingInformation> BillingHistory(string customerID, DateTime startDate, DateTime endDate) {
            return Instance._BillingHistoryRetriever.Query(customerID, startDate, endDate);
            }

        /// <summary>
        /// Converts the specified billing history to XML
        /// </summary>
        /// <param name="billingHistory">The billing history.</param>
        /// <returns></returns>
        public static string BillingHistoryAsXml(List<BillingInformation> billingHistory) {
            // A null list gives an empty string, not an empty XML document.
            if (billingHistory == null) {
                return string.Empty;
                }
            StringBuilder output = new StringBuilder();
            XmlWriter xw = XmlWriter.Create(output, null);
            XmlSerializer s = new XmlSerializer(typeof(List<BillingInformation>));
            s.Serialize(xw, billingHistory);
            return output.ToString();
            }

        #endregion
		}
    }
