namespace Intuit.Applications.OBIR
{
    /// <summary>
    /// The user's configuration (groups of key/value items) as its callers use it; ToString gives
    /// the configuration as XML.
    /// </summary>
    public interface IOBIRConfigurationManager
    {
        void LoadConfiguration();
        void LoadFromString(string xmlOptionsData);
        void SaveConfiguration();
        string ReadConfigurationItem(string groupName, string key, string defaultValue);
        void WriteConfigurationItem(string groupName, string key, string value);
        string DefaultDownloadFolder(string productYear);
        bool IsDMSDemoMode();
        bool IsDMSInstalled();
        bool IsDMSInstalled(bool ignoreDemo);
        string MachineID { get; }
    }
}
