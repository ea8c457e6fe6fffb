using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Security;
using System.Xml.Linq;
using OBIR.Tests.Program;
using Xunit;

namespace OBIR.Tests.Billing
{
    // The billing jobs from the start (ProgramRun), on the firm of the tax program stand-in's data
    // (customer 1234567) and a billing store of the run's own, which starts empty (unpaid).
    public class BillingTests
    {
        const string MessageForm = "ENTER: Intuit.Applications.OBIR.MessageForm:Execute";
        const string Trace = "--trace=M:Intuit.Applications.OBIR.MessageForm:Execute,M:Intuit.Applications.OBIR.API.Views.QuickBaseClient:AddRecord";
        static readonly string Loaded = ProgramRun.Invoke("OnFlexLoaded");
        static readonly string[] Close = { ProgramRun.Invoke("FlexCloseCommand"), "wait OnClosing", ProgramRun.Invoke("FlexClose", "<true/>") };

        static string Str(string xml) { return "<string>" + SecurityElement.Escape(xml) + "</string>"; }

        static string Purchase(string card, string type)
        {
            return Str("<PurchaseInformation><CardHolderName>Pat Sample</CardHolderName><CardNumber>" + card + "</CardNumber><CVVNumber>123</CVVNumber>" +
                       "<PaymentType>" + type + "</PaymentType><ExpirationDate>1230</ExpirationDate></PurchaseInformation>");
        }

        // The arguments of each call the program made to the movie under that name.
        static List<XElement[]> Calls(List<string> output, string name)
        {
            return output.Where(line => line.StartsWith("<invoke name=\"" + name + "\""))
                .Select(line => XElement.Parse(line).Element("arguments").Elements()
                    .Select(a => a.Name == "string" ? XElement.Parse(a.Value) : a).ToArray()).ToList();
        }

        static string Table(ProgramRun run, string table)
        {
            return Path.Combine(run.Dir, "home", ".local", "share", "OBIR", "QuickBase", table + ".xml");
        }

        static List<XElement> Records(ProgramRun run, string table)
        {
            string path = Table(run, table);
            return File.Exists(path) ? XElement.Load(path).Elements("record").ToList() : new List<XElement>();
        }

        static string Field(XElement record, int id)
        {
            return (string)record.Elements("f").FirstOrDefault(f => (int)f.Attribute("id") == id);
        }

        [Fact]
        public void AFirmWithoutRecordGetsTheTrialAndItsSubmittedJobsBillingHistory()
        {
            string today = DateTime.Today.ToString("yyyy-MM-dd"), doc = Path.Combine(Path.GetTempPath(), "obir-billing-" + Guid.NewGuid().ToString("N") + ".pdf");
            string job = "<Job><ClientId>1001</ClientId><DisplayName>Sample, Pat</DisplayName><TPFirstName>Pat</TPFirstName><TPLastName>Sample</TPLastName>" +
                         "<DocumentList><JobDocument FileType=\"pdf\" Location=\"DOC\" DisplayName=\"NAME\" /></DocumentList></Job>";
            using (var run = new ProgramRun(new[] {
                Loaded,
                ProgramRun.Invoke("LoadAcceptedEULA"), "wait OnLoadAcceptedEULA",
                ProgramRun.Invoke("LoadEntitlement"), "wait OnLoadEntitlement",
                ProgramRun.Invoke("LoadAcceptedEULA"), "wait OnLoadAcceptedEULA",
                ProgramRun.Invoke("SubmitJob", Str(job.Replace("DOC", doc).Replace("NAME", Path.GetFileName(doc)))), "wait OnJobSubmitted",
                ProgramRun.Invoke("LoadBilling"), "wait OnLoadBillingHistory",
                ProgramRun.Invoke("LoadBilling", "<string>2000-01-01</string><string>2000-12-31</string>"), "wait OnLoadBillingHistory",
                ProgramRun.Invoke("LoadBilling", "<string>" + today + "</string><string>" + today + "</string>"), "wait OnLoadBillingHistory",
            }.Concat(Close).ToArray()))
            {
                File.WriteAllText(doc, "%PDF-1.4\n%w2\n");
                List<string> output;
                // The job's document goes to the transfer server (TransferServiceURL), as the README starts it.
                using (Process server = Process.Start(new ProcessStartInfo("mono", "TransferServer.exe") { WorkingDirectory = run.App, UseShellExecute = false }))
                {
                    try { output = run.Run("mono", "OBIR.exe", null, 120000); }
                    finally { if (!server.HasExited) server.Kill(); File.Delete(doc); }
                }

                Assert.Equal(new[] { "false", "true" }, Calls(output, "OnLoadAcceptedEULA").Select(a => a[0].Name.LocalName));
                XElement trial = Calls(output, "OnLoadEntitlement").Single()[0];
                Assert.Equal(new[] { "Success", "1234567", "Demo", "true" },
                    new[] { "Status", "CustomerID", "EntitlementState", "AcceptedEULA" }.Select(n => (string)trial.Element(n)));
                Assert.Equal("Demo", Field(Records(run, "entitlement").Single(), 8));

                List<XElement[]> histories = Calls(output, "OnLoadBillingHistory");
                Assert.Equal(new[] { 1, 0, 1 }, histories.Select(h => h[0].Elements("BillingInformation").Count()));
                XElement billed = histories[0][0].Element("BillingInformation");
                Assert.Equal(new[] { "Usage", "1001", "Sample, Pat", "1", "ProSeries" },
                    new[] { "ActivityType", "ClientID", "ClientName", "Pages", "Source" }.Select(n => (string)billed.Element(n)));
            }
        }

