/*
 * Sets up and runs the controller between a desktop form and the plugins, configuration and
 * purchase services behind it. The constructor picks an application plugin and loads the
 * configuration. It then writes the active product year, override settings and the supported
 * product years, and seeds default download folders for each year. After ExecuteShowView creates
 * the form, the view sends named commands to OnExecuteFlexCommand. These go either to the command
 * factory or to the switch, whose handlers call plugins, the purchase controller or the
 * configuration manager and send their results back to the view, mostly as XML strings. Firm
 * information and the machine ID are fetched once and cached, and closing the form saves window
 * settings and configuration.
 */
using System;
using System.IO;
using System.Text;
using System.Windows.Forms;
using System.Reflection;

using System.Xml;
using System.Xml.Serialization;

using System.Collections.Generic;

using Intuit.Applications.OBIR.API;
using Intuit.Applications.OBIR.API.Classes;
using Intuit.Applications.OBIR.API.Interfaces;

namespace Intuit.Applications.OBIR
{
    /// <summary>
    /// The IOBIRController members at the end are explicit and delegate to the private Execute
    /// methods. View stays null until ShowView runs, so commands and jobs that touch the view
    /// depend on ShowView being called first.
    /// </summary>
    internal class OBIRController : IOBIRController
    {
        /// <summary>
        /// Wraps the application plugin chosen in ExecuteAssignOBIRApplication. It stays null if
        /// that step threw, which ExecuteLoadOptions and ExecuteChooseClient check for.
        /// </summary>
        OBIRApplicationInfo _ApplicationInfo;

        /// <summary>
        /// The same object as View: the form created in ExecuteCreateView, exposed to callers
        /// through MainForm.
        /// </summary>
        Form m_Form;
        IOBIRView View = null;

        XmlSerializer m_JobSerializer;

        IOBIRConfigurationManager m_configMgr;

        /// <summary>
        /// The resolved type of the most recent caught failure. Only OnExecuteFlexCommand resets
        /// it, so a failure from an interface call such as CreateJob or ShowView stays here until
        /// the next view command.
        /// </summary>
        OBIRExceptionType _LastKnownException = OBIRExceptionType.None;
        /// <summary>
        /// Filled on the first call to GetFirmInformation and returned from the cache after that.
        /// </summary>
        IFirmInformation m_firmInformation = null;

        /// <summary>
        /// Backing events for the explicit interface events. They are raised by
        /// OnAuthenticationSuccess and OnAuthenticationFailed, which relay the events of
        /// AuthenticationFactory.
        /// </summary>
        event EventHandler _AuthenticationSuccess;
        event EventHandler<AuthenticationFailedEventArgs> _AuthenticationFailed;
        
        /// <summary>
        /// Both values are copied from AppConfigSettings in the constructor. The SWF location is
        /// passed to the form, and the help URL is sent to the view with the options.
        /// </summary>
        string m_SWFLocation = string.Empty;
        string m_helpBaseURL = string.Empty;

        /// <summary>
        /// An empty string means the ID has not been read yet; GetMachineID fills it from
        /// configuration or makes a new one.
        /// </summary>
        string m_machineID = string.Empty;

        public OBIRController()
        {
            // Must run first: it sets OBIRConfigurationManager.ActiveProductYear, which is written
            // into the "Save" group a few steps later.
            ExecuteAssignOBIRApplication();
            m_configMgr = new OBIRConfigurationManager();
            // The exception resolver receives the configuration manager before any configuration
            // is read.
            ExceptionResolver.ConfigMgr = m_configMgr;

            // Loaded before the writes below, so those keys take this run's values from the
            // application settings.
            m_configMgr.LoadConfiguration();

            m_configMgr.WriteConfigurationItem("Save",
                                               "ActiveProductYear",
                                               OBIRConfigurationManager.ActiveProductYear);

            m_JobSerializer = new XmlSerializer(typeof(Job));

            // The override values are written again on every start. ForceErrorDownload is written
            // only when it is non-empty, so otherwise whatever the loaded configuration holds is
            // left as it is.
            m_configMgr.WriteConfigurationItem("OverrideGroup", "IgnoreUserID", AppConfigSettings.IgnoreUserID.ToString());
            m_configMgr.WriteConfigurationItem("OverrideGroup", "StatusInterval", AppConfigSettings.StatusInterval.ToString());
            if (AppConfigSettings.ForceErrorDownload != String.Empty)
                m_configMgr.WriteConfigurationItem("OverrideGroup", "ForceErrorDownload", AppConfigSettings.ForceErrorDownload);

            m_SWFLocation = AppConfigSettings.SWFLocation;
            m_helpBaseURL = AppConfigSettings.HelpBaseUrl;

            // The tax years are the distinct product years of all registered application plugins.
            // Folders are seeded for each registered plugin's product year, and then the year list
            // is saved as one comma-separated value.
            string[] taxYears = ExecuteGetTaxYears();
            ExecuteSetDefaultDownloadFolders();
            ExecuteSaveTaxYearsToConfig(taxYears);
        }

        /// <summary>
        /// Relays the factory's success event to the controller's subscribers; with no subscribers
        /// the null check makes this a no-op.
        /// </summary>
        private void OnAuthenticationSuccess(object sender, EventArgs e)
        {
            if (this._AuthenticationSuccess != null)
                this._AuthenticationSuccess(sender, e);
        }

        /// <summary>
        /// Same relay for failures; the event arguments from the factory are passed through
        /// unchanged.
        /// </summary>
        private void OnAuthenticationFailed(object sender, AuthenticationFailedEventArgs e)
        {
            if (this._AuthenticationFailed != null)
                this._AuthenticationFailed(sender, e);
        }

