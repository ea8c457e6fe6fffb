using System;
using System.Text;
using Intuit.Applications.OBIR.API;
using System.Xml.Serialization;
using System.Xml;
using System.IO;

namespace Intuit.Applications.OBIR.Purchase_Billing {
    /// <summary>
    /// EntitlementInformation.
    /// </summary>
    [Serializable()]
    [XmlRoot()]
    public class EntitlementInformation {

        /// <summary>
        /// Gets or sets the status.
        /// </summary>
        /// <value>The status.</value>
        [XmlElement()]
        public PurchaseBillingStatus Status { get; set; }

        /// <summary>
        /// Gets or sets the status message.
        /// </summary>
        /// <value>The status message.</value>
        [XmlElement()]
        public string StatusMessage { get; set; }

        /// <summary>
        /// Gets or sets the entitlement date.
        /// </summary>
        /// <value>The entitlement date.</value>
        [XmlElement()]
        public string EntitlementDate { get; set; }

        /// <summary>
        /// Gets or sets the CustomerID.
        /// </summary>
        /// <value>The CustomerID.</value>
        [XmlElement()]
        public string CustomerID { get; set; }

        /// <summary>
        /// Gets or sets the entitlement state.
        /// </summary>
        /// <value>The entitlement state.</value>
        [XmlElement()]
        public EntitlementState EntitlementState { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether [accepted EULA].
        /// </summary>
        /// <value><c>true</c> if [accepted EULA]; otherwise, <c>false</c>.</value>
        [XmlElement()]
        public bool AcceptedEULA { get; set; }

        /// <summary>
        /// Gets or sets the demo limit.
        /// </summary>
        /// <value>The demo limit.</value>
        [XmlElement()]
        public int DemoLimit { get; set; }

        /// <summary>
        /// Gets or sets the demos left.
        /// </summary>
        /// <value>The demos left.</value>
        [XmlElement()]
        public int DemosLeft { get; set; }

        /// <summary>
        /// Gets or sets the record ID.
        /// </summary>
        /// <value>The record ID.</value>
        [XmlElement()]
        public int RecordID { get; set; }

        #region XML Methods

        /// <summary>
        /// Returns current instance as XML.
        /// </summary>
        /// <returns>The current instance as XML.</returns>
        public string AsXml() {
            // Writing into a StringBuilder makes XmlWriter declare the encoding as utf-16 in the
            // XML header, whatever encoding the string is later stored in.
            StringBuilder output = new StringBuilder();
            XmlWriter xw = XmlWriter.Create(output, null);
            XmlSerializer s = new XmlSerializer(typeof(EntitlementInformation));
            s.Serialize(xw, this);
            string xml = output.ToString();
            return xml;
            }

        /// <summary>
        /// Converts the specified XML into a EntitlementInformation.
        /// </summary>
        /// <param name="xml">The XML.</param>
        /// <returns></returns>
        public static EntitlementInformation FromXml(string xml) {
            EntitlementInformation ei = null;
            // The string is encoded as UTF-8 bytes so that the serializer can read it from a
            // stream.
            using (MemoryStream ms = new MemoryStream(UTF8Encoding.UTF8.GetBytes(xml))) {
                ms.Position = 0;
                XmlSerializer s = new XmlSerializer(typeof(EntitlementInformation));
                // Malformed XML makes Deserialize throw an InvalidOperationException. The "as"
                // cast yields null only when the result is not an EntitlementInformation.
                ei = s.Deserialize(ms) as EntitlementInformation;
                ms.Close();
                }
            #region Check for NULL and throw
            // A null result is turned into an exception, so callers never receive null from this
            // method.
            if (ei == null) {
                throw new ArgumentNullException("Error deserializing entitlement information.");
                }
            #endregion
            return ei;
            }
        #endregion
        }
    }
