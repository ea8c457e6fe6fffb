/*
 * Drives the whole program under mono. Each test writes a movie script of ProgramRun.Invoke calls
 * and wait steps, starts OBIR.exe, answers any dialogs through XKeys, and then checks the output
 * lines it gets back. Arguments reads the first invoke line of a given name as XML to get what the
 * program sent to the movie. Job and Str build the XML payloads the movie passes in. Close is
 * appended to scripts that must end the program normally rather than at an error dialog.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Security;
using System.Threading;
using System.Threading.Tasks;
using System.Xml;
using OBIR.Tests.Program;
using Xunit;

namespace OBIR.Tests.ClientCommands
{
    // The flex commands of documents, clients, options and folders, and the jobs handed in, each
    // sent by the movie as the Flex UI would, from the program's start (ProgramRun). Dialogs are
    // answered by typing into them (XKeys); a run that stops at an error dialog is ended.
    public class ClientCommandsTests
    {
        /// <summary>
        /// The trace line written when the message form opens. Tests use it both to end a run and
        /// to find which exception the form was showing.
        /// </summary>
        const string MessageForm = "ENTER: Intuit.Applications.OBIR.MessageForm:Execute";
        /// <summary>
        /// The --trace option logs each entry into MessageForm.Execute and MessageBox.Show, so
        /// error dialogs show up in the output. The exe comes last, and a test may append a job as
        /// one more argument.
        /// </summary>
        const string Start = "--trace=M:Intuit.Applications.OBIR.MessageForm:Execute,M:System.Windows.Forms.MessageBox:Show OBIR.exe";
        /// <summary>
        /// Script tail that closes the program: the close command, a wait for OnClosing, then
        /// FlexClose with true.
        /// </summary>
        static readonly string[] Close = { ProgramRun.Invoke("FlexCloseCommand"), "wait OnClosing", ProgramRun.Invoke("FlexClose", "<true/>") };

        /// <summary>
        /// The name is concatenated without escaping. The year becomes Version, which is what the
        /// excluded-years setting is matched against; for example, Job("Old", 2008) is refused once
        /// 2008 is excluded.
        /// </summary>
        static string Job(string name, int year)
        {
            return "<Job><ProductId>PS</ProductId><Version>" + year + "</Version><DisplayName>" + name + "</DisplayName></Job>";
        }

        static string Str(string value)
        {
            // Escapes XML special characters, then turns CR and LF into character references so
            // that a multi-line value still fits on one invoke line.
            return "<string>" + SecurityElement.Escape(value).Replace("\n", "&#xA;").Replace("\r", "&#xD;") + "</string>";
        }

        // The program's user folder (FileUtility.GetUserPath): the shared application data folder
        // of its company and product, both taken from its namespace.
        static readonly string UserFolder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "Intuit", "OBIR");

        // The arguments of the first call NAME the program made to the movie.
        static string[] Arguments(List<string> output, string name)
        {
            var call = new XmlDocument();
            // First throws if the program never made this call, which fails the test.
            call.LoadXml(output.First(line => line.StartsWith("<invoke name=\"" + name + "\"")));
            // Returns the inner text of each argument, in order. A string argument comes back
            // unescaped, so a caller can load it as an XML document of its own.
            return call.SelectNodes("//arguments/*").Cast<XmlNode>().Select(node => node.InnerText).ToArray();
        }

        [Fact]
        public void JobsHandedInReachTheMovieAndAJobOfAnExcludedYearIsRefused()
        {
            // After OnFlexLoaded the start-up job is reported. The first folder request then
            // releases the semaphore, two more jobs arrive, and the last folder request releases
            // it a second time.
            using (var run = new ProgramRun(new[] {
                ProgramRun.Invoke("OnFlexLoaded"), "wait OnJobCreated",
                ProgramRun.Invoke("RequestDefaultFileSystemFolder", Str("2009")), "wait OnSetDefaultFileSystemFolder",
                "wait OnJobCreated", "wait OnJobCreated",
                ProgramRun.Invoke("RequestDefaultFileSystemFolder", Str("2009")) }))
            {
                string config = Path.Combine(run.App, "OBIR.exe.config");
                // The config must contain the empty value exactly as matched. Otherwise Replace
                // changes nothing, and the 2008 job is never refused.
                File.WriteAllText(config, File.ReadAllText(config).Replace("\"ExcludedProductYears\" value=\"\"", "\"ExcludedProductYears\" value=\"2008\""));
                // Counts OnSetDefaultFileSystemFolder calls from the first instance; each Wait
                // below uses up one of them.
                var answered = new SemaphoreSlim(0);
                // Runs in the background so the test can act while the program is up. The callback
                // returns true on the message form line, which ends this run.
                Task<List<string>> first = Task.Run(() => run.Run("mono", Start + " " + Job("First", 2009), line =>
                {
                    if (line.StartsWith("<invoke name=\"OnSetDefaultFileSystemFolder\"")) answered.Release();
                    return line.Contains(MessageForm);
                }, 120000));

                // Running: a job file written into the user folder as the tax program writes it
                // (its lock file stands while it is written), then a second start with a job.
                Assert.True(answered.Wait(60000));
                // A random eight-character name, because the user folder is shared between runs.
                string job = Path.Combine(UserFolder, "job" + Guid.NewGuid().ToString("N").Substring(0, 8));
                // The .lck is created before the .xml is written and deleted only after it.
                File.WriteAllText(job + ".lck", string.Empty);
                File.WriteAllText(job + ".xml", Job("Dropped", 2009));
                File.Delete(job + ".lck");
                // A second start that hands its job to the running instance. It has no callback
                // and its own 60-second limit.
                run.Run("mono", "OBIR.exe " + Job("Second", 2009), null, 60000);

                // Both have arrived: a second start with a job of the excluded year.
                Assert.True(answered.Wait(60000));
                // Started only after the second release shows that Dropped and Second were both
                // reported.
                run.Run("mono", "OBIR.exe " + Job("Old", 2008), null, 60000);
                // Blocks until the first instance stops at the message form raised by the refusal.
                List<string> output = first.Result;

                List<string> created = output.Where(line => line.StartsWith("<invoke name=\"OnJobCreated\"")).ToList();
                // Exactly three, so the 2008 job added none.
                Assert.Equal(3, created.Count);
                Assert.Contains("First", created[0]);   // queued before OnFlexLoaded
                Assert.Contains(created, line => line.Contains("Dropped"));
                Assert.Contains(created, line => line.Contains("Second"));
                // The folder is reported as a bracketed label, not as a path.
                Assert.Equal("[Tax Product Data Folder]", Arguments(output, "OnSetDefaultFileSystemFolder")[0]);
                Assert.Contains(output, line => line.Contains(MessageForm) && line.Contains("[Intuit.Applications.OBIR.API.OBIRException"));
            }
        }

        [Fact]
        public void FilesPickedInTheFileDialogBecomeAJobAndAFileOverTheSizeLimitIsRefused_AFolderIsPicked()
        {
            // Picks a folder, asks for file-system documents, then closes. The three dialogs this
            // raises are answered below.
            using (var run = new ProgramRun(new[] {
                ProgramRun.Invoke("OnFlexLoaded"),
                ProgramRun.Invoke("BrowseForPath", Str(Path.GetTempPath())), "wait OnReturnBrowsePath",
                ProgramRun.Invoke("GetDocumentsFileSystem"), "wait OnDocumentsAvailable" }.Concat(Close).ToArray()))
            {
                // Made inside the run's directory before the start, so the file dialog can take
                // them by full path.
                string docs = Directory.CreateDirectory(Path.Combine(run.Dir, "docs")).FullName;
                File.WriteAllText(Path.Combine(docs, "w2.pdf"), "W-2");
                File.WriteAllText(Path.Combine(docs, "1099.tif"), "1099");
                using (var big = File.Create(Path.Combine(docs, "big.pdf")))
                    big.SetLength(31 * 1048576);   // over MaxFileSizeAllowed (30 MB)
                Task<List<string>> started = Task.Run(() => run.Run("mono", Start, null, 120000));

                // Return accepts the folder already selected in the dialog, which should be the
                // temp path that was passed in.
                XKeys.Type("Browse For Folder", "\n");
                // The paths are typed quoted and space-separated, with big.pdf in the middle, so
                // refusing it must still leave the other two in order.
                XKeys.Type("Select documents...", string.Join(" ", new[] { "w2.pdf", "big.pdf", "1099.tif" }.Select(f => "\"" + Path.Combine(docs, f) + "\"")) + "\n");
                // Return dismisses the window titled Document eSort, letting the script go on to
                // Close.
                XKeys.Type("Document eSort", "\n");
                List<string> output = started.Result;

                // Trailing slashes are trimmed on both sides, because the two paths may differ
                // only there.
                Assert.Equal(Path.GetTempPath().TrimEnd('/'), Arguments(output, "OnReturnBrowsePath")[0].TrimEnd('/'));
                Assert.Contains(output, line => line.Contains("MessageBox:Show") && line.Contains("Unable to add file big.pdf to the upload queue."));
                var job = new XmlDocument();
                job.LoadXml(Arguments(output, "OnDocumentsAvailable")[0]);
                // Only the two small files remain, in the order they were picked.
                Assert.Equal(new[] { "w2.pdf", "1099.tif" }, job.SelectNodes("//JobDocument/@DisplayName").Cast<XmlNode>().Select(a => a.Value));
            }
        }

        [Fact]
        public void TheTaxProgramsClientsAndTheOptionsReachTheMovieAndSavedOptionsAreReadAtTheNextStart()
        {
            // Saved options live in obir.config in the shared user folder. Its content is kept
            // here and restored in finally.
            string saved = Path.Combine(UserFolder, "obir.config");
            string before = File.Exists(saved) ? File.ReadAllText(saved) : null;
            using (var run = new ProgramRun(new[] {
                ProgramRun.Invoke("OnFlexLoaded"),
                ProgramRun.Invoke("ChooseClient"), "wait OnClientListAvailable",
                ProgramRun.Invoke("ResolveClient", Str(Job("Any", 2009))), "wait OnClientResolution",
                ProgramRun.Invoke("LoadOptions"), "wait OnLoadOptions" }.Concat(Close).ToArray()))
            {
                try
                {
                    string data = Path.Combine(run.App, "DBAccess09.txt");
                    // Drops every Client= line and adds one known client, so the list holds
                    // exactly one entry.
                    File.WriteAllLines(data, File.ReadAllLines(data).Where(line => !line.StartsWith("Client="))
                        .Concat(new[] { "Client=3001|{11111111-2222-3333-4444-555555555555}|Tester, Terry|Terry||Tester||222-33-4444||||||0|0" }));
                    List<string> output = run.Run("mono", "OBIR.exe", null, 120000);

                    var clients = new XmlDocument();
                    clients.LoadXml(Arguments(output, "OnClientListAvailable")[0]);
                    Assert.Equal("3001", clients.SelectSingleNode("//OBIRClient/ClientId").InnerText);
                    Assert.Equal("Tester, Terry", clients.SelectSingleNode("//OBIRClient/DisplayName").InnerText);
                    Assert.Equal(1, clients.SelectNodes("//OBIRClient").Count);
                    // The second argument is the resolution result for a job that carries no
                    // client fields.
                    Assert.Equal("ResolveNotRequired", Arguments(output, "OnClientResolution")[1]);

                    // The user changes an option; the movie saves the options and the next start reads them.
                    string options = Arguments(output, "OnLoadOptions")[0];
                    Assert.Contains("Key=\"ImageQualityMessageDontAsk\" Value=\"false\"", options);
                    // Replaces the movie script with one that saves the options with the flag
                    // turned on. The start after that uses a script that only loads them.
                    File.WriteAllLines(Path.Combine(run.App, "OBIR.swf"), new[] { ProgramRun.Invoke("OnFlexLoaded"),
                        ProgramRun.Invoke("SaveOptions", Str(options.Replace("Key=\"ImageQualityMessageDontAsk\" Value=\"false\"", "Key=\"ImageQualityMessageDontAsk\" Value=\"true\""))) }.Concat(Close));
                    run.Run("mono", "OBIR.exe", null, 120000);
                    File.WriteAllLines(Path.Combine(run.App, "OBIR.swf"), new[] { ProgramRun.Invoke("OnFlexLoaded"), ProgramRun.Invoke("LoadOptions"), "wait OnLoadOptions" }.Concat(Close));
                    output = run.Run("mono", "OBIR.exe", null, 120000);

                    Assert.Contains("Key=\"ImageQualityMessageDontAsk\" Value=\"true\"", Arguments(output, "OnLoadOptions")[0]);
                }
                finally
                {
                    // Only a file that existed before is restored; a file created by the test is
                    // left in place.
                    if (before != null) File.WriteAllText(saved, before);
                }
            }
        }

        [Fact]
        public void WithTheDMSDocumentsClientsAndFoldersComeFromItAndAWrongPasswordIsReported()
        {
            // The second GetDocumentsDMS names the password-protected client with the wrong
            // password, which ends the run at the message form.
            using (var run = new ProgramRun(new[] {
                ProgramRun.Invoke("OnFlexLoaded"),
                ProgramRun.Invoke("GetDocumentsDMS", Str("SAMPLE") + Str("")), "wait OnDocumentsAvailable",
                ProgramRun.Invoke("ResolveClient", Str("<Job><ProductId>PS</ProductId><Version>2009</Version><ClientId>SAMPLE</ClientId><TPSSN>000-00-0001</TPSSN></Job>")), "wait OnClientResolution",
                ProgramRun.Invoke("BrowseForPath", Str("Client Name")), "wait OnReturnBrowsePath",
                ProgramRun.Invoke("GetDocumentsDMS", Str("LOCKED") + Str("wrong")) }))
            {
                string dms = Path.Combine(run.Dir, "dms"), locked = Path.Combine(dms, "Locked Client");
                run.Run("sh", Path.Combine(run.Root, "stubs", "DMSAPI", "install-dms.sh") + " " + dms, null, 120000);
                Directory.CreateDirectory(locked);
                // Client_ID LOCKED and Password secret, so the script's "wrong" password is
                // refused.
                File.WriteAllText(Path.Combine(locked, "FOLDER.DMS"), "Client_ID=LOCKED\nTax_ID=000-00-0002\nImport_ID={LOCKED}\nDisplayName=Locked Client\nPassword=secret\n");
                File.WriteAllText(Path.Combine(locked, "w2.pdf"), "W-2");
                Task<List<string>> started = Task.Run(() => run.Run("mono", Start, line => line.Contains(MessageForm), 120000));

                XKeys.Type("Select a DMS folder", "\n");   // the first folder: "Client Name"
                List<string> output = started.Result;

                var job = new XmlDocument();
                job.LoadXml(Arguments(output, "OnDocumentsAvailable")[0]);
                Assert.Equal(dms, job.SelectSingleNode("//DMSDataPath").InnerText);
                Assert.Equal("Welcome.txt", job.SelectSingleNode("//JobDocument/@DisplayName").Value);
                var client = new XmlDocument();
                client.LoadXml(Arguments(output, "OnClientResolution")[1]);
                // The client is resolved by Client_ID SAMPLE, and its UniqueClientId comes back
                // braced.
                Assert.Equal("{SAMPLE}", client.SelectSingleNode("//UniqueClientId").InnerText);
                Assert.Equal("Client Name", Arguments(output, "OnReturnBrowsePath")[0]);
                // The refusal is logged as a COMException, and the message form opens with it.
                Assert.Contains(output, line => line.Contains("COMException: The password of DMS folder"));
                Assert.Contains(output, line => line.Contains(MessageForm) && line.Contains("[System.Runtime.InteropServices.COMException"));
            }
        }
    }
}
