/*
 * Registered as WriteDebugLog with one string argument. It derives from OBIRCommandBase, so the
 * factory builds it with the four-argument constructor and passes it no service.
 */
namespace Intuit.Applications.OBIR.Commands
{
	/// <summary>
    /// WriteDebugLog command                                
    /// </summary>
	[OBIRCommand("WriteDebugLog", typeof(string))]
	public class WriteDebugCommand : OBIRCommandBase
	{
        // Constructors 
        public WriteDebugCommand(IOBIRView view, IOBIRConfigurationManager configMgr, API.Classes.OBIRApplicationInfo applicationInfo, object[] args)
            : base(view, configMgr, applicationInfo, args)
        {
        }

        // Methods 
        protected override void DoExecute()
        {
            if (Arguments != null)
            {
                int argCount = Arguments.Length;
            }
        }
    }
}
