/*
 * Tests the ExcelPresentation engine end to end. Each test instance writes a text template into
 * its own temp folder and points the presentation at it. It also supplies an export XML built by
 * Export and reads back the text the engine writes beside the template. LaunchPresentation
 * produces Presentation.shown.txt and PrintPresentation produces Presentation.printed.txt, and
 * Output reads either one. Tests replace the export or the template path before launching when
 * they need other input. The last test instead drives the process helpers with a new Excel
 * application object and an unrelated running process.
 */
using System;
using System.Diagnostics;
using System.IO;
using Intuit.Engine.ProTaxExcelPresentation;
using Xunit;
using Excel = Microsoft.Office.Interop.Excel;

namespace OBIR.Tests.ExcelPresentation
{
    // 014's jobs through ExcelPresentation on the Excel stand-in, which writes what Excel shows and
    // prints beside the template (Presentation.shown.txt / Presentation.printed.txt).
    public class ExcelPresentationTests : IDisposable
    {
        /// <summary>
        /// The template is line-based: a bracketed line starts a sheet and may mark it hidden, and
        /// a cell line gives an address with text or an '='-prefixed formula over export names. A
        /// name line binds a range name to a cell. The expected output shows cy_wages reading 61250
        /// from current_year and py_wages reading 58000 from prior_year.
        /// </summary>
        const string Template = @"[Summary]
A1 =""Summary for "" & ci_name
A2 Wages
B2 =cy_wages
C2 =py_wages
D2 =B2-C2
A3 Deductions
B3 =cy_id_mortgage+cy_id_tax
C3 =py_id_mortgage+py_id_tax
[Client Advisor]
A1 With text
B1 Without text
name WithRecommendations A1
name WithoutRecommendations B1
hide 1
A2 (intro)
name CA_Intro_Paragraph A2
A3 Recommendations follow
name CA_WithRecommendations A3
A4 No recommendations
name CA_WithoutRecommendations A4
A5 *
name CA_Recommendations A5
A7 old advice
A8 Closing
name CA_closing_line A8
[(ProSeries Data)] hidden
[Version] hidden
A1 1
name ExcelPresentationVersion A1
";
        /// <summary>
        /// xUnit builds a new instance for every test, so each test gets its own folder, and
        /// Dispose removes it along with everything the engine wrote there.
        /// </summary>
        readonly string _dir = Path.Combine(Path.GetTempPath(), "obir-excel-" + Guid.NewGuid().ToString("N"));
        readonly Intuit.Engine.ProTaxExcelPresentation.ExcelPresentation _presentation = new Intuit.Engine.ProTaxExcelPresentation.ExcelPresentation();

        public ExcelPresentationTests()
        {
            Directory.CreateDirectory(_dir);
            File.WriteAllText(Path.Combine(_dir, "Presentation.txt"), Template);
            _presentation.ExcelTemplatePath = Path.Combine(_dir, "Presentation.txt");
            // The default export selects WithRecommendations and puts the one-character item x
            // between two longer ones, which the launch test checks.
            _presentation.ProTaxExport = Export("<client_advisor hRec=\"WithRecommendations\"><item>Save more</item><item>x</item><item>Give more</item></client_advisor>");
        }

        public void Dispose() { Directory.Delete(_dir, true); }

        static string Export(string advisor)
        {
            return "<ProTaxExport><client_info><name>Pat Sample</name><ssn>1</ssn></client_info><firm_info><name>Firm</name></firm_info>"
                + "<client_presentation_data><current_year><wages>61250</wages><itemized_deductions><mortgage>9000</mortgage><tax>2000</tax></itemized_deductions></current_year>"
                + "<prior_year><wages>58000</wages><itemized_deductions><mortgage>9500</mortgage><tax>1900</tax></itemized_deductions></prior_year></client_presentation_data>"
                + advisor + "</ProTaxExport>";
        }

        /// <summary>
        /// Carriage returns are stripped so the expected strings can use \n alone.
        /// </summary>
        string Output(string kind) { return File.ReadAllText(Path.Combine(_dir, "Presentation." + kind + ".txt")).Replace("\r", ""); }

        [Fact]
        public void LaunchShowsTheTemplateFilledFromTheClientData()
        {
            _presentation.LaunchPresentation();

            string shown = Output("shown");
            // D2 is B2-C2, so 61250 - 58000 = 3250. B3 sums 9000 + 2000 = 11000 and C3 sums 9500 +
            // 1900 = 11400.
            Assert.Contains("=== Summary ===\nSummary for Pat Sample\nWages\t61250\t58000\t3250\nDeductions\t11000\t11400\n", shown);
            // Items of two or more characters, each followed by an empty row, then the closing line.
            Assert.Contains("=== Client Advisor ===\nWith text\nRecommendations follow\n*\tSave more\n\n*\tGive more\n\nClosing\n", shown);
            // Cell A7 of the advisor sheet must not appear once the recommendations are filled in.
            Assert.DoesNotContain("old advice", shown);
            // A sheet marked hidden in the template is left out of what is shown.
            Assert.DoesNotContain("ProSeries Data", shown);
        }

        [Fact]
        public void PrintPrintsOneCopyOnTheGivenPrinter()
        {
            // The final 0 is expected to give a single copy, as the header line below confirms
            // with copy 1 of 1.
            _presentation.PrintPresentation("Test Printer", false, 0);

            string printed = Output("printed");
            Assert.StartsWith("Printed on Test Printer, copy 1 of 1: Presentation.txt\n=== Summary ===\n", printed);
            Assert.Contains("Wages\t61250\t58000\t3250\n", printed);
            Assert.Contains("*\tGive more\n", printed);
            // Printing must not also write the shown file.
            Assert.False(File.Exists(Path.Combine(_dir, "Presentation.shown.txt")));
        }

        [Fact]
        public void AdvisorWithoutRecommendationsHidesTheBulletRow()
        {
            // The self-closing advisor element carries no items.
            _presentation.ProTaxExport = Export("<client_advisor hRec=\"WithoutRecommendations\" />");
            _presentation.LaunchPresentation();

            // The advisor sheet now starts with the B1 text and shows the no-recommendations row.
            // Nothing stands between that row and the closing line.
            Assert.Contains("=== Client Advisor ===\nWithout text\nNo recommendations\nClosing\n", Output("shown"));
        }

        [Fact]
        public void MissingTemplateIsReported()
        {
            _presentation.ExcelTemplatePath = Path.Combine(_dir, "none.txt");
            // Assert.Throws requires the exact type Exception, so a subclass thrown for the
            // missing file would fail this test.
            Exception e = Assert.Throws<Exception>(() => _presentation.LaunchPresentation());
            Assert.StartsWith("Unable to locate Excel Template.", e.Message);
        }

        [Fact]
        public void ProcessHelpersEndNoProcessButExcel()
        {
            Excel.Application excel = new Excel.ApplicationClass();
            Assert.Equal(0, _presentation.GetExcelProcessID(excel));

            // The sleeping process is not Excel; killExcel is handed its id and must leave it
            // running.
            using (Process other = Process.Start("sleep", "30"))
            {
                _presentation.killExcel(excel, other.Id);
                Assert.False(other.HasExited);
                // The test ends the process itself so it does not outlive the run.
                other.Kill();
            }
        }
    }
}
