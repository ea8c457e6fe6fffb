/*
 * Runs a product purchase as a chain of asynchronous calls and keeps the entitlement and orders
 * tables in step with it. BuyProduct stores the customer ID, purchase data and order ID in
 * instance fields, checks the data and starts card tokenization; the tokenizer's completion
 * handler starts payment authorization with the returned token, and the authorization handler
 * writes the entitlement and order rows and raises PurchaseComplete. Tokenizer errors and refused
 * authorizations set m_purchaseInfo's Status to Fail and raise PurchaseComplete; unexpected
 * exceptions in either handler are rethrown wrapped in OBIRException. Because the purchase state
 * lives in fields, one instance carries one purchase at a time. StartTrial is a separate
 * synchronous path that accepts the EULA and writes the entitlement.
 */
using System;
using Intuit.Applications.OBIR.API;
using System.Collections;

namespace Intuit.Applications.OBIR.Purchase_Billing {
    /// <summary>
    /// ProductBuyer.
    /// </summary>
    internal class ProductBuyer : PurchaseQuickBase {

        #region Private Variables
        /// <summary>
        /// Customer ID for service.
        /// </summary>
        private string m_CustomerID;

        /// <summary>
        /// Purchase Information
        /// </summary>
        private PurchaseInformation m_purchaseInfo;

        /// <summary>
        /// Order ID to bill upon successful tokenization.
        /// </summary>
        private string m_OrderId;

        /// <summary>
        /// For tokenization.
        /// </summary>
        string m_token;
        #endregion

        #region Events
        /// <summary>
        /// Event raised when purchase complete.
        /// </summary>
        public event EventHandler<PurchaseCompleteEventArgs> PurchaseComplete;
        #endregion

        #region Private Methods
        /// <summary>
        /// Translates the credit card types.
        /// </summary>
        /// <param name="pt">The pt.</param>
        /// <returns></returns>
        private Intuit.Authentication.PaymentAuthentication.CreditCardType TranslateCCType(PaymentType pt) {
            // Maps the purchase's payment type onto the payment service's card type, which
            // AuthorizePayment sends with the authorization request.
            switch (pt) {
                case PaymentType.AMEX: return Intuit.Authentication.PaymentAuthentication.CreditCardType.Amex;
                case PaymentType.VISA: return Intuit.Authentication.PaymentAuthentication.CreditCardType.Visa;
                case PaymentType.DISC: return Intuit.Authentication.PaymentAuthentication.CreditCardType.Discover;                
                case PaymentType.MC: return Intuit.Authentication.PaymentAuthentication.CreditCardType.Mastercard;                
                case PaymentType.EFT:
                default: return Intuit.Authentication.PaymentAuthentication.CreditCardType.Amex;
                }
            }

        /// <summary>
        /// Validates the purchase info.
        /// </summary>
        private void ValidatePurchaseInfo() {            
            #region Validate Arguments
            // Called from BuyProduct before Tokenize, so incomplete purchase data is caught before
            // any service call; the purchase info itself is checked before its members are read.
            ValidateArg(m_purchaseInfo, "BuyProduct", "PurchaseInfo");
            ValidateArg(m_purchaseInfo.CardHolderName, "BuyProduct", "CardHolderName");
            ValidateArg(m_purchaseInfo.CardNumber, "BuyProduct", "CardNumber");
            ValidateArg(m_purchaseInfo.CVVNumber, "BuyProduct", "CVVNumber");
            ValidateArg(m_purchaseInfo.ExpirationDate, "BuyProduct", "ExpirationDate");
            ValidateArg(m_purchaseInfo.Source, "BuyProduct", cSourceField);
            // Only EFT payments need a routing number; for card payments it is blanked, so
            // AddOrder stores an empty routing number whatever the caller passed.
            if (m_purchaseInfo.PaymentType == PaymentType.EFT) {
                ValidateArg(m_purchaseInfo.RoutingNumber, "BuyProduct", "RoutingNumber");
                }
            else {
                m_purchaseInfo.RoutingNumber = System.String.Empty;
                }
            #endregion
            }

