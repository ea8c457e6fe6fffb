/*
 * Holds one client's job record: client identity, the TP and SP person fields, storage location
 * data and job status fields, plus a list of documents. A Job is built in one of three ways: empty
 * with defaulted fields, from a submitted-document DTO plus a machine ID, or by copying the client
 * fields of any IClient. asXml writes the whole object out with XmlSerializer and fromXml reads it
 * back, after normalizing the PasswordProtected value so it parses as a boolean. The ILocationInfo
 * members are explicit and map onto the public properties.
 */
using System;
using System.Collections.Generic;
using Intuit.Applications.OBIR.API.Interfaces;
using System.Xml.Serialization;
using System.Text;
using System.IO;
using System.Xml;
using System.Text.RegularExpressions;

namespace Intuit.Applications.OBIR
{
    [Serializable]
    [XmlRoot]
    public class Job : IClient, IJobInfo, ILocationInfo
    {
        /// <summary>
        /// XmlSerializer calls this parameterless constructor when fromXml deserializes, so any
        /// element missing from the XML keeps the default set here rather than null.
        /// </summary>
        public Job()
        {
            // Only this constructor creates the list; the other two constructors leave
            // DocumentList null.
            DocumentList = new List<JobDocument>();
            // initialize all strings so we don't get an exception later if one is null
            PartyId = string.Empty;
            DisplayName = string.Empty;
            DataId = string.Empty;
            DMSDataPath = string.Empty;
            ProductId = string.Empty;
            MachineID = string.Empty;
            Version = 0;
            ClientId = string.Empty;
            UniqueClientId = string.Empty;
            DisplayName = string.Empty;
            TPFirstName = string.Empty;
            TPMiddleName = string.Empty;
            TPLastName = string.Empty;
            TPSuffix = string.Empty;
            TPSSN = string.Empty;
            SPFirstName = string.Empty;
            SPMiddleName = string.Empty;
            SPLastName = string.Empty;
            SPSuffix = string.Empty;
            SPSSN = string.Empty;
            PasswordProtected = false;
            DMSClientPassword = string.Empty;
            DMSRootFolderId = string.Empty;
            JobId = string.Empty;
            JobStatus = string.Empty;
            JobSubmissionTime = string.Empty;
            JobPredictedCompletionTime = string.Empty;
            JobOrganizedFilename = string.Empty;
            JobSize = 0;
            JobDocumentCount = 0;
        }

        /// <summary>
        /// Unlike the parameterless constructor, this one leaves unset strings null and
        /// DocumentList null; sd.client and client.person are dereferenced without checks, so both
        /// must be non-null.
        /// </summary>
        public Job(submittedDocumentDTO sd, string machineID)
        {
            clientDTO client = sd.client;
            // Key/value properties come from the document entries when present, otherwise from the
            // client entries, never from both.
            if (sd.properties == null)
            {
                ExtractClientProperties(client.properties);
            }
            else
            {
                ExtractDocumentProperties(sd.properties);
            }
            MachineID = machineID;
            personDTO[] peopleList = client.person;
            personDTO person;

            // The first person fills the TP fields and the second fills the SP fields; with one
            // person the SP fields stay null, and any people beyond two are ignored.
            if (peopleList.Length > 0)
            {
                person = peopleList[0];
                TPFirstName = person.firstName;
                TPLastName = person.lastName;
                TPMiddleName = person.middleName;
                TPSuffix = person.suffix;
                TPSSN = person.SSN;
            }
            if (peopleList.Length > 1)
            {
                person = peopleList[1];
                SPFirstName = person.firstName;
                SPLastName = person.lastName;
                SPMiddleName = person.middleName;
                SPSuffix = person.suffix;
                SPSSN = person.SSN;

            }
            ClientId = client.clientId;
            JobId = sd.jobId;
            JobStatus = sd.status;
            // This runs after the properties were extracted, so a predicted time on the DTO
            // overwrites any JobPredictedCompletionTime key taken from the properties.
            if (sd.predictedTimeSpecified)
            {
                JobPredictedCompletionTime = sd.predictedTime.ToString();
            }
        }

        /// <summary>
        /// Copies only the client identity fields; the job fields, Version, DMSRootFolderId and
        /// DocumentList keep their type defaults (null or 0).
        /// </summary>
        public Job(IClient client)
        {
            ClientId = client.ClientId;
            UniqueClientId = client.UniqueClientId;
            DisplayName = client.DisplayName;
            TPFirstName = client.TPFirstName;
            TPMiddleName = client.TPMiddleName;
            TPLastName = client.TPLastName;
            TPSuffix = client.TPSuffix;
            TPSSN = client.TPSSN;
            SPFirstName = client.SPFirstName;
            SPMiddleName = client.SPMiddleName;
            SPLastName = client.SPLastName;
            SPSuffix = client.SPSuffix;
            SPSSN = client.SPSSN;
            PasswordProtected = client.PasswordProtected;
            DMSClientPassword = client.DMSClientPassword;
        }

