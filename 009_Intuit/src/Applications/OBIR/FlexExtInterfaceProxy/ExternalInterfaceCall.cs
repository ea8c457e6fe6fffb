using System;

namespace Intuit.Applications.OBIR.FlexExtInterfaceProxy
{
	/// <summary>
	/// One call from the Flex client: the function it names and its decoded arguments (string,
	/// double, bool, null, object[] for an array, Dictionary&lt;string, object&gt; for an object).
	/// </summary>
	public class ExternalInterfaceCall
	{
		private string _functionName;
		private object[] _arguments;

		public ExternalInterfaceCall(string functionName, object[] arguments)
		{
			_functionName = functionName;
			_arguments = arguments;
		}

		public string FunctionName
		{
			get { return _functionName; }
		}

		public object[] Arguments
		{
			get { return _arguments; }
		}
	}
}
