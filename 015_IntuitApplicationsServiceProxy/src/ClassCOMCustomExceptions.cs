using System;
using System.Security.Permissions;

namespace Intuit.Applications.ServiceProxy
{
    /// <summary>
    /// Base Exception Type for COM Service Proxy Exceptions
    /// </summary>
    
    public class COMServiceProxyException : Exception
    {
        /// <summary>
        /// Initializes a new instance of Exception class with a reference to the inner exception that is the cause of this exception.
        /// </summary>
        public COMServiceProxyException() { }
        
        /// <summary>
        /// Initializes a new instance of Exception class with a specified error message.
        /// </summary>
        /// <param name="message"></param>
        public COMServiceProxyException(string message) : base(message) { }
        
        /// <summary>
        /// Initializes a new instance of the Exception class with a specified error message and a reference to the inner exception that is the cause of this exception.
        /// </summary>
        /// <param name="message">The error message that explains the reason for the exception.</param>
        /// <param name="innerException">The exception that is the cause of the current exception. If the innerException parameter is not a null reference, the current exception is raised in a catch block that handles the inner exception.</param>
        public COMServiceProxyException(string message, Exception innerException) : base(message, innerException) { }
    }
    
    /// <summary>
    /// COM ACS Exception
    /// </summary>
    public class COMACSException : COMServiceProxyException 
    {
        /// <summary>
        /// Initializes a new instance of Exception class with a reference to the inner exception that is the cause of this exception.
        /// </summary>
        public COMACSException() { }

        /// <summary>
        /// Initializes a new instance of Exception class with a specified error message.
        /// </summary>
        /// <param name="message"></param>
        public COMACSException(string message) : base(message) { }
    
        /// <summary>
        /// Initializes a new instance of the Exception class with a specified error message and a reference to the inner exception that is the cause of this exception.
        /// </summary>
        /// <param name="message">The error message that explains the reason for the exception.</param>
        /// <param name="innerException">The exception that is the cause of the current exception. If the innerException parameter is not a null reference, the current exception is raised in a catch block that handles the inner exception.</param>
        public COMACSException(string message, Exception innerException) : base(message, innerException) { }
    }

    /// <summary>
    /// COM DES Exception
    /// </summary>
    public class COMDESException : COMServiceProxyException 
    {
        /// <summary>
        /// Initializes a new instance of Exception class with a reference to the inner exception that is the cause of this exception.
        /// </summary>
        public COMDESException() { }

        /// <summary>
        /// Initializes a new instance of Exception class with a specified error message.
        /// </summary>
        /// <param name="message"></param>
        public COMDESException(string message) : base(message) { }
    
        /// <summary>
        /// Initializes a new instance of the Exception class with a specified error message and a reference to the inner exception that is the cause of this exception.
        /// </summary>
        /// <param name="message">The error message that explains the reason for the exception.</param>
        /// <param name="innerException">The exception that is the cause of the current exception. If the innerException parameter is not a null reference, the current exception is raised in a catch block that handles the inner exception.</param>
        public COMDESException(string message, Exception innerException) : base(message, innerException) { }
    }
}
