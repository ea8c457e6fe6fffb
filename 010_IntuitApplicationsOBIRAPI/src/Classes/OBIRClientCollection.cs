/*
 * Stores OBIRClient objects in a List and explicitly implements the IClient list and collection
 * interfaces on top of it. Writes made through IClient convert items with AsOBIRClient. Lookups
 * cast the argument to OBIRClient. The IClient enumerator walks a snapshot copy of the list.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using Intuit.Applications.OBIR.API.Interfaces;

namespace Intuit.Applications.OBIR.API.Classes
{
    /// <summary>
    /// A List&lt;OBIRClient&gt; that also serves as IList&lt;IClient&gt;. An IClient of any other
    /// type is stored as an OBIRClient copy of its values.
    /// </summary>
    [Serializable()]
    [XmlRoot()]
    public class OBIRClientCollection : List<OBIRClient>, IClientCollection, IList<IClient>, IEnumerable<IClient>
    {
        #region IList<IClient> Members

        /// <summary>
        /// Holds the snapshot made by the latest IClient enumeration; each call replaces it.
        /// </summary>
        private List<IClient> _EnumeratorList;

        int IList<IClient>.IndexOf(IClient item)
        {
            // An argument that is not an OBIRClient becomes null, so it matches only a null entry.
            // Otherwise List's default equality applies, which for OBIRClient as shown compares
            // references.
            return base.IndexOf(item as OBIRClient);
        }

        void IList<IClient>.Insert(int index, IClient item)
        {
            base.Insert(index, AsOBIRClient(item));
        }

        void IList<IClient>.RemoveAt(int index)
        {
            base.RemoveAt(index);
        }

        IClient IList<IClient>.this[int index]
        {
            get
            {
                return base[index];
            }
            set
            {
                base[index] = AsOBIRClient(value);
            }
        }

        #endregion

        #region ICollection<IClient> Members

        void ICollection<IClient>.Add(IClient item)
        {
            base.Add(AsOBIRClient(item));
        }

        /// <summary>
        /// Null stays null, and an OBIRClient is stored by reference. Any other IClient is copied,
        /// so later changes to the caller's object do not reach the stored item.
        /// </summary>
        private static OBIRClient AsOBIRClient(IClient item)
        {
            return (item == null || item is OBIRClient) ? (OBIRClient)item : new OBIRClient(item);
        }

        void ICollection<IClient>.Clear()
        {
            base.Clear();
        }

        bool ICollection<IClient>.Contains(IClient item)
        {
            return base.Contains(item as OBIRClient);
        }

        void ICollection<IClient>.CopyTo(IClient[] array, int arrayIndex)
        {
            // Copies the OBIRClient items, in order, into the IClient array.
            base.ToArray().CopyTo(array, arrayIndex);
        }
        
        int ICollection<IClient>.Count
        {
            get { return base.Count; }
        }

        bool ICollection<IClient>.IsReadOnly
        {
            get { return false; }

        }

        bool ICollection<IClient>.Remove(IClient item)
        {
            return base.Remove(item as OBIRClient);
        }
               

        #endregion

        #region IEnumerable<IClient> Members

        IEnumerator<IClient> IEnumerable<IClient>.GetEnumerator()
        {
            // Enumerating a copy lets the list change during the loop without breaking this
            // enumerator. The loop sees the contents as they were at this call.
            _EnumeratorList = new List<IClient>();
            foreach (IClient item in this)
            {
                _EnumeratorList.Add(item);
            }
            return _EnumeratorList.GetEnumerator();
        }

        #endregion

        #region IEnumerable Members

        global::System.Collections.IEnumerator global::System.Collections.IEnumerable.GetEnumerator()
        {
            // this.GetEnumerator() binds to List<OBIRClient>.GetEnumerator, not to the IClient
            // snapshot, and the cast boxes its struct enumerator.
            return (global::System.Collections.IEnumerator)this.GetEnumerator();
        }

        #endregion
}
}
