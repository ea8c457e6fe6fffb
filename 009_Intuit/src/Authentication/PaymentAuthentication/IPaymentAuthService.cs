namespace Intuit.Authentication.PaymentAuthentication {
    /// <summary>
    /// Card types the payment authorization service accepts.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.1432")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public enum CreditCardType {
        Amex,
        Visa,
        Discover,
        Mastercard,
    }

    /// <summary>
    /// The payment authorization service (PaymentAuthService, FakePaymentAuthService).
    /// </summary>
    public interface IPaymentAuthService {
        event authCCCompletedEventHandler authCCCompleted;

        void authCCAsync(string ccNumber, string ccSecurityCode, string expMonth, string expYear, string amount, string orderId, CreditCardType cardType, string cardHolderName, object userState);
    }
}
