/*
 * Drives the service proxy through its static factory, its COM factory and its COM wrapper against
 * mock ACS and DES services. The factory settings are shared static state, so the constructor
 * resets them before every test; the Collection attribute keeps these tests from running alongside
 * each other. Most tests start from Authenticated() and add a client under a random nine-digit
 * SSN, so stored mock data from earlier runs does not collide. Jobs move only while the test
 * thread pumps Windows Forms messages in WaitForStatus.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Intuit.Applications.ServiceProxy;
using Intuit.Applications.ServiceProxy.COM;
using Intuit.Applications.ServiceProxy.Utilities;
using Xunit;

namespace OBIR.Tests.ServiceProxy
{
    // The service proxy library (015) as the tax program uses it, on its own ACS and DES mocks. The
    // factory's signature check stays in force: the tests begin behind it (InternalsVisibleTo).
    // The mocks keep their data in FileUtils.MockDataPath, under the temporary folder.
    [Collection("ServiceProxy")]
    public class ServiceProxyTests
    {
        /// <summary>
        /// The reset is needed because Factories_RefuseMissingSettingsAndInvalidSignature leaves
        /// ACSAppId and the signature changed.
        /// </summary>
        public ServiceProxyTests()
        {
            SetMockSettings();
        }

        /// <summary>
        /// Writes every setting the tests rely on back to known values. The null Signature with
        /// SignatureDate at MinValue leaves no signature, so CreateServiceProxy refuses to build a
        /// proxy.
        /// </summary>
        internal static void SetMockSettings()
        {
            ISettingsProxy s = ServiceProxyFactory.Settings;
            s.ACSAppId = "app";
            s.ACSAppPassword = "secret";
            // The mocks ask this machine's closed port for the server time and fall back to the local clock.
            s.ACSServiceUrl = "http://127.0.0.1:9/acs-core/ACSSOAPBean";
            s.DESServiceUrl = "http://127.0.0.1:9/des-core/DESSoapBean";
            s.DESAdapterId = "adapter";
            s.ConnectivityTimeout = 2;
            s.ACSSessionDuration = 30;
            s.ACSRenewThreshhold = 5;
            s.ACSMockService = true;
            s.DESMockService = true;
            s.DESMockResultExt = ".res";
            s.Signature = null;
            s.SignatureDate = DateTime.MinValue;
        }

        static string NewSsn()
        {
            // Next's upper bound is exclusive, so the value runs from 100000000 to 999999998 and
            // always has nine digits.
            return new Random().Next(100000000, 999999999).ToString();
        }

        static IServiceProxy Authenticated()
        {
            // The proxy is built directly rather than through CreateServiceProxy, which would
            // throw without a signature; it is authenticated with a fixed customer id.
            IServiceProxy proxy = new Intuit.Applications.ServiceProxy.ServiceProxy();
            ILicenseProxy license = ServiceProxyFactory.CreateLicense();
            license.Product = AuthenticatingProduct.ProSeries;
            license.CustomerId = "1234";
            proxy.Authenticate(license);
            return proxy;
        }

        static IClientProxy AddClient(IServiceProxy proxy, string ssn)
        {
            IClientProxy client = ServiceProxyFactory.CreateClient();
            // For example, "123456789" becomes "123-45-6789": the first three digits, the next
            // two, then the remaining four.
            client.Person.SSN = ssn.Substring(0, 3) + "-" + ssn.Substring(3, 2) + "-" + ssn.Substring(5);
            client.Person.FirstName = "Jane";
            client.Person.LastName = "Doe";
            return proxy.AddUpdateClient(client);
        }

        [Fact]
        public void Factories_RefuseMissingSettingsAndInvalidSignature()
        {
            // The order matters: with ACSAppId empty that name is reported first, and only once it
            // is restored does the missing Signature show.
            ServiceProxyFactory.Settings.ACSAppId = "";
            Assert.Equal("ACSAppId", Assert.Throws<ArgumentNullException>(() => ServiceProxyFactory.CreateServiceProxy()).ParamName);
            ServiceProxyFactory.Settings.ACSAppId = "app";
            Assert.Equal("Signature", Assert.Throws<ArgumentNullException>(() => ServiceProxyFactory.CreateServiceProxy()).ParamName);

            COMServiceProxyFactory comFactory = new COMServiceProxyFactory();
            // A signature set through the COM factory's Settings also makes the static factory
            // fail, so the two read the same settings. A signature that is present but wrong gives
            // ServiceProxyException instead of ArgumentNullException.
            comFactory.Settings.Signature = new int[] { 1, 2, 3 };
            comFactory.Settings.SignatureDate = DateTime.Now;
            Assert.Throws<ServiceProxyException>(() => ServiceProxyFactory.CreateServiceProxy());
            Assert.Throws<ServiceProxyException>(() => comFactory.CreateServiceProxy());
        }

        [Fact]
        public void Client_AddedThenFoundBySsnWithAndWithoutDashes()
        {
            IServiceProxy proxy = Authenticated();
            Assert.True(proxy.Available());
            string ssn = NewSsn();
            Assert.False(proxy.ClientExists(ssn));
            IClientProxy added = AddClient(proxy, ssn);
            Assert.False(string.IsNullOrEmpty(added.ClientId));
            // The client was sent with dashes but comes back as the bare nine digits, so the SSN
            // is stored without dashes.
            Assert.Equal(ssn, added.Person.SSN);

            IClientProxy found = proxy.GetExistingClientBySSN(ssn.Substring(0, 3) + "-" + ssn.Substring(3, 2) + "-" + ssn.Substring(5));
            Assert.Equal(added.ClientId, found.ClientId);
            Assert.Equal("Doe", found.Person.LastName);
            Assert.Equal(added.ClientId, proxy.GetExistingClientBySSN(ssn).ClientId);
            Assert.True(proxy.ClientExists(ssn));
            // Added again without ids, the client found by its SSN is updated rather than duplicated.
            Assert.Equal(added.ClientId, AddClient(proxy, ssn).ClientId);
            // An unknown SSN yields null rather than an exception.
            Assert.Null(proxy.GetExistingClientBySSN("000-00-0000"));
        }

        [Fact]
        public void ComProxy_AddsAndFindsClient()
        {
            COMServiceProxyFactory factory = new COMServiceProxyFactory();
            // The COM proxy wraps an already authenticated IServiceProxy, while the COM factory
            // supplies the client and address objects.
            ICOMServiceProxy proxy = new COMServiceProxy(Authenticated());
            ICOMClientProxy client = factory.CreateClientProxy();
            string ssn = NewSsn();
            // Here the SSN goes in without dashes, unlike in AddClient.
            client.Person.SSN = ssn;
            ICOMAddressProxy address = factory.CreateAddressProxy();
            address.City = "Springfield";
            client.Person.addAddress(address);
            ICOMClientProxy added = proxy.AddUpdateClient(client);
            ICOMClientProxy found = proxy.GetExistingClientBySSN(ssn);
            Assert.Equal(added.ClientId, found.ClientId);
            // The address added through addAddress survives the round trip at index 0.
            Assert.Equal("Springfield", found.Person.getAddress(0).City);

            // A failed call goes to the COM caller's ServiceException handler.
            UnhandledExceptionEventArgs reported = null;
            proxy.ServiceException = (sender, e) => reported = e;
            // The call returns null instead of throwing, because the handler set just above
            // receives the exception.
            Assert.Null(proxy.DownloadDocument("no-such-document"));
            Assert.IsAssignableFrom<ServiceProxyException>(reported.ExceptionObject);
        }

        [Fact]
        public void Document_UploadedThenDownloaded()
        {
            IServiceProxy proxy = Authenticated();
            IClientProxy client = AddClient(proxy, NewSsn());
            IDocumentProxy doc = ServiceProxyFactory.CreateDocument();
            // Only "return.pdf" comes back on download, so the folder part of the name is dropped.
            doc.FileName = Path.Combine("some", "return.pdf");
            doc.Description = "Return";
            doc.MimeType = "pdf";
            doc.Data = new MemoryStream(Encoding.ASCII.GetBytes("document body"));

            IDocumentProxy uploaded = proxy.UploadDocument(client.ClientId, doc);
            Assert.False(string.IsNullOrEmpty(uploaded.DocumentId));
            IDocumentProxy downloaded = proxy.DownloadDocument(uploaded.DocumentId);
            Assert.Equal("return.pdf", downloaded.FileName);
            Assert.Equal("document body", downloaded.GetContentAsString());
            // The content is read a second time with the same result, so reading it does not use
            // up the content.
            Assert.Equal("document body", downloaded.GetContentAsString());

            doc.Description = null;
            // A missing Description is rejected with an ACSException wrapping an
            // ArgumentException.
            Assert.IsType<ArgumentException>(Assert.Throws<ACSException>(() => proxy.UploadDocument(client.ClientId, doc)).InnerException);
        }

        /// <summary>
        /// Polls every 50 ms for up to 20 seconds, then asserts the status and returns the last job
        /// read.
        /// </summary>
        static IJobProxy WaitForStatus(IServiceProxy proxy, string jobId, DESJobStatus status)
        {
            // The DES mock moves its jobs on a Windows Forms timer, so this thread pumps messages.
            Stopwatch watch = Stopwatch.StartNew();
            IJobProxy job = proxy.GetJobStatus(jobId);
            while (job.Status != status && watch.Elapsed.TotalSeconds < 20)
            {
                Application.DoEvents();
                Thread.Sleep(50);
                job = proxy.GetJobStatus(jobId);
            }
            Assert.Equal(status, job.Status);
            return job;
        }

        [Fact]
        public void Job_SubmittedMovesOnWhenItsResultAppearsThenDownloadedAndMarked()
        {
            IServiceProxy proxy = Authenticated();
            string ssn = NewSsn();
            IClientProxy client = AddClient(proxy, ssn);
            IJobProxy job = ServiceProxyFactory.CreateJob();
            job.ClientId = client.ClientId;
            job.ExtraInfo.Add("year", "2009");

            IJobProxy submitted = proxy.SubmitJob(job);
            // Submission reports ACCEPTEDBYDES at once and echoes ExtraInfo. The job reaches
            // SUBMITTED later, on the timer.
            Assert.Equal(DESJobStatus.ACCEPTEDBYDES, submitted.Status);
            Assert.Equal("2009", submitted.ExtraInfo["year"]);
            WaitForStatus(proxy, submitted.JobId, DESJobStatus.SUBMITTED);

            // The mock looks for a result named after the client's SSN plus DESMockResultExt, for
            // example "123456789.res" in the DES folder under MockDataPath. CreateDirectory also
            // succeeds when the folder already exists.
            string resultFile = Path.Combine(Directory.CreateDirectory(Path.Combine(FileUtils.MockDataPath, "DES")).FullName, ssn + ".res");
            File.WriteAllText(resultFile, "job result");
            IJobProxy done = WaitForStatus(proxy, submitted.JobId, DESJobStatus.RECEIVEDRESULTS);
            // Once the job has moved to RECEIVEDRESULTS, the mock has taken the file away and the
            // job lists it as its first result document.
            Assert.False(File.Exists(resultFile));
            Assert.Equal(ssn + ".res", done.ResultDocuments[0].FileName);

            IJobProxy downloaded = proxy.DownloadJob(submitted.JobId);
            Assert.Equal("job result", downloaded.ResultDocuments[0].GetContentAsString());
            // After this call, a status query for DOWNLOADED finds the job.
            proxy.MarkJobDownloaded(submitted.JobId);

            IStatusQueryProxy query = ServiceProxyFactory.CreateStatusQuery();
            query.Status = DESJobStatus.DOWNLOADED;
            // The query is limited to this test's client id, so jobs left by other tests or runs
            // do not show up in the single-job assertions.
            query.ClientIds.Add(client.ClientId);
            IList<IJobProxy> jobs = proxy.GetJobStatuses(query);
            Assert.Equal(DESJobStatus.DOWNLOADED, Assert.Single(jobs).Status);
            query.Status = DESJobStatus.RECEIVEDRESULTS;
            Assert.Equal(DESJobStatus.RECEIVEDRESULTS, Assert.Single(proxy.GetJobStatuses(query)).Status);
            // DELETED leaves the downloaded jobs out.
            query.Status = DESJobStatus.RECEIVEDRESULTS | DESJobStatus.DELETED;
            Assert.Empty(proxy.GetJobStatuses(query));
        }

        [Fact]
        public void Users_Invited()
        {
            IServiceProxy proxy = Authenticated();
            IInviteProxy invite = ServiceProxyFactory.CreateInvite();
            invite.FirmName = "Firm";
            invite.FromEmailAddress = "firm@example.com";
            invite.ReplyToEmailAddress = "firm@example.com";
            invite.EmailSubject = "Welcome";
            invite.EmailTemplate = "Hello {name}";
            // With no invitees, the request is reported as REQUESTFAILED instead of throwing.
            Assert.Equal("REQUESTFAILED", proxy.InviteUsers(invite).Status);

            IInviteClientProxy invitee = ServiceProxyFactory.CreateInviteClient();
            invitee.FirstName = "Jane";
            invitee.EmailAddress = "jane@example.com";
            invitee.Params.Add("name", "Jane");
            invite.ClientsToInvite.Add(invitee);
            // With one invitee added, the same request is queued and given a request id.
            IInviteUsersResponseProxy response = proxy.InviteUsers(invite);
            Assert.Equal("REQUESTQUEUED", response.Status);
            Assert.False(string.IsNullOrEmpty(response.RequestId));
        }

        [Fact]
        public void Entitlement_Read()
        {
            IServiceProxy proxy = Authenticated();
            IEntitlementProxy entitlement = proxy.GetEntitlementByOffering("OFFER");
            Assert.False(string.IsNullOrEmpty(entitlement.EntitlementId));
            Assert.Equal(Intuit.Applications.ServiceProxy.ACS.acsEntitlementState.LICENSED, entitlement.EntitlementState);
            // The entitlement found by offering can be looked up again by its id, which reports a
            // duration of 1.
            Assert.Equal(1, proxy.GetEntitlementById(entitlement.EntitlementId).Duration);

            // With a handler set, an error goes to it instead of being thrown.
            Exception reported = null;
            proxy.ServiceException = (sender, e) => reported = (Exception)e.ExceptionObject;
            // An empty id gives null instead of throwing, because the handler receives the
            // ACSException.
            Assert.Null(proxy.GetEntitlementById(""));
            Assert.IsType<ACSException>(reported);
        }
    }
}
