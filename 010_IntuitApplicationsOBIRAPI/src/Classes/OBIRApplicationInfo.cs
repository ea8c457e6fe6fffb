/*
 * Wraps one IOBIRApplication and finds its named plugins through the GetPlugin event. The
 * client-provider and location-writer properties pass the application's configured plugin name and
 * the wanted interface type to OnGetPlugin. OnGetPlugin raises the event and returns whatever a
 * handler put in CreatedPlugin. No plugin is created or cached here, so each property read raises
 * the event again.
 */
using Intuit.Applications.OBIR.API.Interfaces;
using System;

namespace Intuit.Applications.OBIR.API.Classes
{
    public class OBIRApplicationInfo
    {
        public const string cLacerteApplicationProvider = "LacerteApplicationProvider";
        public const string cProSeriesApplicationProvider = "ProSeriesApplicationProvider";
        private IOBIRApplication _OBIRApplication = null;

        public OBIRApplicationInfo(IOBIRApplication obirApplication)
        {
            this._OBIRApplication = obirApplication;
        }

        /// <summary>
        /// Returns empty when no application is held. Returns "PSC" only when the provider name
        /// equals cProSeriesApplicationProvider; every other name, cLacerteApplicationProvider
        /// included, gives "LSC".
        /// </summary>
        public string SourceAppAuth
        {
            get
            {
                if (this._OBIRApplication == null)
                {
                    return string.Empty;
                }
                if(this._OBIRApplication.ApplicationProviderName == cProSeriesApplicationProvider)
                {
                    return "PSC";
                }
                return "LSC";
            }
        }

        public IOBIRApplication OBIRApplication { get { return _OBIRApplication; } }

        public IClientProviderPlugin ClientProvider
        {
            get
            {
                // The 'as' cast yields null when no handler answered or when the returned plugin
                // is not an IClientProviderPlugin.
                return OnGetPlugin(_OBIRApplication.ClientListProviderName, typeof(IClientProviderPlugin)) as IClientProviderPlugin;
            }
        }

        public IDocumentLocationWriterPlugin LocationWriter
        {
            get
            {
                return OnGetPlugin(_OBIRApplication.LocationWriterName, typeof(IDocumentLocationWriterPlugin)) as IDocumentLocationWriterPlugin;
            }
        }

        #region GetPlugin event/wrapper and PluginType member
        public event EventHandler<GetPluginEventArgs> GetPlugin;
        
        /// <summary>
        /// Returns null when there are no subscribers. All handlers share one args object, so if
        /// several set CreatedPlugin, the last one to run wins.
        /// </summary>
        protected IOBIRPlugin OnGetPlugin(string pluginName, Type pluginType)
        {
            if (GetPlugin == null)
            {
                return null;
            }
            GetPluginEventArgs e = new GetPluginEventArgs(pluginName, pluginType);
            this.GetPlugin(this, e);
            return e.CreatedPlugin;
        }
        #endregion

    }

    public class GetPluginEventArgs : EventArgs
    {
        Type _PluginType = null;
        string _PluginName = string.Empty;
        IOBIRPlugin _CreatedPlugin = null;

        public GetPluginEventArgs(string pluginName, Type pluginType)
        {
            _PluginName = pluginName;
            _PluginType = pluginType;
        }

        public Type PluginType { get { return _PluginType; } }
        public string PluginName { get { return _PluginName; } }

        /// <summary>
        /// Stays null unless a handler sets it; OnGetPlugin returns it as is.
        /// </summary>
        public IOBIRPlugin CreatedPlugin { get { return _CreatedPlugin; } set { _CreatedPlugin = value; } }
    }
}
