using System;
using System.Security.Permissions;

namespace Intuit.Applications.ServiceProxy
{
    /// <summary>
    /// Base Exception Type for Service Proxy Exceptions
    /// </summary>
    public class ServiceProxyException : Exception
    {
        /// <summary>
        /// Initializes a new instance of Exception class with a reference to the inner exception that is the cause of this exception.
        /// </summary>
        public ServiceProxyException() { }
        
        /// <summary>
        /// Initializes a new instance of Exception class with a specified error message.
        /// </summary>
        /// <param name="message"></param>
        public ServiceProxyException(string message) : base(message) { }
        
        /// <summary>
        /// Initializes a new instance of the Exception class with a specified error message and a reference to the inner exception that is the cause of this exception.
        /// </summary>
        /// <param name="message">The error message that explains the reason for the exception.</param>
        /// <param name="innerException">The exception that is the cause of the current exception. If the innerException parameter is not a null reference, the current exception is raised in a catch block that handles the inner exception.</param>
        public ServiceProxyException(string message, Exception innerException) : base(message, innerException) { }
    }
    
    /// <summary>
    /// ACS Exception
    /// </summary>
    public class ACSException : ServiceProxyException 
    {
        /// <summary>
        /// Initializes a new instance of Exception class with a reference to the inner exception that is the cause of this exception.
        /// </summary>
        public ACSException() { }

        /// <summary>
        /// Initializes a new instance of Exception class with a specified error message.
        /// </summary>
        /// <param name="message"></param>
        public ACSException(string message) : base(message) { }
    
        /// <summary>
        /// Initializes a new instance of the Exception class with a specified error message and a reference to the inner exception that is the cause of this exception.
        /// </summary>
        /// <param name="message">The error message that explains the reason for the exception.</param>
        /// <param name="innerException">The exception that is the cause of the current exception. If the innerException parameter is not a null reference, the current exception is raised in a catch block that handles the inner exception.</param>
        public ACSException(string message, Exception innerException) : base(message, innerException) { }
    }

    /// <summary>
    /// DES Exception
    /// </summary>
    public class DESException : ServiceProxyException 
    {
        /// <summary>
        /// Initializes a new instance of Exception class with a reference to the inner exception that is the cause of this exception.
        /// </summary>
        public DESException() { }

        /// <summary>
        /// Initializes a new instance of Exception class with a specified error message.
        /// </summary>
        /// <param name="message"></param>
        public DESException(string message) : base(message) { }
    
        /// <summary>
        /// Initializes a new instance of the Exception class with a specified error message and a reference to the inner exception that is the cause of this exception.
        /// </summary>
        /// <param name="message">The error message that explains the reason for the exception.</param>
        /// <param name="innerException">The exception that is the cause of the current exception. If the innerException parameter is not a null reference, the current exception is raised in a catch block that handles the inner exception.</param>
        public DESException(string message, Exception innerException) : base(message, innerException) { }
    }
}
