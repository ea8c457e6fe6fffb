namespace Intuit.Authentication.PaymentAuthentication {

    using System;
    using System.Threading;

    /// <summary>
    /// FakePaymentAuthService.
    /// </summary>
    public class FakePaymentAuthService : IPaymentAuthService {

        /// <summary>
        /// Initializes a new instance of the <see cref="FakePaymentAuthService"/> class.
        /// </summary>
        /// <param name="instanceGuid">The instance GUID.</param>
        /// <param name="url">The URL.</param>
        public FakePaymentAuthService(Guid instanceGuid, string url) {
            // Only an empty string keeps the default; a null url is assigned as is.
            if (url != string.Empty) {
                Url = url;
                }
            InstanceGuid = instanceGuid;
            }

        /// <summary>
        /// Gets or sets the instance GUID.
        /// </summary>
        /// <value>The instance GUID.</value>
        public Guid InstanceGuid { get; set; }

        /// <summary>
        /// Gets or sets the url.
        /// </summary>
        /// <value>The url.</value>
        public string Url {
            get;
            set;
            }

        /// <summary>
        /// Occurs when [auth CC completed].
        /// </summary>
        public event authCCCompletedEventHandler authCCCompleted;

        /// <summary>
        /// Called when [auth CC completed].
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="args">The <see cref="Intuit.Authentication.PaymentAuthentication.authCCCompletedEventArgs"/> instance containing the event data.</param>
        private void OnAuthCCCompleted(object sender, authCCCompletedEventArgs args) {
            if (authCCCompleted != null) {
                authCCCompleted(sender, args);
                }
            }

        #region IPaymentAuthService Members


        /// <summary>
        /// Authorizes the CC async.
        /// </summary>
        /// <param name="ccNumber">The CC number.</param>
        /// <param name="ccSecurityCode">The CC security code.</param>
        /// <param name="expMonth">The exp month.</param>
        /// <param name="expYear">The exp year.</param>
        /// <param name="amount">The amount.</param>
        /// <param name="orderId">The order id.</param>
        /// <param name="cardType">Type of the card.</param>
        /// <param name="cardHolderName">Name of the card holder.</param>
        /// <param name="userState">State of the user.</param>
        void IPaymentAuthService.authCCAsync(string ccNumber, string ccSecurityCode, string expMonth, string expYear, string amount, string orderId, CreditCardType cardType, string cardHolderName, object userState) {

            #region Begin the thread
            // Each call runs on its own new thread and completes on that thread after a two-second
            // delay, imitating the asynchronous web call.
            Thread execution = new Thread(new ThreadStart(delegate() {

                            object[] results = new object[1];
                            System.Exception exception = null;
                            bool cancelled = false;

                            serviceResponse svc = new serviceResponse();

                            // Numbers ending in "3333" are declined with response code 3333; all
                            // others succeed with response code 0 and a fixed auth code.
                            // ProductBuyer passes the card token here, so the check applies to the
                            // token's last digits.
                            if (ccNumber.EndsWith("3333")) {
                                svc.Message = "You're broke.";
                                svc.ResponseCode = 3333;
                                }
                            else {
                                svc.Message = "No Errors";
                                svc.ResponseCode = 0;
                                svc.AuthCode = "023456";
                                }

                            results[0] = svc;
                            Thread.Sleep(2000);
                            // The exception is null and cancelled is false, so reading Result on
                            // the args does not throw.
                            OnAuthCCCompleted(this, new authCCCompletedEventArgs(results, exception, cancelled, userState));
                    }));
            #endregion

            execution.Start();
            }

        #endregion
        }
    }
