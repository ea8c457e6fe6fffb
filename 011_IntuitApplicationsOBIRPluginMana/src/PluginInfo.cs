/*
 * Holds the metadata that discovery gathers for one plugin type, and builds the string keys under
 * which discovery stores it and the manager looks it up. Both key overloads format the version
 * identically, so keys built from a name and a Version match keys built from a full PluginInfo.
 */
namespace Intuit.Applications.OBIR.PluginManager {
    using System;

    /// <summary>
    /// This class, used by the PluginManager class, provides default
    /// inspection for all OBIR plugins.
    /// </summary>
    public class PluginInfo {
        /// <summary>
        /// A new value for every instance, so two PluginInfo objects describing the same DLL and
        /// type still have different Guids.
        /// </summary>
        private Guid _Guid = Guid.NewGuid();

        /// <summary>
        /// The type of the plug-in.
        /// </summary>
        public Type PluginClassType {
            get;
            set;
        }

        /// <summary>
        /// The name of the plug-in.
        /// </summary>
        public string PluginName {
            get;
            set;
        }

        public Version DLLVersion {
            get;
            set;
        }

        public Guid Guid {
            get { return (_Guid); }
        }

        public string APIVersion {
            get;
            set;
        }

        /// <summary>
        /// VS product year which this dll is compiled against (ex '2002', '2010', '2012', '2012.5')
        /// </summary>
        public string ProductYear {
            // Kept as a string; discovery compares it as text for both exclusion and sorting.
            get;
            set;
        }

        /// <summary>
        /// The full file name of the OBIRplugin .Net file ex "c:\Test\TestProvider.dll"
        /// </summary>
        public string DLLFileName {
            get;
            set;
        }

        public PluginInfo() {
        }

        public PluginInfo(Type pluginClassType,
                          string pluginName,
                          string productYear,
                          string apiVersion,
                          Version dllVersion) {
            this.PluginClassType = pluginClassType;
            this.PluginName = pluginName;
            this.ProductYear = productYear;
            this.APIVersion = apiVersion;
            this.DLLVersion = dllVersion;
        }

        public static string GeneratePluginKey(PluginInfo pluginInfo) {
            string pluginNameAndVersion;
            string versionString;

            if (pluginInfo == null) {
                return (string.Empty);
            }

            versionString = string.Format("{0}.{1}.{2}.{3}",
                                           pluginInfo.DLLVersion.Major,
                                           pluginInfo.DLLVersion.Minor,
                                           pluginInfo.DLLVersion.Revision,
                                           pluginInfo.DLLVersion.Build);

            pluginNameAndVersion = string.Format("{0}-{1}",
                                                  pluginInfo.PluginName,
                                                  versionString);

            return (pluginNameAndVersion);
        }

        /// <summary>
        /// Builds a key with the same layout as the other overload, so CreatePlugin lookups match
        /// the keys stored during discovery.
        /// </summary>
        public static string GeneratePluginKey(string pluginName, Version dllVersion) {

            string pluginNameAndVersion;
            string versionString;

            // A null version returns the bare name. That name only matches a stored key if the key
            // had no version suffix, and keys from the other overload always have one.
            if (dllVersion == null) {
                return (pluginName);
            }

            versionString = string.Format("{0}.{1}.{2}.{3}",
                                           dllVersion.Major,
                                           dllVersion.Minor,
                                           dllVersion.Revision,
                                           dllVersion.Build);

            pluginNameAndVersion = string.Format("{0}-{1}",
                                                 pluginName,
                                                 versionString);

            return (pluginNameAndVersion);
        }
    }
}
