using System;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;
using Intuit.Engine.ProTaxClientChecklist.Model;
using Intuit.Engine.ProTaxClientChecklist.Services;
using Intuit.Engine.ProTaxClientChecklist.View;
using Xunit;

namespace OBIR.Tests.Checklist
{
    /// <summary>
    /// The checklist's jobs through CheckListServices, as the tax program calls them: print (to the
    /// spool folder of the printer stand-in), e-mail (to the outbox of the mail stand-in) and the
    /// model's validation. Needs a display (xvfb-run): the services own a form.
    /// </summary>
    public class CheckListServicesTests : IDisposable
    {
        private const string Template =
            "<ChecklistTemplate><email><greeting text='emailGreeting'/></email>" +
            "<checklist><heading text='title'/><documents/><explanations/></checklist></ChecklistTemplate>";
        private const string Texts =
            "<text id='emailSubject'>Checklist for you</text><text id='emailGreeting'>Dear</text><text id='title'>Client Checklist</text>" +
            "<text id='expl_W-2'>Wages from your employer.</text><text id='expl_1099-DIV'>Dividends you received.</text>";

        private readonly string dir = Path.Combine(Path.GetTempPath(), "checklist-tests-" + Guid.NewGuid().ToString("N"));
        private readonly CheckListServices services = new CheckListServices();

        // The PDF driver stand-in accepts no activation code; the tests run behind that check,
        // through the copy of the stand-in that the checklist's own assembly loads (beside it).
        [DllImport("libdl.so.2")]
        private static extern IntPtr dlopen(string file, int mode);
        [DllImport("libdl.so.2")]
        private static extern IntPtr dlsym(IntPtr handle, string name);
        private delegate void AcceptActivation(int accept);

        private static void StandInAcceptActivation(int accept)
        {
            IntPtr driver = dlopen(Path.Combine(Path.GetDirectoryName(typeof(CheckList).Assembly.Location), "libcdintf.so"), 2);
            Marshal.GetDelegateForFunctionPointer<AcceptActivation>(dlsym(driver, "StandInAcceptActivation"))(accept);
        }

        public CheckListServicesTests()
        {
            StandInAcceptActivation(1);
            Directory.CreateDirectory(dir);
            Environment.SetEnvironmentVariable("OBIR_SPOOL_DIR", Path.Combine(dir, "spool"));
            Environment.SetEnvironmentVariable("OBIR_OUTBOX_DIR", Path.Combine(dir, "outbox"));
            File.WriteAllText(Path.Combine(dir, "template.xml"), Template);
            File.WriteAllText(Path.Combine(dir, "custom.xml"), "<GlobalText><custom>" + Texts + "</custom><default>" + Texts + "</default></GlobalText>");
        }

        public void Dispose()
        {
            services.Dispose();
            Directory.Delete(dir, true);
        }

        private static string Client(string email = "pat.doe@example.com", string ssn = "000-00-9876", string checklist = null) =>
            "<ProTaxExport><client_info><last_name>Doe</last_name><salutation_names>Pat Doe</salutation_names>" +
            "<tpemail>" + email + "</tpemail><tin_ssn>" + ssn + "</tin_ssn><zipcode>12345</zipcode></client_info>" +
            "<firm_info><name>Doe Taxes</name><email>firm@example.com</email></firm_info>" +
            "<client_checklist>" + (checklist ?? "<document><form>W-2</form><payer>Acme Corp</payer></document>") + "</client_checklist></ProTaxExport>";

        private CheckList Model(string client, bool withTemplate = true, bool withCustomText = true)
        {
            var model = new CheckList { ClientDataXMLStream = client };
            if (withTemplate) model.ChecklistTemplateXMLFileName = Path.Combine(dir, "template.xml");
            if (withCustomText) model.CustomTextXMLFileName = Path.Combine(dir, "custom.xml");
            return model;
        }

        private string[] Files(string sub, string pattern) =>
            Directory.Exists(Path.Combine(dir, sub)) ? Directory.GetFiles(Path.Combine(dir, sub), pattern, SearchOption.AllDirectories) : new string[0];

        [Fact]
        public void Print_SpoolsChecklistComputedFromClientData()
        {
            Assert.Equal("", services.PrintCheckList(Model(Client())));

            string job = File.ReadAllText(Assert.Single(Files("spool", "*.html")));
            Assert.Contains("Client Checklist", job);
            Assert.Contains("W-2 - Acme Corp", job);
            Assert.Contains("Wages from your employer.", job);          // explanation of a form the client has
            Assert.DoesNotContain("Dividends you received.", job);      // ...and none for a form it lacks
            Assert.DoesNotContain("Dear", job);                         // the e-mail table is not printed
        }

        [Fact]
        public void Print_ToNamedPrinter_UsesThatPrinterThenRestoresTheDefault()
        {
            services.PrintCheckList(Model(Client()), "Front Desk");
            services.PrintCheckList(Model(Client()));

            string[] jobs = Files("spool", "*.html");
            Assert.Equal(2, jobs.Length);
            Assert.Single(jobs, j => Path.GetFileName(Path.GetDirectoryName(j)) == "Front Desk");
            Assert.Single(jobs, j => Path.GetFileName(Path.GetDirectoryName(j)) != "Front Desk");
        }

