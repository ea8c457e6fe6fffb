/*
 * Holds one usage record (instance and client identifiers, client name, activity type, job size,
 * page count, source, upload duration and a status) and turns it into an XML string and back with
 * XmlSerializer. It follows the same pattern as the purchase record. AsXml writes to a
 * StringBuilder, and FromXml reads UTF-8 bytes from a memory stream. Element names come from the
 * XmlElement attributes, not from the property names.
 */
using System;
using System.Text;
using System.Xml;

namespace Intuit.Applications.OBIR.Purchase_Billing
{
    [Serializable()]
    [System.Xml.Serialization.XmlRoot()]
    public class UsageInformation
    {
        [System.Xml.Serialization.XmlElement("Status")]
        public PurchaseBillingStatus Status { get; set; }

        [System.Xml.Serialization.XmlElement("StatusMessage")]
        public string StatusMessage { get; set; }

        [System.Xml.Serialization.XmlElement("InstanceID")]
        public string InstanceID { get; set; }

        [System.Xml.Serialization.XmlElement("ClientID")]
        public string ClientID { get; set; }

        [System.Xml.Serialization.XmlElement("ClientName")]
        public string ClientName { get; set; }

        [System.Xml.Serialization.XmlElement("ActivityType")]
        public ActivityType ActivityType { get; set; }

        /// <summary>
        /// If the JobSize, Pages or UploadDuration element is missing from the input, the
        /// deserializer leaves that int at its default of 0. The record is still accepted.
        /// </summary>
        [System.Xml.Serialization.XmlElement("JobSize")]
        public int JobSize { get; set; }

        [System.Xml.Serialization.XmlElement("Pages")]
        public int Pages { get; set; }

        [System.Xml.Serialization.XmlElement("Source")]
        public string Source { get; set; }

        [System.Xml.Serialization.XmlElement("UploadDuration")]
        public int UploadDuration { get; set; }

        public string AsXml()
        {
            StringBuilder sb = new StringBuilder();

            XmlWriter xw = XmlWriter.Create(sb, null);
            System.Xml.Serialization.XmlSerializer xs = new System.Xml.Serialization.XmlSerializer(typeof(UsageInformation));
            xs.Serialize(xw, this);

            return sb.ToString();
        }

        /// <summary>
        /// Feeds the string to the serializer as UTF-8 bytes. A root element it cannot read makes
        /// Deserialize throw. The null check after it only rejects a result that does not cast to
        /// UsageInformation.
        /// </summary>
        public static UsageInformation FromXml(string xml)
        {
            UsageInformation rval = null;

            using (System.IO.MemoryStream ms = new System.IO.MemoryStream(Encoding.UTF8.GetBytes(xml)))
            {
                ms.Position = 0;

                System.Xml.Serialization.XmlSerializer xs = new System.Xml.Serialization.XmlSerializer(typeof(UsageInformation));
                rval = xs.Deserialize(ms) as UsageInformation;

                ms.Close();
            }

            // Turns a failed cast into an exception, so the caller never receives null.
            if (rval == null)
            {
                throw new ArgumentNullException("Error deserializing usage information.");
            }

            return rval;
        }
    }
}
