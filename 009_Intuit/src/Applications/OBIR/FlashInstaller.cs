/*
 * Checks the registry uninstall entries for a Flash Player with a major version of 9 or later and,
 * when none is found, guides the user through installing it from the browser.
 * CheckForandInstallFlash runs the prompt-and-retry loop. RunFlashCheck looks under the native and
 * the 32-bit-on-64 uninstall keys through RunSubFlashCheck, and InstallFlash opens the download
 * page and then polls RunFlashCheck for a few minutes. All behavior is static.
 */
#region using directives
using System;
using Microsoft.Win32;
using System.Windows.Forms;
using System.Diagnostics;
#endregion

namespace Intuit.Applications.OBIR
{
    public sealed class FlashInstaller
    {
        #region private fields
        private const string cSoftwareKey = @"SOFTWARE\Microsoft\Windows\CurrentVersion\Uninstall\";
        /// <summary>
        /// Uninstall entries of 32-bit programs on a 64-bit system; RunFlashCheck tries it after
        /// the native key.
        /// </summary>
        private const string c64BitSoftwareKey = @"SOFTWARE\WOW6432Node\Microsoft\Windows\CurrentVersion\Uninstall\";
        private const string FlashActiveXKey = "Adobe Flash Player ActiveX";
        private const string FlashPlugInKey = "Adobe Flash Player Plugin";
        private const string FlashActiveXVerName = "VersionMajor";
        private const string FlashPlugInVerName = "DisplayVersion";
        /// <summary>
        /// Minimum major version, compared against the registry values in RunSubFlashCheck.
        /// </summary>
        private const int FlashVersion = 9;
        private const string FlashInstallURL = "http://www.adobe.com/go/EN_US-H-GET-FLASH";
        #endregion

        #region Constructor
        public FlashInstaller()
        {}
        #endregion

        /// <summary>
        /// Returns true as soon as a check passes. The first failure shows an OK/Cancel prompt, and
        /// Cancel returns false. After that, each failed install offers a Yes/No retry, and No ends
        /// the loop. A successful InstallFlash also ends the loop, and in both cases a final check
        /// decides the result.
        /// </summary>
        public static bool CheckForandInstallFlash()
        {
            bool isFirstAttempted = true;
            bool bTryAgain = true;
            while (bTryAgain)
            {
                bTryAgain = false;

                if (!RunFlashCheck())
                {
                    // Show alert only the first time
                    if (isFirstAttempted)
                    {
                        isFirstAttempted = false;
                        if (MessageBox.Show(FlashPlayerRequiredMsg, FlashPlayerRequiredCaption,
                        MessageBoxButtons.OKCancel) == DialogResult.Cancel)
                        {
                            return false;
                        }
                    }

                    // User asked to try again, but failed again, so show a box asking
                    // them to try again
                    if (!InstallFlash())
                    {
                        if (MessageBox.Show(FlashNotInstalledMsg,
                            FlashNotInstalledCaption,
                            MessageBoxButtons.YesNo) == DialogResult.Yes)
                        {
                            bTryAgain = true;
                        }
                    }
                }
                else
                {
                    return true;
                }
            }
			
            if (RunFlashCheck())
                return true;
            else
                return false;
        }
        
        #region SubChecks
        private static bool RunSubFlashCheck(string rootKey)
        {
            try
            {
                RegistryKey RK = null;
                // The plug-in entry is preferred; its DisplayVersion is a dotted string that needs
                // at least two parts, so "10.0.45" gives major 10 and passes while a bare "10"
                // fails.
                RK = Registry.LocalMachine.OpenSubKey(rootKey + FlashPlugInKey);
                if (RK != null)
                {
                    string verString = (string)RK.GetValue(FlashPlugInVerName);
                    string[] verStrings = verString.Split('.');
                    if (verStrings.Length > 1)
                    {
                        if (System.Convert.ToInt32(verStrings[0]) >= FlashVersion)
                            return true;
                    }
                }
                else
                {
                    // Without a plug-in entry, the ActiveX entry's VersionMajor is read as a
                    // number. Missing keys or values and unparsable numbers throw here and end in
                    // the catch, which returns false.
                    RK = Registry.LocalMachine.OpenSubKey(rootKey + FlashActiveXKey);
                    object verValue = RK.GetValue(FlashActiveXVerName);
                    short flashPlayerVersion = System.Convert.ToInt16(verValue);
                    if (flashPlayerVersion >= FlashVersion)
                        return true;
                }
            
                return false;
            }
            catch
            {
                return false;
            }
        }
        #endregion

        #region OS Check
		
        public static bool Is64BitOS()
        {
            // The 32-bit uninstall node only exists on a 64 bit operating system
            RegistryKey rKey = Registry.LocalMachine.OpenSubKey(c64BitSoftwareKey);
            return (rKey != null);
        }
        #endregion
		
        #region RunFlashCheck
        private static bool RunFlashCheck()
        {
            bool bFlashOk;
            // Native key first; the WOW6432Node key is tried only when the native one finds
            // nothing suitable.
            bFlashOk = RunSubFlashCheck(cSoftwareKey);
            if (!bFlashOk)
                bFlashOk = RunSubFlashCheck(c64BitSoftwareKey);
            return bFlashOk;
        }
        #endregion

        #region Install Flash stuff
        private static string FlashPlayerRequiredMsg
        {
            get
            {
                return string.Format("Before you can use {0}, you must install the minimum required version of\nAdobe Flash Player.  {1} requires Flash 9 or newer to be installed on your system.\n\nTo install it, click OK to go to the Adobe Web site, and then\nclick the yellow \"Agree and Install Now\" button.", "Document eSort", "Document eSort");
            }
        }

        private const string FlashPlayerRequiredCaption = "Adobe Flash Required";
        private const string FlashNotInstalledCaption = "Install Adobe Flash";
        private const string FlashNotInstalledMsg = "Flash was not installed.  Do you want to try again?";

        /// <summary>
        /// Opens the download page through a hidden command shell and returns false at once if it
        /// can't start. It then checks up to 210 times with a one-second wait after each failure,
        /// about three and a half minutes plus check time, before a last check.
        /// </summary>
        private static bool InstallFlash()
        {
            try
            {
                Process procIE = new Process();
                bool bRes;

                procIE.StartInfo.FileName = "cmd.exe";
                procIE.StartInfo.Arguments = "/C start iexplore http://www.adobe.com/go/EN_US-H-GET-FLASH";
                procIE.StartInfo.WindowStyle = ProcessWindowStyle.Hidden;
                procIE.StartInfo.CreateNoWindow = true;
                procIE.StartInfo.UseShellExecute = true;

                bRes = procIE.Start();

                if (!bRes)
                    return false;
            }
            catch
            {
                return false;
            }

            // check for timeout
            for (int i = 210; i > 0; i--)
            {
                if (RunFlashCheck())
                    return true;
                else
                {
                    // Spins on the clock until one second has passed, keeping this thread busy
                    // instead of sleeping.
                    DateTime now = DateTime.Now.AddSeconds(1);
                    do
                    {
                    } while (DateTime.Now < now);
                }
            }

            // enough time for a reboot ;)
            return RunFlashCheck();
        }
        #endregion
    }
}
