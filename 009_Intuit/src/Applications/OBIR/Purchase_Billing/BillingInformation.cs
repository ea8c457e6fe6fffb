/*
 * A serializable record of one billed activity of a firm: when it happened, its kind and
 * entitlement mode, the client it was for, its source, and its job size, page count and upload
 * duration as integers. XmlSerializer writes each property as an element.
 */
using System;
using System.Xml.Serialization;

namespace Intuit.Applications.OBIR.Purchase_Billing {
    /// <summary>
    /// One billed activity of a firm, as the billing history lists it.
    /// </summary>
    [Serializable()]
    [XmlRoot()]
    public class BillingInformation {
        [XmlElement()]
        public DateTime Date { get; set; }

        [XmlElement()]
        public ActivityType ActivityType { get; set; }

        [XmlElement()]
        public EntitlementState Mode { get; set; }

        [XmlElement()]
        public string ClientID { get; set; }

        [XmlElement()]
        public string ClientName { get; set; }

        [XmlElement()]
        public string Source { get; set; }

        [XmlElement()]
        public int JobSize { get; set; }

        [XmlElement()]
        public int Pages { get; set; }

        [XmlElement()]
        public int UploadDuration { get; set; }
        }
    }
