using System;
namespace Intuit.Applications.OBIR.API
{
    /// <summary>
	/// Exceptions thrown from OBIR.API that have been raised by a Document Provider 
	/// component of an OBIR Plugin
	/// </summary>
	public class OBIRDocumentProviderException : OBIRPluginException
    {
        #region CONSTRUCTORS
        /// <summary>
        /// Create an instance of OBIRDocumentProviderException
        /// </summary>
        /// <param name="exceptionType"></param>
        /// <param name="pluginName"></param>
        /// <param name="pluginVersion"></param>
        /// <param name="ex"></param>
        public OBIRDocumentProviderException(OBIRExceptionType exceptionType, string pluginName, string pluginVersion, Exception ex)
            : base(exceptionType, pluginName, pluginVersion, ex)
        { }

        /// <summary>
        /// Create an instance of OBIRDocumentProviderException
        /// </summary>
        /// <param name="exceptionType"></param>
        /// <param name="pluginName"></param>
        /// <param name="pluginVersion"></param>
        /// <param name="message"></param>
        /// <param name="ex"></param>
        public OBIRDocumentProviderException(OBIRExceptionType exceptionType, string pluginName, string pluginVersion, string message, Exception ex)
            : base(exceptionType, pluginName, pluginVersion, message, ex)
        { }

        /// <summary>
        /// Create an instance of OBIRDocumentProviderException
        /// </summary>
        /// <param name="exceptionType"></param>
        /// <param name="pluginName"></param>
        /// <param name="pluginVersion"></param>
        /// <param name="message"></param>
        public OBIRDocumentProviderException(OBIRExceptionType exceptionType, string pluginName, string pluginVersion, string message)
            : base(exceptionType, pluginName, pluginVersion, message)
        { }

        /// <summary>
        /// Create an instance of OBIRDocumentProviderException
        /// </summary>
        /// <param name="exceptionType"></param>
        /// <param name="pluginName"></param>
        /// <param name="pluginVersion"></param>
        public OBIRDocumentProviderException(OBIRExceptionType exceptionType, string pluginName, string pluginVersion)
            : base(exceptionType, pluginName, pluginVersion)
        { } 
        #endregion
    }
}
