using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Intuit.Engine.ProTaxClientChecklist.Model;
using Intuit.Engine.ProTaxClientChecklist.Services;

namespace ChecklistExample
{
    /// <summary>
    /// Fills a checklist from the sample client data, template and custom text, then prints it
    /// (also to a named printer through the host's browser), e-mails it and opens the preview
    /// dialog, as the tax program does.
    /// Usage: ChecklistExample.exe [--close-after SECONDS] [data folder]
    /// </summary>
    internal static unsafe class Program
    {
        [STAThread]
        private static int Main(string[] args)
        {
            int closeAfter = 0;
            string dataDir = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "ChecklistExample");
            for (int i = 0; i < args.Length; i++)
            {
                if (args[i] == "--close-after" && i + 1 < args.Length) closeAfter = int.Parse(args[++i]);
                else dataDir = args[i];
            }

            using (var checklist = new CheckList())
            using (var services = new CheckListServices())
            {
                checklist.ClientDataXMLStream = File.ReadAllText(Path.Combine(dataDir, "ProTaxExport.xml"));
                checklist.ChecklistTemplateXMLFileName = Path.Combine(dataDir, "ChecklistTemplate.xml");
                checklist.CustomTextXMLFileName = Path.Combine(dataDir, "CustomText.xml");
                checklist.SaveToPDFDirectory = Path.GetTempPath();

                services.PrintCheckList(checklist);
                Console.WriteLine("Printed:  " + Newest(SHDocVw.Spool.Folder, "*.html"));

                // The same print through the host's own browser window (001's adapter).
                zafDHtmlDialog hostDialog;
                checklist.StaticBrowser = new zStaticBrowser(&hostDialog);
                services.PrintCheckList(checklist, "Host Printer");
                checklist.StaticBrowser = null;
                Console.WriteLine("Printed through the host's browser: " + Newest(SHDocVw.Spool.Folder, "*.html"));

                // The e-mail's PDF needs the PDF driver's activation, a licence check the driver
                // stand-in keeps: it accepts no activation code, so the e-mail stops there.
                try
                {
                    services.EmailCheckList(checklist);
                    Console.WriteLine("E-mailed: " + Newest(MapiEmail.Email.Outbox, "*.eml"));
                }
                catch (Exception ex)
                {
                    Console.WriteLine("E-mail refused: " + ex.Message);
                }

                if (closeAfter > 0)
                {
                    // Closes the preview for an unattended run (e.g. under xvfb-run in CI).
                    var timer = new Timer { Interval = closeAfter * 1000 };
                    timer.Tick += (s, e) =>
                    {
                        timer.Stop();
                        foreach (Form f in Application.OpenForms.Cast<Form>().ToList()) f.Close();
                    };
                    timer.Start();
                }
                services.PreviewCustomizeCheckList(checklist);
                Console.WriteLine("Preview closed.");
            }
            return 0;
        }

        private static string Newest(string folder, string pattern)
        {
            return new DirectoryInfo(folder).GetFiles(pattern, SearchOption.AllDirectories)
                .OrderByDescending(f => f.LastWriteTimeUtc).Select(f => f.FullName).FirstOrDefault();
        }
    }
}
