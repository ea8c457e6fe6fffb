/*
 * Holds one purchase record (card holder, card and CVV numbers, routing number, payment type,
 * expiration date, source and a status) and turns it into an XML string and back with
 * XmlSerializer. AsXml writes the current instance through an XmlWriter into a StringBuilder.
 * FromXml reads the string back as UTF-8 bytes. The XmlElement attributes fix each element name,
 * so renaming a property in C# does not change the XML it reads or writes.
 */
using System;
using System.Text;
using System.Xml;

namespace Intuit.Applications.OBIR.Purchase_Billing
{
    /// <summary>
    /// XmlRoot with no name makes the root element take the class name, which FromXml expects when
    /// it reads.
    /// </summary>
    [Serializable()]
    [System.Xml.Serialization.XmlRoot()]
    public class PurchaseInformation
    {
        [System.Xml.Serialization.XmlElement("Status")]
        public PurchaseBillingStatus Status { get; set; }

        [System.Xml.Serialization.XmlElement("StatusMessage")]
        public string StatusMessage { get; set; }

        [System.Xml.Serialization.XmlElement("CardHolderName")]
        public string CardHolderName { get; set; }

        [System.Xml.Serialization.XmlElement("CardNumber")]
        public string CardNumber { get; set; }

        [System.Xml.Serialization.XmlElement("CVVNumber")]
        public string CVVNumber { get; set; }

        [System.Xml.Serialization.XmlElement("RoutingNumber")]
        public string RoutingNumber { get; set; }

        [System.Xml.Serialization.XmlElement("PaymentType")]
        public PaymentType PaymentType { get; set; }

        [System.Xml.Serialization.XmlElement("ExpirationDate")]
        public string ExpirationDate { get; set; }

        [System.Xml.Serialization.XmlElement("Source")]
        public string Source { get; set; }

        public string AsXml()
        {
            StringBuilder sb = new StringBuilder();

            // Passing null settings means the default XmlWriter settings apply.
            XmlWriter xw = XmlWriter.Create(sb, null);
            System.Xml.Serialization.XmlSerializer xs = new System.Xml.Serialization.XmlSerializer(typeof(PurchaseInformation));
            xs.Serialize(xw, this);

            return sb.ToString();

        }

        /// <summary>
        /// Malformed XML makes XmlSerializer throw before the null check runs. The as-cast returns
        /// null only when the result is not a PurchaseInformation.
        /// </summary>
        public static PurchaseInformation FromXml(string xml)
        {
            PurchaseInformation rval = null;

            using (System.IO.MemoryStream ms = new System.IO.MemoryStream(Encoding.UTF8.GetBytes(xml)))
            {
                ms.Position = 0;

                System.Xml.Serialization.XmlSerializer xs = new System.Xml.Serialization.XmlSerializer(typeof(PurchaseInformation));
                rval = xs.Deserialize(ms) as PurchaseInformation;

                ms.Close();
            }

            // Callers get an exception rather than a null record, so they never need to null-check
            // the return value.
            if (rval == null)
            {
                throw new ArgumentNullException("Error deserializing purchase information.");
            }


            return rval;

        }
    }

}