        [Fact]
        public void APurchaseRecordsTheOrderAndLicenceOnlyWhenTheCardIsTokenizedAndAuthorized()
        {
            using (var run = new ProgramRun(new[] {
                Loaded, ProgramRun.Invoke("LoadEntitlement"), "wait OnLoadEntitlement",
                ProgramRun.Invoke("SubmitPurchaseInformation", Purchase("4111111111113333", "VISA")), "wait OnPurchaseComplete",
                ProgramRun.Invoke("SubmitPurchaseInformation", Purchase("4111111111112222", "MC")), "wait OnPurchaseComplete",
                ProgramRun.Invoke("SubmitPurchaseInformation", Purchase("4111111111111111", "VISA")), "wait OnPurchaseComplete",
            }.Concat(Close).ToArray()))
            {
                List<string> output = run.Run("mono", "OBIR.exe", null, 120000);

                // Declined, then a tokenizer error, then bought: each reported once, with the entitlement after it.
                List<XElement[]> completions = Calls(output, "OnPurchaseComplete");
                Assert.Equal(3, completions.Count);
                Assert.Equal(new[] { "Fail", "Fail", "Success" }, completions.Select(c => (string)c[0].Element("Status")));
                Assert.EndsWith("(3333)", (string)completions[0][0].Element("StatusMessage"));
                Assert.Contains("Tokenization Error", (string)completions[1][0].Element("StatusMessage"));
                Assert.Equal(new[] { "Demo", "Demo", "Licensed" }, completions.Select(c => (string)c[1].Element("EntitlementState")));

                XElement order = Records(run, "orders").Single();
                Assert.Equal(new[] { "1", "4111111111111111", "023456", "VISA" }, new[] { 6, 10, 14, 13 }.Select(id => Field(order, id)));
                Assert.Equal("Licensed", Field(Records(run, "entitlement").Single(), 8));
            }
        }

        [Fact]
        public void AnEFTPurchaseWithoutRoutingNumberIsRefusedWithTheErrorBoxAndRecordsNothing()
        {
            using (var run = new ProgramRun(Loaded, ProgramRun.Invoke("LoadEntitlement"), "wait OnLoadEntitlement",
                ProgramRun.Invoke("SubmitPurchaseInformation", Purchase("4111111111111111", "EFT"))))
            {
                // The program stops at its error box; the test ends it there.
                List<string> output = run.Run("mono", Trace + " OBIR.exe", line => line.Contains(MessageForm), 120000);

                Assert.Empty(Calls(output, "OnPurchaseComplete"));
                Assert.Empty(Records(run, "orders"));
                Assert.Equal("Demo", Field(Records(run, "entitlement").Single(), 8));
            }
        }

        [Fact]
        public void AnEntitlementThatCannotBeReadIsReportedAsAnErrorAndLogged()
        {
            using (var run = new ProgramRun(Loaded, ProgramRun.Invoke("LoadEntitlement"), "wait OnLoadEntitlement"))
            {
                // The firm's record holds an entitlement the program does not know; exception logging is on.
                XElement table = XElement.Load(Path.Combine(run.App, "QuickBase", "entitlement.xml"));
                var fields = new Dictionary<int, string> { { 1, "2010-01-04T10:00:00" }, { 3, "1" }, { 6, "1234567" }, { 7, "1" }, { 8, "Expired" } };
                table.Add(new XElement("record", new XAttribute("id", 1), fields.Select(f => new XElement("f", new XAttribute("id", f.Key), f.Value))));
                Directory.CreateDirectory(Path.GetDirectoryName(Table(run, "entitlement")));
                table.Save(Table(run, "entitlement"));
                string config = Path.Combine(run.App, "OBIR.exe.config");
                File.WriteAllText(config, File.ReadAllText(config).Replace("\"LogOBIRExceptions\" value=\"false\"", "\"LogOBIRExceptions\" value=\"true\""));

                // The error box is closed as a user would; the record is written after it closes.
                bool closed = false;
                List<string> output = run.Run("mono", Trace + " OBIR.exe", line =>
                {
                    if (line.Contains(MessageForm))
                    {
                        List<IntPtr> before = WindowCloser.Windows("Document eSort");
                        System.Threading.Tasks.Task.Run(() => closed = WindowCloser.CloseNew("Document eSort", before, 30000));
                    }
                    return line.Contains("LEAVE: Intuit.Applications.OBIR.API.Views.QuickBaseClient:AddRecord");
                }, 120000);

                Assert.True(closed);
                Assert.Empty(Calls(output, "OnLoadEntitlement"));
                XElement logged = Records(run, "exceptions").Single();
                Assert.Equal("1234567", Field(logged, 6));
                Assert.Contains("unable to retrieve entitlement", Field(logged, 11));
                Assert.Equal("Expired", Field(Records(run, "entitlement").Single(), 8));
            }
        }
    }
}
