/*
 * Drives FakeOBIRService through its asynchronous methods, with a QueuedContext as the UI thread's
 * context so that each completion arrives only when the test pumps it. Hash and Session build the
 * SHA-1 keys and tokens the service is expected to check: a session carries a start time and a
 * token made from that start and the firm key. Complete puts attach, call and pump into one step
 * and checks that the result shows up only after pumping. The tests take one job from credentials
 * through submit, poll, download and mark. They then check the faults for a bad identity, a
 * tampered start, a forged machine and an unknown job. Last, they check that a completion reaches
 * only the handler attached most recently.
 */
using System;
using System.Security.Cryptography;
using System.Text;
using System.Web.Services.Protocols;
using Intuit.Applications.OBIR;
using Xunit;

namespace OBIR.Tests.Service
{
    // The program's fake back end (UseFakeData): credentials, sessions, the life of a job.
    public class FakeOBIRServiceTests
    {
        /// <summary>
        /// Base64 of the SHA-1 of the text's UTF-8 bytes. The tests compare keys and tokens built
        /// this way: for example, Hash("1234M1") is the key expected for firm 1234 on machine M1.
        /// </summary>
        static string Hash(string text)
        {
            using (SHA1 sha1 = SHA1.Create())
                return Convert.ToBase64String(sha1.ComputeHash(Encoding.UTF8.GetBytes(text)));
        }

        static sessionContext Session(firmCredentials credentials)
        {
            // The start is UTC with a two-digit year and whole seconds. The token hashes exactly
            // this text followed by the key, so a start edited afterwards no longer matches its
            // token.
            string start = DateTime.UtcNow.ToString("MM-dd-yy HH:mm:ss");
            return new sessionContext { firmCredentials = credentials, start = start, token = Hash(start + credentials.key) };
        }

        static identityInfo Identity(string zip)
        {
            // The token always hashes firm, machine and zip 94043, whatever zip is passed. So
            // Identity("10001") yields a token that disagrees with its own zipcode.
            return new identityInfo { firmId = "1234", firmName = "Firm", machineId = "M1", zipcode = zip, token = Hash("1234M1" + "94043") };
        }

        // Runs one call and returns its completion, delivered through the caller's context.
        static T Complete<T>(QueuedContext ui, Action<Action<object, T>> attach, Action call) where T : System.ComponentModel.AsyncCompletedEventArgs
        {
            // The attached handler stores the completion's event args here. It is subscribed on
            // the one event this call raises.
            T result = null;
            attach((s, e) => result = e);
            call();
            // Still null here: the call only posted its completion to the context and did not
            // finish synchronously.
            Assert.Null(result);
            ui.Pump();
            // Pump ran the posted completion, so the handler must have stored its args by now.
            Assert.NotNull(result);
            return result;
        }

        [Fact]
        public void AJobIsSubmittedPolledDownloadedWithItsUploadedFileAndMarked()
        {
            var fake = new FakeOBIRService(Guid.NewGuid(), string.Empty);
            // The QueuedContext must be current before any async call so that completions are
            // posted to it. Disposing it restores the previous context.
            using (var ui = new QueuedContext())
            {
                firmCredentials credentials = Complete<GetFirmCredentials2CompletedEventArgs>(ui,
                    h => fake.GetFirmCredentials2Completed += (s, e) => h(s, e),
                    () => fake.GetFirmCredentials2Async(new GetFirmCredentials2 { arg0 = Identity("94043"), arg1 = "App" }, null)).Result.@return;
                // The expected key is the hash of firm id then machine id. Every later session is
                // built from these credentials.
                Assert.Equal(Hash("1234M1"), credentials.key);

                // Registering one document's metadata is expected to give its file a nonzero id.
                // The "job" argument is only the user state.
                sourceDocDTO[] docs = Complete<submitDocumentMetaDataCompletedEventArgs>(ui,
                    h => fake.submitDocumentMetaDataCompleted += (s, e) => h(s, e),
                    () => fake.submitDocumentMetaDataAsync(new submitDocumentMetaData { arg0 = Session(credentials),
                        arg1 = new[] { new sourceDocDTO { file = new fileDTO { filename = "Smith.pdf" } } } }, "job")).Result;
                Assert.NotEqual(0, docs[0].file.id);

                // The client's DataId entry is expected to reappear as the first property of the
                // job status.
                var client = new clientDTO { clientId = "C1", person = new personDTO[0], properties = new[] { new clientDTOEntry { key = "DataId", value = "D1" } } };
                Complete<submitStreamedJobCompletedEventArgs>(ui, h => fake.submitStreamedJobCompleted += (s, e) => h(s, e),
                    () => fake.submitStreamedJobAsync(new submitStreamedJob { arg0 = Session(credentials), arg1 = client,
                        arg2 = new firmDTO { firmId = "1234" }, arg3 = new userDTO { name = "M1" }, arg4 = new[] { docs[0].id } }));

                // Each poll is expected to move the job one step: the first sees SUBMITTED, the
                // second COMPLETED, and after marking it reads DOWNLOADED.
                Func<bool, submittedDocumentDTO[]> poll = detailed => Complete<getJobStatuses2CompletedEventArgs>(ui,
                    h => fake.getJobStatuses2Completed += (s, e) => h(s, e),
                    () => fake.getJobStatuses2Async(new getJobStatuses2 { arg0 = Session(credentials), arg1 = "1234", arg2 = detailed })).Result;
                submittedDocumentDTO first = poll(true)[0];
                Assert.Equal("SUBMITTED", first.status);
                Assert.Equal("D1", first.properties[0].value);
                Assert.Equal("COMPLETED", poll(false)[0].status);

                // Only after COMPLETED does the download return the job, carrying the uploaded
                // file's id and name and the submitted client.
                obirJob job = Complete<downloadStreamedJobCompletedEventArgs>(ui, h => fake.downloadStreamedJobCompleted += (s, e) => h(s, e),
                    () => fake.downloadStreamedJobAsync(new downloadStreamedJob { arg0 = Session(credentials), arg1 = first.jobId })).Result.@return;
                Assert.Equal(docs[0].file.id, job.organizedDoc.file.id);
                Assert.Equal("Smith.pdf", job.organizedDoc.file.filename);
                Assert.Equal("C1", job.submittedDoc.client.clientId);

                Complete<markJobDownloaded2CompletedEventArgs>(ui, h => fake.markJobDownloaded2Completed += (s, e) => h(s, e),
                    () => fake.markJobDownloaded2Async(new markJobDownloaded2 { arg0 = Session(credentials), arg1 = first.jobId }, "job"));
                Assert.Equal("DOWNLOADED", poll(false)[0].status);
            }
        }

