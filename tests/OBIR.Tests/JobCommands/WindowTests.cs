/*
 * Runs the program on the test display and acts as a user with xdotool while the run's output
 * streams in. Each stopAt callback reacts to trace and invoke lines by moving, resizing, keying,
 * clicking or minimizing the main window, and returns true to end the run. Xdo runs one xdotool
 * command and returns its trimmed output, Window turns a title pattern into the first matching
 * window id, and ClickOK clicks inside the OK window. The closing test runs the program twice, the
 * second time only to read back the window place the first run saved. The other two tests end
 * early, at the message form or at the restore.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using OBIR.Tests.Program;
using Xunit;

namespace OBIR.Tests.JobCommands
{
    // The main window as a user handles it, with xdotool on the test's display: moved, resized,
    // Ctrl+Alt+I; closing asks the movie. Minimizing needs a window manager: jwm, for that test.
    public class WindowTests
    {
        /// <summary>
        /// These are the trace lines written on entering MessageBox.Show and the message form's
        /// OnFormShown; the callbacks and assertions look for them.
        /// </summary>
        const string MessageBoxShow = "ENTER: System.Windows.Forms.MessageBox:Show";
        const string MessageFormShown = "ENTER: Intuit.Applications.OBIR.MessageForm:OnFormShown";

        static string I(string name, string arguments = "") { return ProgramRun.Invoke(name, arguments); }

        static string Xdo(string arguments)
        {
            // Standard error is redirected too, so xdotool messages do not reach the console.
            var psi = new ProcessStartInfo("xdotool", arguments) { UseShellExecute = false, RedirectStandardOutput = true, RedirectStandardError = true };
            using (Process xdo = Process.Start(psi))
            {
                // Reading all output before WaitForExit keeps xdotool from blocking on a full
                // output pipe.
                string output = xdo.StandardOutput.ReadToEnd();
                xdo.WaitForExit();
                return output.Trim();
            }
        }

        static string Window(string name)
        {
            // xdotool lists one id per line and the first one is used. When nothing matches, the
            // output is empty and so is the returned id.
            return Xdo("search --name \"" + name + "\"").Split('\n')[0];
        }

        // Clicks the OK button of the box that is open.
        static void ClickOK()
        {
            // Moves the pointer 5 pixels into the OK window and clicks the left button.
            Xdo("mousemove --window " + Window("^OK$") + " 5 5 click 1");
        }

        [Fact]
        public void ClosingAsksTheMovieAndThePlaceIsKeptForTheNextStart()
        {
            // The first close request is answered false, so the program stays open and still
            // serves the folder request. Only the second request, answered true, ends it.
            using (var run = new JobRun(
                I("OnFlexLoaded"), I("LoadOptions"), "wait OnLoadOptions",
                "wait OnWindowRestored",
                I("FlexCloseCommand"), "wait OnClosing", I("FlexClose", "<false/>"),
                I("RequestDefaultFileSystemFolder", JobRun.Str("2009")), "wait OnSetDefaultFileSystemFolder",
                I("FlexCloseCommand"), "wait OnClosing", I("FlexClose", "<true/>")))
            {
                // A place of this run's own: the program's settings are the machine's.
                int x = 40 + new Random().Next(100), y = 30 + new Random().Next(100);
                string main = null;
                // Ends once the closed window's place is saved.
                List<string> output = run.Start("M:System.Windows.Forms.MessageBox:Show,M:Intuit.Applications.OBIR.OBIRController:OnOBIRFormClosed", line =>
                {
                    if (line.StartsWith("<invoke name=\"OnLoadOptions\""))
                    {
                        // Moves the window to this run's place, then sends Ctrl+Alt+I, which opens
                        // the box the next branch catches.
                        main = Window("^Document eSort v");
                        Xdo("windowmove " + main + " " + x + " " + y);
                        Xdo("key --window " + main + " ctrl+alt+i");
                    }
                    else if (line.Contains(MessageBoxShow))
                    {
                        // The box is closed before resizing. The last size, 1100x800, is what the
                        // second run must find.
                        ClickOK();
                        // Two sizes, so that one of them changes it.
                        Xdo("windowsize " + main + " 1050 790");
                        Xdo("windowsize " + main + " 1100 800");
                    }
                    // Stopping at the LEAVE line of OnOBIRFormClosed means the closed window's
                    // handler has finished before the run ends.
                    return line.Contains("LEAVE: Intuit.Applications.OBIR.OBIRController:OnOBIRFormClosed");
                });

                // The traced text of the box, a line each.
                int box = output.FindIndex(line => line.Contains(MessageBoxShow));
                // The box's text is traced a line at a time, so the service provider line is
                // searched for within the 20 lines after Show was entered.
                Assert.Contains("Service Provider: http://127.0.0.1:8080/OBIRService2/OBIRService", output.Skip(box).Take(20));
                // There is one OnClosing per close request, including the one answered false.
                Assert.Equal(2, JobRun.Calls(output, "OnClosing").Count);
                Assert.Single(JobRun.Calls(output, "OnSetDefaultFileSystemFolder"));
                Assert.NotEmpty(JobRun.Calls(output, "OnWindowRestored"));

                // The second run, started after the first ended, uses a movie that only loads
                // options.
                System.IO.File.WriteAllLines(System.IO.Path.Combine(run.Run.App, "OBIR.swf"), new[] { I("OnFlexLoaded"), I("LoadOptions") });
                string geometry = null;
                run.Start(null, line =>
                {
                    if (!line.StartsWith("<invoke name=\"OnLoadOptions\""))
                        return false;
                    // Reads position and size as soon as the options are loaded, then ends the
                    // run.
                    geometry = Xdo("getwindowgeometry " + Window("^Document eSort v"));
                    return true;
                });
                // x lies in 40..139 and y in 30..129, for example 97,58, and the same values must
                // come back.
                Assert.Contains("Position: " + x + "," + y, geometry);
                Assert.Contains("Geometry: 1100x800", geometry);
            }
        }

        [Fact]
        public void AnExceptionInACommandReachesTheResolversDialog()
        {
            // No job 99: the back end's fault fails the download's completion.
            using (var run = new JobRun(I("OnFlexLoaded"), I("DownloadJob", JobRun.Str("99"))))
            {
                // The run ends as soon as the message form is shown. The resolver is traced so its
                // call is visible.
                List<string> output = run.Start("M:Intuit.Applications.OBIR.MessageForm:OnFormShown,M:Intuit.Applications.OBIR.ExceptionResolver:ResolveThreadException",
                    line => line.Contains(MessageFormShown));

                Assert.Contains(output, line => line.Contains("ExceptionResolver:ResolveThreadException"));
                Assert.Empty(JobRun.Calls(output, "OnJobDownloaded"));
                // The failed download still reports the requested job id 99 to the movie.
                Assert.Contains("<JobId>99</JobId>", JobRun.Calls(output, "OnJobDownloadFailed").Single());
            }
        }

        [Fact]
        public void MinimizingAndRestoringReachTheMovie()
        {
            using (var run = new JobRun(I("OnFlexLoaded"), I("LoadOptions"), "wait OnLoadOptions", "wait OnWindowMinimized", "wait OnWindowRestored"))
            {
                // jwm with no tray or menus: it minimizes the window on request, activating restores it.
                string rc = System.IO.Path.Combine(run.Run.Dir, "jwmrc");
                System.IO.File.WriteAllText(rc, "<JWM/>");
                // The window manager starts before the program so it handles the main window from
                // the start.
                Process wm = Process.Start(new ProcessStartInfo("jwm", "-f " + rc) { UseShellExecute = false });
                // The finally block stops the window manager even when the run or an assertion
                // throws.
                try
                {
                    string main = null;
                    bool minimized = false;
                    List<string> output = run.Start(null, line =>
                    {
                        if (line.StartsWith("<invoke name=\"OnLoadOptions\""))
                        {
                            main = Window("^Document eSort v");
                            // --sync waits until the window is actually minimized.
                            Xdo("windowminimize --sync " + main);
                        }
                        else if (line.StartsWith("<invoke name=\"OnWindowMinimized\""))
                        {
                            // The flag keeps the run going past any restore call sent before the
                            // minimize; the closing test's movie waits for one right after options
                            // load.
                            minimized = true;
                            Xdo("windowactivate " + main);
                        }
                        // Ends at the first restore after the minimize, which activating the
                        // window brings about.
                        return minimized && line.StartsWith("<invoke name=\"OnWindowRestored\"");
                    });
                    // Exactly one minimize must have reached the movie.
                    Assert.Single(JobRun.Calls(output, "OnWindowMinimized"));
                }
                finally
                {
                    if (!wm.HasExited) wm.Kill();
                    wm.WaitForExit();
                }
            }
        }
    }
}
