namespace Intuit.Applications.OBIR.PluginManager {
    using System;
    using System.Collections.Generic;
    using System.Runtime.CompilerServices;

    using Intuit.Applications.OBIR.API;
    using Intuit.Applications.OBIR.API.Interfaces;


    /// <summary>
    /// This class is the central point of management for OBIR plugins.
    /// </summary>
    public class OBIRPluginManager : PluginDiscovery {

        static private OBIRPluginManager _Instance;

        /// <summary>
        /// See documentation on "Singleton Class".  This class is a singleton
        /// and must be accessed through this property.
        /// </summary>
        static public OBIRPluginManager Instance {
            // Created on first access. The constructor is also public, so other instances can
            // exist alongside this one.
            get {
                if (_Instance == null) {
                    _Instance = new OBIRPluginManager();
                }

                return (_Instance);
            }
        }

        #region Members

        /// <summary>
        /// Every instance made here has its PluginException forwarded to this manager's
        /// PluginException event. Plugins created any other way are not hooked up.
        /// </summary>
        private Intuit.Applications.OBIR.API.Interfaces.IOBIRPlugin ExecuteCreatePluginInstance(PluginInfo pluginInfo) {
            if (pluginInfo == null) {
                return (null);
            }

            PluginInstantiator pluginInstantiator = new PluginInstantiator();
            IOBIRPlugin result = pluginInstantiator.SparkUpPlugin(pluginInfo);
            if (result != null) {
                result.PluginException += new EventHandler<PluginExceptionEventArgs>(plugin_PluginException);
            }

            return (result);
        }

        /// <summary>
        /// Matches the exact interface type only, so any other type, including a derived interface,
        /// yields null. The returned dictionary is the live collection, not a copy, so changes made
        /// by callers affect later lookups.
        /// </summary>
        private Dictionary<string, PluginInfo> ExecuteGetPluginDictionary(Type pluginInterfaceType) {
            if (pluginInterfaceType == typeof(IDocumentProviderPlugin)) {
                return (_KnownDocumentProviderPlugins);
            }
            else if (pluginInterfaceType == typeof(IDocumentReceiverPlugin)) {
                return (_KnownDocumentReceiverPlugins);
            }
            else if (pluginInterfaceType == typeof(IDocumentLocationWriterPlugin)) {
                return (_KnownDocumentLocationWriterPlugins);
            }
            else if (pluginInterfaceType == typeof(IClientProviderPlugin)) {
                return (_KnownClientProviderPlugins);
            }
            else if (pluginInterfaceType == typeof(IOBIRApplication)) {
                return (_KnownOBIRApplications);
            }

            return (null);
        }

        /// <summary>
        /// Returns the plugin with the higher DLLVersion, comparing Major, Minor, Build, then
        /// Revision. For example, Build 5 Revision 2 against Build 3 Revision 9 picks the first.
        /// On a tie the left one, found earlier, is kept. Either argument may be null.
        /// </summary>
        private PluginInfo ExecuteSelectHighVersionPlugin(PluginInfo leftPluginInfo, PluginInfo rightPluginInfo) {
            if (leftPluginInfo == null) {
                if (rightPluginInfo == null) {
                    return (null);
                }

                return (rightPluginInfo);
            }

            if (rightPluginInfo == null) {
                return (leftPluginInfo);
            }

            if (leftPluginInfo.DLLVersion.Major > rightPluginInfo.DLLVersion.Major) {
                return (leftPluginInfo);
            }
            else if (leftPluginInfo.DLLVersion.Major < rightPluginInfo.DLLVersion.Major) {
                return (rightPluginInfo);
            }

            if (leftPluginInfo.DLLVersion.Minor > rightPluginInfo.DLLVersion.Minor) {
                return (leftPluginInfo);
            }
            else if (leftPluginInfo.DLLVersion.Minor < rightPluginInfo.DLLVersion.Minor) {
                return (rightPluginInfo);
            }

            if (leftPluginInfo.DLLVersion.Build > rightPluginInfo.DLLVersion.Build) {
                return (leftPluginInfo);
            }
            else if (leftPluginInfo.DLLVersion.Build < rightPluginInfo.DLLVersion.Build) {
                return (rightPluginInfo);
            }

            if (leftPluginInfo.DLLVersion.Revision > rightPluginInfo.DLLVersion.Revision) {
                return (leftPluginInfo);
            }
            else if (leftPluginInfo.DLLVersion.Revision < rightPluginInfo.DLLVersion.Revision) {
                return (rightPluginInfo);
            }

            return (leftPluginInfo);
        }

