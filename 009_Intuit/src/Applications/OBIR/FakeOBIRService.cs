/*
 * Runs each operation synchronously under one lock and then queues its completion. Call executes
 * the server-side method and catches any fault into the event args. It picks the handlers to
 * notify with TakeCallerHandlers and posts them through an AsyncOperation. The event accessors
 * feed per-operation handler lists through Attach and Detach. The server-side methods share the id
 * counter, the metadata table and the job list, and each of them except IssueCredentials passes
 * CheckSession before it reads or changes that state.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Web.Services.Protocols;

namespace Intuit.Applications.OBIR
{
    /// <summary>
    /// The program's own fake back end, used when AppConfigSettings.UseFakeData is set. It keeps
    /// its state in memory for the life of the process and works from its inputs as the server
    /// does: it issues firm credentials, checks session contexts against them, gives metadata ids
    /// to submitted files and ids to jobs from one counter (1, 2, 3...), keeps submitted jobs and
    /// moves their status on as they are polled (SUBMITTED, then COMPLETED on the next poll,
    /// DOWNLOADED once marked). A downloaded job's
    /// organized document is the file the job uploaded to the transfer service. Faults come back
    /// as SoapExceptions with the server's messages.
    ///
    /// Like the SOAP proxy, each call completes through the synchronization context of the thread
    /// that made it (the UI thread). The factory hands every command this one instance, so a
    /// completion goes only to the handlers of the command that made the call: the command whose
    /// handler is being run when the call is made, else the one that attached last, as each
    /// command's own proxy would deliver it.
    /// </summary>
    public class FakeOBIRService : IOBIRService
    {
        /// <summary>
        /// Prepended to the echoed text; echo answers at once, with no session check and no
        /// completion event.
        /// </summary>
        private const string cEchoPrefix = "[OBIRService2.echo2]: ";
        /// <summary>
        /// Job statuses in the order a job moves through them; only GetJobStatuses and
        /// MarkDownloaded change a status.
        /// </summary>
        private const string cStatusSubmitted = "SUBMITTED";
        private const string cStatusCompleted = "COMPLETED";
        private const string cStatusDownloaded = "DOWNLOADED";

        /// <summary>
        /// One attached handler. Handler keeps the subscriber's delegate, for Detach's equality
        /// test and for the Target by which TakeCallerHandlers groups handlers. Invoke casts the
        /// shared AsyncCompletedEventArgs to the operation's own type and calls that delegate.
        /// </summary>
        private class Subscriber
        {
            public Delegate Handler;
            public Action<object, AsyncCompletedEventArgs> Invoke;
        }

        /// <summary>
        /// A submitted job. FirmId comes from the session's credentials, not from the request's
        /// firm. Document is the live record whose status polls advance, handed out only as copies.
        /// Source is the metadata entry named by the job's first source id.
        /// </summary>
        private class StoredJob
        {
            public string FirmId;
            public submittedDocumentDTO Document;
            public sourceDocDTO Source;
        }

        /// <summary>
        /// Target of the handler whose completion is running on this thread, null outside a
        /// delivery; because it is per thread, a call made from inside a handler is routed back to
        /// that handler's object.
        /// </summary>
        [ThreadStatic]
        private static object _Delivering;

        /// <summary>
        /// Serializes the server-side work of all calls; _Subscribers has its own lock, so handler
        /// bookkeeping does not wait on server work.
        /// </summary>
        private readonly object _Lock = new object();
        private readonly Dictionary<string, List<Subscriber>> _Subscribers = new Dictionary<string, List<Subscriber>>();
        /// <summary>
        /// Metadata entries by document id, holding the very sourceDocDTO objects the request
        /// passed in.
        /// </summary>
        private readonly Dictionary<int, sourceDocDTO> _SourceDocs = new Dictionary<int, sourceDocDTO>();
        private readonly List<StoredJob> _Jobs = new List<StoredJob>();
        private readonly List<string> _RegisteredFirms = new List<string>();
        /// <summary>
        /// Last id issued; documents, their files and jobs all draw from it, in the order they are
        /// created.
        /// </summary>
        private int _LastId;

        public FakeOBIRService(Guid instanceGuid, string url)
        {
            InstanceGuid = instanceGuid;
            Url = url;
        }

        public Guid InstanceGuid { get; set; }

        public string Url { get; set; }

        public int Timeout { get; set; }

        public string echo(string echoData)
        {
            return cEchoPrefix + echoData;
        }

        #region Events

        /// <summary>
        /// Each accessor passes the subscriber's own delegate to Attach, so Detach can find it by
        /// equality, and wraps it in a lambda that casts the args back to this event's type; Attach
        /// ignores a null handler.
        /// </summary>
        public event GetFirmCredentials2CompletedEventHandler GetFirmCredentials2Completed
        {
            add { Attach("GetFirmCredentials2", value, (s, e) => value(s, (GetFirmCredentials2CompletedEventArgs)e)); }
            remove { Detach("GetFirmCredentials2", value); }
        }

        public event RegisterFirm2CompletedEventHandler RegisterFirm2Completed
        {
            add { Attach("RegisterFirm2", value, (s, e) => value(s, (RegisterFirm2CompletedEventArgs)e)); }
            remove { Detach("RegisterFirm2", value); }
        }

        public event submitDocumentMetaDataCompletedEventHandler submitDocumentMetaDataCompleted
        {
            add { Attach("submitDocumentMetaData", value, (s, e) => value(s, (submitDocumentMetaDataCompletedEventArgs)e)); }
            remove { Detach("submitDocumentMetaData", value); }
        }

        public event submitStreamedJobCompletedEventHandler submitStreamedJobCompleted
        {
            add { Attach("submitStreamedJob", value, (s, e) => value(s, (submitStreamedJobCompletedEventArgs)e)); }
            remove { Detach("submitStreamedJob", value); }
        }

        public event getJobStatuses2CompletedEventHandler getJobStatuses2Completed
        {
            add { Attach("getJobStatuses2", value, (s, e) => value(s, (getJobStatuses2CompletedEventArgs)e)); }
            remove { Detach("getJobStatuses2", value); }
        }

        public event downloadStreamedJobCompletedEventHandler downloadStreamedJobCompleted
        {
            add { Attach("downloadStreamedJob", value, (s, e) => value(s, (downloadStreamedJobCompletedEventArgs)e)); }
            remove { Detach("downloadStreamedJob", value); }
        }

        public event markJobDownloaded2CompletedEventHandler markJobDownloaded2Completed
        {
            add { Attach("markJobDownloaded2", value, (s, e) => value(s, (markJobDownloaded2CompletedEventArgs)e)); }
            remove { Detach("markJobDownloaded2", value); }
        }

        #endregion

        #region Asynchronous operations

        /// <summary>
        /// Only the operations that take a userState pass it into the completion args; the others
        /// pass null.
        /// </summary>
        public void GetFirmCredentials2Async(GetFirmCredentials2 request, object userState)
        {
            Call("GetFirmCredentials2", userState, () => new GetFirmCredentials2Response { @return = IssueCredentials(request.arg0) },
                (r, e, u) => new GetFirmCredentials2CompletedEventArgs(r, e, false, u));
        }

        public void RegisterFirm2Async(RegisterFirm2 request)
        {
            Call("RegisterFirm2", null, () => RegisterFirm(request.arg0),
                (r, e, u) => new RegisterFirm2CompletedEventArgs(r, e, false, u));
        }

        public void submitDocumentMetaDataAsync(submitDocumentMetaData request, object userState)
        {
            Call("submitDocumentMetaData", userState, () => SubmitMetaData(request.arg0, request.arg1),
                (r, e, u) => new submitDocumentMetaDataCompletedEventArgs(r, e, false, u));
        }

        public void submitStreamedJobAsync(submitStreamedJob request)
        {
            Call("submitStreamedJob", null, () => SubmitJob(request),
                (r, e, u) => new submitStreamedJobCompletedEventArgs(r, e, false, u));
        }

        public void getJobStatuses2Async(getJobStatuses2 request)
        {
            // A null arg2 counts as false, so the statuses then come without properties.
            Call("getJobStatuses2", null, () => GetJobStatuses(request.arg0, request.arg1, request.arg2 == true),
                (r, e, u) => new getJobStatuses2CompletedEventArgs(r, e, false, u));
        }

        public void downloadStreamedJobAsync(downloadStreamedJob request)
        {
            Call("downloadStreamedJob", null, () => DownloadJob(request.arg0, request.arg1),
                (r, e, u) => new downloadStreamedJobCompletedEventArgs(r, e, false, u));
        }

        public void markJobDownloaded2Async(markJobDownloaded2 request, object userState)
        {
            Call("markJobDownloaded2", userState, () => MarkDownloaded(request.arg0, request.arg1),
                (r, e, u) => new markJobDownloaded2CompletedEventArgs(r, e, false, u));
        }

        #endregion

        #region Server work

        /// <summary>
        /// Call catches this and hands it to the handlers as the args' Error, so reading Result
        /// rethrows it.
        /// </summary>
        private static SoapException Fault(string message)
        {
            return new SoapException(message, SoapException.ServerFaultCode);
        }

        /// <summary>
        /// Hash of the firm id followed by the machine id, with no separator.
        /// </summary>
        private static string CredentialsKey(string firmId, string machineId)
        {
            return AuthenticationFactory.ComputeHash(firmId + machineId);
        }

        /// <summary>
        /// The identity's token must be the hash of its firm, machine and zip code.
        /// </summary>
        private firmCredentials IssueCredentials(identityInfo identity)
        {
            // For example firm F1, machine M1 and zip Z1 need a token equal to
            // ComputeHash("F1M1Z1"); a null identity fails with the same message.
            if (identity == null || identity.token != AuthenticationFactory.ComputeHash(identity.firmId + identity.machineId + identity.zipcode))
                throw Fault("PartyLookup: Invalid identity");

            return new firmCredentials
            {
                firmId = identity.firmId,
                firmName = identity.firmName,
                machineId = identity.machineId,
                key = CredentialsKey(identity.firmId, identity.machineId)
            };
        }

        /// <summary>
        /// The context's token must be the hash of its start and key, and the key the one issued
        /// to its firm and machine.
        /// </summary>
        private static firmCredentials CheckSession(sessionContext context)
        {
            // The token is checked before the key, so a context with a right token but a key not
            // derived from its firm and machine fails with the second message.
            if (context == null || context.firmCredentials == null ||
                context.token != AuthenticationFactory.ComputeHash(context.start + context.firmCredentials.key))
                throw Fault("ValidateSessionContext Failed");

            firmCredentials credentials = context.firmCredentials;
            if (credentials.key != CredentialsKey(credentials.firmId, credentials.machineId))
                throw Fault("CompareFirmCredentials");
            return credentials;
        }

        private RegisterFirm2Response RegisterFirm(sessionContext context)
        {
            string firmId = CheckSession(context).firmId;
            if (!_RegisteredFirms.Contains(firmId))
                _RegisteredFirms.Add(firmId);
            return new RegisterFirm2Response();
        }

        private sourceDocDTO[] SubmitMetaData(sessionContext context, sourceDocDTO[] documents)
        {
            CheckSession(context);
            // An empty or null list faults before any id is taken.
            if (documents == null || documents.Length == 0)
                throw Fault("No source documents.");

            foreach (sourceDocDTO document in documents)
            {
                // A document without a file gets an empty one so both ids can be set: with the
                // counter at 0, two documents get ids 1 and 3 and their files 2 and 4.
                if (document.file == null)
                    document.file = new fileDTO();
                document.id = ++_LastId;
                document.file.id = ++_LastId;
                _SourceDocs[document.id] = document;
            }
            // Returns the same array with its ids filled in, which the caller reads back from the
            // completion's Result.
            return documents;
        }

        private submitStreamedJobResponse SubmitJob(submitStreamedJob request)
        {
            firmCredentials credentials = CheckSession(request.arg0);
            sourceDocDTO source;
            // Only the first source id is looked up; any further ids in arg4 are ignored.
            if (request.arg4 == null || request.arg4.Length == 0 || !_SourceDocs.TryGetValue(request.arg4[0], out source))
                throw Fault("Unknown source document.");
            if (request.arg1 == null)
                throw Fault("No client.");

            // After the two documents above, this job's id is "5"; the predicted time is one
            // minute after submission.
            submittedDocumentDTO document = new submittedDocumentDTO
            {
                jobId = (++_LastId).ToString(),
                status = cStatusSubmitted,
                client = request.arg1,
                firm = request.arg2,
                user = request.arg3,
                predictedTime = DateTime.Now.AddMinutes(1),
                predictedTimeSpecified = true
            };
            _Jobs.Add(new StoredJob { FirmId = credentials.firmId, Document = document, Source = source });
            return new submitStreamedJobResponse();
        }

        /// <summary>
        /// Lists the firm's jobs; a job reported as SUBMITTED once is COMPLETED at the next poll.
        /// Detailed results carry the job's properties on the entry itself.
        /// </summary>
        private submittedDocumentDTO[] GetJobStatuses(sessionContext context, string firmId, bool detailed)
        {
            CheckSession(context);
            List<submittedDocumentDTO> statuses = new List<submittedDocumentDTO>();
            foreach (StoredJob job in _Jobs)
            {
                // Filters by the firm id given in the request, not the one in the session.
                if (job.FirmId != firmId)
                    continue;
                // The copy is taken before the status changes, so the first poll after submission
                // reports SUBMITTED and the next reports COMPLETED.
                statuses.Add(Copy(job.Document, detailed));
                if (job.Document.status == cStatusSubmitted)
                    job.Document.status = cStatusCompleted;
            }
            return statuses.ToArray();
        }

        private StoredJob FindJob(sessionContext context, string jobId)
        {
            string firmId = CheckSession(context).firmId;
            // A job is found only under the firm of the session's credentials; another firm's job
            // id faults as unknown.
            StoredJob job = _Jobs.Find(j => j.Document.jobId == jobId && j.FirmId == firmId);
            if (job == null)
                throw Fault(String.Format("Unknown job {0}.", jobId));
            return job;
        }

        private downloadStreamedJobResponse DownloadJob(sessionContext context, string jobId)
        {
            StoredJob job = FindJob(context, jobId);
            // Only SUBMITTED is refused, so a job must be polled once before download, and a
            // DOWNLOADED job can be downloaded again.
            if (job.Document.status == cStatusSubmitted)
                throw Fault(String.Format("Job {0} is not completed.", jobId));

            // The organized document is the stored metadata entry itself, and the submitted
            // document is a copy without properties.
            return new downloadStreamedJobResponse
            {
                @return = new obirJob { submittedDoc = Copy(job.Document, false), organizedDoc = job.Source }
            };
        }

        private markJobDownloaded2Response MarkDownloaded(sessionContext context, string jobId)
        {
            // Sets DOWNLOADED whatever the current status, even for a job never polled.
            FindJob(context, jobId).Document.status = cStatusDownloaded;
            return new markJobDownloaded2Response();
        }

        /// <summary>
        /// Shares the client, firm and user objects with the stored record. Properties are
        /// converted from the client's entries only when asked for and present; otherwise they stay
        /// null.
        /// </summary>
        private static submittedDocumentDTO Copy(submittedDocumentDTO document, bool withProperties)
        {
            submittedDocumentDTO copy = new submittedDocumentDTO
            {
                client = document.client,
                firm = document.firm,
                jobId = document.jobId,
                predictedTime = document.predictedTime,
                predictedTimeSpecified = document.predictedTimeSpecified,
                status = document.status,
                user = document.user
            };
            if (withProperties && document.client.properties != null)
            {
                copy.properties = Array.ConvertAll(document.client.properties,
                    p => new submittedDocumentDTOEntry { key = p.key, value = p.value });
            }
            return copy;
        }

        #endregion

        #region Completion delivery

        private void Attach(string operation, Delegate handler, Action<object, AsyncCompletedEventArgs> invoke)
        {
            if (handler == null)
                return;
            lock (_Subscribers)
            {
                List<Subscriber> list;
                if (!_Subscribers.TryGetValue(operation, out list))
                    _Subscribers[operation] = list = new List<Subscriber>();
                list.Add(new Subscriber { Handler = handler, Invoke = invoke });
            }
        }

        private void Detach(string operation, Delegate handler)
        {
            lock (_Subscribers)
            {
                List<Subscriber> list;
                if (_Subscribers.TryGetValue(operation, out list))
                    list.RemoveAll(s => s.Handler.Equals(handler));
            }
        }

        /// <summary>
        /// Takes the handlers of the caller: the object whose handler this fake is running, when it
        /// has one for the operation, else the object that attached last.
        /// </summary>
        private List<Subscriber> TakeCallerHandlers(string operation)
        {
            lock (_Subscribers)
            {
                List<Subscriber> list;
                if (!_Subscribers.TryGetValue(operation, out list) || list.Count == 0)
                    return new List<Subscriber>();

                // Target is null for a static handler, so all static handlers of an operation
                // count as one caller.
                object caller = list[list.Count - 1].Handler.Target;
                if (_Delivering != null && list.Exists(s => s.Handler.Target == _Delivering))
                    caller = _Delivering;

                List<Subscriber> taken = list.FindAll(s => s.Handler.Target == caller);
                // Taken handlers are removed, so each gets one completion and must be attached
                // again to hear a later call.
                list.RemoveAll(s => s.Handler.Target == caller);
                return taken;
            }
        }

        private void Call(string operation, object userState, Func<object> work,
            Func<object[], Exception, object, AsyncCompletedEventArgs> makeArgs)
        {
            // On a fault, result stays null and error holds the exception.
            object result = null;
            Exception error = null;
            try
            {
                // The work runs on the calling thread before anything is posted.
                lock (_Lock)
                    result = work();
            }
            catch (Exception ex)
            {
                error = ex;
            }

            // Handlers are chosen at call time, so one attached afterwards misses this completion;
            // if none are attached, the posted callback does nothing.
            List<Subscriber> handlers = TakeCallerHandlers(operation);
            // CreateOperation captures the calling thread's synchronization context;
            // PostOperationCompleted runs the callback through it and ends the operation.
            AsyncOperation asyncOperation = AsyncOperationManager.CreateOperation(userState);
            asyncOperation.PostOperationCompleted(delegate
            {
                // One args object is built inside the callback and shared by all the taken
                // handlers.
                AsyncCompletedEventArgs args = makeArgs(new object[] { result }, error, userState);
                foreach (Subscriber subscriber in handlers)
                {
                    object previous = _Delivering;
                    // While this handler runs, a call it makes is routed by TakeCallerHandlers to
                    // its own object's handlers.
                    _Delivering = subscriber.Handler.Target;
                    try
                    {
                        subscriber.Invoke(this, args);
                    }
                    catch (Exception ex)
                    {
                        // A failing handler goes to Application.ThreadException, as .NET's Windows
                        // Forms context reports it; Mono's would drop it.
                        System.Windows.Forms.Application.OnThreadException(ex.GetBaseException());
                    }
                    finally
                    {
                        // Restored in finally, so a throwing handler does not leave the marker set
                        // for the next one.
                        _Delivering = previous;
                    }
                }
            }, null);
        }

        #endregion
    }
}
