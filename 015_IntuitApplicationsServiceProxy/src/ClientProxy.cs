/*
 * Pairs a client id with one owned PersonProxy and copies both to and from the service's
 * acsClientDTO or another IClientProxy. The person part is handed on to PersonProxy's own copy
 * methods.
 */
using System;
using System.Collections.Generic;
using Intuit.Applications.ServiceProxy.ACS;

namespace Intuit.Applications.ServiceProxy
{
    internal class ClientProxy : IClientProxy
    {
        /// <summary>
        /// Created with the client and never replaced. Person returns this same instance, and both
        /// CopyFrom overloads fill it in place.
        /// </summary>
        private PersonProxy _Person = new PersonProxy();

        public void CopyTo(acsClientDTO clientDTO)
        {
            clientDTO.entityId = ClientId;

            // The nested person DTO is created when absent, so the copy below has a target to
            // write into.
            if (clientDTO.person == null)
            {
                clientDTO.person = new acsPersonDTO();
            }

            _Person.CopyTo(clientDTO.person);
        }

        public void CopyFrom(acsClientDTO clientDTO)
        {
            ClientId = clientDTO.entityId;
            // clientDTO.person is passed on as is; a DTO whose person is null throws
            // NullReferenceException inside PersonProxy.CopyFrom.
            _Person.CopyFrom(clientDTO.person);
        }

        public void CopyFrom(IClientProxy clientProxy)
        {
            ClientId = clientProxy.ClientId;
            _Person.CopyFrom(clientProxy.Person);
        }

        #region Properties
        public string ClientId
        {
            get;
            set;
        }


        public IPersonProxy Person
        {
            get { return _Person; }
        }

        #endregion Properties
    }
}
