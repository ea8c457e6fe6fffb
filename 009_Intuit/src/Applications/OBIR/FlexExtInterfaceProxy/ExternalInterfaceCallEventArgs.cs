/*
 * Wraps a single ExternalInterfaceCall in an EventArgs so event handlers can read the call given
 * at construction.
 */
using System;

namespace Intuit.Applications.OBIR.FlexExtInterfaceProxy
{
	public class ExternalInterfaceCallEventArgs : System.EventArgs
	{
		private ExternalInterfaceCall _functionCall;
		
		public ExternalInterfaceCallEventArgs(ExternalInterfaceCall functionCall) 
		{
			_functionCall = functionCall;
		}

		public ExternalInterfaceCall FunctionCall
		{
			get
			{
				return _functionCall;
			}
		}
	}
}