        /// <summary>
        /// Adds an order.
        /// </summary>
        /// <param name="purchaseInfo">The purchase info.</param>
        /// <param name="entitlementRecordID">The entitlement record ID.</param>
        /// <returns></returns>
        private int AddOrder(PurchaseInformation purchaseInfo, int entitlementRecordID, string authorizationCode, string tokenizedCCNumber) {
            // Returns what AddRecord returns for the new order row, or 0 if the insert throws;
            // BuyProductQuickBase ignores this value and reads purchaseInfo.Status instead.
            int rc = 0;
            SortedList fieldsIDandData = new SortedList();
            try {
                #region Add Order
                fieldsIDandData = new SortedList();
                fieldsIDandData.Add(cEntitlementReferenceField, entitlementRecordID);
                fieldsIDandData.Add(cSourceField, purchaseInfo.Source);
                fieldsIDandData.Add(cOfferingField, "Document eSort");
                fieldsIDandData.Add(cPaymentCardholderNameField, purchaseInfo.CardHolderName);
                // The token from the tokenizer, not the raw card number, is stored as the account
                // number.
                fieldsIDandData.Add(cPaymentAccountNumberField, tokenizedCCNumber);
                fieldsIDandData.Add(cPaymentExpirationField, purchaseInfo.ExpirationDate);
                fieldsIDandData.Add(cPaymentRoutingNumberField, purchaseInfo.RoutingNumber);
                fieldsIDandData.Add(cPaymentTypeField, purchaseInfo.PaymentType.ToString());
                fieldsIDandData.Add(cPaymentAuthorizationField, authorizationCode);
                fieldsIDandData.Add(cPaymentAuthAmountField, AppConfigSettings.PaymentAuthAmount);                
                rc = QBClient.AddRecord(AppConfigSettings.OrdersDbId, fieldsIDandData);
                #endregion
                }
            catch (Exception e) {
                // The error goes onto the shared purchase info, which BuyProductQuickBase checks
                // to set the entitlement back to Demo.
                purchaseInfo.Status = PurchaseBillingStatus.Fail;
                purchaseInfo.StatusMessage = e.Message;                
                }
            return rc;
            }