        /// <summary>
        /// Re-raised with this manager as the sender, so handlers do not receive the plugin object.
        /// </summary>
        private void plugin_PluginException(object sender, PluginExceptionEventArgs e) {
            OnPluginException(e);
        }

        #endregion Members

        /// <summary>
        /// This plugin manager is the central manager for OBIR plugins.  OBIR plugins are discovered plugins
        /// and can be instantiated and used directly from this class.
        /// </summary>
        public OBIRPluginManager() {
        }

        /// <summary>
        /// The singleton Instance has this method called to Create an instance of a plugin by
        /// it's intended interface and the plugin name.  This is the recommended method for 
        /// Plugin creation.
        /// This method does NOT require a call to the Initialize method, and may be called directly
        /// after consumption of the plugin.  
        /// Enforcement of initialization is done during execution on plugin methods.
        /// </summary>
        /// <param name="pluginInterfaceType"></param>
        /// <param name="pluginName"></param>
        /// <param name="dllVersion">Pass the dll version  ex. new Version(major,minor,build,revision)</param>
        /// <returns></returns>
        public IOBIRPlugin CreatePlugin(Type pluginInterfaceType, string pluginName, Version dllVersion) {

            PluginInfo pluginInfo = null;

            Dictionary<string, PluginInfo> pluginDictionary = ExecuteGetPluginDictionary(pluginInterfaceType);

            if(pluginDictionary == null) {
                return(null);
            }

            // The key is built the same way as at discovery, so dllVersion must be the version
            // from the plugin DLL's assembly name. Any other Version yields null.
            string dictionaryKey = PluginInfo.GeneratePluginKey(pluginName, dllVersion);

            if (pluginDictionary.ContainsKey(dictionaryKey) == false) {
                return (null);
            }

            pluginInfo = pluginDictionary[dictionaryKey];

            return ExecuteCreatePluginInstance(pluginInfo);
        }

        public IOBIRPlugin CreatePluginByName(Type pluginInterfaceType, string pluginNameAndDLLVersion) {

            Dictionary<string, PluginInfo> pluginDictionary = ExecuteGetPluginDictionary(pluginInterfaceType);

            if (pluginDictionary == null) {
                return (null);
            }

            if (pluginDictionary.ContainsKey(pluginNameAndDLLVersion) == false) {
                return (null);
            }

            PluginInfo pluginInfo = pluginDictionary[pluginNameAndDLLVersion];

            return ExecuteCreatePluginInstance(pluginInfo);
        }

        /// <summary>
        /// The singleton Instance has this method called to Create an instance of a plugin by
        /// it's intended interface and the plugin name.  This is the recommended method for 
        /// Plugin creation.
        /// This method does NOT require a call to the Initialize method, and may be called directly
        /// after consumption of the plugin.  
        /// Enforcement of initialization is done during execution on plugin methods.
        /// </summary>
        /// <param name="pluginInterfaceType"></param>
        /// <param name="pluginName"></param>
        /// <returns></returns>
        public IOBIRPlugin CreatePlugin(Type pluginInterfaceType, string pluginName) {

            Dictionary<string, PluginInfo> pluginDictionary = ExecuteGetPluginDictionary(pluginInterfaceType);

            if (pluginDictionary == null) {
                return (null);
            }


            PluginInfo pluginInfo = null;
            // Names are compared ordinally and case-sensitively. Among all DLL versions with that
            // name the highest is created, regardless of product year.
            foreach (PluginInfo tarInfo in pluginDictionary.Values) {
                if (tarInfo.PluginName == pluginName) {
                    pluginInfo = ExecuteSelectHighVersionPlugin(pluginInfo, tarInfo);
                }
            }
            if(pluginInfo == null) {
                return(null);
            }

            return ExecuteCreatePluginInstance(pluginInfo);
        }

