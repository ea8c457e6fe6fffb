using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using Xunit;

namespace OBIR.Tests.Program
{
    // The program as users start it: OBIR.exe from a copy of out/, with the Flash player stand-in
    // recorded by its setup (in a registry and home folder of the run's own), the fake back end and
    // the tax program stand-in's data. The movie is the test's own.
    public sealed class ProgramRun : IDisposable
    {
        public readonly string Dir = Path.Combine(Path.GetTempPath(), "obir-run-" + Guid.NewGuid().ToString("N"));
        public readonly string App;
        public readonly string Root;

        public ProgramRun(params string[] movie)
        {
            Root = AppDomain.CurrentDomain.BaseDirectory;
            while (!File.Exists(Path.Combine(Root, "out", "OBIR.exe")))
                Root = Path.GetDirectoryName(Root);
            App = Path.Combine(Dir, "app");
            string outDir = Path.Combine(Root, "out");
            foreach (string file in Directory.GetFiles(outDir, "*", SearchOption.AllDirectories))
            {
                string copy = Path.Combine(App, file.Substring(outDir.Length + 1));
                Directory.CreateDirectory(Path.GetDirectoryName(copy));
                File.Copy(file, copy);
            }
            File.WriteAllLines(Path.Combine(App, "OBIR.swf"), movie);
            Run("sh", Path.Combine(Root, "stubs", "AxShockwaveFlashObjects", "install-flash.sh"), null, 120000);
        }

        public void Dispose()
        {
            Directory.Delete(Dir, true);
        }

        // An ExternalInterface request line of a movie.
        public static string Invoke(string name, string arguments = "")
        {
            return "<invoke name=\"" + name + "\" returntype=\"xml\"><arguments>" + arguments + "</arguments></invoke>";
        }

        // Runs a program in the app folder until it exits (asserting success) or, with stopAt, until
        // a line matches, and then ends it. Returns its standard output.
        public List<string> Run(string program, string arguments, Func<string, bool> stopAt, int timeout)
        {
            var psi = new ProcessStartInfo(program, arguments)
            {
                WorkingDirectory = App, UseShellExecute = false,
                RedirectStandardOutput = true, RedirectStandardError = true
            };
            psi.EnvironmentVariables["MONO_IOMAP"] = "all";
            psi.EnvironmentVariables["MONO_REGISTRY_PATH"] = Path.Combine(Dir, "registry");
            psi.EnvironmentVariables["HOME"] = Path.Combine(Dir, "home");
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
                    if (!process.HasExited) process.Kill();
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