        void OnPluginException(object sender, PluginExceptionEventArgs e)
        {
            // Hands the plugin failure's arguments to the exception resolver.
            ExceptionResolver.ResolvePlugInException(e);
        }

        /// <summary>
        /// Subscribed to _ApplicationInfo.GetPlugin in ExecuteAssignOBIRApplication; it answers the
        /// request with a new plugin of the requested type and name from the plugin manager.
        /// </summary>
        void OnGetPlugin(object sender, GetPluginEventArgs e)
        {
            e.CreatedPlugin = PluginManager.OBIRPluginManager.Instance.CreatePlugin(e.PluginType, e.PluginName);
        }

        private void OnCreateJob(object sender, CreateJobEventArgs e)
        {
            // A job raised by the view takes the same path as IOBIRController.CreateJob.
            ExecuteCreateJob(e.XMLJobData);
        }

        private void OnOBIRFormClosed(object sender, EventArgs e)
        {
            // Window settings are written into the configuration first, so the SaveConfiguration
            // that follows stores them as well.
            View.WriteWindowConfigurationItems();
            m_configMgr.SaveConfiguration();
        }

        /// <summary>
        /// Dispatches one view command. Names the command factory knows take precedence over the
        /// switch, and unknown names throw NotImplementedException, which the catch turns into a
        /// resolved exception type.
        /// </summary>
        private OBIRExceptionType OnExecuteFlexCommand(object sender, ExecuteFlexCommandEventArgs e)
        {
            _LastKnownException = OBIRExceptionType.None;
            try
            {
                if (Commands.OBIRCommandFactory.CommandExists(e.Command))
                {
                    // A factory command returns None at once, so a failure a factory command
                    // catches itself is not reported here; an exception that leaves it reaches the
                    // catch below.
                    Commands.OBIRCommandFactory.ExecuteCommand(View, m_configMgr, _ApplicationInfo, e);
                    return OBIRExceptionType.None;
                }
                else
                {
                    switch (e.Command)
                    {
                        case ("RequestDefaultFileSystemFolder"):
                            // A non-string argument becomes null through the as-cast, and the
                            // handler ignores its argument anyway.
                            this.ExecuteSetDefaultFileSystemFolder( e.Arguments[0] as string);
                            break;
                        case ("GetDocumentsFileSystem"):
                            this.ExecuteGetDocumentsFromFileSystem("FileSystemDocumentProvider");
                            break;
                        case ("GetDocumentsDMS"):
                            // This needs at least two arguments. A shorter array throws
                            // IndexOutOfRangeException, which the catch below resolves.
                            string lacerteClientId = e.Arguments[0] as string;
                            string dmsClientPassword = e.Arguments[1] as string;
                            this.ExecuteGetDocumentsFromDMS("DMSDocumentProvider", lacerteClientId, dmsClientPassword);
                            break;
                        case ("ChooseClient"):
                            this.ExecuteChooseClient();
                            break;
                        case ("ResolveClient"):
                            this.ExecuteResolveClient(e.Arguments);
                            break;
                        case ("LoadOptions"):
                            this.ExecuteLoadOptions();
                            break;
                        case ("SaveOptions"):
                            string xmlOptionsData = e.Arguments[0] as string;
                            this.ExecuteSaveOptions(xmlOptionsData);
                            break;
                        case ("BrowseForPath"):
                            this.ExecuteBrowseForPath(e.Arguments);
                            break;
                        case ("FlexClose"):
                            this.ExecuteFlexClose(e.Arguments);
                            break;
                        case ("FlexCloseCommand"):
                            this.ExecuteFlexCloseCommand();
                            break;
                        case ("LoadBilling"):
                        {
                            // Without exactly two arguments, the full range from MinValue to
                            // MaxValue is requested. With two, a non-string argument becomes a
                            // null string, which Convert.ToDateTime turns into DateTime.MinValue.
                            DateTime startDate = DateTime.MinValue, endDate = DateTime.MaxValue;
                            if (e.Arguments.Length == 2)
                            {
                                startDate = Convert.ToDateTime(e.Arguments[0] as string);
                                endDate = Convert.ToDateTime(e.Arguments[1] as string);
                            }
                            this.ExecuteLoadBillingHistory(startDate, endDate);
                            break;
                        }
                        case ("LoadEntitlement"):
                            this.ExecuteLoadEntitlement();
                            break;
                        case ("LoadAcceptedEULA"):
                            this.ExecuteLoadAcceptedEULA();
                            break;
                        case ("SubmitPurchaseInformation"):
                            string xmlPurchaseData = e.Arguments[0] as string;
                            this.ExecuteSubmitPurchaseInformation(xmlPurchaseData);
                            break;
                        default:
                            throw new NotImplementedException("Command: " + e.Command + " not yet supported");
                    }
                }
            }
            catch (Exception ex)
            {
                // Switch handlers that catch their own failures store them in _LastKnownException
                // and then break out to the final return, so their failures are reported too;
                // others throw through to this catch.
                _LastKnownException = ExceptionResolver.ResolveException(ex);
            }

            // Returns _LastKnownException, which is reset to None at the start of each command,
            // so the caller sees only a failure raised by this command.
            return _LastKnownException;
        }

        void OnHandlePurchaseComplete(object sender, Intuit.Applications.OBIR.Purchase_Billing.PurchaseCompleteEventArgs e)
        {
            // After a purchase completes, entitlement is queried again for the firm's customer ID.
            // The view then receives both the purchase and entitlement XML.
            Intuit.Applications.OBIR.Purchase_Billing.EntitlementInformation retEntitlement = Intuit.Applications.OBIR.Purchase_Billing.PurchaseController.Entitlement(GetFirmInformation().CustomerID);
            this.View.PurchaseComplete(e.Info.AsXml(), retEntitlement.AsXml());
        }

