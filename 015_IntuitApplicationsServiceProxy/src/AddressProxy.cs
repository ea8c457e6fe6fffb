/*
 * Holds one address as five strings and copies it field by field to and from the service's
 * acsAddressDTO or another IAddressProxy. AddressId maps to the DTO's entityId and Address to
 * line1. CopyTo leaves any other DTO fields as they were.
 */
using Intuit.Applications.ServiceProxy.ACS;

namespace Intuit.Applications.ServiceProxy
{
    internal class AddressProxy : IAddressProxy
    {

        /// <summary>
        /// The caller supplies the DTO. The five mapped fields are overwritten even when the source
        /// value is null.
        /// </summary>
        public void CopyTo(acsAddressDTO addressDTO)
        {
            addressDTO.entityId = AddressId;
            addressDTO.line1 = Address;
            addressDTO.city = City;
            addressDTO.stateOrProvince = State;
            addressDTO.postalCode = ZipCode;
        }

        /// <summary>
        /// Fills all five properties from the DTO; a null DTO throws NullReferenceException on the
        /// first read.
        /// </summary>
        public void CopyFrom(acsAddressDTO addressDTO)
        {
            AddressId = addressDTO.entityId;
            Address = addressDTO.line1;
            City = addressDTO.city;
            State = addressDTO.stateOrProvince;
            ZipCode = addressDTO.postalCode;
        }

        /// <summary>
        /// Only the string values are taken, so a later change to the source object does not reach
        /// this one.
        /// </summary>
        public void CopyFrom(IAddressProxy addressProxy)
        {
            AddressId = addressProxy.AddressId;
            Address = addressProxy.Address;
            City = addressProxy.City;
            State = addressProxy.State;
            ZipCode = addressProxy.ZipCode;
        }

        #region Properties
        public string AddressId
        {
            get;
            set;
        }


        public string Address
        {
            get;
            set;
        }


        public string City
        {
            get;
            set;
        }


        public string State
        {
            get;
            set;
        }


        public string ZipCode
        {
            get;
            set;
        }

        #endregion Properties
    }
}
