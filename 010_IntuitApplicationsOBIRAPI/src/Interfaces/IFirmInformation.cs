/*
 * Describes a firm by settable zip code, name and customer ID, plus a read-only property bag.
 */
using System;

namespace Intuit.Applications.OBIR.API.Interfaces
{
    public interface IFirmInformation
    {
        String ZipCode { get; set; }
        String FirmName { get; set; }
        string CustomerID { get; set; }

        IPropertyBag PropertyBag { get;  }
    }
}