        [Fact]
        public void BadIdentitiesSessionsAndEarlyDownloadsAreFaults()
        {
            var fake = new FakeOBIRService(Guid.NewGuid(), string.Empty);
            using (var ui = new QueuedContext())
            {
                // The identity's token was made for zip 94043 while its zipcode says 10001, so the
                // lookup is expected to end in a SoapException.
                Exception error = Complete<GetFirmCredentials2CompletedEventArgs>(ui, h => fake.GetFirmCredentials2Completed += (s, e) => h(s, e),
                    () => fake.GetFirmCredentials2Async(new GetFirmCredentials2 { arg0 = Identity("10001"), arg1 = "App" }, null)).Error;
                Assert.Contains("PartyLookup: Invalid identity", Assert.IsType<SoapException>(error).Message);

                var credentials = new firmCredentials { firmId = "1234", firmName = "Firm", machineId = "M1", key = Hash("1234M1") };
                sessionContext tampered = Session(credentials);
                // Moving the start after hashing breaks the link between start and token.
                tampered.start = "01-01-01 00:00:00";
                error = Complete<RegisterFirm2CompletedEventArgs>(ui, h => fake.RegisterFirm2Completed += (s, e) => h(s, e),
                    () => fake.RegisterFirm2Async(new RegisterFirm2 { arg0 = tampered })).Error;
                Assert.Contains("ValidateSessionContext Failed", error.Message);

                // The key belongs to machine M1 but the credentials name M2, so the credential
                // comparison is expected to fail.
                var forged = new firmCredentials { firmId = "1234", machineId = "M2", key = Hash("1234M1") };
                error = Complete<RegisterFirm2CompletedEventArgs>(ui, h => fake.RegisterFirm2Completed += (s, e) => h(s, e),
                    () => fake.RegisterFirm2Async(new RegisterFirm2 { arg0 = Session(forged) })).Error;
                Assert.Contains("CompareFirmCredentials", error.Message);

                // A job id that was never submitted is expected to fault with a SoapException.
                error = Complete<downloadStreamedJobCompletedEventArgs>(ui, h => fake.downloadStreamedJobCompleted += (s, e) => h(s, e),
                    () => fake.downloadStreamedJobAsync(new downloadStreamedJob { arg0 = Session(credentials), arg1 = "no-such-job" })).Error;
                Assert.IsType<SoapException>(error);
            }
        }

        /// <summary>
        /// Counts how often its handler runs. Using one instance per subscriber tells the
        /// subscribers apart.
        /// </summary>
        class Caller
        {
            public int Calls;
            public void Handler(object sender, getJobStatuses2CompletedEventArgs e) { Calls++; }
        }

        [Fact]
        public void ACompletionGoesOnlyToTheCommandThatMadeTheCall()
        {
            // The factory hands every command this one instance, as commands attach in their
            // constructors and call in DoExecute.
            var fake = new FakeOBIRService(Guid.NewGuid(), string.Empty);
            var credentials = new firmCredentials { firmId = "1234", machineId = "M1", key = Hash("1234M1") };
            Caller older = new Caller(), newer = new Caller(), latest = new Caller();
            using (var ui = new QueuedContext())
            {
                // Two handlers are subscribed before the call. Neither runs until the pump.
                fake.getJobStatuses2Completed += older.Handler;
                fake.getJobStatuses2Completed += newer.Handler;
                fake.getJobStatuses2Async(new getJobStatuses2 { arg0 = Session(credentials), arg1 = "1234" });
                Assert.Equal(0, newer.Calls);
                ui.Pump();
                // Only the newer handler ran, so a completion goes to the last subscriber alone,
                // not to every one.
                Assert.Equal(new[] { 0, 1 }, new[] { older.Calls, newer.Calls });

                fake.getJobStatuses2Completed += latest.Handler;
                fake.getJobStatuses2Async(new getJobStatuses2 { arg0 = Session(credentials), arg1 = "1234" });
                ui.Pump();
                // After latest attaches, newer stays at 1 and latest gets the call. The single
                // delivery follows whichever handler was attached last.
                Assert.Equal(new[] { 0, 1, 1 }, new[] { older.Calls, newer.Calls, latest.Calls });
            }
        }
    }
}
