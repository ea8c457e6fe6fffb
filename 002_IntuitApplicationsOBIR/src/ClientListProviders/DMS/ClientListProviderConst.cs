#region

using Intuit.Applications.OBIR.API.Classes;

#endregion

namespace Intuit.Applications.OBIR.ClientListProviders.DMS
{
    /// <summary>
    /// Define constants to use from the Client List Provider
    /// </summary>
    public class ClientListProviderConst
    {
        /// <summary>
        /// The name is used for the plugin attribute, the PluginName property and exception event
        /// arguments, so it must stay identical in all three.
        /// </summary>
        public const string cPluginName = "DMSClientListProvider";
    }
}
