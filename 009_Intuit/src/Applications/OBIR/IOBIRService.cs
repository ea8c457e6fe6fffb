namespace Intuit.Applications.OBIR
{
    /// <summary>
    /// The OBIR web service as the program uses it: the startup echo and the asynchronous
    /// operations of the web commands. OBIRService (the SOAP proxy) and FakeOBIRService implement
    /// it; each completion is raised on the thread that started the call, through its
    /// synchronization context.
    /// </summary>
    public interface IOBIRService
    {
        int Timeout { get; set; }

        string echo(string echoData);

        event GetFirmCredentials2CompletedEventHandler GetFirmCredentials2Completed;
        void GetFirmCredentials2Async(GetFirmCredentials2 GetFirmCredentials21, object userState);

        event RegisterFirm2CompletedEventHandler RegisterFirm2Completed;
        void RegisterFirm2Async(RegisterFirm2 RegisterFirm21);

        event submitDocumentMetaDataCompletedEventHandler submitDocumentMetaDataCompleted;
        void submitDocumentMetaDataAsync(submitDocumentMetaData submitDocumentMetaData1, object userState);

        event submitStreamedJobCompletedEventHandler submitStreamedJobCompleted;
        void submitStreamedJobAsync(submitStreamedJob submitStreamedJob1);

        event getJobStatuses2CompletedEventHandler getJobStatuses2Completed;
        void getJobStatuses2Async(getJobStatuses2 getJobStatuses21);

        event downloadStreamedJobCompletedEventHandler downloadStreamedJobCompleted;
        void downloadStreamedJobAsync(downloadStreamedJob downloadStreamedJob1);

        event markJobDownloaded2CompletedEventHandler markJobDownloaded2Completed;
        void markJobDownloaded2Async(markJobDownloaded2 markJobDownloaded21, object userState);
    }
}
