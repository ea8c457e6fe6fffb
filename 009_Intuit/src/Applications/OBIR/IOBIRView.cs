/*
 * Keeps the form apart from its users. Results flow one way, as XML strings or flags passed into
 * the view's methods for the Flex client, and the client's requests come back only through the
 * three events. Show, Hide and the window configuration calls manage the window itself, outside
 * that exchange.
 */
using System;
using Intuit.Applications.OBIR.API;

namespace Intuit.Applications.OBIR
{
    /// <summary>
    /// The main view as the controller, the commands and ExceptionResolver see it: the calls that
    /// pass results on to the Flex client, and the events the client's requests raise.
    /// </summary>
    public interface IOBIRView
    {
        /// <summary>
        /// ExecuteFlexCommandHandler returns a value, so when several handlers are attached, a
        /// plain raise of this event yields only the last handler's OBIRExceptionType.
        /// </summary>
        event ExecuteFlexCommandHandler ExecuteFlexCommand;
        event EventHandler<CreateJobEventArgs> CreateJob;
        event EventHandler Closed;

        void Show();
        void Hide();
        bool FlexLoaded();

        void JobCreated(string xmlJobData);
        void ReturnBrowsePath(string path);
        void LoadAcceptedEULA(bool accepted);
        void PurchaseComplete(string xmlPurchaseData, string xmlEntitlementData);
        void LoadOptions(string xmlOptionsData, string helpBaseURL);
        void LoadBillingHistory(string xmlBillingData);
        void LoadEntitlement(string xmlEntitlementData);
        void JobSubmitted(string xmlJobData, string xmlEntitlementData);
        void JobUpdated(string xmlJobData);
        void JobDownloaded(string xmlJobData);
        void JobDownloadFailed(string xmlJobData);
        void DocumentsAvailable(string xmlJobData);
        void ClientListAvailable(string xmlClientData);
        void ClientResolved(string xmlJobData, string matchingClientData);
        void FirmRegistered();
        void JobSubmitFailed(string xmlJobData, string failureReason);
        void JobSubmissionPending(string xmlJobData);
        /// <summary>
        /// Returns object rather than a typed value; callers have to cast whatever the implementing
        /// view gives back.
        /// </summary>
        object HandleUIException(OBIRExceptionType exceptionType, string data);
        void FlexClose(bool canClose);
        void FlexCloseCommand();
        void SetInfoHint(string infoHint);
        void WriteWindowConfigurationItems();
        void ReadWindowConfigurationItems();
        void StartRefreshTimer();
        void SetDefaultFileSystemFolder(string newFolder);
    }
}
