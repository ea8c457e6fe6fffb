/*
 * Scans a folder for DLL files, loads each as an assembly, and files every type that implements
 * one of five plugin interfaces into the dictionary for that interface. DiscoverPlugins drives the
 * flow: it may clear earlier results, sets the product-year exclusion list, loads the assemblies,
 * and then passes each type to ExecuteRegisterPlugin. That method fills a PluginInfo through
 * ExecuteLoadPluginInfo and adds it only when ExecuteValidatePlugin accepts it. The dictionaries
 * are protected and keyed by PluginInfo.GeneratePluginKey, so a derived class can look plugins up
 * by name and version. Once every assembly is processed, three of the dictionaries are rebuilt in
 * descending product-year order.
 */
namespace Intuit.Applications.OBIR.PluginManager {
    using System;
    using System.Collections.Generic;
    using System.Reflection;
    using System.IO;

    /// <summary>
    /// This call discovers plugins used by the Plugin manager.
    /// </summary>
    public class PluginDiscovery {

        /// <summary>
        /// Passed to Directory.GetFiles, so only the top level of the plugin folder is searched.
        /// </summary>
        private const string cDLLSearchPattern = "*.dll";

        /// <summary>
        /// One dictionary per plugin interface, each keyed by "name-version" from
        /// PluginInfo.GeneratePluginKey. They are created once in the constructor and only cleared
        /// or refilled later, so references handed out by a derived class stay valid.
        /// </summary>
        protected Dictionary<string, PluginInfo> _KnownDocumentProviderPlugins;
        protected Dictionary<string, PluginInfo> _KnownOBIRApplications;
        protected Dictionary<string, PluginInfo> _KnownDocumentReceiverPlugins;
        protected Dictionary<string, PluginInfo> _KnownClientProviderPlugins;
        protected Dictionary<string, PluginInfo> _KnownDocumentLocationWriterPlugins;

        /// <summary>
        /// Null until DiscoverPlugins runs; ExecuteValidatePlugin reads it, so validation depends
        /// on DiscoverPlugins setting it first.
        /// </summary>
        private List<string> _ExcludedProductYears;

        protected string _PluginFolder = string.Empty;

        public PluginDiscovery() {

            _KnownOBIRApplications = new Dictionary<string, PluginInfo>();
            _KnownDocumentProviderPlugins = new Dictionary<string, PluginInfo>();
            _KnownDocumentReceiverPlugins = new Dictionary<string, PluginInfo>();
            _KnownClientProviderPlugins = new Dictionary<string, PluginInfo>();
            _KnownDocumentLocationWriterPlugins = new Dictionary<string, PluginInfo>();
        }

        private void ExecuteClearExistingPlugins() {
        
            _KnownOBIRApplications.Clear();
            _KnownClientProviderPlugins.Clear();
            _KnownDocumentLocationWriterPlugins.Clear();
            _KnownDocumentProviderPlugins.Clear();
            _KnownDocumentReceiverPlugins.Clear();
        
        }

        /// <summary>
        /// Returns every DLL in the folder that loads as an assembly. Load failures are swallowed
        /// per file, so one bad DLL does not stop the scan.
        /// </summary>
        private List<Assembly> ExecuteGetValidAssemblies(string pluginPath) {

            List<Assembly> assemblies = new List<Assembly>();
            Assembly dllAssembly;
            string[] dllFileNames = null;

            dllFileNames = Directory.GetFiles(pluginPath, cDLLSearchPattern);

            foreach (string dllFileName in dllFileNames) {
                try {
                    // A file listed by GetFiles but gone by now raises InvalidOperationException,
                    // which none of the catch clauses below handle, so it propagates to the caller
                    // of DiscoverPlugins.
                    if (File.Exists(dllFileName) == false) {
                        throw new InvalidOperationException(string.Format("Unable to locate discovered file: {0}",
                                          dllFileName));
                    }

                    dllAssembly = Assembly.LoadFile(dllFileName);
                    if (dllAssembly == null) {
                        continue;
                    }

                    assemblies.Add(dllAssembly);
                }
                catch (FileNotFoundException) {
                    // assemblies that do not match the .net framework used by the running program, are excluded and do not throw an error unless we try to add to the collection.
                }
                catch (FileLoadException) {
                    // assemblies that do not match the .net framework used by the running program, are excluded and do not throw an error unless we try to add to the collection.
                }
                catch (BadImageFormatException) {
                    // assemblies that do not match the .net framework used by the running program, are excluded and do not throw an error unless we try to add to the collection.
                }
                catch (System.Security.SecurityException) {
                }
            }

            return assemblies;
        }

