/*
 * Holds a person's identity and contact fields with a list of addresses, and copies them to and
 * from the service's acsPersonDTO or another IPersonProxy. The SSN and PhoneNumber setters
 * normalise input before storing it, so values that arrive through either CopyFrom get the same
 * formatting. Each copy, in either direction, rebuilds the address collection with new objects
 * rather than sharing entries with the source.
 */
using System;
using System.Collections.Generic;
using Intuit.Applications.ServiceProxy.ACS;

namespace Intuit.Applications.ServiceProxy
{
    internal class PersonProxy : IPersonProxy
    {
        /// <summary>
        /// Owned list, returned as is by Addresses. CopyTo casts each entry to AddressProxy, so an
        /// entry of any other IAddressProxy type throws InvalidCastException there.
        /// </summary>
        private List<IAddressProxy> _Addresses = new List<IAddressProxy>();
        private string _SSN;
        private string _PhoneNumber;

        public void CopyTo(acsPersonDTO personDTO)
        {
            personDTO.entityId = PersonId;
            personDTO.firstName = FirstName;
            personDTO.lastName = LastName;
            personDTO.SSN = SSN;
            personDTO.emailAddress = EmailAddress;
            personDTO.phoneNumber = PhoneNumber;

            // A new DTO array is built on every call, replacing whatever personDTO.addresses held;
            // no addresses gives an empty array, not null.
            List<acsAddressDTO> lAddressDTO = new List<acsAddressDTO>();
            acsAddressDTO lTmpDTO;
            foreach (AddressProxy ap in _Addresses)
            {
                lTmpDTO = new acsAddressDTO();
                ap.CopyTo(lTmpDTO);
                lAddressDTO.Add(lTmpDTO);
            }

            personDTO.addresses = lAddressDTO.ToArray();
        }

        public void CopyFrom(acsPersonDTO personDTO)
        {
            PersonId = personDTO.entityId;
            FirstName = personDTO.firstName;
            LastName = personDTO.lastName;
            PhoneNumber = personDTO.phoneNumber;
            EmailAddress = personDTO.emailAddress;
            SSN = personDTO.SSN;
            // Clearing first keeps repeated copies from piling up addresses. A null addresses
            // array leaves the list empty.
            _Addresses.Clear();
            if (personDTO.addresses != null)
            {
                AddressProxy lTemp;
                foreach (acsAddressDTO ad in personDTO.addresses)
                {
                    lTemp = new AddressProxy();
                    lTemp.CopyFrom(ad);
                    _Addresses.Add(lTemp);
                }
            }
        }

        public void CopyFrom(IPersonProxy personProxy)
        {
            PersonId = personProxy.PersonId;
            FirstName = personProxy.FirstName;
            LastName = personProxy.LastName;
            PhoneNumber = personProxy.PhoneNumber;
            EmailAddress = personProxy.EmailAddress;
            SSN = personProxy.SSN;

            // This overload has no null check on personProxy.Addresses, so a source whose list is
            // null throws here after the scalar fields are already copied.
            _Addresses.Clear();
            AddressProxy lTemp;
            foreach (IAddressProxy ap in personProxy.Addresses)
            {
                lTemp = new AddressProxy();
                lTemp.CopyFrom(ap);
                _Addresses.Add(lTemp);
            }
        }

        #region Properties
        public string PersonId
        {
            get;
            set;
        }

        public string SSN
        {
            get { return _SSN; }
            set
            {
                if (value != null)
                {
                    // Dashes are removed and outer whitespace trimmed, so "12-34 " is stored as
                    // "1234". Inner spaces stay, and null is stored as null.
                    value = value.Replace("-", string.Empty).Trim();
                }
                _SSN = value;
            }
        }

        public string FirstName
        {
            get;
            set;
        }


        public string LastName
        {
            get;
            set;
        }


        public string EmailAddress
        {
            get;
            set;
        }

        public string PhoneNumber
        {
            get { return _PhoneNumber; }
            set
            {
                if (value != null)
                {
                    // Dashes go and the ends are trimmed first, then parentheses and dots. Inner
                    // spaces stay, so "(555) 123-4567" becomes "555 1234567".
                    value = value.Replace("-", string.Empty).Trim();
                    value = value.Replace("(", string.Empty);
                    value = value.Replace(")", string.Empty);
                    value = value.Replace(".", string.Empty);
                }
                _PhoneNumber = value;
            }
        }

        public IList<IAddressProxy> Addresses
        {
            get { return _Addresses; }
        }

        #endregion Properties
    }
}
