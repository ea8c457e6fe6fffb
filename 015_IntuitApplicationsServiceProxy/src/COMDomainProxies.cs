/*
 * Wraps client, person, address and document proxies in COM-visible classes. Each property
 * forwards its read or write straight to the wrapped .NET object, so a change made through COM is
 * a change to that object, with nothing copied or cached here. Nested objects (the client's person
 * and a person's addresses) get a new wrapper on every access. The client, address and document
 * wrappers return their wrapped object through getNativeInterface, which is how addAddress turns a
 * COM address back into a native one.
 */
using System;
using System.Runtime.InteropServices;

namespace Intuit.Applications.ServiceProxy
{
    /// <summary>
    /// COM wrapper of a client; the person is wrapped anew on each read.
    /// </summary>
    [Guid("0B847B61-E47A-4A2E-A19F-5698878C8517")]
    [ComVisible(true)]
    [ComSourceInterfaces(typeof(ICOMClientProxy))]
    [ClassInterface(ClassInterfaceType.None)]
    public class COMClientProxy : ICOMClientProxy
    {
        private IClientProxy m_CP;

        public COMClientProxy(IClientProxy CP)
        {
            this.m_CP = CP;
        }

        public string ClientId
        {
            get { return m_CP.ClientId; }
            set { m_CP.ClientId = value; }
        }

        public ICOMPersonProxy Person
        {
            // Builds a new COMPersonProxy on each read, so two reads are different COM objects
            // over the same person. There is no setter, so the person is changed only through that
            // wrapper's own properties.
            get { return new COMPersonProxy(m_CP.Person); }
        }

        public IClientProxy getNativeInterface
        {
            get { return m_CP; }
        }
    }

    /// <summary>
    /// COM wrapper of a person; addresses are reached by count and index.
    /// </summary>
    [Guid("9227CA5E-9337-427E-92C2-5CE92F273464")]
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.None)]
    public class COMPersonProxy : ICOMPersonProxy
    {
        private IPersonProxy m_PP;

        public COMPersonProxy(IPersonProxy PP)
        {
            this.m_PP = PP;
        }

        public void addAddress(ICOMAddressProxy address)
        {
            // Unwraps the COM address through getNativeInterface and adds that native object to
            // the person's Addresses. Later edits made through the same COM address therefore show
            // up in the person's list.
            m_PP.Addresses.Add(address.getNativeInterface);
        }

        public ICOMAddressProxy getAddress(int index)
        {
            // Index runs from 0 to addressCount - 1. The wrapper is new on each call but shares
            // the stored address, so getAddress(0).City = "Springfield" changes the City of
            // Addresses[0].
            return new COMAddressProxy(m_PP.Addresses[index]);
        }

        public int addressCount
        {
            get { return m_PP.Addresses.Count; }
        }

        public string PersonId
        {
            get { return m_PP.PersonId; }
            set { m_PP.PersonId = value; }
        }

        public string SSN
        {
            get { return m_PP.SSN; }
            set { m_PP.SSN = value; }
        }

        public string FirstName
        {
            get { return m_PP.FirstName; }
            set { m_PP.FirstName = value; }
        }

        public string LastName
        {
            get { return m_PP.LastName; }
            set { m_PP.LastName = value; }
        }

        public string EmailAddress
        {
            get { return m_PP.EmailAddress; }
            set { m_PP.EmailAddress = value; }
        }

        public string PhoneNumber
        {
            get { return m_PP.PhoneNumber; }
            set { m_PP.PhoneNumber = value; }
        }
    }

    /// <summary>
    /// COM wrapper of an address.
    /// </summary>
    [Guid("BE615AA2-1AC0-4934-AB74-FA8577ACEB23")]
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.None)]
    public class COMAddressProxy : ICOMAddressProxy
    {
        private IAddressProxy m_AP;

        public COMAddressProxy(IAddressProxy AP)
        {
            this.m_AP = AP;
        }

        public string AddressId
        {
            get { return m_AP.AddressId; }
            set { m_AP.AddressId = value; }
        }

        public string Address
        {
            get { return m_AP.Address; }
            set { m_AP.Address = value; }
        }

        public string City
        {
            get { return m_AP.City; }
            set { m_AP.City = value; }
        }

        public string State
        {
            get { return m_AP.State; }
            set { m_AP.State = value; }
        }

        public string ZipCode
        {
            get { return m_AP.ZipCode; }
            set { m_AP.ZipCode = value; }
        }

        /// <summary>
        /// Returns the wrapped address itself, which is the object addAddress stores. A COM address
        /// added to two people is therefore one shared object in both lists.
        /// </summary>
        public IAddressProxy getNativeInterface
        {
            get { return m_AP; }
        }
    }

    /// <summary>
    /// COM wrapper of a document; getData gives the content as a string.
    /// </summary>
    [Guid("520FB9D9-FE55-4D12-A15E-65E5118B8BFC")]
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.None)]
    public class COMDocumentProxy : ICOMDocumentProxy
    {
        private IDocumentProxy m_DP;

        public COMDocumentProxy(IDocumentProxy DP)
        {
            this.m_DP = DP;
        }

        public string DocumentId
        {
            get { return m_DP.DocumentId; }
            set { m_DP.DocumentId = value; }
        }

        public string FileName
        {
            get { return m_DP.FileName; }
            set { m_DP.FileName = value; }
        }

        public long Size
        {
            get { return m_DP.Size; }
            set { m_DP.Size = value; }
        }

        public string Description
        {
            get { return m_DP.Description; }
            set { m_DP.Description = value; }
        }

        public string MimeType
        {
            get { return m_DP.MimeType; }
            set { m_DP.MimeType = value; }
        }

        /// <summary>
        /// Gets and sets the native Data stream as it is; this wrapper neither copies the stream
        /// nor moves its position.
        /// </summary>
        public System.IO.Stream Data
        {
            get { return m_DP.Data; }
            set { m_DP.Data = value; }
        }

        /// <summary>
        /// Gives COM callers the content as a string rather than a Stream. The conversion is done
        /// entirely by the native GetContentAsString.
        /// </summary>
        public string getData()
        {
            return m_DP.GetContentAsString();
        }

        public IDocumentProxy getNativeInterface
        {
            get { return m_DP; }
        }
    }
}