        /// <summary>
        /// Assigns each recognized key to its property and ignores any other key; when a key
        /// repeats, the last entry wins, and a null array leaves every field unchanged.
        /// </summary>
        private void ExtractClientProperties(clientDTOEntry[] properties)
        {
            if (properties == null)
            {
                return;
            }
            foreach (clientDTOEntry property in properties)
            {
                switch (property.key)
                {
                    case "UniqueClientId":
                        UniqueClientId = property.value;
                        break;
                    case "DisplayName":
                        DisplayName = property.value;
                        break;
                    case "PartyId":
                        PartyId = property.value;
                        break;
                    case "DataId":
                        DataId = property.value;
                        break;
                    case "DMSDataPath":
                        DMSDataPath = property.value;
                        break;
                    case "ProductId":
                        ProductId = property.value;
                        break;
                    case "Version":
                        // The value is read as a double, then rounded to the nearest int with ties
                        // going to even, so "3.0" gives 3, "2.5" gives 2 and "3.5" gives 4; a
                        // non-numeric string throws FormatException.
                        Version = Convert.ToInt32(Convert.ToDouble(property.value));
                        break;
                    case "JobSubmissionTime":
                        JobSubmissionTime = property.value;
                        break;
                    case "JobPredictedCompletionTime":
                        JobPredictedCompletionTime = property.value;
                        break;
                    case "JobOrganizedFilename":
                        JobOrganizedFilename = property.value;
                        break;
                    case "DMSRootFolderId":
                        DMSRootFolderId = property.value;
                        break;
                    case "DMSClientPassword":
                        DMSClientPassword = property.value;
                        break;
                    case "JobSize":
                        // Must be an integer string: "12" gives 12, while "12.0" throws
                        // FormatException; a null value gives 0.
                        JobSize = Convert.ToInt32(property.value);
                        break;
                    case "JobDocumentCount":
                        JobDocumentCount = Convert.ToInt32(property.value);
                        break;
                }
            }
        }

        /// <summary>
        /// Same key-to-property mapping as ExtractClientProperties but for the document entry type;
        /// a new key has to be added to both switches to be read from either source.
        /// </summary>
        private void ExtractDocumentProperties(submittedDocumentDTOEntry[] properties)
        {
            if (properties == null)
            {
                return;
            }
            foreach (submittedDocumentDTOEntry property in properties)
            {
                switch (property.key)
                {
                    case "UniqueClientId":
                        UniqueClientId = property.value;
                        break;
                    case "DisplayName":
                        DisplayName = property.value;
                        break;
                    case "PartyId":
                        PartyId = property.value;
                        break;
                    case "DataId":
                        DataId = property.value;
                        break;
                    case "DMSDataPath":
                        DMSDataPath = property.value;
                        break;
                    case "ProductId":
                        ProductId = property.value;
                        break;
                    case "Version":
                        Version = Convert.ToInt32(Convert.ToDouble(property.value));
                        break;
                    case "JobSubmissionTime":
                        JobSubmissionTime = property.value;
                        break;
                    case "JobPredictedCompletionTime":
                        JobPredictedCompletionTime = property.value;
                        break;
                    case "JobOrganizedFilename":
                        JobOrganizedFilename = property.value;
                        break;
                    case "DMSRootFolderId":
                        DMSRootFolderId = property.value;
                        break;
                    case "DMSClientPassword":
                        DMSClientPassword = property.value;
                        break;
                    case "JobSize":
                        JobSize = Convert.ToInt32(property.value);
                        break;
                    case "JobDocumentCount":
                        JobDocumentCount = Convert.ToInt32(property.value);
                        break;
                }
            }
        }

        [XmlElement]
        public string PartyId { get; set; }

        [XmlElement]
        public string DataId { get; set; }

        [XmlElement]
        public string DMSDataPath { get; set; }

        [XmlElement]
        public string ProductId { get; set; }

        [XmlElement]
        public int Version { get; set; }

        /// <summary>
        /// Written as one wrapper element with a child element for each JobDocument.
        /// </summary>
        [XmlArray]
        public List<JobDocument> DocumentList { get; set; }

        [XmlElement]
        public string MachineID { get; set; }

        #region IClient Members

        [XmlElement]
        public string ClientId { get; set; }

        [XmlElement]
        public string UniqueClientId { get; set; }