        /// <summary>
        /// Lazy and cached: the first call has the application plugin fill a new FirmInformation.
        /// Later calls return that same object, even if its fields came back empty.
        /// </summary>
        private IFirmInformation GetFirmInformation()
        {
            if (m_firmInformation != null)
                return m_firmInformation;

            m_firmInformation = new FirmInformation();
            _ApplicationInfo.OBIRApplication.GetFirmInformation(m_firmInformation);

            if (m_firmInformation == null)
                throw new InvalidOperationException("GetFirmInformation: OBIRApplicationInfo.GetFirmInformation(fi). fi is null");

            return m_firmInformation;
        }

        /// <summary>
        /// Returns true only when CustomerID, FirmName and ZipCode are all non-empty. Despite its
        /// name, invalid ends up true exactly in that case. If any field is missing, a message box
        /// is shown and false is returned.
        /// </summary>
        private bool ExecuteValidateCredentials()
        {
            IFirmInformation fi = GetFirmInformation();
            bool invalid = true;

            if (string.IsNullOrEmpty(fi.CustomerID))
                invalid = false;
            if (string.IsNullOrEmpty(fi.FirmName))
                invalid = false;
            if (string.IsNullOrEmpty(fi.ZipCode))
                invalid = false;

            if (!invalid)
                MessageBox.Show(OBIRConstants.cCredentialsInvalid, "Invalid License", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

            return invalid;
        }

        private void ExecuteAuthenticate()
        {
            IFirmInformation fi = GetFirmInformation();

            // The resolver receives the customer ID and source application before authentication
            // starts, so failures reported during it carry that context.
            ExceptionResolver.CustomerId = fi.CustomerID;
            ExceptionResolver.SourceApp  = _ApplicationInfo.SourceAppAuth;

            AuthenticationFactory.AuthenticationSuccess += new EventHandler(OnAuthenticationSuccess);
            AuthenticationFactory.AuthenticationFailed += new EventHandler<AuthenticationFailedEventArgs>(OnAuthenticationFailed);
            // The machine ID comes from GetMachineID, which creates and saves one on first use.
            // The result arrives through the factory events subscribed just above.
            AuthenticationFactory.Authenticate(GetMachineID(), fi.FirmName, fi.ZipCode, fi.CustomerID, _ApplicationInfo.SourceAppAuth);
        }

        void ExecuteSaveTaxYearsToConfig(string[] taxYears)
        {
            // Joins the years with commas and no trailing comma: {"X","Y","Z"} becomes "X,Y,Z",
            // one year gives just that year, and an empty array gives an empty string.
            System.Text.StringBuilder sb = new System.Text.StringBuilder(string.Empty);
            for (int i = 0; i < taxYears.Length; i++)
            {
                string taxYear = taxYears[i];
                if (i != (taxYears.Length - 1))
                {
                    sb.Append("" + taxYear + ",");
                }
                else
                {
                    sb.Append(taxYear);
                }
            }
            m_configMgr.WriteConfigurationItem("ProductIntegration",
                                               "SupportedProductYears",
                                               sb.ToString());
        }

        string[] ExecuteGetTaxYears()
        {
            // Get known plugins.
            // Get Their product year.
            Dictionary<string, PluginManager.PluginInfo> dict = PluginManager.OBIRPluginManager.Instance.GetPluginInformation(typeof(IOBIRApplication));
            // With no plugin information, the failure is resolved and an empty array is returned,
            // so the constructor saves an empty year list.
            if (dict == null)
            {
                ExceptionResolver.ResolveException(new InvalidOperationException("Missing IOBIRApplication"));
                return new string[0];
            }

            List<string> lpy = new List<string>();
            foreach (PluginManager.PluginInfo pInfo in dict.Values)
            {
                // Deduplicates while keeping first-seen order, so two plugins with the same
                // product year add it only once.
                if (lpy.IndexOf(pInfo.ProductYear) == -1)
                {
                    lpy.Add(pInfo.ProductYear);
                }
            }

            return lpy.ToArray();
        }

        private void ExecuteAssignOBIRApplication()
        {
            try
            {
                // The InvalidOperationException thrown below for an empty list is caught by this
                // method's catch. _ApplicationInfo then stays null.
                string[] plugins = PluginManager.OBIRPluginManager.Instance.GetKnownPlugins(typeof(IOBIRApplication));
                if (plugins.Length == 0)
                    throw new InvalidOperationException("ExecuteAssignOBIRApplication: No OBIRApplications Available.");

                // Use the first plugin in the list ... for now.
                IOBIRApplication app = PluginManager.OBIRPluginManager.Instance.CreatePluginByName(typeof(IOBIRApplication), plugins[0]) as IOBIRApplication;
                if (app == null)
                    ExceptionResolver.ResolveException(new OBIRException(OBIRExceptionType.SystemError, "Unable to locate IOBIRApplication"));
               
                // The GetPlugin subscription lets the application info ask the controller for
                // plugins, which OnGetPlugin creates through the plugin manager.
                _ApplicationInfo = new OBIRApplicationInfo(app);
                _ApplicationInfo.GetPlugin += new EventHandler<GetPluginEventArgs>(OnGetPlugin);

                PluginManager.PluginInfo pluginInfo = PluginManager.OBIRPluginManager.Instance.GetPluginInformation(typeof(IOBIRApplication), app.PluginName);
                // Sets the static active year that the constructor writes into configuration right
                // after this method returns.
                OBIRConfigurationManager.ActiveProductYear = pluginInfo.ProductYear;
            }
            catch (Exception e)
            {
                _LastKnownException = ExceptionResolver.ResolveException(e);
            }
        }

        /// <summary>
        /// Builds a plain-text diagnostic summary of the service URLs, provider names, active year
        /// and overrides for the view. Any exception is swallowed, so a failure here does not stop
        /// ExecuteCreateView from finishing.
        /// </summary>
        private void ExecuteLoadInfoHint()
        {

            try
            {
                System.Text.StringBuilder sb = new System.Text.StringBuilder();
                sb.AppendLine("");
                sb.AppendLine("Service URLs");
                sb.AppendLine("------------");
                sb.AppendLine(String.Format("SWFLocation: {0}", m_SWFLocation));
                sb.AppendLine(String.Format("Help URL: {0}", m_helpBaseURL));                
                sb.AppendLine("");
                sb.AppendLine("Provider Information:");
                sb.AppendLine("--------------------");
                sb.AppendLine(String.Format("Service Provider: {0}", AppConfigSettings.OBIRServiceUrl));
                sb.AppendLine(String.Format("Application Provider: {0}", _ApplicationInfo.OBIRApplication.ApplicationProviderName));
                sb.AppendLine(String.Format("LocationWriter: {0}", _ApplicationInfo.OBIRApplication.LocationWriterName));
                sb.AppendLine(String.Format("ClientListProvider: {0}", _ApplicationInfo.OBIRApplication.ClientListProviderName));
                sb.AppendLine(String.Format("DMSInstalled: {0}", m_configMgr.IsDMSInstalled()));
                sb.AppendLine("");
                sb.AppendLine("OBIR Application Information");
                sb.AppendLine("----------------------------");
                sb.AppendLine(String.Format("Active Product Year: {0}", OBIRConfigurationManager.ActiveProductYear));
                sb.AppendLine(String.Format("OBIRApp PluginName: {0}", _ApplicationInfo.OBIRApplication.PluginName));
                sb.AppendLine("");
                sb.AppendLine("Overrides:");
                // Reads ForceFileSystem with "false" as the default, so an absent key shows as
                // false.
                sb.AppendLine(String.Format("Force File System: {0}", m_configMgr.ReadConfigurationItem("ProductIntegration", "ForceFileSystem", "false")));
                sb.AppendLine(String.Format("Ignore User ID Filter: {0}", AppConfigSettings.IgnoreUserID.ToString()));

                View.SetInfoHint(sb.ToString());
            }
            catch
            { }
        }

        /// <summary>
        /// A null argumentName throws ArgumentNullException for "argumentName". A null argument
        /// throws one named "argument" rather than the given name. An empty argument throws
        /// ArgumentException naming argumentName.
        /// </summary>
        private void ExecuteValidateStringArgument(string argument, string argumentName)
        {
            if (argumentName == null)
                throw new ArgumentNullException("argumentName");

            if (argument == null)
                throw new ArgumentNullException("argument");

            if (argument == String.Empty)
                throw new ArgumentException(string.Format("Argument {0} cannot be empyt string.", argumentName));
        }

        /// <summary>
        /// Creates the form only once. It wires the view's command, close and job events to this
        /// controller, gives the view to the exception resolver, and restores window settings
        /// before the info hint is set.
        /// </summary>
        private void ExecuteCreateView()
        {
            if (this.View == null)
            {
                this.m_Form = new OBIRForm(m_SWFLocation, m_configMgr);                
                this.m_Form.Text = string.Format("{0} v{1}", "Document eSort", Application.ProductVersion);
                // The as-cast needs OBIRForm to implement IOBIRView; otherwise View would stay
                // null and the subscriptions below would throw.
                View = this.m_Form as IOBIRView;
                ExceptionResolver.View = View;

                View.ExecuteFlexCommand += new OBIR.ExecuteFlexCommandHandler(this.OnExecuteFlexCommand);
                View.Closed += new EventHandler(OnOBIRFormClosed);
                View.CreateJob += new EventHandler<CreateJobEventArgs>(OnCreateJob);
                View.ReadWindowConfigurationItems();

                this.ExecuteLoadInfoHint();
            }
        }

        private void ExecuteSetDefaultDownloadFolders()
        {
            // With no plugin information nothing is seeded, and the method returns without
            // reporting anything.
            Dictionary<string, PluginManager.PluginInfo> appList = PluginManager.OBIRPluginManager.Instance.GetPluginInformation(typeof(IOBIRApplication));
            if (appList == null)
                return;

            foreach (PluginManager.PluginInfo pluginInfo in appList.Values)
            {
                ExecuteSetDefaultDownloadFolder(pluginInfo.ProductYear);
            }
        }

        /// <summary>
        /// For one product year, writes a default DMS folder path and the "[Tax Product Data
        /// Folder]" placeholder for the file-system path. It writes each only when the saved value
        /// is empty, so folders the user already chose are kept. Null or empty years are skipped.
        /// </summary>
        private void ExecuteSetDefaultDownloadFolder(string productYear)
        {
            if (String.IsNullOrEmpty(productYear))
                return;

            string path = m_configMgr.ReadConfigurationItem("Save", OBIRConfigurationManager.cDMSFolderPathKey(productYear), string.Empty);

            if (path == string.Empty)
                m_configMgr.WriteConfigurationItem("Save", OBIRConfigurationManager.cDMSFolderPathKey(productYear), OBIRConstants.cDefaultDMSPath(productYear));

            path = m_configMgr.ReadConfigurationItem("Save", OBIRConfigurationManager.cFileSystemPathKey(productYear), string.Empty);

            if (path == string.Empty)
                m_configMgr.WriteConfigurationItem("Save", OBIRConfigurationManager.cFileSystemPathKey(productYear), "[Tax Product Data Folder]");

        }

        private string GetMachineID()
        {
            // After the first call the cached ID is returned without reading configuration again.
            if (m_machineID != string.Empty)
                return m_machineID;

            m_machineID = m_configMgr.ReadConfigurationItem("AuthGroup", "MachineID", string.Empty);
            if (m_machineID == string.Empty)
            {
                // Created only when configuration has no ID. The new GUID string is stored under
                // "AuthGroup" so later runs reuse it.
                m_machineID = Guid.NewGuid().ToString();
                m_configMgr.WriteConfigurationItem("AuthGroup", "MachineID", m_machineID);
                // Saved now, as the credentials made from it are: a run that ends without closing
                // the window would otherwise leave credentials that no longer match.
                m_configMgr.SaveConfiguration();
            }

            return m_machineID;
        }

        /// <summary>
        /// Ignores productYear and always returns the placeholder, so the view is always given
        /// "[Tax Product Data Folder]".
        /// </summary>
        private string ExecuteLoadDefaultFileSystemDownloadFolder(string productYear)
        {
            // We will always use [Tax Product Data Folder] on free standing because they run alone.
            return "[Tax Product Data Folder]";
        }

        private void ExecuteSetDefaultFileSystemFolder(string productYear)
        {
            string path = ExecuteLoadDefaultFileSystemDownloadFolder(productYear);
            View.SetDefaultFileSystemFolder(path);
        }

        private void ExecuteSubmitPurchaseInformation(string xmlPurchaseData)
        {
            Intuit.Applications.OBIR.Purchase_Billing.PurchaseInformation purchaseInfo = Intuit.Applications.OBIR.Purchase_Billing.PurchaseInformation.FromXml(xmlPurchaseData);
            // The purchase source is set from the client provider's ProductID, not from the XML
            // sent by the view.
            purchaseInfo.Source = _ApplicationInfo.ClientProvider.ProductID;
            
            // Make sure we handle the results of the purchase, once however often the movie submits.
            Intuit.Applications.OBIR.Purchase_Billing.PurchaseController.PurchaseComplete -= new EventHandler<Intuit.Applications.OBIR.Purchase_Billing.PurchaseCompleteEventArgs>(OnHandlePurchaseComplete);
            // Removing a delegate that is not subscribed does nothing in C#, so the first call
            // also ends up with exactly one handler.
            Intuit.Applications.OBIR.Purchase_Billing.PurchaseController.PurchaseComplete += new EventHandler<Intuit.Applications.OBIR.Purchase_Billing.PurchaseCompleteEventArgs>(OnHandlePurchaseComplete);

            // Purchase
            Intuit.Applications.OBIR.Purchase_Billing.PurchaseController.BuyProduct(GetFirmInformation().CustomerID, purchaseInfo);
        }

        /// <summary>
        /// Sends the firm's billing history for the given range to the view as XML. When the
        /// command had no two dates, the range runs from MinValue to MaxValue.
        /// </summary>
        private void ExecuteLoadBillingHistory(DateTime startDate, DateTime endDate)
        {
            IFirmInformation fi = GetFirmInformation();
            List<Intuit.Applications.OBIR.Purchase_Billing.BillingInformation> lst = null;

            // Get billing history.
            lst = Intuit.Applications.OBIR.Purchase_Billing.PurchaseController.BillingHistory(fi.CustomerID, startDate, endDate);
            string strHistory = Intuit.Applications.OBIR.Purchase_Billing.PurchaseController.BillingHistoryAsXml(lst);

            // Pass it on
            this.View.LoadBillingHistory(strHistory);
        }

        /// <summary>
        /// Sends entitlement XML to the view, starting a trial first when the EULA has not been
        /// accepted.
        /// </summary>
        private void ExecuteLoadEntitlement()
        {
            IFirmInformation fi = GetFirmInformation();

            // Check entitlement
            Intuit.Applications.OBIR.Purchase_Billing.EntitlementInformation entitlement = Intuit.Applications.OBIR.Purchase_Billing.PurchaseController.Entitlement(fi.CustomerID);

            // A null entitlement is treated as a new customer: a fresh object carrying only the
            // customer ID goes through the EULA check below. A non-null entitlement with a
            // non-success status throws instead.
            if (entitlement == null)
            {
                entitlement = new Intuit.Applications.OBIR.Purchase_Billing.EntitlementInformation();
                entitlement.CustomerID = fi.CustomerID;
            }
            else if (entitlement.Status != Intuit.Applications.OBIR.Purchase_Billing.PurchaseBillingStatus.Success)
                throw new OBIRException(OBIRExceptionType.SystemError, entitlement.StatusMessage);

            // Has EULA been accepted?
            if (!entitlement.AcceptedEULA)
            {
                // After a trial starts, entitlement is fetched again so the view receives the
                // status that includes the trial. A failed start or a failed re-check throws an
                // OBIRException for the dispatcher to resolve.
                if (!Intuit.Applications.OBIR.Purchase_Billing.PurchaseController.StartTrial(entitlement))
                    throw new OBIRException(OBIRExceptionType.SystemError, "Failed to start trial: " + entitlement.StatusMessage, null);

                // Now, lets re-check entitlement
                entitlement = Intuit.Applications.OBIR.Purchase_Billing.PurchaseController.Entitlement(fi.CustomerID);
                if (entitlement.Status != Intuit.Applications.OBIR.Purchase_Billing.PurchaseBillingStatus.Success)
                    throw new OBIRException(OBIRExceptionType.SystemError, "Entitlement check failed: " + entitlement.StatusMessage, null);
            }

            // Pass it on
            this.View.LoadEntitlement(entitlement.AsXml());
        }

        private void ExecuteLoadAcceptedEULA()
        {
            IFirmInformation fi = GetFirmInformation();

            // Unlike ExecuteLoadEntitlement, there is no status check here. A null entitlement
            // simply counts as not accepted.
            var entitlement = Intuit.Applications.OBIR.Purchase_Billing.PurchaseController.Entitlement(fi.CustomerID);
            bool acceptedEULA = (entitlement != null && entitlement.AcceptedEULA);

            View.LoadAcceptedEULA(acceptedEULA);
        }

        private void ExecuteFlexCloseCommand()
        {
            View.FlexCloseCommand();
        }

        private void ExecuteFlexClose(object[] p)
        {
            // The first argument must be a boxed Boolean; any other type throws
            // InvalidCastException, which the dispatcher resolves.
            View.FlexClose((Boolean)p[0]);
        }

        /// <summary>
        /// Uses the DMS folder picker when DMS is installed and the standard folder dialog
        /// otherwise. A null or empty selection, such as a cancelled dialog, sends nothing to the
        /// view.
        /// </summary>
        private void ExecuteBrowseForPath(object[] incomingParams)
        {
            try
            {
                string userSelection = string.Empty;
                if (m_configMgr.IsDMSInstalled())
                {
                    userSelection = ExecuteBrowseForDMSPath(incomingParams);
                }
                else
                {
                    userSelection = ExecuteBrowseForFilePath(incomingParams);
                }

                if (!String.IsNullOrEmpty(userSelection))
                    View.ReturnBrowsePath(userSelection);
            }
            catch (Exception ex)
            {
                _LastKnownException = ExceptionResolver.ResolveException(ex);
            }
        }

        private string ExecuteBrowseForDMSPath(object[] incomingParams)
        {
            return DMSFolderPicker.BrowseForFolder(incomingParams[0] as string);
        }

        /// <summary>
        /// Opens the dialog at the path given in argument 0. A Cancel result returns null, and any
        /// other result returns the selected path.
        /// </summary>
        private string ExecuteBrowseForFilePath(object[] incomingParams)
        {
            FolderBrowserDialog msFolderBrowser = new FolderBrowserDialog();
            msFolderBrowser.SelectedPath = incomingParams[0] as string;
            msFolderBrowser.ShowNewFolderButton = true;
            msFolderBrowser.Description = "Select Directory";

            if (msFolderBrowser.ShowDialog() == System.Windows.Forms.DialogResult.Cancel)
                return null;

            return msFolderBrowser.SelectedPath;
        }

        private void ExecuteSaveOptions(string xmlOptionsData)
        {
            // Update our configuration.
            m_configMgr.LoadFromString(xmlOptionsData);

            m_configMgr.SaveConfiguration();
        }

        private void ExecuteLoadOptions()
        {
            // Before the view exists, or with no configuration manager, this returns without
            // reporting anything.
            if (View == null || m_configMgr == null)
                return;

            if (_ApplicationInfo == null)
                throw new InvalidOperationException("OBIRApplicationInfo is null.");

            if (_ApplicationInfo.OBIRApplication == null)
                throw new InvalidOperationException("OBIRApplication is null.");

            try
            {
                // The provider name is written into the configuration before it is serialized, so
                // the options the view receives include it.
                m_configMgr.WriteConfigurationItem("ProductIntegration",
                                                   "ApplicationProvider",
                                                   _ApplicationInfo.OBIRApplication.ApplicationProviderName);
                View.LoadOptions(m_configMgr.ToString(), m_helpBaseURL);
            }
            catch (Exception e)
            {
                _LastKnownException = ExceptionResolver.ResolveException(e);
            }
        }

        /// <summary>
        /// Turns a document collection into Job XML, with one JobDocument per document built from
        /// its full path, type name and file name. On failure it stores the resolved exception and
        /// returns an empty string, which callers still pass to the view.
        /// </summary>
        private string ExecuteCreateJobFromFiles(IDocumentCollection documents)
        {
            string retStr; 
            try
            {
                Job localJob = new Job();
                foreach (IDocument lDoc in documents)
                {
                    // DMSDataPath is taken only from the first DMS document met while the path is
                    // still an empty string; later DMS documents keep that first value.
                    if (lDoc is Intuit.Applications.OBIR.DMS.Shared.DMSDocument && localJob.DMSDataPath == string.Empty)
                    {
                        localJob.DMSDataPath = lDoc.PropertyBag.SafeGetValue("DMSDataPath");
                    }
                    JobDocument jobDoc = new JobDocument(lDoc.FolderAndFileName, lDoc.DocumentType.ToString(), lDoc.FileName);
                    localJob.DocumentList.Add(jobDoc);
                }

                retStr = localJob.asXml();
            }
            catch (Exception e)
            {
               _LastKnownException =  ExceptionResolver.ResolveException(e);

               retStr = String.Empty;
            }
            return retStr;
        }

        private void ExecuteGetDocumentsFromFileSystem(string pluginName)
        {
            try
            {
                // A null or empty name falls back to the file-system provider. The provider then
                // receives an empty property bag.
                if (pluginName == null || pluginName == string.Empty)
                    pluginName = "FileSystemDocumentProvider";
                IOBIRPlugin plugin = PluginManager.OBIRPluginManager.Instance.CreatePlugin(typeof(IDocumentProviderPlugin), pluginName);
                IDocumentProviderPlugin documentProvider = plugin as IDocumentProviderPlugin;


                IDocumentCollection documentList = new OBIRDocumentCollection();
                IPropertyBag providerArgs = new OBIRPropertyBag();

                // Get the documents from the source.
                documentProvider.GetDocuments(documentList, providerArgs);

                string availableDocuments = this.ExecuteCreateJobFromFiles(documentList);

                View.DocumentsAvailable(availableDocuments);
            }
            catch (Exception ex)
            {
                _LastKnownException = ExceptionResolver.ResolveException(ex);
            }
        }

        private void ExecuteGetDocumentsFromDMS(string pluginName, string lacerteClientID, string dmsClientPassword)
        {
            try
            {
                if (pluginName == null || pluginName == string.Empty)
                    pluginName = "DMSDocumentProvider";

                // Only the client ID is validated; a null or empty ID throws before any plugin is
                // created, and the catch below resolves it.
                ExecuteValidateStringArgument(lacerteClientID, "lacerteClientID");

                IOBIRPlugin plugin = PluginManager.OBIRPluginManager.Instance.CreatePlugin(typeof(IDocumentProviderPlugin), pluginName);
                IDocumentProviderPlugin documentProvider = plugin as IDocumentProviderPlugin;

                IDocumentCollection documentList = new OBIRDocumentCollection();
                IPropertyBag providerArgs = new OBIRPropertyBag();
                // These keys tell the provider which root folder to open and supply the password
                // as given, with no validation.
                providerArgs.Add("DMSRootFolderKeyName", "Client_ID");
                providerArgs.Add("DMSRootFolderValueName", lacerteClientID);
                providerArgs.Add("DMSClientPassword", dmsClientPassword);

                try
                {
                    // Get the documents from the source.
                    documentProvider.GetDocuments(documentList, providerArgs);
                }
                catch (OBIRDocumentProviderException)
                {
                    // A missing client is shown in a message box, and the method returns without
                    // updating the view or setting _LastKnownException.
                    MessageBox.Show(OBIRConstants.cDMSClientDoesNotExist, "Lacerte Client not In DMS", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }

                string availableDocuments = this.ExecuteCreateJobFromFiles(documentList);

                View.DocumentsAvailable(availableDocuments);
            }
            catch (Exception ex)
            {
                _LastKnownException = ExceptionResolver.ResolveException(ex);
            }
        }

        private void ExecuteChooseClient()
        {
            // Thrown outside the try, so this reaches the dispatcher's catch rather than the one
            // below.
            if (_ApplicationInfo == null)
                throw new InvalidOperationException("ExecuteChooseClient: OBIRApplicationInfo is null.");

            try
            {
                IClientCollection clientList = new OBIRClientCollection();
                IClientProviderPlugin clientProvider = _ApplicationInfo.ClientProvider;

                if (clientProvider == null)
                {
                    // With no client provider, the failure is resolved directly and the method
                    // returns without storing it in _LastKnownException.
                    ExceptionResolver.ResolveException(new OBIRException(OBIRExceptionType.ClientList, string.Format("Unable to choose a client: Client list is not available.")));
                    return;
                }

                // Get our client provider and let 'er rip.
                clientProvider.GetClientList(clientList);

                // Return them as a string.
                StringBuilder retData = new StringBuilder();
                XmlWriter writer = XmlWriter.Create(retData);

                // The collection is serialized as OBIRClientCollection, the concrete type created
                // above.
                XmlSerializer serializer = new XmlSerializer(typeof(OBIRClientCollection));
                serializer.Serialize(writer, clientList);

                string strClientList = retData.ToString();

                View.ClientListAvailable(strClientList);

            }
            catch (Exception e)
            {
                _LastKnownException = ExceptionResolver.ResolveException(e);
            }
        }

        /// <summary>
        /// Has no catch of its own, so validation, parsing and wrapped provider failures reach the
        /// dispatcher's catch.
        /// </summary>
        private void ExecuteResolveClient(object[] arguments)
        {
            string xmlJobData = arguments[0] as string;

            ExecuteValidateStringArgument(xmlJobData, "xmlJobData");

            Job inJob = Job.fromXml(xmlJobData);

            IClientProviderPlugin clientProvider;
            if (inJob.ProductId != "DMS")
            {
                clientProvider = (IClientProviderPlugin)PluginManager.OBIRPluginManager.Instance.CreatePlugin(typeof(IClientProviderPlugin), "DMSClientListProvider");
            }
            else
            {
                clientProvider = _ApplicationInfo.ClientProvider;
            }

            IClient resolvedClient = null;
            string jobData = string.Empty;
            // When DMS is not installed or no provider was found, the view is told
            // "ResolveNotRequired". If resolution runs but returns null, jobData stays an empty
            // string.
            if (!m_configMgr.IsDMSInstalled() || clientProvider == null)
            {
                jobData = "ResolveNotRequired";
            }
            else
            {
                try
                {
                    resolvedClient = clientProvider.ResolveClient(inJob as IClient);
                }
                catch (OBIRClientListProviderException clpe)
                {
                    // A client list failure is rethrown with its exception type and the original
                    // job XML as the message, keeping the provider exception as the inner
                    // exception.
                    throw new OBIRException(clpe.ExceptionType, xmlJobData, clpe);
                }
            }

            if (resolvedClient != null)
            {
                // The resolved job carries the provider's DataID as DMSDataPath and the client ID
                // as DMSRootFolderId. The view receives both the incoming XML and this result.
                Job outJob = new Job(resolvedClient);
                outJob.DMSDataPath = clientProvider.DataID;
                outJob.DMSRootFolderId = resolvedClient.ClientId;

                jobData = outJob.asXml();
            }

            View.ClientResolved(xmlJobData, jobData);
        }

        private void ExecuteShowView()
        {
            try
            {
                // The view is created on first show only, so repeated calls reuse the same form.
                if (this.View == null)
                    ExecuteCreateView();

                View.Show();
            }
            catch (Exception e)
            {
                _LastKnownException = ExceptionResolver.ResolveException(e);
            }
        }

        private void ExecuteShowView(IWin32Window parent)
        {
            ExceptionResolver.ResolveException(new NotImplementedException());
        }

        private void ExecuteHideView()
        {
            try
            {
                // Hiding before any view exists does nothing.
                if (this.View == null)
                     return;

                View.Hide();
            }
            catch (Exception e)
            {
                _LastKnownException = ExceptionResolver.ResolveException(e);
            }
        }

        /// <summary>
        /// When the excluded-years list is non-empty, this reads the four characters after the
        /// first "&lt;Version&gt;" tag. For example, "&lt;Version&gt;ABCD…" gives "ABCD". A match
        /// with an excluded entry is resolved as ProductYearNotSupported, and true is returned to
        /// stop the job.
        /// </summary>
        private bool ExecuteCheckUnsupportedProductYears(string xmlJobData)
        {
            int versionIndex = -1;

            string[] productYears = AppConfigSettings.ExcludedProductYears;
            if (productYears != null && productYears.Length > 0)
            {
                versionIndex = xmlJobData.IndexOf("<Version>");
                string prodYear = xmlJobData.Substring(versionIndex + "<Version>".Length, 4);

                foreach (string p in productYears)
                {
                    if (prodYear == p)
                    {
                        ExceptionResolver.ResolveException(new OBIRException(OBIRExceptionType.ProductYearNotSupported, prodYear));
                        return true;
                    }
                }
            }
            return false;
        }

        private bool ExecuteCheckUnsupportedDMSDemo(string xmlJobData)
        {
            string strProductId = "<ProductId>";
            // Takes the text between the first opening and closing ProductId tags, without parsing
            // the XML.
            int startIndex = xmlJobData.IndexOf(strProductId) + strProductId.Length;
            // Substring(1, 11 - 2) on "<ProductId>" drops the angle brackets and gives
            // "ProductId", so this finds "</ProductId>".
            int productIdIndex = xmlJobData.IndexOf("</" + strProductId.Substring(1, strProductId.Length - 2) + ">");

            string strProductId_Full = xmlJobData.Substring(startIndex, productIdIndex - startIndex);

            // The comparison ignores case, so "Dms" also matches; the job is blocked only when the
            // configuration is in DMS demo mode as well.
            if (strProductId_Full.ToLower() == "dms" && m_configMgr.IsDMSDemoMode())
            {
                ExceptionResolver.ResolveException(new OBIRException(OBIRExceptionType.DMSNotSupported, ""));
                return true;
            }

            return false;
        }

        /// <summary>
        /// Runs the excluded-year check and then the DMS demo check. Only when both pass does the
        /// view receive JobCreated with the unchanged XML. Failures, including a view that was
        /// never created, are resolved and stored.
        /// </summary>
        private void ExecuteCreateJob(string xmlJobData) 
        {
            try
            {
                // Check Excluded product years
                if (ExecuteCheckUnsupportedProductYears(xmlJobData)  == true)
                    return;

                // Check DMS (will not run for DMS Demos)
                if (ExecuteCheckUnsupportedDMSDemo(xmlJobData) == true)
                    return;

                View.JobCreated(xmlJobData);
            }
            catch (Exception e)
            {
                _LastKnownException = ExceptionResolver.ResolveException(e);
            }
        }

        // This is a proxy.
        public void ExecuteDocumentsAvailable(string xmlJobData)
        {
            // Passes the XML straight to the view with no catch, so a missing view or a view
            // failure reaches the caller.
            if (xmlJobData == null)
                throw new ArgumentNullException("xmlJobData");

            View.DocumentsAvailable(xmlJobData);
        }

        /// <summary>
        /// Null until ExecuteCreateView has run.
        /// </summary>
        public Form MainForm
        {
            get
            {
                return m_Form;
            }
        }

        #region IOBIRController Members

        /// <summary>
        /// Authentication runs asynchronously from the caller's point of view: results arrive
        /// through the AuthenticationSuccess and AuthenticationFailed events.
        /// </summary>
        void IOBIRController.Authenticate()
        {
            ExecuteAuthenticate();
        }

        bool IOBIRController.ValidateCredentials()
        {
            // Returns true only when the firm's customer ID, firm name and zip code are all
            // present.
            return ExecuteValidateCredentials();
        }

        /// <summary>
        /// Subscriptions are stored on the private backing event, which OnAuthenticationSuccess
        /// raises.
        /// </summary>
        event EventHandler IOBIRController.AuthenticationSuccess
        {
            add { this._AuthenticationSuccess += value; }
            remove { this._AuthenticationSuccess -= value; }
        }

        event EventHandler<AuthenticationFailedEventArgs> IOBIRController.AuthenticationFailed
        {
            add { this._AuthenticationFailed += value; }
            remove { this._AuthenticationFailed -= value; }
        }

        void IOBIRController.CreateJob(string xmlJobData)
        {
            // Shares ExecuteCreateJob with jobs raised by the view, so both paths run the same
            // product checks.
            ExecuteCreateJob(xmlJobData);
        }

        void IOBIRController.ShowView()
        {
            ExecuteShowView();
        }

        void IOBIRController.ShowView(System.Windows.Forms.IWin32Window parent)
        {
            ExecuteShowView(parent);
        }

        void IOBIRController.HideView()
        {
            ExecuteHideView();
        }

        void IOBIRController.CloseView()
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// Returns the configuration manager's serialized text, or an empty string when there is no
        /// manager.
        /// </summary>
        string IOBIRController.UserOptions
        {
            get 
            {
                if (m_configMgr != null)
                    return m_configMgr.ToString();

                return string.Empty;
            }
        }
        #endregion
    }
}
