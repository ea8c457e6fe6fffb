/*
 * Exposes the host application's identity and firm details to the plugin framework through the
 * IOBIRApplication and IOBIRPlugin contracts. Each name, version and ID property returns a
 * constant from Const, so this provider reports the same names that the client list provider and
 * the location writer use. Firm details are read directly through native calls in DataAccess. The
 * PropertyBag and the PluginException event are the only per-instance state.
 */
using System;
using Intuit.Applications.OBIR.API;
using Intuit.Applications.OBIR.API.Interfaces;
using Intuit.Applications.OBIR.API.Classes;


namespace Intuit.ProSeries.ProSeriesOBIR
{
    #region Application Provider
    [OBIRPluginInfoAttribute(Const.kApplicationProvider, Const.kProductYear, "2.2.0")]
    public class ApplicationProvider : IOBIRApplication
    {

        public ApplicationProvider()
        {
            // The bag is created once per provider, and PropertyBag returns this same instance, so
            // values a caller stores in it last as long as the provider.
            _PropertyBag = new OBIRPropertyBag();
        }

        #region IOBIRApplication Members

        private IPropertyBag _PropertyBag;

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
        /// <summary>
        /// ApplicationVersion returns kProductYear, not kVersion; the two are separate constants,
        /// so the product year and the plugin version can change independently.
        /// </summary>
        string IOBIRApplication.ApplicationID
        {
            get { return Const.kProSeriesAppID; }
        }

        string IOBIRApplication.ApplicationVersion
        {
            get { return Const.kProductYear; }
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
        /// Get the Preparer Party ID from the DB
        /// </summary>
        /// <param name="firm"></param>
        void IOBIRApplication.GetFirmInformation(IFirmInformation firm)
        {
            // These three native reads run outside Const.SyncLock and without DB_Init or
            // DB_Release, so they do not wait on a client list or lookup already in progress.
            firm.CustomerID = DataAccess._GetPartyID();
            firm.ZipCode = DataAccess._GetZipCode();
            firm.FirmName = DataAccess._GetFirmName();
        }

        IPropertyBag IOBIRApplication.PropertyBag
        {
            get { return _PropertyBag; }
        }




        #endregion

        #region Exception Handling
        /// <summary>
        /// The explicit interface event routes subscriptions to the private delegate field, so
        /// OnPluginException can invoke that field directly.
        /// </summary>
        event EventHandler<PluginExceptionEventArgs> IOBIRPlugin.PluginException
        {
            add { PluginException += value; }
            remove { PluginException -= value; }
        }

        private EventHandler<PluginExceptionEventArgs> PluginException;
        protected void OnPluginException(Exception ex)
        {

            // With no subscribers, the exception is simply dropped rather than thrown to the
            // caller.
            if (null == PluginException)
                return;
            PluginExceptionEventArgs args
                = new PluginExceptionEventArgs(ex, Const.kApplicationProvider, Const.kVersion);
            // The args tag the exception with this provider's plugin name and version, so a
            // handler can tell which plugin raised it.
            PluginException(this, args);
        }
        #endregion

    }
    #endregion
}