        /// <summary>
        /// Updates the entitlement.
        /// </summary>
        /// <param name="entitlementInfo">The entitlement info.</param>
        /// <returns>The RID for the entitlement record.</returns>
        private int UpdateEntitlement(EntitlementInformation entitlementInfo) {
            // Returns the entitlement row's ID: the value AddRecord returns for a new row, the
            // existing row's record ID, or 0 if the query or insert throws first.
            int rc = 0;
            try {
                #region Update Entitlement Record for Successful Buy
                SortedList[] records;
                SortedList fieldName;
                string queryString = QueryExpression("6", entitlementInfo.CustomerID, QueryCompare.Is);
                
                SortedList fieldsIDandData;

                QBClient.DoQuery(AppConfigSettings.EntitlementDbId, queryString, out records, out fieldName);
                #region Check for 0 to 1 record
                // Zero or one entitlement per customer is allowed; more than one is an error
                // routed to the catch.
                if ((records != null) && (records.Length > 1)) {
                    throw new Exception(string.Format("Recieved {0} entitlement records when 0 to 1 was expected.", records.Length));
                    }
                #endregion

                fieldsIDandData = new SortedList();
                // No existing row: insert one with the caller's state, EULA flag and date; a null
                // date is stored as an empty string and also written back to entitlementInfo.
                if ((records == null) || (records.Length == 0)) {
                    fieldsIDandData.Add(cCustomerIDField, entitlementInfo.CustomerID);
                    fieldsIDandData.Add(cAcceptedEULAField, entitlementInfo.AcceptedEULA);
                    fieldsIDandData.Add(cEntitlementField, entitlementInfo.EntitlementState.ToString());
                    if (entitlementInfo.EntitlementDate == null) {
                        entitlementInfo.EntitlementDate = string.Empty;
                        }                        
                    fieldsIDandData.Add(cEntitlementDateField, entitlementInfo.EntitlementDate);
                    rc = QBClient.AddRecord(AppConfigSettings.EntitlementDbId, fieldsIDandData);
                    }
                else {
                    SortedList record = records[0];
                    rc = Convert.ToInt32(record[cRecordIDField]);
                    // Existing row: only fields whose stored value differs from entitlementInfo
                    // are added to the edit list, so unchanged fields are not rewritten.
                    if (Convert.ToString(record[cEntitlementField]) != entitlementInfo.EntitlementState.ToString()) {
                        fieldsIDandData.Add(Convert.ToInt32(cEntitlementEntitlementStateFID), entitlementInfo.EntitlementState.ToString());
                        }
                    DateTime ed = Convert.ToDateTime(record[cEntitlementDateField]);
                    // When the stored date's short form differs from the caller's, the stored date
                    // wins if one exists, otherwise today's date is used; either way the chosen
                    // value goes back into entitlementInfo and the edit. Example: the caller
                    // passes today and the row holds an earlier date, so the earlier date is kept.
                    if (ed.ToShortDateString() != entitlementInfo.EntitlementDate) {                        
                        if (ed != DateTime.MinValue) {
                            entitlementInfo.EntitlementDate = ed.ToShortDateString(); 
                            }
                        else {
                            entitlementInfo.EntitlementDate = DateTime.Today.ToShortDateString();                
                            }
                        fieldsIDandData.Add(Convert.ToInt32(cEntitlementEntitlementDateFID), entitlementInfo.EntitlementDate);
                        }
                    if (Convert.ToBoolean(record[cAcceptedEULAField]) != entitlementInfo.AcceptedEULA) {
                        fieldsIDandData.Add(Convert.ToInt32("7"), entitlementInfo.AcceptedEULA);
                        }
                    QBClient.EditRecord(AppConfigSettings.EntitlementDbId, rc, fieldsIDandData);
                    }  
                #endregion
                }
            catch (Exception e) {
                // Errors are recorded on entitlementInfo rather than thrown; callers test its
                // Status.
                entitlementInfo.Status = PurchaseBillingStatus.Fail;
                entitlementInfo.StatusMessage = "Unable to update entitlement record.\n" + e.Message;
                }
            return rc;
            }

        /// <summary>
        /// Buys the product QuickBase.
        /// </summary>
        /// <param name="authorizationCode">The authorization code.</param>
        /// <param name="tokenizedCCNumber">The tokenized CC number.</param>
        private void BuyProductQuickBase(string authorizationCode, string tokenizedCCNumber) {
            // Runs from the authorization callback after a successful authorization. Query returns
            // null when no row exists, which PurchaseController.BuyProduct rules out before a
            // purchase starts.
            EntitlementRetriever er = new EntitlementRetriever();
            EntitlementInformation entitlementInfo = er.Query(m_CustomerID);
            entitlementInfo.EntitlementState = EntitlementState.Licensed;
            entitlementInfo.EntitlementDate = DateTime.Today.ToShortDateString();
            entitlementInfo.RecordID = UpdateEntitlement(entitlementInfo);
            // A failed retrieval or update leaves Status Fail, so no order is added and the
            // failure is copied onto the purchase info.
            if (entitlementInfo.Status == PurchaseBillingStatus.Success) {
                AddOrder(m_purchaseInfo, entitlementInfo.RecordID, authorizationCode, tokenizedCCNumber);
                // If the order insert failed, the entitlement is set back to Demo with an empty
                // date and written again; UpdateEntitlement keeps a stored date if the row has
                // one.
                if (m_purchaseInfo.Status != PurchaseBillingStatus.Success) {
                    entitlementInfo.EntitlementState = EntitlementState.Demo;
                    entitlementInfo.EntitlementDate = string.Empty;
                    UpdateEntitlement(entitlementInfo);
                    }
                }
            else {
                m_purchaseInfo.Status = entitlementInfo.Status;
                m_purchaseInfo.StatusMessage = entitlementInfo.StatusMessage;
                }
            }

