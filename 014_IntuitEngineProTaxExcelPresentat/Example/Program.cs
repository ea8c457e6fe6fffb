// Short example of the Excel presentation library (014): checks for Excel, launches the sample
// client's presentation and prints it, on the Excel stand-in (stubs/Microsoft.Office.Interop.Excel).
// What Excel shows and prints lands beside the template: ClientPresentation.shown.txt and
// ClientPresentation.printed.txt. Arguments (optional): client data XML, template.
using System;
using System.IO;
using Intuit.Engine.ProTaxExcelPresentation;

namespace ExcelPresentationExample
{
    internal static class Program
    {
        [STAThread]
        private static void Main(string[] args)
        {
            string folder = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "ExcelPresentationExample");
            string data = args.Length > 0 ? args[0] : Path.Combine(folder, "SampleClient.xml");
            string template = args.Length > 1 ? args[1] : Path.Combine(folder, "ClientPresentation.txt");

            ExcelPresentation presentation = new ExcelPresentation();
            presentation.ProTaxExport = File.ReadAllText(data);
            presentation.ExcelTemplatePath = template;
            presentation.isExcelVersion();

            presentation.LaunchPresentation();
            Console.WriteLine("Launched: " + Path.ChangeExtension(template, ".shown.txt"));

            presentation.PrintPresentation("Example Printer", false, 0);
            string printed = Path.ChangeExtension(template, ".printed.txt");
            Console.WriteLine("Printed: " + printed);
            Console.Write(File.ReadAllText(printed));
        }
    }
}
