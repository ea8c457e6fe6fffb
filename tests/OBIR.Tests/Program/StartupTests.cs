using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using Xunit;

namespace OBIR.Tests.Program
{
    // The start as users run it: OBIR.exe from a copy of out/, with the Flash player stand-in
    // recorded by its setup (in a registry of the test's own), the fake back end and the tax
    // program stand-in's data. The movie loads, asks to close, waits for OnClosing and agrees.
    public class StartupTests : IDisposable
    {
        const string Authenticate = "ENTER: Intuit.Applications.OBIR.OBIRController:ExecuteAuthenticate";
        const string ValidateCredentials = "ENTER: Intuit.Applications.OBIR.OBIRController:ExecuteValidateCredentials";
        const string MessageBoxShow = "ENTER: System.Windows.Forms.MessageBox:Show";

        readonly string _dir = Path.Combine(Path.GetTempPath(), "obir-start-" + Guid.NewGuid().ToString("N"));
        readonly string _app;

        public StartupTests()
        {
            string root = AppDomain.CurrentDomain.BaseDirectory;
            while (!File.Exists(Path.Combine(root, "out", "OBIR.exe")))
                root = Path.GetDirectoryName(root);
            _app = Path.Combine(_dir, "app");
            string outDir = Path.Combine(root, "out");
            foreach (string file in Directory.GetFiles(outDir, "*", SearchOption.AllDirectories))
            {
                string copy = Path.Combine(_app, file.Substring(outDir.Length + 1));
                Directory.CreateDirectory(Path.GetDirectoryName(copy));
                File.Copy(file, copy);
            }
            File.WriteAllLines(Path.Combine(_app, "OBIR.swf"), new[] {
                "<invoke name=\"OnFlexLoaded\" returntype=\"xml\"><arguments></arguments></invoke>",
                "<invoke name=\"FlexCloseCommand\" returntype=\"xml\"><arguments></arguments></invoke>",
                "wait OnClosing",
                "<invoke name=\"FlexClose\" returntype=\"xml\"><arguments><true/></arguments></invoke>" });
            Run("sh", Path.Combine(root, "stubs", "AxShockwaveFlashObjects", "install-flash.sh"), null, 120000);
        }

        public void Dispose()
        {
            Directory.Delete(_dir, true);
        }

        [Fact]
        public void WithTheFirmsDataItAuthenticatesShowsTheMovieAndClosesWhenTheMovieAgrees()
        {
            List<string> output = Run("mono", Trace + " OBIR.exe", null, 120000);

            Assert.Contains(output, line => line.Contains(Authenticate));
            Assert.Contains("<invoke name=\"OnClosing\" returntype=\"xml\"><arguments></arguments></invoke>", output);
        }

        [Fact]
        public void WithoutTheFirmsDataItStopsBeforeAuthentication()
        {
            string data = Path.Combine(_app, "DBAccess09.txt");
            File.WriteAllLines(data, File.ReadAllLines(data).Where(line => !line.StartsWith("PartyID=") && !line.StartsWith("FirmName=")));

            // It stops at the "Invalid License" box; the test ends the program there.
            List<string> output = Run("mono", Trace + " OBIR.exe", line => line.Contains(MessageBoxShow), 120000);

            int validate = output.FindIndex(line => line.Contains(ValidateCredentials));
            Assert.True(validate >= 0 && output.FindIndex(line => line.Contains(MessageBoxShow)) > validate);
            Assert.DoesNotContain(output, line => line.Contains(Authenticate) || line.StartsWith("<invoke"));
        }

        const string Trace = "--trace=M:Intuit.Applications.OBIR.OBIRController:ExecuteValidateCredentials," +
                             "M:Intuit.Applications.OBIR.OBIRController:ExecuteAuthenticate,M:System.Windows.Forms.MessageBox:Show";

        // Runs a program in the app folder until it exits (asserting success) or, with stopAt, until
        // a line matches, and then ends it. Returns its standard output.
        List<string> Run(string program, string arguments, Func<string, bool> stopAt, int timeout)
        {
            var psi = new ProcessStartInfo(program, arguments)
            {
                WorkingDirectory = _app, UseShellExecute = false,
                RedirectStandardOutput = true, RedirectStandardError = true
            };
            psi.EnvironmentVariables["MONO_IOMAP"] = "all";
            psi.EnvironmentVariables["MONO_REGISTRY_PATH"] = Path.Combine(_dir, "registry");
            psi.EnvironmentVariables["HOME"] = Path.Combine(_dir, "home");
            var output = new List<string>();
            var stopped = new System.Threading.ManualResetEventSlim();
            using (Process process = Process.Start(psi))
            {
                process.OutputDataReceived += (s, e) =>
                {
                    if (e.Data == null) return;
                    lock (output) output.Add(e.Data);
                    if (stopAt != null && stopAt(e.Data)) stopped.Set();
                };
                process.ErrorDataReceived += (s, e) => { };
                process.BeginOutputReadLine();
                process.BeginErrorReadLine();
                if (stopAt != null)
                {
                    bool reached = stopped.Wait(timeout);
                    process.Kill();
                    process.WaitForExit();
                    Assert.True(reached, string.Join("\n", output));
                }
                else
                {
                    bool exited = process.WaitForExit(timeout);
                    if (!exited) process.Kill();
                    process.WaitForExit();
                    Assert.True(exited && process.ExitCode == 0, string.Join("\n", output));
                }
            }
            lock (output) return new List<string>(output);
        }
    }
}