        /// <summary>
        /// Tokenizes this instance.
        /// </summary>
        private void Tokenize() {
            // A new tokenizer service is created for each purchase with this instance's handler
            // attached, so the completion returns to TokenizeCompletedEventHandler.
            Intuit.SDS.Token.ITokenService svc = Intuit.SDS.Token.TokenServiceFactory.CreateSDSService(AppConfigSettings.TokenizerService);
            svc.TokenizeCompleted += new Intuit.SDS.Token.TokenizeCompletedEventHandler(TokenizeCompletedEventHandler);

            // One record holding only the card number is sent; the handler reads the first result
            // back as a card record.
            Intuit.SDS.Token.RecordDataType[] rdt = new Intuit.SDS.Token.RecordDataType[1];

            Intuit.SDS.Token.CreditCardDataType cc = new Intuit.SDS.Token.CreditCardDataType();
            cc.CC = m_purchaseInfo.CardNumber;

            rdt[0] = cc;

            // Returns at once; the rest of the purchase continues in the completion handler.
            svc.TokenizeAsync(rdt, svc);
            }

        /// <summary>
        /// Handles a tokenizable event completion.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="Intuit.SDS.Token.TokenizeCompletedEventArgs"/> instance containing the event data.</param>
        private void TokenizeCompletedEventHandler(object sender, Intuit.SDS.Token.TokenizeCompletedEventArgs e) {
            try
            {
                #region Check result integrity!
                // An empty result array is an error; the throw is caught below and rethrown as
                // OBIRException.
                if (e.Result.Length == 0) {
                    throw new OBIRException(OBIRExceptionType.Arbitrary, "Tokenize Complete Handler - empty results.", null);
                    }
                #endregion
                Intuit.SDS.Token.CreditCardDataType result = (Intuit.SDS.Token.CreditCardDataType)e.Result[0];
                #region Check for Errors
                // A non-empty tokenizer error ends the purchase: Status Fail, PurchaseComplete
                // raised with the error, no authorization attempted.
                if ((result.Error != null) && (result.Error != String.Empty)) {                    
                    m_purchaseInfo.Status = PurchaseBillingStatus.Fail;
                    m_purchaseInfo.StatusMessage = result.Error;
                    // PurchaseComplete is invoked with no null check, so a subscriber must be
                    // attached first; PurchaseController.DoBuyProduct attaches one before calling
                    // BuyProduct.
                    PurchaseComplete(this, new PurchaseCompleteEventArgs(m_purchaseInfo, null, result.Error));
                    return;
                    }
                #endregion
                AuthorizePayment(result);
                }
            catch (Exception ex)
            {
                    // Any exception here, including ones from the authorization request started
                    // below, is wrapped and rethrown from the handler rather than reported through
                    // PurchaseComplete.
                    throw new OBIRException(OBIRExceptionType.Arbitrary, ex);
                }
            }

