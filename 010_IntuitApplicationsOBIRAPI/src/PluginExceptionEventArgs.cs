/*
 * Carries an exception together with the name and version of the plugin it came from, for handlers
 * of a plugin exception event; all three values are fixed at construction and exposed only through
 * getters.
 */
using System;

namespace Intuit.Applications.OBIR.API
{
    /// <summary>
    /// Arguments for the PluginException event.
    /// </summary>
    public class PluginExceptionEventArgs : EventArgs
    {
        #region Private Fields
        private Exception _Exception;
        private string _PluginName;
        private string _PluginVersion;
        #endregion

        #region Constructors
        /// <summary>
        /// Arguments are stored as passed, with no null checks, so any of the three properties may
        /// return null.
        /// </summary>
        public PluginExceptionEventArgs(Exception ex, string pluginName, string pluginVersion)
        {
            _Exception = ex;
            _PluginName = pluginName;
            _PluginVersion = pluginVersion;
        }
        #endregion

        #region Public Properties
        public Exception Exception
        {
            get { return _Exception; }
        }

        public string PluginName
        {
            get { return _PluginName; }
        }

        public string PluginVersion
        {
            get { return _PluginVersion; }
        }
        #endregion
    }
}
