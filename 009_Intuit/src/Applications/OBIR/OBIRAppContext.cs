using System;
using System.Threading;
using System.Net;
using System.Windows.Forms;
using System.Diagnostics;
using System.IO;

using Intuit.Applications.OBIR.API;
using Intuit.Applications.OBIR.API.Interfaces;
using Intuit.Applications.OBIR.API.Classes;
using Intuit.Applications.OBIR.PluginManager;
using Microsoft.Win32;

namespace Intuit.Applications.OBIR
{
    /// <summary>
    /// This class represents the root of the application. It inherits from application context,
    /// which is an infrastructure provided by Microsoft to start Window's messsage loop without
    /// a main form. We can start the message loop on a form which is the main form of the application
    /// So whenever user closes the main form, the application loop gets terminated.
    /// 
    /// See http://msdn.microsoft.com/en-us/library/system.windows.forms.applicationcontext.aspx
    /// for more information on application context.
    /// </summary>
    public class OBIRAppContext : ApplicationContext
    {
        #region Constants and Internal Types
        /// <summary>
        /// Sent as the echo payload; the service must answer with exactly cServiceEchoResponse,
        /// though ExecuteCheckForServices passes the literal rather than this constant.
        /// </summary>
        private const string cServiceEchoData = "IsAlive";
        /// <summary>
        /// Compared with ordinal string equality, so any change in the service's prefix or casing
        /// makes the startup check fail.
        /// </summary>
        private const string cServiceEchoResponse = "[OBIRService2.echo2]: IsAlive";
        private const string c64BitCOMMessage = "Please open your 2009 Lacerte Tax program before launching Document eSort.";
        private const string cDMSDataPathMessage = "Please open your Intuit Document Management System (DMS) to complete " +
                                                   " the setup process of DMS before launching Document eSort.";

        // _MSDN : http://msdn.microsoft.com/en-us/library/system.configuration.configurationmanager.openexeconfiguration.aspx
        // below are a list of setting which if defined will override the defaults.
        private const string cStartUpTimeoutOverride = "StartUpTimeout";
        /// <summary>
        /// Each override key is read from the "OverrideGroup" section; a missing or non-numeric
        /// value leaves the built-in default in place.
        /// </summary>
        private const string cConnectivityTimeoutOverride = "ConnectivityTimeout";
        private const string cUploadTimeoutOverride = "UploadTimeout";
        private const string cDownloadTimeoutOverride = "DownloadTimeout";
        #endregion

        #region Private Members
        private IOBIRConfigurationManager _ConfigMgr;
        private IOBIRController m_Controller;
        private bool m_Initialized = false;
        #endregion

        #region Constructors

        /// <summary>
        /// Hooks the global exception handlers first so that failures during the rest of
        /// construction and startup reach ExceptionResolver.
        /// </summary>
        public OBIRAppContext() : base()
        {
            ExecuteHookUnhandledExceptions();
        }

        /// <summary>
        /// The job data is held until the main form is shown, because no controller exists yet to
        /// create the job.
        /// </summary>
        public OBIRAppContext(string xmlJobData)
            : this()
        {
            m_xmlJobData = xmlJobData;
            ExceptionResolver.AppContext = this;
        }
        #endregion

        #region Public Methods
        private string m_xmlJobData = string.Empty;
        /// <summary>
        /// Jobs added before the controller is created are dropped silently; only the job passed to
        /// the constructor is replayed after authentication.
        /// </summary>
        public void AddJob(string xmlJobData)
        {
            if (m_Controller != null)
            {
                m_Controller.CreateJob(xmlJobData);
            }
        }