        /// <summary>
        /// Authorizes the payment.
        /// </summary>
        /// <param name="rec">The rec.</param>
        private void AuthorizePayment(Intuit.SDS.Token.CreditCardDataType rec) {            
            Intuit.Authentication.PaymentAuthentication.IPaymentAuthService cc = Intuit.Authentication.PaymentAuthentication.PaymentAuthServiceFactory.CreatePaymentAuthService(AppConfigSettings.PaymentAuthService);
            cc.authCCCompleted += new Intuit.Authentication.PaymentAuthentication.authCCCompletedEventHandler(PaymentAuthCompletedEventHandler);
            
            // The first token is kept in m_token; it is sent as the card number, passed as
            // userState, and later stored as the order's account number.
            m_token = rec.CCToken[0];
            // ExpirationDate is read as MMYY: the first two characters are the month and the next
            // two are prefixed with "20" for the year, so "1130" sends "11" and "2030"; a value
            // shorter than four characters makes Substring throw.
            cc.authCCAsync(rec.CCToken[0], m_purchaseInfo.CVVNumber, m_purchaseInfo.ExpirationDate.Substring(0, 2), "20" + m_purchaseInfo.ExpirationDate.Substring(2, 2), AppConfigSettings.PaymentAuthAmount, m_OrderId, TranslateCCType(m_purchaseInfo.PaymentType), m_purchaseInfo.CardHolderName, m_token);
            }

        /// <summary>
        /// Handles the completion of payment auth service.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="Intuit.Authentication.PaymentAuthentication.authCCCompletedEventArgs"/> instance containing the event data.</param>
        private void PaymentAuthCompletedEventHandler(object sender, Intuit.Authentication.PaymentAuthentication.authCCCompletedEventArgs e) {
            try
            {
                #region Check result integrity!
                // Reading e.Result first rethrows the call's error or cancellation through
                // AsyncCompletedEventArgs; either way the catch wraps it in OBIRException.
                if (e.Result == null) {
                    throw new OBIRException(OBIRExceptionType.Arbitrary, "Tokenize Complete Handler - empty results.", null);
                    }
                #endregion
                #region Check for Errors
                // A nonzero response code is a refusal. Example: the fake service returns code
                // 3333 when the number it receives ends in 3333, giving the status message "You're
                // broke. (3333)".
                if (e.Result.ResponseCode != 0) {
                    m_purchaseInfo.Status = PurchaseBillingStatus.Fail;
                    m_purchaseInfo.StatusMessage = string.Format("{0} ({1})", e.Result.Message, e.Result.ResponseCode);                    
                    PurchaseComplete(this, new PurchaseCompleteEventArgs(m_purchaseInfo, null, e.Result.Message));
                    return;
                    }
                #endregion
                BuyProductQuickBase(e.Result.AuthCode, m_token);                
                // Raised even when the entitlement or order write failed, with an empty message,
                // so subscribers must check Info.Status.
                PurchaseComplete(this, new PurchaseCompleteEventArgs(m_purchaseInfo, null, string.Empty));
                }
            catch (Exception ex)
            {
                    throw new OBIRException(OBIRExceptionType.Arbitrary, ex);
                }
            }
        #endregion

        /// <summary>
        /// Buys the product.
        /// </summary>
        /// <param name="customerID">The customer ID.</param>
        /// <param name="purchaseInfo">The purchase info.</param>
        public void BuyProduct(string customerID, PurchaseInformation purchaseInfo) {
            m_CustomerID = customerID;
            m_purchaseInfo = purchaseInfo;
            // The order ID is built from the customer ID through OBIRConstants.cOrderString and
            // sent with the authorization request.
            m_OrderId = string.Format(OBIRConstants.cOrderString(), customerID);
            ValidatePurchaseInfo();
            // Returns before the purchase finishes; the outcome arrives only through
            // PurchaseComplete.
            Tokenize();
            }

        /// <summary>
        /// Starts the trial.
        /// </summary>
        /// <param name="entitlementInfo">The entitlement info.</param>
        public void StartTrial(EntitlementInformation entitlementInfo) {
            #region Check for valid arguments
            ValidateArg(entitlementInfo, "StartTrial", "EntitlementInfo");
            ValidateArg(entitlementInfo.CustomerID, "StartTrial", cCustomerIDField);
            #endregion
            // Accepting the EULA is the only change before the write; any error is left in
            // entitlementInfo.Status, which PurchaseController.StartTrial turns into its bool
            // result.
            entitlementInfo.AcceptedEULA = true;
            UpdateEntitlement(entitlementInfo);
            }
        }
    }
