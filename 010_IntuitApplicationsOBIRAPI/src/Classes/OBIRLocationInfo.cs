/*
 * An immutable location record. The constructor stores a data id, client id, unique client id and
 * version, and only explicit ILocationInfo members read them back, so the values are reachable
 * only through an ILocationInfo reference.
 */
using Intuit.Applications.OBIR.API.Interfaces;
using System;

namespace Intuit.Applications.OBIR.API.Classes
{
    public class OBIRLocationInfo : ILocationInfo
    {
        private int _Version = 0;
        private string _DataID = string.Empty;
        private string _UniqueClientID = string.Empty;
        private string _ClientId = string.Empty;


        /// <summary>
        /// Nothing is validated; null strings are stored as given.
        /// </summary>
        public OBIRLocationInfo(string dataID, string clientId, string uniqueClientID, int version)
        {
            _DataID = dataID;
            _UniqueClientID = uniqueClientID;
            _Version = version;
            _ClientId = clientId;
        }

        #region ILocationInfo Members

        int ILocationInfo.Version
        {
            get { return _Version; }
        }

        string ILocationInfo.DataID
        {
            get { return _DataID; }
        }

        string ILocationInfo.UniqueClientID
        {
            get { return _UniqueClientID; }
        }

        string ILocationInfo.ClientId
        {
            get { return _ClientId; }
        }

        #endregion
    }
}
