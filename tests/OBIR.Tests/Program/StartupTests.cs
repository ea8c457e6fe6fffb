/*
 * Runs the program end to end through ProgramRun, with a movie script that loads, asks to close,
 * waits for OnClosing and then agrees. Each test gets its own ProgramRun from the field
 * initializer, and Dispose deletes its folder. The first test traces method entries to confirm
 * authentication, then replaces the stored MachineID and runs again. The second test strips the
 * firm's lines from the data file and expects the run to stop at a message box after credential
 * validation, with no authentication and no movie request.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using Xunit;

namespace OBIR.Tests.Program
{
    // The start as users run it (ProgramRun). The movie loads, asks to close, waits for OnClosing
    // and agrees.
    public class StartupTests : IDisposable
    {
        /// <summary>
        /// These are matched as substrings of the entry lines that the Trace option makes the
        /// runtime print.
        /// </summary>
        const string Authenticate = "ENTER: Intuit.Applications.OBIR.OBIRController:ExecuteAuthenticate";
        const string ValidateCredentials = "ENTER: Intuit.Applications.OBIR.OBIRController:ExecuteValidateCredentials";
        const string MessageBoxShow = "ENTER: System.Windows.Forms.MessageBox:Show";
        /// <summary>
        /// Unlike the trace constants, this is compared against whole output lines, so it must
        /// equal what ProgramRun.Invoke("OnClosing") builds.
        /// </summary>
        const string OnClosing = "<invoke name=\"OnClosing\" returntype=\"xml\"><arguments></arguments></invoke>";

        /// <summary>
        /// The "wait OnClosing" line sits between the close request and the agreement, so FlexClose
        /// with true is sent only after OnClosing has arrived.
        /// </summary>
        readonly ProgramRun _run = new ProgramRun(
            ProgramRun.Invoke("OnFlexLoaded"),
            ProgramRun.Invoke("FlexCloseCommand"),
            "wait OnClosing",
            ProgramRun.Invoke("FlexClose", "<true/>"));

        public void Dispose()
        {
            _run.Dispose();
        }

        [Fact]
        public void WithTheFirmsDataItAuthenticatesShowsTheMovieAndClosesWhenTheMovieAgrees()
        {
            // With no stopAt, Run asserts that the program exits with code 0 within two minutes.
            List<string> output = _run.Run("mono", Trace + " OBIR.exe", null, 120000);

            Assert.Contains(output, line => line.Contains(Authenticate));
            Assert.Contains(OnClosing, output);

            // Credentials kept from another machine ID: the firm signs up again.
            string config = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "Intuit", "OBIR", "obir.config");
            // Only the MachineID attribute's value is replaced, with a fresh GUID. The second run,
            // without tracing, must still exit cleanly and reach OnClosing.
            File.WriteAllText(config, Regex.Replace(File.ReadAllText(config), "Key=\"MachineID\" Value=\"[^\"]*\"", "Key=\"MachineID\" Value=\"" + Guid.NewGuid() + "\""));
            Assert.Contains(OnClosing, _run.Run("mono", "OBIR.exe", null, 120000));
        }

        [Fact]
        public void WithoutTheFirmsDataItStopsBeforeAuthentication()
        {
            string data = Path.Combine(_run.App, "DBAccess09.txt");
            // Every line is kept except those starting with PartyID= or FirmName=.
            File.WriteAllLines(data, File.ReadAllLines(data).Where(line => !line.StartsWith("PartyID=") && !line.StartsWith("FirmName=")));

            // It stops at the "Invalid License" box; the test ends the program there.
            List<string> output = _run.Run("mono", Trace + " OBIR.exe", line => line.Contains(MessageBoxShow), 120000);

            int validate = output.FindIndex(line => line.Contains(ValidateCredentials));
            // FindIndex returns -1 for a missing line, so this fails if validation never ran or if
            // the box did not come after it.
            Assert.True(validate >= 0 && output.FindIndex(line => line.Contains(MessageBoxShow)) > validate);
            Assert.DoesNotContain(output, line => line.Contains(Authenticate) || line.StartsWith("<invoke"));
        }

        /// <summary>
        /// Tracing is limited to these three methods, so the output holds only their trace lines
        /// besides the program's own output.
        /// </summary>
        const string Trace = "--trace=M:Intuit.Applications.OBIR.OBIRController:ExecuteValidateCredentials," +
                             "M:Intuit.Applications.OBIR.OBIRController:ExecuteAuthenticate,M:System.Windows.Forms.MessageBox:Show";
    }
}