        [XmlElement]
        public string DisplayName { get; set; }

        [XmlElement]
        public string TPFirstName { get; set; }

        [XmlElement]
        public string TPMiddleName { get; set; }

        [XmlElement]
        public string TPLastName { get; set; }

        [XmlElement]
        public string TPSuffix { get; set; }

        [XmlElement]
        public string TPSSN { get; set; }

        [XmlElement]
        public string SPFirstName { get; set; }

        [XmlElement]
        public string SPMiddleName { get; set; }

        [XmlElement]
        public string SPLastName { get; set; }

        /// <summary>
        /// Though it has no XmlElement attribute, XmlSerializer still writes this public read/write
        /// property as an element by default.
        /// </summary>
        public string SPSuffix { get; set; }

        [XmlElement]
        public string SPSSN { get; set; }

        [XmlElement]
        public bool PasswordProtected { get; set; }

        [XmlElement]
        public string DMSClientPassword { get; set; }

        [XmlElement]
        public string DMSRootFolderId { get; set; }

        #endregion IClient Members

        #region IJobInfo Members

        [XmlElement]
        public string JobId { get; set; }

        [XmlElement]
        public string JobStatus { get; set; }

        [XmlElement]
        public int JobSize { get; set; }

        [XmlElement]
        public int JobDocumentCount { get; set; }

        [XmlElement]
        public string JobSubmissionTime { get; set; }

        [XmlElement]
        public string JobPredictedCompletionTime { get; set; }

        [XmlElement]
        public string JobOrganizedFilename { get; set; }

        #endregion IJobInfo Members

        #region ILocationInfo Members

        /// <summary>
        /// Explicit implementations are not public members of Job, so XmlSerializer leaves them
        /// out; they only expose Version, DataId and UniqueClientId under the ILocationInfo names.
        /// </summary>
        int ILocationInfo.Version
        {
            get { return Version; }
        }

        string ILocationInfo.DataID
        {
            get { return DataId; }
        }

        string ILocationInfo.UniqueClientID
        {
            get { return UniqueClientId; }
        }

        #endregion

        /// <summary>
        /// Serializes every public read/write property of this Job into a string whose root element
        /// is Job; fromXml takes this form back.
        /// </summary>
        public string asXml()
        {
            StringBuilder sb = new StringBuilder();
            XmlWriter writer = XmlWriter.Create(sb, null);
            XmlSerializer serializer = new XmlSerializer(typeof(Job));
            serializer.Serialize(writer, this);
            return sb.ToString();
        }

        /// <summary>
        /// Regex match evaluator for fromXml: it rebuilds the element with the captured value
        /// lower-cased and the surrounding whitespace dropped, so "&lt;PasswordProtected&gt; True
        /// &lt;/PasswordProtected&gt;" becomes
        /// "&lt;PasswordProtected&gt;true&lt;/PasswordProtected&gt;".
        /// </summary>
        public static string ReplaceAsLowercase(System.Text.RegularExpressions.Match m)
        {
            if (m.Success)
            {
                return string.Format("{0}{1}{2}", "<PasswordProtected>", m.Groups[1].Value.ToLower(), "</PasswordProtected>");
            }
            return null;
        }

        public static Job fromXml(string xmlJobData)
        {
            //package api always returns True or False as 'true' or 'false' without case. Some machines can't convert this directly to boolean.

            //using regex to replace passwordProtected value in the xmlJobData

            MatchEvaluator evaluator = new MatchEvaluator(ReplaceAsLowercase);
            // \S+ captures a single run of non-whitespace, so a value with inner spaces does not
            // match and is left as it is; the tag name match is case-sensitive.
            Regex rx = new Regex("<PasswordProtected>\\s*(\\S+)\\s*</PasswordProtected>");
            // Every occurrence in the text is rewritten, and text without a match comes back
            // unchanged.
            string lowercasedString = rx.Replace(xmlJobData, evaluator);
            if (lowercasedString != null)
            {
                xmlJobData = lowercasedString;
            }

            // The text is encoded as UTF-8 bytes so the serializer can read it from a stream.
            MemoryStream stream = new MemoryStream(Encoding.UTF8.GetBytes(xmlJobData));
            stream.Position = 0;
            XmlSerializer serializer = new XmlSerializer(typeof(Job));
            // Malformed XML or a wrong root element makes Deserialize throw
            // InvalidOperationException; a null result from the cast is turned into a general
            // Exception below.
            Job job = serializer.Deserialize(stream) as Job;
            stream.Close();
            if (job == null)
            {
                throw new Exception("Deserializing job data failed");
            }
            return job;
        }

    }
}
