/*
 * Asks the web service to register the firm for the current session and tells the view when that
 * is done. DoExecute sends RegisterFirm2 with only the session context. The handler attached in
 * the constructor rethrows a service error as an OBIRException and otherwise calls
 * View.FirmRegistered. After execution the refresh timer is started.
 */
using Intuit.Applications.OBIR.API;

namespace Intuit.Applications.OBIR.Commands
{
    /// <summary>
    /// RegisterFirm command
    /// </summary>
    [OBIRCommand("RegisterFirm")]
    public class RegisterFirmCommand : OBIRWebCommandBase
    {
        // Constructors 
        public RegisterFirmCommand(IOBIRService service, IOBIRView view, IOBIRConfigurationManager configMgr, API.Classes.OBIRApplicationInfo applicationInfo, object[] args)
            : base(service, view, configMgr, applicationInfo, args)
        {
            Service.RegisterFirm2Completed += new RegisterFirm2CompletedEventHandler(Service_RegisterFirmCompleted);
        }

        #region Methods

        private void ExecuteRegisterFirmCompleted()
        {
            View.FirmRegistered();
        }

        protected override void DoAfterExecute()
        {
            base.DoAfterExecute();
            View.StartRefreshTimer();
        }

        protected override void DoExecute()
        {
            RegisterFirm2 firm = new RegisterFirm2();
            
            firm.arg0 = AuthenticationFactory.ACSSessionContext;
            // This returns before the reply. The view hears only from
            // Service_RegisterFirmCompleted.
            Service.RegisterFirm2Async(firm);
        }

        #endregion Methods

        #region Events

        private void Service_RegisterFirmCompleted(object sender, RegisterFirm2CompletedEventArgs e)
        {
            if (e.Error != null)
                throw new OBIRException(OBIRExceptionType.OBIRWebException, e.Error);

            ExecuteRegisterFirmCompleted();
        }

        #endregion Events

    }
}