        /// <summary>
        /// Returns true only once authentication has started; the main form appears later on the
        /// AuthenticationSuccess event, not when this method returns.
        /// </summary>
        public bool Initialize()
        {
            StartupStatus.Start();

            try
            {

                // Steps run in a fixed order: plugins must be discovered before the COM check
                // looks up IOBIRApplication, and the timeout overrides must be loaded before the
                // service echo reads ConnectivityTimeout.
                StartupStatus.Update("Please Wait.. Checking maintenance mode");

                //Load any and all plugins.
                ExecuteLoadPlugins();

                //Check our version of the DMS interop
                if (!ExecuteValidateCOMInterops())
                {
                    return false;
                }

                // Setup if the defaults of the OBIRConfiguration should be overridden
                // Refer to http://msdn.microsoft.com/en-us/library/system.configuration.configurationmanager.openmachineconfiguration.aspx
                ExecuteLoadLocalConfigOverrides();

                //By default we are setup to use OBIRService and some startup pieces of data. When the application
                //is in maintenance mode we wish to bypass both
                if (ExecuteCheckForMaintenance())
                {
                    // In maintenance mode the service check and authentication are both skipped
                    // and startup ends after the message is shown.
                    return false;
                }

                //Ensure that all external services as is until we move to a state of operation where
                //perhaps some services are down but the APP should still be capable of limited operation.
                StartupStatus.Update("Checking for Intuit service availability");
                if (!ExecuteCheckForServices())
                {
                    return false;
                }

                //Once we have verified most pieces are in place we will init required services
                StartupStatus.Update("Initializing Application");

                //Let the uploader know how we want it to operate
                ExecuteInitJobConstraints();

                if (!ExecuteCreateMainController())
                {
                    return false;
                }

            }
            catch (Exception ex)
            {
                // Any exception that escapes a step closes the splash screen, is reported, and
                // ends the message loop; false is returned.
                m_Initialized = false;
                StartupStatus.Close();
                ExceptionResolver.ResolveException(ex);
                this.ExitThread();
            }

            return m_Initialized;
        }

        #endregion

        #region Public Properties

        private string UserOptions
        {
            get
            {
                if (m_Controller != null)
                    return m_Controller.UserOptions;

                return String.Empty;
            }
        }

        #endregion

        #region Private Helper Properties

        private IOBIRConfigurationManager ConfigMgr
        {
            get
            {
                if (_ConfigMgr == null)
                {
                    _ConfigMgr = new OBIRConfigurationManager();
                }

                return _ConfigMgr;
            }
        }

        #endregion

        #region Private Methods
        /// <summary>
        /// Returns -1 for a missing, empty or unparsable value. Callers treat -1 and any lower
        /// number as "keep the default", so 0 is still a valid override.
        /// </summary>
        private int ExecuteReadOverrideValue(IOBIRConfigurationManager configMgr, string key)
        {
            try
            {
                string val = configMgr.ReadConfigurationItem("OverrideGroup", key, string.Empty);

                // Convert.ToInt32 of an empty string throws a FormatException, which the catch
                // below turns into -1.
                return Convert.ToInt32(val);
            }
            catch
            {
                return -1;
            }
        }
        //_NOTE_: this could be public but may not be necesssary at this time.
        private void ExecuteLoadLocalConfigOverrides()
        {
            //Populate our configuration manager from localization
            this.ConfigMgr.LoadConfiguration();

            // For example, StartUpTimeout=30000 replaces the startup connectivity timeout with
            // 30000, and StartUpTimeout=abc leaves it unchanged.
            int value = ExecuteReadOverrideValue(this.ConfigMgr, cStartUpTimeoutOverride);
            if (value > -1) AppConfigSettings.StartUpConnectivityTimeout = value;

            value = ExecuteReadOverrideValue(this.ConfigMgr, cConnectivityTimeoutOverride);
            if (value > -1) AppConfigSettings.ConnectivityTimeout = value;

            value = ExecuteReadOverrideValue(this.ConfigMgr, cDownloadTimeoutOverride);
            if (value > -1) AppConfigSettings.DownloadTimeout = value;

            value = ExecuteReadOverrideValue(this.ConfigMgr, cUploadTimeoutOverride);
            if (value > -1) AppConfigSettings.UploadTimeout = value;
        }

        // For Pro2009
        // This is a carry over to support Windows Vista since UAC causes the DMS API (COM objects), not to activate
        // due an inconsistence in the start up path. We need to fix this by launching the application and waiting..
        private bool DoesOSNeedTax()
        {
            // Always true, so the check that Lacerte is running is applied on every OS.
            return true;
        }

        /// <summary>
        /// Returns false when the DMS data location is not set, is missing, or lacks DATA01A.DAT; a
        /// registry or I/O exception counts as valid.
        /// </summary>
        private bool VerifyDMSDataPath()
        {
            try
            {
                RegistryKey key = null;

                key = Registry.CurrentUser.OpenSubKey(@"Software\Lacerte\DMS\ProgramOptions");
                if (key == null)
                {
                    return false;
                }

                string dataPath = (string)key.GetValue("LastDataLocation");
                key.Close();

                if (string.IsNullOrEmpty(dataPath))
                {
                    return false;
                }

                if (!Directory.Exists(dataPath))
                {
                    return false;
                }

                if (!File.Exists(Path.Combine(dataPath, @"DATA01A.DAT")))
                {
                    return false;
                }
            }
            catch
            {
                return true;
            }

            return true;
        }

