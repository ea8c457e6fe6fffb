/*
 * Defines an exception hierarchy that carries an OBIRExceptionType. OBIRException adds the type,
 * OBIRPluginException adds the plugin name and version, and OBIRClientListProviderException adds
 * only its own type. Constructors given an inner exception but no message use "Unexpected
 * exception"; those given neither use the base Exception default message. Each derived constructor
 * forwards to the matching base overload before storing its extra values.
 */
using System;
using Intuit.Applications.OBIR.API.Interfaces;

namespace Intuit.Applications.OBIR.API
{
    public class OBIRException : Exception
    {
        #region Constructors
        public OBIRException(OBIRExceptionType exceptionType, string message, Exception ex)
            : base(message, ex)
        {
            this.ExceptionType = exceptionType;
        }

        public OBIRException(OBIRExceptionType exceptionType, Exception ex)
            : base("Unexpected exception", ex)
        {
            this.ExceptionType = exceptionType;
        }

        public OBIRException(OBIRExceptionType exceptionType, string message)
            : base(message)
        {
            this.ExceptionType = exceptionType;
        }

        /// <summary>
        /// Message falls back to the base Exception default, and InnerException is null.
        /// </summary>
        public OBIRException(OBIRExceptionType exceptionType)
        {
            this.ExceptionType = exceptionType;
        }
        #endregion

        #region Members
        /// <summary>
        /// The public setter lets the type be reassigned after the exception is created.
        /// </summary>
        public OBIRExceptionType ExceptionType { get; set; }
        #endregion

    }


    public class OBIRPluginException : OBIRException
    {
        #region Constructors
        public OBIRPluginException(OBIRExceptionType exceptionType, string pluginName, string pluginVersion, string message, Exception ex)
            : base(exceptionType, message, ex)
        {
            this._PluginName = pluginName;
            this._PluginVersion = pluginVersion;
        }

        /// <summary>
        /// Passes "Unexpected exception" as the message, matching OBIRException's two-argument
        /// form.
        /// </summary>
        public OBIRPluginException(OBIRExceptionType exceptionType, string pluginName, string pluginVersion, Exception ex)
            : base(exceptionType, "Unexpected exception", ex)
        {
            this._PluginName = pluginName;
            this._PluginVersion = pluginVersion;
        }

        public OBIRPluginException(OBIRExceptionType exceptionType,string pluginName, string pluginVersion, string message)
            : base(exceptionType, message)
        {
            this._PluginName = pluginName;
            this._PluginVersion = pluginVersion;
        }

        /// <summary>
        /// Leaves the message and inner exception to OBIRException's type-only constructor.
        /// </summary>
        public OBIRPluginException(OBIRExceptionType exceptionType,string pluginName, string pluginVersion)
            : base(exceptionType)
        {
            this._PluginName = pluginName;
            this._PluginVersion = pluginVersion;
        }

        
        #endregion
        #region Members
        /// <summary>
        /// Each constructor assigns both fields after the initializer runs, so a null version
        /// argument replaces the empty default.
        /// </summary>
        string _PluginName;
        string _PluginVersion = string.Empty;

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

    /// <summary>
    /// Adds no members; its type alone lets a catch clause tell it apart from other
    /// OBIRPluginException instances. Each constructor forwards its arguments unchanged.
    /// </summary>
    public class OBIRClientListProviderException : OBIRPluginException
    {
        public OBIRClientListProviderException(OBIRExceptionType exceptionType, string pluginName, string pluginVersion, Exception ex)
            : base(exceptionType, pluginName, pluginVersion, ex)
        {
        }

        public OBIRClientListProviderException(OBIRExceptionType exceptionType, string pluginName, string pluginVersion, string message, Exception ex)
            : base(exceptionType, pluginName, pluginVersion, message, ex)
        {
        }

        public OBIRClientListProviderException(OBIRExceptionType exceptionType, string pluginName, string pluginVersion, string message)
            : base(exceptionType, pluginName, pluginVersion, message)
        {
        }

        public OBIRClientListProviderException(OBIRExceptionType exceptionType, string pluginName, string pluginVersion)
            : base(exceptionType, pluginName, pluginVersion)
        {
        }
    }
}
