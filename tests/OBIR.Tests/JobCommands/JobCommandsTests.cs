/*
 * Drives the program's job commands by writing a movie script to OBIR.swf and running the program
 * through JobRun. It then checks the invoke lines the program sends back, the files left in its
 * folders and the upload the transfer server stored. Movie wraps each test's steps between a fixed
 * start, which loads the entitlement, and the Close sequence, which lets the program exit so Start
 * returns its output. Calls picks out the decoded invoke lines of one name, and Between cuts
 * single values out of them. The first test follows a job into the save folder; the second routes
 * its download into a DMS folder set up for the run.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using OBIR.Tests.Program;
using Xunit;

namespace OBIR.Tests.JobCommands
{
    // The job commands from the program's start, driven by the movie as the Flex UI's clicks are,
    // on the fake back end with the transfer server stand-in (JobRun).
    public class JobCommandsTests
    {
        /// <summary>
        /// Builds a movie line, through ProgramRun.Invoke, that invokes the named call with the
        /// given argument XML.
        /// </summary>
        static string I(string name, string arguments = "") { return ProgramRun.Invoke(name, arguments); }

        /// <summary>
        /// Asks the program to close, waits for its OnClosing call, then answers FlexClose with
        /// true so the program exits. Start, given no stopAt, only returns at exit.
        /// </summary>
        static readonly string[] Close = { I("FlexCloseCommand"), "wait OnClosing", I("FlexClose", "<true/>") };

        static string[] Movie(params string[] steps)
        {
            // Every movie first announces the load and waits for the entitlement reply before the
            // test's own steps.
            return new[] { I("OnFlexLoaded"), I("LoadEntitlement"), "wait OnLoadEntitlement" }.Concat(steps).Concat(Close).ToArray();
        }

        [Fact]
        public void ASubmittedJobIsUploadedBilledListedAndDownloadedIntoTheClientsSaveFolder()
        {
            // Job ids come from the fake back end's one counter: the first job's upload takes
            // 1 and 2, the job 3.
            using (var run = new JobRun())
            {
                // Eleven documents exceed the limit the failure message states, so the first
                // submission fails. The second, with two documents, is accepted as job 3, which
                // the later steps query and download. Three status requests surround the download
                // and give three updates.
                File.WriteAllLines(Path.Combine(run.Run.App, "OBIR.swf"), Movie(
                    I("SubmitJob", run.Job(11)), "wait OnJobSubmitFailed",
                    I("SubmitJob", run.Job(2)), "wait OnJobSubmitted",
                    I("GetJobStatuses", JobRun.Str("False")), "wait OnJobUpdated",
                    I("GetJobStatuses", JobRun.Str("False")), "wait OnJobUpdated",
                    I("DownloadJob", JobRun.Str("3")), "wait OnJobDownloaded",
                    I("GetJobStatuses", JobRun.Str("False")), "wait OnJobUpdated",
                    I("LoadBilling"), "wait OnLoadBillingHistory",
                    I("RegisterFirm"), "wait OnFirmRegistered",
                    I("WriteDebugLog", JobRun.Str("debug line")),
                    I("ShowWorkflowDialog")));

                // Tracing these two methods puts ENTER lines for them into the output, which the
                // last two assertions check.
                List<string> output = run.Start("M:Intuit.Applications.OBIR.WorkflowDialog:WorkflowDialog_Load,M:Intuit.Applications.OBIR.MessageForm:Execute");

                Assert.Contains("only allows 10 files", JobRun.Calls(output, "OnJobSubmitFailed").Single());
                // FindIndex gives -1 for a missing call, so the pending notice must exist and must
                // come before the submission reply.
                int pending = output.FindIndex(line => line.StartsWith("<invoke name=\"OnJobSubmissionPending\""));
                Assert.True(pending >= 0 && pending < output.FindIndex(line => line.StartsWith("<invoke name=\"OnJobSubmitted\"")));
                Assert.Contains("<EntitlementInformation", JobRun.Calls(output, "OnJobSubmitted").Single());
                // The server stored the accepted upload under the name 2, and a zip archive starts
                // with the bytes PK.
                byte[] upload = File.ReadAllBytes(Path.Combine(run.Run.App, "transfer", "2"));
                Assert.Equal("PK", System.Text.Encoding.ASCII.GetString(upload, 0, 2));

                // There is one update per status request, in order: submitted, completed at the
                // second poll, then downloaded after DownloadJob.
                Assert.Equal(new[] { "SUBMITTED", "COMPLETED", "DOWNLOADED" },
                    JobRun.Calls(output, "OnJobUpdated").Select(call => Between(call, "<JobStatus>", "</JobStatus>")));
                Assert.NotEmpty(JobRun.Calls(output, "OnStartRefreshTimer"));
                Assert.Contains("<JobId>3</JobId>", JobRun.Calls(output, "OnJobDownloaded").First());
                string save = Path.Combine(run.Run.App, "OBIRSave");
                // Both downloads match doc0 and doc1 as JobRun wrote them. The name pattern allows
                // a suffix on the second file, and sorting fixes the order.
                Assert.Equal(new[] { "%PDF-1.4\n% document 0\n%%EOF\n", "%PDF-1.4\n% document 1\n%%EOF\n" },
                    Directory.GetFiles(save, "Pat Sample Document eSort 2009*.pdf").OrderBy(f => f).Select(File.ReadAllText));
                // The locator file takes its name from the job's UniqueClientId.
                Assert.Contains("<FileSystemInfo>", File.ReadAllText(Path.Combine(run.Run.App, "OBIRTemp", "{6F9619FF-8B86-D011-B42D-00C04FC964FF}.dat")));
                // The record for client 1001 in the database text file must end with a last field
                // of 1 after the download.
                Assert.Contains(File.ReadAllLines(Path.Combine(run.Run.App, "DBAccess09.txt")), line => line.StartsWith("Client=1001|") && line.EndsWith("|1"));

                string history = JobRun.Calls(output, "OnLoadBillingHistory").Single();
                Assert.Contains("1001", history);
                Assert.Contains("Usage", history);
                Assert.Single(JobRun.Calls(output, "OnFirmRegistered"));
                Assert.Contains(output, line => line.Contains("ENTER: Intuit.Applications.OBIR.WorkflowDialog:WorkflowDialog_Load"));
                // MessageForm.Execute was traced as well, so the absence of its trace line shows
                // no message form ran.
                Assert.DoesNotContain(output, line => line.Contains("MessageForm:Execute"));
            }
        }

        [Fact]
        public void AJobWithADMSRootFolderIsDownloadedIntoTheClientsDMSFolder()
        {
            using (var run = new JobRun())
            {
                string dms = Path.Combine(run.Run.Dir, "dms");
                // The DMS data is set up under dms before the program starts, so the job's
                // DMSDataPath points at it.
                run.Run.Run("sh", Path.Combine(run.Run.Root, "stubs", "DMSAPI", "install-dms.sh") + " " + dms, null, 120000);
                // As ResolveClient answers for the sample DMS client: record 1 of the database.
                File.WriteAllLines(Path.Combine(run.Run.App, "OBIR.swf"), Movie(
                    I("SubmitJob", run.Job(1, "<DMSDataPath>" + dms + "</DMSDataPath><DMSRootFolderId>1</DMSRootFolderId>")), "wait OnJobSubmitted",
                    I("GetJobStatuses", JobRun.Str("False")), "wait OnJobUpdated",
                    I("DownloadJob", JobRun.Str("3")), "wait OnJobDownloaded"));

                List<string> output = run.Start(null);

                Assert.NotEmpty(JobRun.Calls(output, "OnJobDownloaded"));
                Assert.Empty(JobRun.Calls(output, "OnJobDownloadFailed"));
                // Single requires exactly one PDF anywhere under the client's folder, named
                // without the suffix the first test's pattern allows.
                string stored = Directory.GetFiles(Path.Combine(dms, "Sample Client"), "*.pdf", SearchOption.AllDirectories).Single();
                Assert.Equal("Pat Sample Document eSort 2009.pdf", Path.GetFileName(stored));
                // The locator records the DMS location type instead of the file system one.
                Assert.Contains("<LocationType>DMS</LocationType>", File.ReadAllText(Path.Combine(run.Run.App, "OBIRTemp", "{6F9619FF-8B86-D011-B42D-00C04FC964FF}.dat")));
            }
        }

        static string Between(string text, string start, string end)
        {
            // Assumes both markers occur. For <JobStatus>SUBMITTED</JobStatus> at index 0, from is
            // 11 and the end marker sits at 20, which gives a length of 9 and SUBMITTED.
            int from = text.IndexOf(start) + start.Length;
            return text.Substring(from, text.IndexOf(end, from) - from);
        }
    }
}
