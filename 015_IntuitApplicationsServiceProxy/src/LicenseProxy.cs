/*
 * Holds an authenticating product and a customer id as settable properties.
 */
using Intuit.Applications.ServiceProxy;


namespace Intuit.Applications.ServiceProxy
{
    class LicenseProxy : ILicenseProxy
    {
         #region ILicenseProxy Members

        public AuthenticatingProduct Product
        {
            get;
            set;
	    }

	    /// <summary>
	    /// Empty string by default, so CustomerId reads as empty rather than null until it is set.
	    /// </summary>
	    private string _CustomerId = string.Empty;

        public string CustomerId
        {
            get
            {
                return _CustomerId;
            }
            set
            {
                _CustomerId = value;
            }
        }

        #endregion
    }
}