        [Fact]
        public void Preview_PrintsTheTextAsEditedOnThePage_WithoutSavingIt()
        {
            Exception error = null;
            var timer = new System.Windows.Forms.Timer { Interval = 200 };
            timer.Tick += (s, e) =>
            {
                timer.Stop();
                var form = System.Windows.Forms.Application.OpenForms.OfType<PreviewCustomizeForm>().Single();
                try
                {
                    var page = (MSHTML.IHTMLDocument3)form.Controls.OfType<AxSHDocVw.AxWebBrowser>().Single().Document;
                    page.getElementById("title").innerText = "Our Own Title";
                    form.doPrint(false);
                }
                catch (Exception ex) { error = ex; }
                finally { form.Close(); }
            };
            timer.Start();

            services.PreviewCustomizeCheckList(Model(Client()));

            Assert.Null(error);
            string job = File.ReadAllText(Assert.Single(Files("spool", "*.html")));
            Assert.Contains("Our Own Title", job);
            Assert.Contains("W-2 - Acme Corp", job);
            Assert.DoesNotContain("Our Own Title", File.ReadAllText(Path.Combine(dir, "custom.xml")));
        }

        [Fact]
        public void Email_SendsMessageWithPdfAttachment_AndRemovesTheTemporaryPdf()
        {
            Assert.Equal("", services.EmailCheckList(Model(Client())));

            string eml = File.ReadAllText(Assert.Single(Files("outbox", "*.eml")));
            Assert.Contains("To: pat.doe@example.com", eml);
            Assert.Contains("From: firm@example.com", eml);
            Assert.Contains("Subject: Checklist for you", eml);
            Assert.Contains("filename=\"Pat Doe.pdf\"", eml);
            string pdf = Encoding.ASCII.GetString(Convert.FromBase64String(Part(eml, "application/pdf")));
            Assert.StartsWith("%PDF-", pdf);
            Assert.Contains("W-2 - Acme Corp", pdf);
            Assert.Contains("Dear</span> Pat Doe,", Encoding.UTF8.GetString(Convert.FromBase64String(Part(eml, "text/html"))));
            Assert.False(File.Exists(Path.Combine(Path.GetTempPath(), "Pat Doe.pdf")));
        }

        [Fact]
        public void Email_StopsAtThePdfDriversActivation()
        {
            StandInAcceptActivation(0);
            Assert.Contains("Could not enable printer", Assert.ThrowsAny<Exception>(() => services.EmailCheckList(Model(Client()))).Message);
            Assert.Empty(Files("outbox", "*.eml"));
        }

        private static string Part(string eml, string contentType)
        {
            string part = eml.Substring(eml.IndexOf("Content-Type: " + contentType));
            part = part.Substring(part.IndexOf("\r\n\r\n") + 4);
            return part.Substring(0, part.IndexOf("--")).Replace("\r\n", "");
        }

        [Theory]
        [InlineData("", "000-00-9876", "Client E-Mail address is blank")]
        [InlineData("not-an-address", "000-00-9876", "E-Mail address is invalid")]
        [InlineData("pat.doe@example.com", "", "Taxpayer SSN Code needs to be set")]
        public void Email_RefusesClientsItCannotMailOrProtect(string email, string ssn, string message)
        {
            var e = Assert.Throws<Exception>(() => services.EmailCheckList(Model(Client(email, ssn))));
            Assert.Contains(message, e.Message);
            Assert.Empty(Files("outbox", "*.eml"));
            Assert.False(File.Exists(Path.Combine(Path.GetTempPath(), "Pat Doe.pdf")));
        }

        [Fact]
        public void Email_WithAttachmentPassword_NeedsNoSsn()
        {
            var model = Model(Client(ssn: ""));
            model.EmailAttachmentPassword = "secret";
            services.EmailCheckList(model);
            Assert.Single(Files("outbox", "*.eml"));
        }

        [Theory]
        [InlineData("noCustomText", "Missing Custom Text File Name")]
        [InlineData("noTemplate", "Missing Checklist Template File Name")]
        [InlineData("badXml", "Invalid ProTaxExport XML")]
        [InlineData("emptyChecklist", "for client Doe")]
        public void Validation_RejectsIncompleteModels_BeforeAnyJob(string fault, string message)
        {
            var model = Model(fault == "badXml" ? "<ProTaxExport>" : Client(checklist: fault == "emptyChecklist" ? "\r\n" : null),
                withTemplate: fault != "noTemplate", withCustomText: fault != "noCustomText");

            Assert.Contains(message, Assert.Throws<Exception>(() => services.PrintCheckList(model)).Message);
            Assert.Contains(message, Assert.Throws<Exception>(() => services.EmailCheckList(model)).Message);
            Assert.Empty(Files("spool", "*.html"));
        }
    }
}
