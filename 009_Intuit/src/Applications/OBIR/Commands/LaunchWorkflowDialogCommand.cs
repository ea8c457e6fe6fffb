/*
 * Registered as ShowWorkflowDialog with no declared argument types, so the factory accepts any
 * arguments for it. Execution creates a new WorkflowDialog and calls Show on it.
 */
namespace Intuit.Applications.OBIR.Commands
{
    [OBIRCommand("ShowWorkflowDialog")]
    internal class LaunchWorkflowDialogCommand : OBIRWebCommandBase
    {
        // Constructors 
        public LaunchWorkflowDialogCommand(IOBIRService service, IOBIRView view, IOBIRConfigurationManager configMgr, API.Classes.OBIRApplicationInfo applicationInfo, object[] args)
            : base(service, view, configMgr, applicationInfo, args)
        {
        }

        #region Methods 

        protected override void DoExecute()
        {
            WorkflowDialog dialog = new WorkflowDialog();
            dialog.Show();
        }

        #endregion Methods
    }
}
