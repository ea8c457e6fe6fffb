using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using OBIR.Tests.Program;

namespace OBIR.Tests.JobCommands
{
    // A program run (ProgramRun) with the transfer server stand-in started beside it on a free
    // port of 127.0.0.1, which the run's OBIR.exe.config names, and the movie's job input: PDF
    // files and the job XML the movie sends after GetDocumentsFileSystem and ChooseClient.
    sealed class JobRun : IDisposable
    {
        public readonly ProgramRun Run;
        public readonly string Docs;
        readonly Process _Server;

        public JobRun(params string[] movie)
        {
            Run = new ProgramRun(movie);
            Docs = Path.Combine(Run.Dir, "docs");
            Directory.CreateDirectory(Docs);
            for (int i = 0; i < 11; i++)
                File.WriteAllText(Path.Combine(Docs, "doc" + i + ".pdf"), "%PDF-1.4\n% document " + i + "\n%%EOF\n");

            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            string config = Path.Combine(Run.App, "OBIR.exe.config");
            File.WriteAllText(config, File.ReadAllText(config).Replace("http://127.0.0.1:8080/transfer", "http://127.0.0.1:" + port + "/transfer"));
            _Server = Process.Start(new ProcessStartInfo("mono", "TransferServer.exe") { WorkingDirectory = Run.App, UseShellExecute = false });
            for (int i = 0; i < 100 && !Listening(port); i++)
                System.Threading.Thread.Sleep(100);
        }

        static bool Listening(int port)
        {
            try { using (new TcpClient("127.0.0.1", port)) return true; }
            catch (SocketException) { return false; }
        }

        public void Dispose()
        {
            if (!_Server.HasExited) _Server.Kill();
            _Server.WaitForExit();
            Run.Dispose();
        }

        // The program under trace of the given methods; ends at exit or, with stopAt, there.
        public List<string> Start(string traced, Func<string, bool> stopAt = null)
        {
            return Run.Run("mono", (traced == null ? "" : "--trace=" + traced + " ") + "OBIR.exe", stopAt, 120000);
        }

        // The job for the tax program's client 1001 with the first count PDFs, as the movie sends it.
        public string Job(int count, string extra = "")
        {
            var xml = new StringBuilder("<Job><DocumentList>");
            for (int i = 0; i < count; i++)
                xml.AppendFormat("<JobDocument FileType=\"PDF\" Location=\"{0}\" DisplayName=\"doc{1}.pdf\" Verified=\"false\" DMSFolderId=\"\" />", Path.Combine(Docs, "doc" + i + ".pdf"), i);
            xml.Append("</DocumentList><ClientId>1001</ClientId><UniqueClientId>{6F9619FF-8B86-D011-B42D-00C04FC964FF}</UniqueClientId>" +
                       "<DisplayName>Sample, Pat &amp; Lee</DisplayName><TPFirstName>Pat</TPFirstName><TPLastName>Sample</TPLastName>" +
                       "<SPFirstName>Lee</SPFirstName><SPLastName>Sample</SPLastName>" + extra + "</Job>");
            return Str(xml.ToString());
        }

        public static string Str(string value)
        {
            return "<string>" + WebUtility.HtmlEncode(value) + "</string>";
        }

        // The movie calls of one name, their XML arguments decoded.
        public static List<string> Calls(List<string> output, string name)
        {
            return output.Where(line => line.StartsWith("<invoke name=\"" + name + "\""))
                         .Select(line => WebUtility.HtmlDecode(line)).ToList();
        }
    }
}
