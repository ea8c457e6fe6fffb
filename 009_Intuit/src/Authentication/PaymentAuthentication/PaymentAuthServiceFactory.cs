using System;

namespace Intuit.Authentication.PaymentAuthentication {
    /// <summary>
    /// Creator of credit card payment services.
    /// </summary>
    public class PaymentAuthServiceFactory {

        /// <summary>
        /// Creates a payment auth service.
        /// </summary>
        /// <returns>The payment auth service.</returns>
        public static IPaymentAuthService CreatePaymentAuthService(string url) {
            IPaymentAuthService service = null;
            // UseFakeData selects the fake service. Each call builds a new instance with a fresh
            // GUID, and an empty url keeps the service's default.
            if (Intuit.Applications.OBIR.API.AppConfigSettings.UseFakeData) {
                service = new FakePaymentAuthService(Guid.NewGuid(), url);
                return service;
                }
            service = new PaymentAuthService(Guid.NewGuid(), url);
            return service;
            }
        }
    }