        /// <summary>
        /// Fills pluginInfo from the type's OBIRPluginInfoAttribute. Any exception is swallowed,
        /// leaving whatever fields were set before it.
        /// </summary>
        private void ExecuteLoadPluginInfo(PluginInfo pluginInfo,  string dllFileName, Type pluginType, Version dllVersion) {

            try {
                if (pluginType == null || pluginInfo == null) {
                    return;
                }

                pluginInfo.PluginClassType = pluginType;
                pluginInfo.DLLFileName = dllFileName;

                #region Load Information From Attributes
                object[] customAttributes;

                // Passing true includes attributes inherited from base classes.
                customAttributes = pluginType.GetCustomAttributes(true);
                Intuit.Applications.OBIR.API.OBIRPluginInfoAttribute originalPluginInfo = null;
                //  locate the correct OBIRPluginInfoAttribute
                foreach (System.Attribute customAttribute in customAttributes) {
                    Type typeToEvaluate = customAttribute.GetType();

                    // Matches by the base type's full name and requires the attribute to be an
                    // OBIRPluginInfoAttribute. If several attributes match, the last one wins.
                    if (typeToEvaluate.BaseType.ToString() == typeof(Intuit.Applications.OBIR.API.OBIRPluginInfoAttribute).BaseType.ToString()
                        && customAttribute is Intuit.Applications.OBIR.API.OBIRPluginInfoAttribute) {
                        originalPluginInfo = (Intuit.Applications.OBIR.API.OBIRPluginInfoAttribute)customAttribute;
                    }
                }

                #endregion

                #region Apply Information to Plugin Info
                string pluginName = string.Empty;
                // With no attribute, the name becomes a fresh GUID, but the next lines read the
                // null attribute. The catch below swallows that exception, so APIVersion stays
                // unset and ExecuteValidatePlugin rejects the plugin.
                if (originalPluginInfo == null) {
                    pluginName = Guid.NewGuid().ToString();
                }
                else {
                    pluginName = originalPluginInfo.PluginName;
                }

                pluginInfo.PluginName = pluginName;
                pluginInfo.ProductYear = originalPluginInfo.ProductYear;
                pluginInfo.APIVersion = originalPluginInfo.APIVersion;
                pluginInfo.DLLVersion = dllVersion;
                #endregion

            }
            catch (Exception) {
            }

            return ;
        }

        /// <summary>
        /// Returns true only for a complete, non-excluded plugin whose key is not yet in the
        /// collection. Checks run in order, and the first failure decides the result.
        /// </summary>
        private bool ExecuteValidatePlugin(Dictionary<string, PluginInfo> collection, PluginInfo pluginInfo) {

            if (collection == null) {
                return(false);
            }

            if (pluginInfo == null) {
                return (false);
            }

            if (pluginInfo.PluginName == string.Empty) {
                return (false);
            }

            if (pluginInfo.PluginClassType == null) {
                return (false);
            }

            if (pluginInfo.APIVersion != "2.2.0") {
                return (false);
            }

            if (_ExcludedProductYears.Count != 0) {
                if (_ExcludedProductYears.IndexOf(pluginInfo.ProductYear) != -1) {
                    // Exclude
                    return (false);
                }
            }

            // A second type or DLL with the same name and version is rejected, and the first one
            // registered is kept.
            if (collection.ContainsKey(PluginInfo.GeneratePluginKey(pluginInfo))) {
                return (false);
            }

            return (true);
        }

        /// <summary>
        /// Adds the type to pluginDictionary when it implements the interface whose full name is
        /// interfaceName.
        /// </summary>
        private void ExecuteRegisterPlugin(Dictionary<string,PluginInfo> pluginDictionary, string interfaceName, Type type, string dllFileName, Version dllVersion) {

            if (pluginDictionary == null) {
                return ;
            }

            if (type == null) {
                return ;
            }

            if (interfaceName == null) {
                return ;
            }

            if (interfaceName == string.Empty) {
                return ;
            }

            Type[] interfaces = type.GetInterfaces();

            foreach (Type currentInterface in interfaces) {
                if (currentInterface.FullName == interfaceName) {

                    PluginInfo pluginInfo = new PluginInfo();
                    ExecuteLoadPluginInfo(pluginInfo, dllFileName, type, dllVersion);

                    // A failed validation leaves the loop, so a rejected type is not retried.
                    if (ExecuteValidatePlugin(pluginDictionary, pluginInfo) == false) {
                        break;
                    }

                    pluginDictionary.Add(PluginInfo.GeneratePluginKey(pluginInfo), pluginInfo);
                }
            }
        }

