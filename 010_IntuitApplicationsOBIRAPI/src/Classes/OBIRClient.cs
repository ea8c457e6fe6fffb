/*
 * Carries one client's identifiers, display name, the TP and SP name parts with TPSSN and SPSSN, a
 * PasswordProtected flag and a DMSClientPassword as plain read-write properties. Every string
 * field starts empty rather than null. Each property is marked XmlElement, so XmlSerializer writes
 * it as a child element, and Serializable also allows runtime serialization of the fields.
 * Instances are built empty, from an id, or as a field-by-field copy of any IClient;
 * OBIRClientCollection uses that copy to turn other IClient types into OBIRClient.
 */
using System;
using System.Xml.Serialization;
using Intuit.Applications.OBIR.API.Interfaces;

namespace Intuit.Applications.OBIR.API.Classes
{
    [Serializable()]
    public class OBIRClient : IClient
    {
        /// <summary>
        /// False by default. Nothing in this class ties the flag to _DMSClientPassword, so the two
        /// are set independently.
        /// </summary>
        private bool _PasswordProtected = false;
        private string _ClientId = string.Empty;
        private string _UniqueClientId = string.Empty;
        private string _DisplayName = string.Empty;
        private string _TPFirstName = string.Empty;
        private string _TPMiddleName = string.Empty;
        private string _TPLastName = string.Empty;
        private string _TPSuffix = string.Empty;
        private string _TPSSN = string.Empty;
        private string _SPFirstName = string.Empty;
        private string _SPMiddleName = string.Empty;
        private string _SPLastName = string.Empty;
        private string _SPSuffix = string.Empty;
        private string _SPSSN = string.Empty;        
        private string _DMSClientPassword = "";
        
        /// <summary>
        /// XmlSerializer needs this parameterless constructor; it creates the object and then fills
        /// it through the public setters.
        /// </summary>
        public OBIRClient()
        {
        }

        /// <summary>
        /// Sets only ClientId; every other value keeps its empty or false default.
        /// </summary>
        public OBIRClient(string clientID)
        {
            _ClientId = clientID;
        }

        /// <summary>
        /// Copies each of the fifteen values this class stores, and c must not be null. The values
        /// are copied, so assigning new values to c's properties later does not change this object.
        /// </summary>
        public OBIRClient(IClient c)
        {
            _ClientId = c.ClientId;
            _UniqueClientId = c.UniqueClientId;
            _DisplayName = c.DisplayName;
            _TPFirstName = c.TPFirstName;
            _TPMiddleName = c.TPMiddleName;
            _TPLastName = c.TPLastName;
            _TPSuffix = c.TPSuffix;
            _TPSSN = c.TPSSN;
            _SPFirstName = c.SPFirstName;
            _SPMiddleName = c.SPMiddleName;
            _SPLastName = c.SPLastName;
            _SPSuffix = c.SPSuffix;
            _SPSSN = c.SPSSN;
            _PasswordProtected = c.PasswordProtected;
            _DMSClientPassword = c.DMSClientPassword;
        }

        
        #region IClient Members

        /// <summary>
        /// A setter may store null, which replaces the empty default; XmlSerializer then leaves out
        /// the element for that property.
        /// </summary>
        [XmlElement]
        public string ClientId
        {
            get
            {
                return _ClientId;
            }
            set
            {
                _ClientId = value;
            }
        }

        /// <summary>
        /// Held separately from ClientId; this class never derives one from the other.
        /// </summary>
        [XmlElement]
        public string UniqueClientId
        {
            get
            {
                return _UniqueClientId;
            }
            set
            {
                _UniqueClientId = value;
            }
        }

        [XmlElement]
        public string DisplayName
        {
            get
            {
                return _DisplayName;
            }
            set
            {
                _DisplayName = value;
            }
        }

        /// <summary>
        /// Each TP and SP name part is stored and serialized on its own. No combined name is built
        /// from them, and DisplayName is set independently.
        /// </summary>
        [XmlElement]
        public string TPFirstName
        {
            get
            {
                return _TPFirstName;
            }
            set
            {
                _TPFirstName = value;
            }
        }

        [XmlElement]
        public string TPMiddleName
        {
            get
            {
                return _TPMiddleName;
            }
            set
            {
                _TPMiddleName = value;
            }
        }

        [XmlElement]
        public string TPLastName
        {
            get
            {
                return _TPLastName;
            }
            set
            {
                _TPLastName = value;
            }
        }
        [XmlElement]
        public string TPSuffix
        {
            get
            {
                return _TPSuffix;
            }
            set
            {
                _TPSuffix = value;
            }
        }
        [XmlElement]
        public string TPSSN
        {
            get
            {
                return _TPSSN;
            }
            set
            {
                _TPSSN = value;
            }
        }
        [XmlElement]
        public string SPFirstName
        {
            get
            {
                return _SPFirstName;
            }
            set
            {
                _SPFirstName = value;
            }
        }
        [XmlElement]
        public string SPMiddleName
        {
            get
            {
                return _SPMiddleName;
            }
            set
            {
                _SPMiddleName = value;
            }
        }
        [XmlElement]
        public string SPLastName
        {
            get
            {
                return _SPLastName;
            }
            set
            {
                _SPLastName = value;
            }
        }
        [XmlElement]
        public string SPSuffix
        {
            get
            {
                return _SPSuffix;
            }
            set
            {
                _SPSuffix = value;
            }
        }
        [XmlElement]
        public string SPSSN
        {
            get
            {
                return _SPSSN;
            }
            set
            {
                _SPSSN = value;
            }
        }

        /// <summary>
        /// Serialized as an element holding true or false.
        /// </summary>
        [XmlElement]
        public bool PasswordProtected
        {
            get
            {
                return _PasswordProtected;
            }
            set
            {
                _PasswordProtected = value;
            }
        }

        /// <summary>
        /// Stored and returned unchanged, and serialized as an element like the other values.
        /// </summary>
        [XmlElement]
        public string DMSClientPassword
        {
            get
            {
                return this._DMSClientPassword;
            }
            set
            {
                this._DMSClientPassword = value;
            }
        }

        #endregion
    }
}
