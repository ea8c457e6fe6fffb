using System;

using Intuit.Applications.OBIR.API.Interfaces;
using Intuit.Applications.OBIR.API;
using Intuit.Applications.OBIR.API.Classes;

namespace Intuit.ProSeries.ProSeriesOBIR
{
    /// <summary>
    /// Entry plugin that tells the framework which location writer and client provider to load, by
    /// their Const names, and reports the firm's details.
    /// </summary>
    [OBIRPluginInfo("ProSeriesApplicationProvider09", "2009", "2.2.0")]
    public class ApplicationProvider : IOBIRApplication
    {
        /// <summary>
        /// Overriden default constructor
        /// </summary>
        public ApplicationProvider()
        {
            // Created once here, so the PropertyBag getter always returns the same non-null
            // instance.
            _PropertyBag = new OBIRPropertyBag();
        }

        #region IOBIRPlugin Members

        string IOBIRPlugin.ApplicationLocation
        {
            get { return Const.kAppLocation; }
        }

        string IOBIRPlugin.ApplicationName
        {
            get { return Const.kApplicationName; }
        }

        string IOBIRPlugin.Version
        {
            get { return Const.kVersion; }
        }

        string IOBIRPlugin.PluginName
        {
            get { return Const.kApplicationProvider; }
        }

        #endregion

        #region IOBIRApplication Members

        string IOBIRApplication.ApplicationID
        {
            get { return Const.kProSeriesAppID; }
        }

        string IOBIRApplication.ApplicationVersion
        {
            // Reports the four-digit product year, not the two-digit tax year in Const.kTaxYear.
            get { return Const.kProductYear; }  //"2008" vs "08"
        }

        string IOBIRApplication.LocationWriterName
        {
            get { return Const.kDocumentLocationWriter; }
        }

        string IOBIRApplication.ClientListProviderName
        {
            get { return Const.kClientListProvider; }
        }

        string IOBIRApplication.ApplicationProviderName
        {
            get { return Const.kApplicationProviderName; }
        }

        /// <summary>
        /// These reads run without Const.SyncLock or DB_Init, unlike the client and location
        /// plugins.
        /// </summary>
        void IOBIRApplication.GetFirmInformation(IFirmInformation firm)
        {
            firm.CustomerID = DataAccess._GetPartyID();
            firm.ZipCode = DataAccess._GetZipCode();
            firm.FirmName = DataAccess._GetFirmName();
        }

        // According to the documentation: "A PropertyBag is a set of name/value pairs
        // that can be passed from one entity to another. This property is for plugin writers 
        // to send relevant information less likely that the core will not be
        // supported by the Framework."
        IPropertyBag IOBIRApplication.PropertyBag
        {
            get { return _PropertyBag; }
        }
        private IPropertyBag _PropertyBag;

        #endregion

        #region IOBIRPlugin Events

        private event EventHandler<PluginExceptionEventArgs> PluginException;

        /// <summary>
        /// Indicate to the caller that exception has been occurred in the plugin. 
        /// </summary>
        /// <param name="ex"></param>
        protected void OnPluginException(Exception ex)
        {
            if (PluginException != null)
            {
                PluginExceptionEventArgs args = new PluginExceptionEventArgs(ex, Const.kApplicationProvider, Const.kVersion);
                PluginException(this, args);
            }
        }

        event EventHandler<PluginExceptionEventArgs> IOBIRPlugin.PluginException
        {
            add { PluginException += value; }
            remove { PluginException -= value; }
        }

        #endregion
    }
}
