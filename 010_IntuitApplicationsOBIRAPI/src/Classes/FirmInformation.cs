/*
 * Holds a firm's zip code, name and customer ID as plain settable values, reachable only through
 * IFirmInformation.
 */
using Intuit.Applications.OBIR.API.Interfaces;

namespace Intuit.Applications.OBIR.API.Classes
{
    public class FirmInformation : IFirmInformation
    {
        #region IFirmInformation Members

        string IFirmInformation.ZipCode
        {
            get;
            set;
        }

        string IFirmInformation.FirmName
        {
            get;
            set;
        }

        string IFirmInformation.CustomerID
        {
            get;
            set;
        }

        IPropertyBag IFirmInformation.PropertyBag
        {
            // No property bag is kept; callers always get null.
            get { return null; }
        }

        #endregion
    }
}
