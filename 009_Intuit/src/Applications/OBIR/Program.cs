using System;
using System.IO;
using System.Threading;
using System.Windows.Forms;

namespace Intuit.Applications.OBIR
{
    static class Program
    {
        /// <summary>
        /// OBIR.exe [jobXml]. One instance runs: a second one hands its job to the first through
        /// the user folder, where OBIRForm's job watcher picks it up, and exits.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            string xmlJobData = (args.Length > 0) ? args[0] : string.Empty;

            bool createdNew;
            using (Mutex mutex = new Mutex(true, OBIRConstants.cMutexID(), out createdNew))
            using (FileStream instanceLock = new FileStream(Path.Combine(FileUtility.GetUserPath(), OBIRConstants.cMutexID() + ".lock"), FileMode.OpenOrCreate, FileAccess.ReadWrite, FileShare.ReadWrite))
            {
                // Mono's named mutex is seen by this process alone; a lock on the file is seen by all.
                try { instanceLock.Lock(0, 1); } catch (IOException) { createdNew = false; }
                if (!createdNew)
                {
                    if (xmlJobData != string.Empty)
                    {
                        // The lock file stands while the job file is written; ReadJobData waits on it.
                        string jobFileName = OBIRConstants.cNewJobFileName();
                        string lockFileName = Path.ChangeExtension(jobFileName, OBIRConstants.cJobLockExtention);
                        File.WriteAllText(lockFileName, string.Empty);
                        File.WriteAllText(jobFileName, xmlJobData);
                        File.Delete(lockFileName);
                    }
                    return;
                }

                Application.EnableVisualStyles();
                Application.SetCompatibleTextRenderingDefault(false);

                if (!FlashInstaller.CheckForandInstallFlash())
                    return;

                OBIRAppContext context = new OBIRAppContext(xmlJobData);
                if (context.Initialize())
                    Application.Run(context);
            }
        }
    }
}