        /// <summary>
        /// This method retrieves a reference to the pluginDictionary which
        /// contains all Plugins of a given type which are loaded into this plugin 
        /// manager.
        /// </summary>
        /// <param name="pluginInterfaceType"></param>
        /// <returns></returns>
        public Dictionary<string, PluginInfo> GetPluginInformation(Type pluginInterfaceType) {
            return (ExecuteGetPluginDictionary(pluginInterfaceType));
        }

        /// <summary>
        /// This plugin returns the PluginInfo for a specific plugin named.
        /// </summary>
        /// <param name="pluginInterfaceType"></param>
        /// <param name="pluginName"></param>
        /// <returns></returns>
        public PluginInfo GetPluginInformation(Type pluginInterfaceType, string pluginName) {
            // Uses the same selection as CreatePlugin by name, so the highest DLL version wins.
            // Returns null when no plugin has that name or the type is not one of the five
            // interfaces.
            Dictionary<string, PluginInfo> pluginDictionary = ExecuteGetPluginDictionary(pluginInterfaceType);

            if (pluginDictionary == null) {
                return (null);
            }

            PluginInfo pluginInfo = null;
            foreach (PluginInfo tarInfo in pluginDictionary.Values) {
                if (tarInfo.PluginName == pluginName) {
                    pluginInfo = ExecuteSelectHighVersionPlugin(pluginInfo, tarInfo);
                }
            }

            return (pluginInfo);
        }

        /// <summary>
        /// This list returns the keys of all discovered and supported plugins.
        /// </summary>
        /// <param name="pluginInterfaceType"></param>
        /// <returns></returns>
        public string[] GetKnownPlugins(Type pluginInterfaceType) {
            Dictionary<string, PluginInfo> pluginDictionary = ExecuteGetPluginDictionary(pluginInterfaceType);

            // Returns null for a type that has no collection. Callers such as GetTotalPluginCount
            // must therefore pass one of the five interfaces.
            if(pluginDictionary == null) {
                return(null);
            }
 
            string[] result = new string[pluginDictionary.Count];
            pluginDictionary.Keys.CopyTo(result, 0);

            return (result);
        }

        /// <summary>
        /// Counts the four plugin collections. Discovered applications are not included.
        /// </summary>
        public int GetTotalPluginCount() {

            int totalPluginsFound = GetKnownPlugins(typeof(Intuit.Applications.OBIR.API.Interfaces.IDocumentReceiverPlugin)).Length;

            totalPluginsFound += GetKnownPlugins(typeof(Intuit.Applications.OBIR.API.Interfaces.IDocumentProviderPlugin)).Length;
            totalPluginsFound += GetKnownPlugins(typeof(Intuit.Applications.OBIR.API.Interfaces.IDocumentLocationWriterPlugin)).Length;
            totalPluginsFound += GetKnownPlugins(typeof(Intuit.Applications.OBIR.API.Interfaces.IClientProviderPlugin)).Length;

            return (totalPluginsFound);
        }

        #region Event Raising Members

        /// <summary>
        /// Methods in plugins may throw plugin specific exceptions which are
        /// not directly reported on programmatically, but are supported by this
        /// event.  When a plugin is CreatedByPluginName or CreateByPluginType these
        /// events are automatically registered to the created plugin.  Otherwise, the
        /// exception can be registered via the "PluginHelper" methods.
        /// </summary>
        private EventHandler<PluginExceptionEventArgs> PluginExceptionEvent;

        /// <summary>
        /// Methods in plugins may throw plugin specific exceptions which are
        /// not directly reported as exceptions, but are supported by this
        /// event.  When a plugin is CreatedByPluginName or CreateByPluginType these
        /// events are automatically registered to the created plugin.  Otherwise, the
        /// exception can be registered via the "PluginHelper" methods.
        /// </summary>
        public event EventHandler<PluginExceptionEventArgs> PluginException {
            // Synchronized accessors lock on this manager, so handlers added and removed from
            // several threads do not overwrite each other.
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { PluginExceptionEvent += value; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { PluginExceptionEvent -= value; }
        }

        /// <summary>
        /// Runs the handlers on the thread that raised the plugin's event. If no handlers are
        /// attached, the plugin exception is dropped.
        /// </summary>
        protected void OnPluginException(PluginExceptionEventArgs e) {
            if (PluginExceptionEvent != null) {
                PluginExceptionEvent(this, e);
            }
        }

        #endregion Event Members
    }
}