        /// <summary>
        /// Orders by ProductYear as a string, descending. For example, "2012" sorts before "2010",
        /// and "2012.5" before "2012", because the longer string compares greater and the result is
        /// negated.
        /// </summary>
        private static int ComparePlugInVersion(PluginInfo x, PluginInfo y) {
            return string.Compare(x.ProductYear, 
                                  y.ProductYear) * -1;
        }

        /// <summary>
        /// Copies the values out, sorts them, then clears the dictionary and re-adds each one under
        /// a freshly generated key in sorted order.
        /// </summary>
        private void ExecuteSortPlugInDictionary(Dictionary<string, PluginInfo> plugIns) {
            List<PluginInfo> sortedPlugIns = new List<PluginInfo>();
            foreach (PluginInfo pluginInfo in plugIns.Values) {
                sortedPlugIns.Add(pluginInfo);
            }

            sortedPlugIns.Sort(ComparePlugInVersion);

            plugIns.Clear();
            foreach (PluginInfo pluginInfo in sortedPlugIns) {
                plugIns.Add(PluginInfo.GeneratePluginKey(pluginInfo), pluginInfo);
            }
        }

        /// <summary>
        /// Only the application, client provider and location writer dictionaries are reordered;
        /// the document provider and receiver dictionaries keep their insertion order.
        /// </summary>
        private void ExecuteSortPlugIns() {

            ExecuteSortPlugInDictionary(_KnownOBIRApplications);
            ExecuteSortPlugInDictionary(_KnownClientProviderPlugins);
            ExecuteSortPlugInDictionary(_KnownDocumentLocationWriterPlugins);
        }

        /// <summary>
        /// The exclusion list is replaced on every call. With clearExisting false, earlier entries
        /// remain and a rediscovered duplicate is rejected by key.
        /// </summary>
        public void DiscoverPlugins(string pluginPath, string[] excludedProductYears, bool clearExisting) {

            List<Assembly> assemblies;

            if (clearExisting) {
                ExecuteClearExistingPlugins();
            }

            if (excludedProductYears == null) {
                _ExcludedProductYears = new List<string>();
            }
            else {
                _ExcludedProductYears = new List<string>(excludedProductYears);
            }

            // A missing folder or a folder with no loadable assemblies returns before sorting; if
            // clearExisting was set, the dictionaries are left empty.
            if (Directory.Exists(pluginPath) == false) {
                return ;
            }

            assemblies = ExecuteGetValidAssemblies(pluginPath);
            if (assemblies.Count == 0) {
                return ;
            }

            foreach (Assembly dllAssembly in assemblies) {
                Type[] pluginTypes = null;

                try {
                    pluginTypes = dllAssembly.GetTypes();
                }
                catch (ReflectionTypeLoadException rte) {
                    foreach (Exception ex in rte.LoaderExceptions) {
                    }
                }
                if (pluginTypes != null) {
                    foreach (Type type in pluginTypes) {
                        // Each type is tried against all five interfaces, so a type implementing
                        // two of them is registered in both dictionaries. The version recorded is
                        // the assembly's own version.
                        ExecuteRegisterPlugin(_KnownOBIRApplications, typeof(Intuit.Applications.OBIR.API.Interfaces.IOBIRApplication).ToString(),
                                              type, dllAssembly.Location, dllAssembly.GetName().Version);

                        ExecuteRegisterPlugin(_KnownDocumentProviderPlugins, typeof(Intuit.Applications.OBIR.API.Interfaces.IDocumentProviderPlugin).ToString(),
                                              type, dllAssembly.Location, dllAssembly.GetName().Version);

                        ExecuteRegisterPlugin(_KnownDocumentReceiverPlugins, typeof(Intuit.Applications.OBIR.API.Interfaces.IDocumentReceiverPlugin).ToString(),
                                              type, dllAssembly.Location, dllAssembly.GetName().Version);

                        ExecuteRegisterPlugin(_KnownDocumentLocationWriterPlugins, typeof(Intuit.Applications.OBIR.API.Interfaces.IDocumentLocationWriterPlugin).ToString(),
                                              type, dllAssembly.Location, dllAssembly.GetName().Version);

                        ExecuteRegisterPlugin(_KnownClientProviderPlugins, typeof(Intuit.Applications.OBIR.API.Interfaces.IClientProviderPlugin).ToString(),
                                              type, dllAssembly.Location, dllAssembly.GetName().Version);
                    }
                }
            }

            ExecuteSortPlugIns();

            return;
        }
    }
}
