using System;
using System.Windows.Forms;

namespace Intuit.Applications.OBIR
{
    /// <summary>
    /// The controller as OBIRAppContext drives it: credentials check, authentication, the main
    /// view and the jobs handed in.
    /// </summary>
    internal interface IOBIRController
    {
        event EventHandler AuthenticationSuccess;
        event EventHandler<AuthenticationFailedEventArgs> AuthenticationFailed;

        bool ValidateCredentials();
        void Authenticate();
        void CreateJob(string xmlJobData);
        void ShowView();
        void ShowView(IWin32Window parent);
        void HideView();
        void CloseView();
        string UserOptions { get; }
    }
}