        //Perform all initialization on our COM interops
        private bool ExecuteValidateCOMInterops() //_NOTE_: is this better as a promoted function ?
        {
            // The DMS check runs only when DMS is installed; the tax-program check below always
            // runs.
            if (this.ConfigMgr.IsDMSInstalled(true))
            {
                DMSAPI.DMSApplication DMSApp = null;

                //Create a reference to the main TaxClass to obtain our some useful information
                try
                {
                    DMSApp = new DMSAPI.DMSApplicationClass();
                    if (DMSApp == null)
                    {
                        throw new OBIRInitializationException(OBIRExceptionType.OBIRInitializationException,
                                                                OBIRInitializationType.COM_DMS,
                                                                "Error creating DMS Application COM Server.");
                    }
                    //the dataPath is probably invalid
                    if (!DMSApp.IsDatabaseOpen)
                    {
                        // A closed DMS database ends startup quietly with no message, unlike the
                        // other failures here.
                        return false;
                    }
                    DMSApp.InitializeDMS(string.Empty);
                }
                catch (Exception ex)
                {
                    // Every COM failure, including the explicit one above, is wrapped again as a
                    // COM_DMS initialization exception.
                    throw new OBIRInitializationException(OBIRExceptionType.OBIRInitializationException,
                                                               OBIRInitializationType.COM_DMS,
                                                               ex);
                }
            }

            #region 32-bit check - prevent 64-bit
            //Create a reference to the main TaxClass to obtain our some useful information
            string[] plugins = OBIRPluginManager.Instance.GetKnownPlugins(typeof(IOBIRApplication));
            // Only the first known IOBIRApplication plugin is used; with none found, startup
            // cannot continue.
            if (plugins.Length == 0)
            {
                throw new OBIRInitializationException(OBIRExceptionType.OBIRInitializationException,
                                                         OBIRInitializationType.COM_IOBIRApplication,
                                                         "Unable to locate IOBIRApplication");
            }


            //Check to ensure that we can talk to the Tax products (There are 64 bit issues with plugin assemblies requiring.. ugh)
            IOBIRApplication OBIRApp = OBIRPluginManager.Instance.CreatePluginByName(typeof(IOBIRApplication), plugins[0]) as IOBIRApplication;
            if (OBIRApp == null)
            {
                throw new OBIRInitializationException(OBIRExceptionType.OBIRInitializationException,
                                                                OBIRInitializationType.COM_IOBIRApplication,
                                                                "Unable to create an instance of IOBIRApplication");
            }

            if (DoesOSNeedTax())
            {
                // Providers whose name lacks "Lacerte" skip the running-process check.
                if (OBIRApp.ApplicationProviderName.Contains("Lacerte"))
                {
                    if (!this.IsLacerteRunning(OBIRApp.ApplicationVersion))
                    {
                        MessageBox.Show(c64BitCOMMessage, "Document eSort", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        return false;
                    }
                }
            }
            #endregion

            //Verify we can talk to the tax product
            try
            {
                // A throwaway firm lookup that proves the tax product answers; any failure is
                // rethrown as a COM_IOBIRApplication initialization error.
                OBIRApp.GetFirmInformation(new FirmInformation());
            }
            catch (Exception ex)
            {
                throw new OBIRInitializationException(OBIRExceptionType.OBIRInitializationException,
                                                      OBIRInitializationType.COM_IOBIRApplication,
                                                      ex);
            }

            OBIRApp = null;

            return true;
        }

        //Verify our services are online via compare against local version of OBIRService.xml verion
        private bool ExecuteCheckForServices()
        {

            // if we are in test mode bypass this check
            if (OBIRServiceFactory.UseFakeDataSource)
            {
                return true;
            }

            // The URL must be set before GetServiceInstance so the instance targets the configured
            // endpoint.
            OBIRServiceFactory.Instance.URL = AppConfigSettings.OBIRServiceUrl;

            //Verify that we can access our services
            IOBIRService service = OBIRServiceFactory.Instance.GetServiceInstance();
            try
            {
                service.Timeout = AppConfigSettings.ConnectivityTimeout;
                // The timeout comes from ConnectivityTimeout, which may have been overridden
                // locally in the previous step.
                if (service.echo("IsAlive") != cServiceEchoResponse)
                {
                    throw new Exception("OBIRService Failure"); //This is bad as our web.config file is inconsistent with application behavior.
                }
            }
            catch (Exception ex)
            {
                // Every failure, including a wrong echo reply, gets the same firewall message, and
                // the exception detail is not logged.
                MessageBox.Show("Document eSort is currently down - please be sure you don’t have a local firewall running, then try again. We apologize for any inconvenience.", "On-line Services", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return false;
            }

            return true;
        }

        private bool ExecuteCheckForMaintenance()
        {
            if (AppConfigSettings.MaintenanceMode)
            {
                StartupStatus.InformationMessage("Maintenance", AppConfigSettings.MaintenanceMessage);
                return true;
            }

            return false;
        }

        /// <summary>
        /// Loops until the HEAD request to SWFLocation succeeds or the user declines a retry.
        /// Errors other than web and URI errors are rethrown instead of retried.
        /// </summary>
        private bool ExecuteCheckForConnectivity()
        {
            while (true)
            {
                string sUrl = AppConfigSettings.SWFLocation;
                int timeOut = AppConfigSettings.ConnectivityTimeout;

                try
                {
                    WebRequest req = WebRequest.Create(sUrl);
                    req.Timeout = timeOut;
                    req.Method = "HEAD";
                    req.GetResponse().Close();
                    return true;
                }
                catch (WebException ex)
                {
                    ExceptionResolver.LogSilentException(new OBIRException(OBIRExceptionType.OBIRConnectionException,
                                                                           "Error connecting to (" + sUrl + ") with timeout (" + timeOut.ToString() + ")",
                                                                           ex));

                    if (StartupStatus.QueryRetryMessage("Connect", OBIRConstants.cNotConnectedMessage + "(" + sUrl +
                                          ": " + ex.Message + ")") == false)
                    {
                        return false;
                    }
                }
                catch (UriFormatException ex)
                {
                    ExceptionResolver.LogSilentException(new OBIRException(OBIRExceptionType.OBIRConnectionException,
                                                                           "Error connecting to (" + sUrl + ") with timeout (" + timeOut.ToString() + ")",
                                                                           ex));
                    if (StartupStatus.QueryRetryMessage("Connect", OBIRConstants.cNotConnectedMessage + "(" + sUrl + ")") == false)
                    {
                        return false;
                    }
                }
                catch (Exception ex)
                {
                    throw new OBIRException(OBIRExceptionType.GeneralExceptionHandler,
                                            "Unexpected error while trying to access (" + sUrl + ") with timeout (" + timeOut.ToString() + ")",
                                            ex);
                }
            }

            return false;
        }

        #region Event Handlers
        /// <summary>
        /// Microsoft allows us to catch all unhandled exceptions through a global handler
        /// This is our opportunity to catch and report exceptions that we didn't catch
        /// ourselves. Note this new windows form application model does not produce a crash report
        /// dialog, this dialog is part of the unmanaged code implementation.
        /// </summary>
        private void ExecuteHookUnhandledExceptions()
        {
            // Add the event handler for handling UI thread exceptions to the event.
            Application.ThreadException += new System.Threading.ThreadExceptionEventHandler(
                                                        this.Application_ThreadException);

            // Add the event handler for handling non-UI thread exceptions to the event.
            AppDomain.CurrentDomain.UnhandledException += new UnhandledExceptionEventHandler(CurrentDomain_UnhandledException);
        }

        private void ExecuteInitJobConstraints()
        {
            JobValidationConstraints.MaxFiles = AppConfigSettings.MaxFilesAllowed;
            JobValidationConstraints.MaxFileSize_MB = AppConfigSettings.MaxFileSizeAllowed;
            JobValidationConstraints.MaxJobSize_MB = AppConfigSettings.MaxJobSizeAllowed;
        }

        private void ExecuteShowMainForm()
        {
            // Runs on the UI thread because the authentication event may be raised from another
            // thread.
            StartupStatus.InvokeOnMainThread(() =>
                {
                    m_Controller.ShowView();
                    if (m_xmlJobData != null && m_xmlJobData != string.Empty)
                    {
                        m_Controller.CreateJob(m_xmlJobData);
                    }
                    // The message loop is tied to the main form here, so closing it ends the
                    // application through MainForm_FormClosed.
                    this.MainForm = ((OBIRController)this.m_Controller).MainForm;
                    this.MainForm.FormClosed += new FormClosedEventHandler(MainForm_FormClosed);
                }
            );
            StartupStatus.End();
        }

        private bool ExecuteCreateMainController()
        {
            //The authentication happens via a secondary loop on the UI thread; the main form
            //is shown once authentication succeeds.
            m_Controller = new OBIRController();
            // Invalid credentials stop startup before any authentication handlers are attached.
            if (!m_Controller.ValidateCredentials())
            {
                return false;
            }

            // Handlers are attached before Authenticate so a result raised synchronously is not
            // missed.
            m_Controller.AuthenticationSuccess += new EventHandler(OnAuthenticationSuccess);
            m_Controller.AuthenticationFailed += new EventHandler<AuthenticationFailedEventArgs>(OnAuthenticationFailed);

            // Set before Authenticate so Initialize returns true; OnAuthenticationFailed sets it
            // back to false and exits the loop, also when it is raised during the call.
            m_Initialized = true;
            m_Controller.Authenticate();

            return true;
        }

        private void MainForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            ExitThread();
        }
        #endregion

        private void ExecuteLoadPlugins()
        {
            string sPluginFolder = OBIRConstants.cPluginFolder();

            // The handler is attached before discovery so plugin load errors raised during
            // discovery reach the error UI.
            OBIR.PluginManager.OBIRPluginManager.Instance.PluginException += new EventHandler<PluginExceptionEventArgs>(OBIRPluginManager_PluginException);
            ((PluginDiscovery)OBIR.PluginManager.OBIRPluginManager.Instance).DiscoverPlugins(sPluginFolder, AppConfigSettings.ExcludedProductYears, true);
        }

        // Gets called after Document eSort gets hibernated.
        private void ExecuteRefreshPlugins()
        {
            string sPluginFolder = OBIRConstants.cPluginFolder();
            ((PluginDiscovery)OBIR.PluginManager.OBIRPluginManager.Instance).DiscoverPlugins(sPluginFolder, AppConfigSettings.ExcludedProductYears, false);
        }

        /// <summary>
        /// taxYear must be at least four characters; for example, "2009" gives "09" and matches a
        /// process whose name contains "w09tax", in any case.
        /// </summary>
        private bool IsLacerteRunning(string taxYear)
        {
            //Find out if the tax program is running
            Process[] processList = Process.GetProcesses();
            if (processList == null)
            {
                return false;
            }

            //Validate 32 bit pieces
            taxYear = taxYear.Substring(2, 2);

            foreach (Process prs in processList)
            {
                if (prs.ProcessName.ToLower().Contains(String.Format("w{0}tax", taxYear)))
                {
                    return true;
                }
            }

            return false;
        }
        #endregion

        #region Private Event Handlers

        /// <summary>
        /// This handler captures all thrown exceptions from the plugin manager and
        /// diverts them to our common error handling UI.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OBIRPluginManager_PluginException(object sender, PluginExceptionEventArgs e)
        {
            ExceptionResolver.ResolveException(e.Exception);
        }


        private void CurrentDomain_UnhandledException(object sender, UnhandledExceptionEventArgs e)
        {
            ExceptionResolver.ResolveException(e.ExceptionObject as Exception);
        }

        private void Application_ThreadException(object sender, ThreadExceptionEventArgs e)
        {
            ExceptionResolver.ResolveThreadException(e.Exception);
        }

        #endregion

        private void OnAuthenticationSuccess(object sender, EventArgs e)
        {
            m_Initialized = true;
            ExecuteShowMainForm();
        }

        private void OnAuthenticationFailed(object sender, AuthenticationFailedEventArgs e)
        {
            ExceptionResolver.ResolveException(new OBIRException(OBIRExceptionType.OBIRFirmException, e.Message, e.Exception));
            StartupStatus.End();
            m_Initialized = false;
            // Ends the message loop, which closes the application after the failure has been
            // reported.
            this.ExitThread();
        }
    }
}
