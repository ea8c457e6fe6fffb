using System;

namespace Intuit.Applications.OBIR.API
{
    /// <summary>
    /// Use this attribute to decorate a plugin class.  It is required for
    /// an application to recognize a class as an OBIR Plugin
    /// </summary>
    [AttributeUsage(AttributeTargets.Class)]
    public class OBIRPluginInfoAttribute : Attribute
    {
        /// <summary>
        /// Create an instance of this attribute that represents OBIR Plugin info.
        /// </summary>
        /// <param name="pluginName">Name of plugin</param>
        /// <param name="productYear">Product year (i.e. 2009)</param>
        /// <param name="apiVersion">OBIRAPI.dll version that this class was compiled against</param>
        public OBIRPluginInfoAttribute(string pluginName, string productYear, string apiVersion)
        {
            // Attribute arguments bind by position as name, year, API version, but these
            // assignments use another order. Year and version are both strings, so swapped
            // arguments still compile.
            this.PluginName = pluginName;
            this.APIVersion = apiVersion;
            this.ProductYear = productYear;
        }

        /// <summary>
        /// The name of the plugin
        /// </summary>
        public string PluginName { get; set; }
        /// <summary>
        /// The version of the OBIRAPI.dll that was used to compile this plugin
        /// </summary>
        public string APIVersion { get; set; }
        /// <summary>
        /// The product year this plugin has been created for (i.e. 2009)
        /// </summary>
        public string ProductYear { get; set; }
    }
}
