using System;
namespace Intuit.Applications.OBIR.API
{
    /// <summary>
	/// Exceptions thrown from OBIR.API that have been raised by a the initialization
	/// of a component of an OBIR Plugin.
	/// </summary>
	public class OBIRInitializationException : OBIRException
    {
        #region CONSTRUCTORS

        /// <summary>
        /// Create an instance of OBIRInitializationException
        /// </summary>
        /// <param name="exceptionType"></param>
        /// <param name="initType"></param>
		/// <param name="message"></param>
		/// <param name="ex"></param>
		public OBIRInitializationException(OBIRExceptionType exceptionType, OBIRInitializationType initType, string message, Exception ex)
			: base(exceptionType, message, ex)
		{
			// Set after the base constructor has run, so base code cannot see it. The setter is
			// public, so handlers may change it later.
			this.InitializationType = initType;
		}

		/// <summary>
		/// Create an instance of OBIRInitializationException
		/// </summary>
		/// <param name="exceptionType"></param>
		/// <param name="initType"></param>
		/// <param name="ex"></param>
		public OBIRInitializationException(OBIRExceptionType exceptionType, OBIRInitializationType initType, Exception ex)
			: base(exceptionType, "Initialization exception", ex)
		{
			// Callers without a message get the fixed text "Initialization exception" passed to
			// the base.
			this.InitializationType = initType;
		}

		/// <summary>
		/// Create an instance of OBIRInitializationException
		/// </summary>
		/// <param name="exceptionType"></param>
		/// <param name="initType"></param>
		/// <param name="message"></param>
		public OBIRInitializationException(OBIRExceptionType exceptionType, OBIRInitializationType initType, string message)
			: base(exceptionType, message)
		{
			this.InitializationType = initType;
		}

		/// <summary>
		/// Create an instance of OBIRInitializationException
		/// </summary>
		/// <param name="exceptionType"></param>
		/// <param name="initType"></param>
		public OBIRInitializationException(OBIRExceptionType exceptionType, OBIRInitializationType initType)
			: base(exceptionType)
		{
			// Only the exception type goes to the base; no message or inner exception is supplied
			// here.
			this.InitializationType = initType;
		}
		#endregion

		#region PROPERTIES
		/// <summary>
		/// Get or Set the Initialization Type
		/// </summary>
		public OBIRInitializationType InitializationType { get; set; }
        #endregion
    }
}
