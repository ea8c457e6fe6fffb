/*
 * Hosts a Flex client inside a Flash ActiveX control and acts as the view that relays between it
 * and the rest of the app. Calls that arrive through the IOBIRView methods go to Flex as
 * ExternalInterface calls. Many of them are ignored until Flex reports it has loaded, while
 * created jobs are queued until then. Calls from Flex are handled locally or raised as
 * ExecuteFlexCommand events. A file watcher turns job files in a folder into CreateJob events,
 * closing is a handshake that Flex decides, and window placement is saved and restored through the
 * configuration manager, clamped onto an attached screen.
 */
using Intuit.Applications.OBIR.API;
using System;
using System.ComponentModel;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;
using AxShockwaveFlashObjects;
using Intuit.Applications.OBIR.FlexExtInterfaceProxy;

namespace Intuit.Applications.OBIR
{
    /// <summary>
    /// The main View for the OBIR App.
    /// </summary>
    internal class OBIRForm : Form, IOBIRView
    {
        string m_swfLocation = String.Empty;
        /// <summary>
        /// Text shown by Ctrl+Alt+I; it is set only through IOBIRView.SetInfoHint.
        /// </summary>
        string _ConnectionInfo = String.Empty;
        ExternalInterfaceProxy m_externalInterfaceProxy = null;
        /// <summary>
        /// Set once Flex calls OnFlexLoaded and never cleared in this class; it gates most outbound
        /// calls and the closing handshake.
        /// </summary>
        bool m_flexLoaded;
        /// <summary>
        /// Job XML received through JobCreated before Flex loaded; ExecuteFlexLoaded replays it in
        /// arrival order.
        /// </summary>
        Queue<string> m_jobQueue = null;
        IntPtr m_FlashHwnd = IntPtr.Zero;
        /// <summary>
        /// The window procedure in place before subclassing; FlashWindowWndProc forwards every
        /// message except right-button-down to it.
        /// </summary>
        IntPtr m_PrevFlashWndProc = IntPtr.Zero;
        IOBIRConfigurationManager m_configMgr = null;
        /// <summary>
        /// Held in a field so the delegate whose function pointer is handed to SetWindowLong stays
        /// reachable while the Flash window can still call it.
        /// </summary>
        OBIRWinAPI.WndProcDelegate m_NewFlashWndProc = null;

        /// <summary>
        /// Flex's last answer to OnClosing; it starts false, so a close attempt is cancelled until
        /// Flex replies with true.
        /// </summary>
        bool _flexCloseOK;
        /// <summary>
        /// True between Flex's FlexClose reply and the next OnFormClosing, which consumes it so
        /// that a later close asks Flex again.
        /// </summary>
        bool _flexConfirmed;

        private System.ComponentModel.IContainer components = null;
        private AxShockwaveFlashObjects.AxShockwaveFlash m_axFlashPlayer;
        private System.IO.FileSystemWatcher jobWatcher;
        private System.Windows.Forms.ToolTip quickInfoTip;

        /// <summary>
        /// configMgr is stored before InitializeComponent and used only by the window configuration
        /// methods; the Flash player starts at zero width and gets its real size from
        /// OnSizeChanged.
        /// </summary>
        public OBIRForm(string swfLocation, IOBIRConfigurationManager configMgr)
        {
            m_configMgr = configMgr;
            InitializeComponent();

            m_swfLocation = swfLocation;
            m_jobQueue = new Queue<string>();
            m_NewFlashWndProc = new OBIRWinAPI.WndProcDelegate(FlashWindowWndProc);
            Text = String.Format("Document eSort");
            m_axFlashPlayer.Width = 0;
        }

        #region WndProc Handling

        protected override void DefWndProc(ref Message m)
        {
            base.DefWndProc(ref m);
        }

        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
            // Keeps the Flash control sized to the form's outer Width and Height on every resize,
            // on top of its Fill docking.
            m_axFlashPlayer.Size = new System.Drawing.Size(Width, Height);
        }
        #endregion

        #region Windows Events

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            if (e.Alt && e.Control && e.KeyCode == Keys.I)
                MessageBox.Show(this._ConnectionInfo);
        }

        void OnLoad(object sender, EventArgs e)
        {
            m_axFlashPlayer.ContainingControl = this;
            m_axFlashPlayer.Enabled = true;
            m_axFlashPlayer.Name = "m_axFlashPlayer";
            // Loads the Flex movie and then wraps the player in the proxy that every outbound call
            // uses; before this runs the proxy is null, and ExecuteExternalInterfaceCall swallows
            // the resulting exception.
            m_axFlashPlayer.LoadMovie(0, m_swfLocation);

            m_externalInterfaceProxy = new ExternalInterfaceProxy(m_axFlashPlayer);
            m_externalInterfaceProxy.ExternalInterfaceCall += new ExternalInterfaceCallEventHandler(ExternalInterfaceCallHandler);

            // Only files matching job*.xml in the job folder raise Created, and each is handled by
            // jobWatcher_Created on the UI thread because SynchronizingObject is this form.
            jobWatcher.Filter = "job*.xml";
            jobWatcher.Path = OBIRConstants.cJobFilePath();
            jobWatcher.EnableRaisingEvents = true;

            Size = new Size(Width, Height);
            // Attached at the end of load, so minimize and restore notifications to Flex start
            // only after the proxy exists.
            SizeChanged += new EventHandler(OBIRForm_SizeChanged);
        }

        void OBIRForm_SizeChanged(object sender, EventArgs e)
        {
            // Only Minimized and Normal are reported; going to Maximized sends nothing.
            if (WindowState == FormWindowState.Minimized)
            {
                ExecuteExternalInterfaceCall("OnWindowMinimized", null);
            }
            else if (WindowState == FormWindowState.Normal)
            {
                ExecuteExternalInterfaceCall("OnWindowRestored", null);
            }
        }

        void OBIRForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Raises the view's Closed event once the form has actually closed, that is, after the
            // closing handshake let it through.
            if (_Closed != null)
                _Closed(this, new EventArgs() );
        }

        /// <summary>
        /// Ask the Flex client if App can close
        /// </summary>
        /// <param name="e"></param>
        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            // When Flex isn't loaded the close goes ahead unchanged. Otherwise the first attempt
            // calls OnClosing in Flex and, unless a reply already set _flexCloseOK, is cancelled.
            // Flex answers with FlexClose, ExecuteFlexClose records the answer and closes again,
            // and this time _flexConfirmed is consumed so the answer alone decides. Example: Flex
            // answers false, so the second attempt is cancelled too and the next close asks Flex
            // again.
            if (m_flexLoaded)
            {
                if (!_flexConfirmed)
                {
                    m_externalInterfaceProxy.Call("OnClosing");
                }
                else
                    _flexConfirmed = false;
                e.Cancel = ! _flexCloseOK;
            }
        }
        #endregion

        #region WndProc Logic
        /// <summary>
        /// EnumChildWindows callback that records a child whose window class name equals the Flash
        /// player class string; it always returns true, so every child is visited and the last
        /// match wins.
        /// </summary>
        private bool EnumWindow(IntPtr handle, IntPtr pointer)
        {
            StringBuilder className = new StringBuilder("", 255);
            OBIRWinAPI.GetClassName(handle, className, className.MaxCapacity);

            if (className.ToString() == "MacromediaFlashPlayerActiveX")
                m_FlashHwnd = handle;

            return true;
        }

        /// <summary>
        /// Replacement window procedure that ExecuteFlexLoaded installs on the Flash child window.
        /// </summary>
        private int FlashWindowWndProc(IntPtr hWnd, uint msg, IntPtr wParam, IntPtr lParam)
        {
            int retCode;

            switch (msg)
            {
            // Returning without forwarding means the Flash control never sees right-button
            // presses.
            case 0x0204: return 0;  /* WM_RBUTTONDOWN */
   
            default:
                // Every other message goes to the saved previous procedure; an exception there
                // becomes a 0 result instead of escaping into the native message loop.
                try
                {
                    retCode = OBIRWinAPI.CallWindowProc(m_PrevFlashWndProc, hWnd, msg, wParam, lParam);
                }
                catch (Exception)
                {
                    retCode = 0;
                }
                return retCode;
            }
        }

        /// <summary>
        /// Walks the form's child windows. m_FlashHwnd is not reset first, so a handle found by an
        /// earlier search still counts as success.
        /// </summary>
        private bool FindFlashHwnd()
        {
            OBIRWinAPI.EnumWindowProc childProc = new OBIRWinAPI.EnumWindowProc(EnumWindow);
            OBIRWinAPI.EnumChildWindows(this.Handle, childProc, IntPtr.Zero);

            bool searchResult = false;
            if (m_FlashHwnd != IntPtr.Zero)
                searchResult = true;
            return searchResult;
        }
        #endregion

        #region Flex Call Handling

        /// <summary>
        /// Dispatch a call coming from the Flex client
        /// </summary>
        private object ExternalInterfaceCallHandler(object sender, ExternalInterfaceCallEventArgs e)
        {
            // Locks on the form so that calls from Flex are dispatched one at a time.
            lock (this)
            {
                switch (e.FunctionCall.FunctionName)
                {
                // OnFlexLoaded and FlexClose are handled here; any other function name goes out as
                // an ExecuteFlexCommand event with the same name and arguments.
                case "OnFlexLoaded":
                    ExecuteFlexLoaded();
                    break;
                case "FlexClose":
                    // The first argument must be a bool, or the cast throws.
                    ExecuteFlexClose((bool)e.FunctionCall.Arguments[0]);
                    break;
                default:
                    if (e.FunctionCall.Arguments.Length == 0)
                        OnExecuteFlexCommand(e.FunctionCall.FunctionName);
                    else
                        OnExecuteFlexCommand(e.FunctionCall.FunctionName, e.FunctionCall.Arguments);
                    break;
                }
            }
            // Flex receives null as the result of every call.
            return null;
        }
        #endregion

        #region IOBIRView Members

        #region Interface Event Handler Stubs
        /// <summary>
        /// One backing delegate serves both the public and the explicit IOBIRView
        /// ExecuteFlexCommand, so a handler added through either is raised by OnExecuteFlexCommand.
        /// </summary>
        private event ExecuteFlexCommandHandler ExecuteFlexCommandEvent = null;
        public event ExecuteFlexCommandHandler ExecuteFlexCommand
        {
            add { ExecuteFlexCommandEvent += value; }
            remove { ExecuteFlexCommandEvent -= value; }
        }

        event ExecuteFlexCommandHandler IOBIRView.ExecuteFlexCommand
        {
            add { ExecuteFlexCommandEvent += value; }
            remove { ExecuteFlexCommandEvent -= value; }
        }

        /// <summary>
        /// With no extra arguments the params array is empty, not null; nothing happens when no
        /// handler is attached.
        /// </summary>
        private void OnExecuteFlexCommand(string command, params object[] arguments)
        {
            if (ExecuteFlexCommandEvent == null)
                return;
            ExecuteFlexCommandEvent(this, new ExecuteFlexCommandEventArgs(command, arguments));
        }

        /// <summary>
        /// The explicit IOBIRView.CreateJob adds to and removes from this same event, so
        /// OnExecuteCreateJob reaches handlers from either route.
        /// </summary>
        public event EventHandler<CreateJobEventArgs> CreateJob;

        event EventHandler<CreateJobEventArgs> IOBIRView.CreateJob
        {
            add { CreateJob += value; }
            remove { CreateJob -= value; }
        }

        protected void OnExecuteCreateJob(string xmlJobData)
        {
            if (CreateJob == null)
                return;
            CreateJob(this, new CreateJobEventArgs(xmlJobData));
        }
        #endregion

        void IOBIRView.Show()
        {
            ExecuteShowView();
        }

        void IOBIRView.Hide()
        {
            ExecuteHideView();
        }

        void IOBIRView.JobCreated(string xmlJobData)
        {
            ExecuteJobCreated(xmlJobData);
        }

        void IOBIRView.ReturnBrowsePath(string path)
        {
            ExecuteReturnBrowsePath(path);
        }

        void IOBIRView.LoadAcceptedEULA(bool accepted)
        {
            ExecuteLoadAcceptedEULA(accepted);
        }

        void IOBIRView.PurchaseComplete(string xmlPurchaseData, string xmlEntitlementData)
        {
            ExecutePurchaseComplete(xmlPurchaseData, xmlEntitlementData);
        }

        void IOBIRView.LoadOptions(string xmlOptionsData, string helpBaseURL)
        {
            ExecuteLoadOptions(xmlOptionsData, helpBaseURL);
        }

        void IOBIRView.LoadBillingHistory(string xmlBillingData)
        {
            ExecuteLoadBillingHistory(xmlBillingData);
        }

        void IOBIRView.LoadEntitlement(string xmlEntitlementData)
        {
            ExecuteLoadEntitlement(xmlEntitlementData);
        }

        void IOBIRView.JobSubmitted(string xmlJobData, string xmlEntitlementData)
        {
            ExecuteJobSubmitted(xmlJobData, xmlEntitlementData);
        }

        void IOBIRView.JobUpdated(string xmlJobData)
        {
            ExecuteJobUpdated(xmlJobData);
        }

        void IOBIRView.JobDownloaded(string xmlJobData)
        {
            ExecuteJobDownloaded(xmlJobData);
        }

        void IOBIRView.JobDownloadFailed(string xmlJobData)
        {
            ExecuteJobDownloadFailed(xmlJobData);
        }

        void IOBIRView.DocumentsAvailable(string xmlJobData)
        {
            ExecuteDocumentsAvailable(xmlJobData);
        }

        void IOBIRView.ClientListAvailable(string xmlClientData)
        {
            ExecuteClientListAvailable(xmlClientData);
        }

        void IOBIRView.ClientResolved(string xmlJobData, string matchingClientData)
        {
            ExecuteClientResolved(xmlJobData, matchingClientData);
        }

        void IOBIRView.FirmRegistered()
        {
            ExecuteFirmRegistered();
        }

        void IOBIRView.JobSubmitFailed(string xmlJobData, string failureReason)
        {
            ExecuteJobSubmitFailed(xmlJobData, failureReason);
        }

        void IOBIRView.JobSubmissionPending(string xmlJobData)
        {
            ExecuteJobSubmisionPending(xmlJobData);
        }

        /// <summary>
        /// Unlike the other view methods, this returns what Flex answered, and exceptions from the
        /// call are not caught.
        /// </summary>
        object IOBIRView.HandleUIException(OBIRExceptionType exceptionType, string data)
        {
            return ExecuteHandleUIException(exceptionType, data);
        }

        /// <summary>
        /// Has the same effect as a FlexClose call coming from Flex itself.
        /// </summary>
        void IOBIRView.FlexClose(bool canClose)
        {
            ExecuteFlexClose(canClose);
        }

        void IOBIRView.FlexCloseCommand()
        {
            ExecuteFlexCloseCommand();
        }

        void IOBIRView.SetInfoHint(string infoHint)
        {
            this._ConnectionInfo = infoHint;
        }

        void IOBIRView.WriteWindowConfigurationItems()
        {
            DoWriteWindowConfigurationItems();
        }

        void IOBIRView.ReadWindowConfigurationItems()
        {
            DoReadWindowConfigurationItems();
        }

        bool IOBIRView.FlexLoaded()
        {
            return m_flexLoaded;
        }

        event EventHandler IOBIRView.Closed
        {
            add { this._Closed += value; }
            remove { this._Closed -= value; }
        }

        /// <summary>
        /// Backing delegate for IOBIRView.Closed, raised from OBIRForm_FormClosed.
        /// </summary>
        private event EventHandler _Closed;

        void IOBIRView.StartRefreshTimer()
        { ExecuteStartRefreshTimer(); }

        void IOBIRView.SetDefaultFileSystemFolder(string newFolder)
        {
            ExecuteSetDefaultFileSystemFolder(newFolder);
        }
        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Designer setup; the KeyPreview and the watcher's SynchronizingObject set here are what
        /// OnKeyDown and jobWatcher_Created rely on.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OBIRForm));
            this.m_axFlashPlayer = new AxShockwaveFlashObjects.AxShockwaveFlash();
            this.jobWatcher = new System.IO.FileSystemWatcher();
            this.quickInfoTip = new System.Windows.Forms.ToolTip(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.m_axFlashPlayer)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.jobWatcher)).BeginInit();
            this.SuspendLayout();
            // 
            // m_axFlashPlayer
            // 
            this.m_axFlashPlayer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_axFlashPlayer.Enabled = true;
            this.m_axFlashPlayer.Location = new System.Drawing.Point(0, 0);
            this.m_axFlashPlayer.Name = "m_axFlashPlayer";
            this.m_axFlashPlayer.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("m_axFlashPlayer.OcxState")));
            this.m_axFlashPlayer.Size = new System.Drawing.Size(1016, 741);
            this.m_axFlashPlayer.TabIndex = 0;
            // 
            // jobWatcher
            // 
            this.jobWatcher.EnableRaisingEvents = true;
            this.jobWatcher.SynchronizingObject = this;
            this.jobWatcher.Created += new System.IO.FileSystemEventHandler(this.jobWatcher_Created);
            // 
            // OBIRForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1016, 741);
            this.Controls.Add(this.m_axFlashPlayer);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MinimumSize = new System.Drawing.Size(1024, 768);
            this.Name = "OBIRForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "OBIR App";
            this.Load += new System.EventHandler(this.OnLoad);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.OBIRForm_FormClosed);
            ((System.ComponentModel.ISupportInitialize)(this.m_axFlashPlayer)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.jobWatcher)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        /// <summary>
        /// Call a method in the FlexClient
        /// </summary>
        /// <param name="functionName">Name of the method to call</param>
        /// <param name="arguments">Method call arguments</param>
        private void ExecuteExternalInterfaceCall(string functionName, params object[] arguments)
        {
            // Every exception is discarded, including the one from a null proxy before OnLoad, so
            // a failed or premature call to Flex is silent.
            try
            {
                m_externalInterfaceProxy.Call(functionName, arguments);
            }
            catch (System.Exception)
            {
            }
        }

        #region Client Service Methods
        /// <summary>
        /// Show the form
        /// </summary>
        private void ExecuteShowView()
        {
            Show();
        }

        private void ExecuteHideView()
        {
            Hide();
        }

        private void ExecuteShowView(IWin32Window parent)
        {
            Show(parent);
        }

        private void ExecuteProcessFlexCommand(string request)
        {
            OnExecuteFlexCommand(request);
        }

        private void ExecuteReturnBrowsePath(string path)
        {
            // Browse results are dropped, not queued, while Flex isn't loaded.
            if (m_flexLoaded)
                ExecuteExternalInterfaceCall("OnReturnBrowsePath", path);
        }

        /// <summary>
        /// This call and the loaders below, through ExecuteLoadEntitlement, go out without checking
        /// m_flexLoaded; if Flex can't take them, ExecuteExternalInterfaceCall discards the error.
        /// </summary>
        private void ExecuteSetDefaultFileSystemFolder(string newFolder)
        {
            ExecuteExternalInterfaceCall("OnSetDefaultFileSystemFolder", newFolder);
        }

        private void ExecuteLoadOptions(string xmlOptionsData, string helpBaseURL)
        {
            ExecuteExternalInterfaceCall("OnLoadOptions", xmlOptionsData, helpBaseURL);
        }

        private void ExecutePurchaseComplete(string xmlPurchaseData, string xmlEntitlementData)
        {
            ExecuteExternalInterfaceCall("OnPurchaseComplete", xmlPurchaseData, xmlEntitlementData);
        }

        private void ExecuteLoadAcceptedEULA(bool accepted)
        {
            ExecuteExternalInterfaceCall("OnLoadAcceptedEULA", accepted);
        }

        private void ExecuteLoadBillingHistory(string xmlBillingData)
        {
            ExecuteExternalInterfaceCall("OnLoadBillingHistory", xmlBillingData);
        }

        private void ExecuteLoadEntitlement(string xmlEntitlementData)
        {
            ExecuteExternalInterfaceCall("OnLoadEntitlement", xmlEntitlementData);
        }

        /// <summary>
        /// A new job was created from the context menu
        /// </summary>
        /// <param name="xmlJobData"></param>
        private void ExecuteJobCreated(string xmlJobData)
        {
            // Only job creation is queued for later; the other job notifications below are dropped
            // while Flex isn't loaded.
            if (m_flexLoaded)
                ExecuteExternalInterfaceCall("OnJobCreated", xmlJobData);
            else // Queue it for the startup
                m_jobQueue.Enqueue(xmlJobData);
        }

        private void ExecuteJobSubmitted(string xmlJobData, string xmlEntitlementData)
        {
            if (m_flexLoaded)
            {
                ExecuteExternalInterfaceCall("OnJobSubmitted", xmlJobData, xmlEntitlementData);
            }
        }

        private void ExecuteDocumentsAvailable(string xmlJobData)
        {
            if (m_flexLoaded)
                ExecuteExternalInterfaceCall("OnDocumentsAvailable", xmlJobData);
        }

        private void ExecuteClientListAvailable(string xmlClientData)
        {
            if (m_flexLoaded)
                ExecuteExternalInterfaceCall("OnClientListAvailable", xmlClientData);
        }

        private void ExecuteStartRefreshTimer()
        {
            // Sent with a single empty-string argument.
            if (m_flexLoaded)
                ExecuteExternalInterfaceCall("OnStartRefreshTimer", String.Empty);
        }

        private void ExecuteClientResolved(string xmlJobData, string matchingClientData)
        {
            if (m_flexLoaded)
                ExecuteExternalInterfaceCall("OnClientResolution", xmlJobData, matchingClientData);
        }

        /// <summary>
        /// Entered when Flex calls OnFlexLoaded; from here on the gated calls are sent.
        /// </summary>
        private void ExecuteFlexLoaded()
        {
            m_flexLoaded = true;
            m_axFlashPlayer.Focus();
            // Subclasses the Flash window only if it was found; the old procedure that
            // SetWindowLong returns is what FlashWindowWndProc forwards to.
            if (FindFlashHwnd())
                m_PrevFlashWndProc = OBIRWinAPI.SetWindowLong(m_FlashHwnd, OBIRWinAPI.GWL_WNDPROC,
                                        Marshal.GetFunctionPointerForDelegate(m_NewFlashWndProc));
            // Replays queued jobs in the order they arrived, then empties the queue so none is
            // sent twice.
            if (m_jobQueue.Count > 0)
            {
                foreach (string jobData in m_jobQueue)
                    ExecuteExternalInterfaceCall("OnJobCreated", jobData);
                m_jobQueue.Clear();
            }
        }
        private void ExecuteJobDownloaded(string xmlJobData)
        {
            if (m_flexLoaded)
            {
                ExecuteExternalInterfaceCall("OnJobDownloaded", xmlJobData);
            }
        }
        private void ExecuteJobDownloadFailed(string xmlJobData)
        {
            if (m_flexLoaded)
            {
                ExecuteExternalInterfaceCall("OnJobDownloadFailed", xmlJobData);
            }
        }
        private void ExecuteJobUpdated(string xmlJobData)
        {
            if (m_flexLoaded)
            {
                ExecuteExternalInterfaceCall("OnJobUpdated", xmlJobData);
            }
        }

        /// <summary>
        /// Sent whether or not Flex has loaded.
        /// </summary>
        private void ExecuteFirmRegistered()
        {
            ExecuteExternalInterfaceCall("OnFirmRegistered");
        }

        private void ExecuteJobSubmitFailed(string xmlJobData, string failureReason)
        {
            if (m_flexLoaded)
            {
                // A string[] converts to object[], so it becomes the params array itself and Flex
                // gets two arguments rather than one array.
                string[] args = { xmlJobData, failureReason };
                ExecuteExternalInterfaceCall("OnJobSubmitFailed", args);
            }
        }

        private void ExecuteJobSubmisionPending(string xmlJobData)
        {
            if (m_flexLoaded)
            {
                ExecuteExternalInterfaceCall("OnJobSubmissionPending", xmlJobData);
            }
        }

        private object ExecuteHandleUIException(OBIRExceptionType exceptionType, string data)
        {
            // Flex receives the enum value's name as text, for example
            // "AppConfigSettingAccessFailed", followed by data.
            string excType = exceptionType.ToString();
            return m_externalInterfaceProxy.Call("OnHandleException", excType, data);
        }

        /// <summary>
        /// The Flex client is replyting to an OnClose call.
        /// </summary>
        /// <param name="canClose"></param>
        private void ExecuteFlexClose(bool canClose)
        {
            // Records Flex's reply for OnFormClosing, then posts Close to the message loop so it
            // runs after this call returns, outside the Flex callback and its lock.
            _flexConfirmed = true;
            _flexCloseOK = canClose;

            this.BeginInvoke
            (
                new System.Threading.ThreadStart(delegate()
                {
                    this.Close();
                })
            );
        }

        private void ExecuteFlexCloseCommand()
        {
            // Posts a close without setting _flexConfirmed, so it passes through OnFormClosing
            // like any other. When Flex is loaded and no earlier reply set _flexCloseOK, Flex is
            // asked through OnClosing and this attempt is cancelled.
            this.BeginInvoke
            (
                new System.Threading.ThreadStart(delegate()
                {
                    this.Close();
                })
            );
        }
        #endregion

        #region Monitoring Methods

        /// <summary>
        /// A new job file has been created from the context menu
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void jobWatcher_Created(object sender, FileSystemEventArgs e)
        {
            // Reads and deletes the file and raises CreateJob with its trimmed text, then queues a
            // step that restores a minimized window and brings it forward. An empty or
            // whitespace-only file is deleted and otherwise ignored.
            string xmlJobData = ReadJobData(e.FullPath);
            if ( ! String.IsNullOrEmpty(xmlJobData) )
            {
                OnExecuteCreateJob(xmlJobData);
                BeginInvoke(new System.Threading.ThreadStart (
                    delegate()
                    {
                        if (WindowState == FormWindowState.Minimized)
                        {
                            // Show covers a window hidden through IOBIRView.Hide; WindowState then
                            // takes it out of the minimized state.
                            this.Show();
                            WindowState = FormWindowState.Normal;
                        }
                       Activate();
                       Focus();
                       TopLevel = true;

                       return;
                    }));
            }
        }

        /// <summary>
        /// Safely reads the job creation xml
        /// </summary>
        /// <param name="fileName">name of the xml file to read</param>
        /// <returns>string contain xml file contents</returns>
        private string ReadJobData(string fileName)
        {
            // The writer marks a job file as complete by removing a sibling file of the same name
            // with a .lck extension, so job1.xml pairs with job1.lck; the loop below does not
            // return until that file is gone.
            string lockFileName = Path.ChangeExtension(fileName, ".lck");

            // When the lock file disappears we know we are safe to read the job data
            while (File.Exists(lockFileName))
                ;

            string xmlJobData = String.Empty;
            using (StreamReader reader = new StreamReader(fileName))
            {
                xmlJobData = reader.ReadToEnd();
                reader.Close();
            }
            // Trimming turns whitespace-only content into an empty string, which
            // jobWatcher_Created skips; the file is deleted right after reading, so each one is
            // handed on only once.
            xmlJobData = xmlJobData.Trim();
            File.Delete(fileName);
            return xmlJobData;
        }
        #endregion

        #region Configuration Data Methods

        /// <summary>
        /// Write configuration items for the window
        /// </summary>
        private void DoWriteWindowConfigurationItems()
        {
            try
            {
                // Position comes from Left and Top and size from DesktopBounds; the screen is the
                // one at the top-left corner, and its device name is stored cut at any NUL so that
                // ScreenByDeviceName can match it on the next start.
                Point pt = new Point(Left, Top);
                Screen scrn = Screen.FromPoint(pt);
                Rectangle rect = DesktopBounds;

                string screenDeviceName = ( scrn != null ) ? scrn.DeviceName.Trim() : "OffScreen";
                screenDeviceName = CleanScreenDeviceName(screenDeviceName);

                m_configMgr.WriteConfigurationItem("Window", "Left", pt.X.ToString());
                m_configMgr.WriteConfigurationItem("Window", "Top", pt.Y.ToString());
                m_configMgr.WriteConfigurationItem("Window", "Width", rect.Width.ToString());
                m_configMgr.WriteConfigurationItem("Window", "Height", rect.Height.ToString());
                // Stored as the enum's integer (Normal 0, Minimized 1, Maximized 2), which
                // DoReadWindowConfigurationItems casts back.
                int ws = (int)WindowState;
                m_configMgr.WriteConfigurationItem("Window", "WindowState", ws.ToString());
                m_configMgr.WriteConfigurationItem("Window", "ScreenDeviceName", screenDeviceName);
            }
            catch (Exception ex)
            {
               // Any failure is reported through ExceptionResolver instead of being thrown to the
               // caller.
               ExceptionResolver.ResolveException( new OBIRException(OBIRExceptionType.AppConfigSettingAccessFailed,
                                                        "Unable to save configuration", ex) );
            }
        }

        /// <summary>
        /// Read configuration items for the window and synch
        /// </summary>
        private void DoReadWindowConfigurationItems()
        {
            // Each item is read and parsed on its own, and one that doesn't parse falls back to
            // its default: 0 for position and state, 975 by 630 for size. Convert.ToInt32 throws
            // on an empty string, for one.
            int framePosX=0;
            int framePosY=0;
            int frameWidth=0;
            int frameHeight=0;
            int frameWinState=0;

            try
            {
                try
                {
                    framePosX = Convert.ToInt32(m_configMgr.ReadConfigurationItem("Window", "Left", String.Empty));
                }
                catch (Exception)
                {
                    framePosX = 0;
                }
                try
                {
                    framePosY = Convert.ToInt32(m_configMgr.ReadConfigurationItem("Window", "Top", String.Empty));
                }
                catch (Exception)
                {
                    framePosY = 0;
                }
                try
                {
                    frameWidth = Convert.ToInt32(m_configMgr.ReadConfigurationItem("Window", "Width", String.Empty));
                }
                catch (Exception)
                {
                    frameWidth = 975;
                }
                try
                {
                    frameHeight = Convert.ToInt32(m_configMgr.ReadConfigurationItem("Window", "Height", String.Empty));
                }
                catch (Exception)
                {
                    frameHeight = 630;
                }
                try
                {
                    frameWinState = Convert.ToInt32(m_configMgr.ReadConfigurationItem("Window", "WindowState", String.Empty));
                }
                catch (Exception)
                {
                    frameWinState = 0;
                }
                // Example: a window saved while minimized (1) comes back as Normal (0).
                if (frameWinState == 1)
                    frameWinState = 0;  // Minimized could have happened because of a shutdown

                String screenDeviceName = String.Empty;
                try
                {
                    screenDeviceName = m_configMgr.ReadConfigurationItem("Window", "ScreenDeviceName", String.Empty);
                }
                catch (Exception)
                {
                    screenDeviceName = String.Empty;
                }
                FormWindowState formWinState = (FormWindowState)frameWinState;

                Rectangle frameRect = new Rectangle(framePosX, framePosY, frameWidth, frameHeight);
                Rectangle screenRect;

                // The saved screen chooses the target rectangle. An unknown name uses the primary
                // screen's working area, the primary screen uses its working area, and any other
                // screen uses its full Bounds.
                Screen screen = ScreenByDeviceName(screenDeviceName);
                if (screen == null)
                {
                    screenRect = Screen.PrimaryScreen.WorkingArea;
                    AdjustFormBounds(this, frameRect, screenRect);
                }
                else if (screen.Primary == true)
                {
                    screenRect = screen.WorkingArea;
                    AdjustFormBounds(this, frameRect, screenRect);
                }
                else
                {
                    screenRect = screen.Bounds;
                    AdjustFormBounds(this, frameRect, screenRect);
                }

                // The state is applied only after AdjustFormBounds has set the bounds.
                WindowState = formWinState;
            }
            catch (Exception ex)
            {
                ExceptionResolver.ResolveException( new OBIRException(OBIRExceptionType.AppConfigSettingAccessFailed,
                                                        "Unable to load configuration", ex) );
            }
        }


        /// <summary>
        /// Make sure the main view rectangle is within some screen bounds
        /// </summary>
        /// <param name="form">Form that is being changed</param>
        /// <param name="formRect">What the form rect is currently set to</param>
        /// <param name="screenRect">The screen rectangle to check against</param>
        private void AdjustFormBounds(Form form, Rectangle formRect, Rectangle screenRect)
        {
            try
            {
                // The working copies start as the saved rectangle; each check below changes only
                // its own edge, and form.Bounds is set once at the end. Example on a single screen
                // with working area 0,0,1920,1040: the saved rectangle 100,900,800,600 overhangs
                // the bottom, so top becomes 1040 - 600 = 440 and the result is 100,440,800,600.
                int top = formRect.Top;
                int left = formRect.Left;
                int width = formRect.Width;
                int height = formRect.Height;

                // Example with one monitor: a saved left of -50 against a screen left of 0 is out
                // of bounds, so left becomes 0, and because 800 fits in 1920 the width is kept.
                bool leftIsOutOfBounds = IsLeftOutOfBounds(formRect.Left, screenRect.Left);

                if (screenRect.Contains(formRect))
                {    
                    // Great!  The form rect is within the visible screen rect
                    form.Bounds = formRect;
                    return;
                    // There is no need to go any further
                }
                else if ( leftIsOutOfBounds )
                {
                    // Move the form back into range horizontally
                    left = screenRect.Left;

                    // If the width overlaps to the right, then shring it
                    if (left + formRect.Width > screenRect.Width)
                        width = screenRect.Width;
                }

                // Now check Top
                if (formRect.Top < screenRect.Top)
                {
                    // Change the height
                    top = screenRect.Top;  
                    // Top is pulled up to the screen top, and height is cut to the screen height
                    // only when the saved height would overhang it.
                    if ( top + formRect.Height > screenRect.Height )
                        height = screenRect.Height;
                }

                // Right, check X outside of bounds
                if (formRect.Right > screenRect.Right)
                {
                    // Calculate the whether this form is actually within the next screen to the left
                    Screen newScreen;
                    // The right edge overhangs. If another screen qualifies, the form either
                    // slides back or moves onto that screen, depending on where most of its width
                    // lies; otherwise it slides left until its right edge meets the screen's right
                    // edge, keeping the saved width.
                    if ( IsScreenToTheLeftOf(screenRect, out newScreen) )
                    {
                        // I had an issue where the window was too big to fit over
                        // two screens.  If it is within a certain range then let 
                        // the window scoot over and stay within the new screen.  If 
                        // its normally too big to fit, then keep going with the 
                        // method using Alt+Tab to show the app.
                        int retainedWidthInNewScreen = newScreen.Bounds.Left - formRect.Left;
                        // retainedWidthInNewScreen is how far the form's left edge sits before the
                        // other screen's left edge. Example: form left 1500, width 800, other
                        // screen starting at 1920: 420 beats 380, so with screenRect ending at
                        // 1920 the form slides back to left 1920 - 800 = 1120.
                        if(retainedWidthInNewScreen > ( formRect.Width - retainedWidthInNewScreen))
                        {
                                left = screenRect.Right-formRect.Width;
                        }
                        else
                        {
                            // Yep it is.
                            // Now determine whether the width will fit properly
                            // In the previous screen
                            left = newScreen.WorkingArea.Left;

                            // Note that this could make it so we can't hit the chrome anymore.  
                            // That's OK we'll handle this below.
                            screenRect = newScreen.WorkingArea;
                            // From here on screenRect is the other screen's working area, so the
                            // later left and bottom checks use it.
                            if (left + formRect.Width > screenRect.Right)
                                width = screenRect.Width;
                            // Hot damn can that be right?
                        }
                    }
                    else
                    {
                        // No?!  Then just move it to the left.
                        left = screenRect.Right-formRect.Width;
                    }

                    // System defaults carry thru until a screen is closed in Windows Xp.  
                    // Here I'm checking that if the left position is still out of screen 
                    // bounds, then put it back in
                    if (IsLeftOutOfBounds(left, screenRect.Left))
                    {
                        // If the new left still fails IsLeftOutOfBounds, the form is pinned to the
                        // screen's left and given the full screen width.
                        left = screenRect.Left;
                        width = screenRect.Width;
                    }
                }

                if (formRect.Bottom > screenRect.Bottom)
                {
                    // Change the height
                    top = screenRect.Bottom - formRect.Height;
                    // If the form is taller than the screen, aligning its bottom would push the
                    // top off the screen, so it is pinned to the top and given the full height.
                    if(top < screenRect.Top)
                    {
                        top = screenRect.Top;
                        height = screenRect.Height;
                    }
                }

                form.Bounds = new Rectangle(left, top, width, height);
                return;
            }
            catch (Exception ex)
            {
                ExceptionResolver.ResolveException(new OBIRException(OBIRExceptionType.AppConfigSettingAccessFailed,
                                                        "Unable to adjust form bounds", ex));
            }
        } // AdjustFormBounds

        /// <summary>
        /// With one monitor, out of bounds means left of the screen's left edge. With several, a
        /// screen at 0 still uses a below-zero test, but for other screens a non-negative left
        /// counts as out only when it lies right of the screen's left edge. Example: two monitors
        /// and a screen left of 1920: a form left of 2000 is out, 1920 is not, and -100 is out.
        /// </summary>
        private static bool IsLeftOutOfBounds(int formRectLeft, int screenRectLeft)
        {
            int numDesktops = SystemInformation.MonitorCount;
            bool retValue = false;

            if (numDesktops > 1)
            {
                if (screenRectLeft == 0)
                {
                    retValue = (formRectLeft < 0);
                }
                else
                {
                    if (formRectLeft >= 0)
                        retValue = formRectLeft > screenRectLeft;
                    else
                        retValue = formRectLeft < screenRectLeft;
                }
            }
            else
                retValue = formRectLeft < screenRectLeft;

            return retValue;
        } // IsLeftOutOfBounds

        /// <summary>
        /// Some Monitors in Windows XP report a non-zero left bounds, and so taskbar centering for 
        /// App in non-default coordinates has to account for that. It is ok if the taskbar is on the 
        /// same monitor as the App, but not if the App is on another monitor. Multiple monitors messes
        /// with our window positioning logic, eg. windows on one monitor can span positive and negative 
        /// coordinates
        /// </summary>
        /// <param name="screenRect"></param>
        /// <param name="screenLeft"></param>
        private static bool IsScreenToTheLeftOf(Rectangle screenRect, out Screen screenLeft)
        {
            // Only with more than one monitor, returns the first screen in AllScreens order that
            // starts at or before screenRect's right edge, doesn't end at that same edge, and
            // starts at or after screenRect's left edge. Example: with screens 0..1920 and
            // 1920..3840 and screenRect the first, the first fails because it ends at 1920, so the
            // second is returned.
            int winRight = screenRect.Right;
            int monLeft = screenRect.Left;
            screenLeft = null;

            if (SystemInformation.MonitorCount > 1)
            {
                foreach (Screen item in Screen.AllScreens)
                {
                    if (winRight >= item.Bounds.Left)
                        if (winRight != item.Bounds.Right)
                            if (item.Bounds.Left >= monLeft)
                            {
                                screenLeft = item;
                                return true;
                            }
                }
            }
            return false;
        }

        /// <summary>
        /// Compares each screen's NUL-trimmed device name with the saved one; it returns null when
        /// no attached screen matches, which sends DoReadWindowConfigurationItems to the primary
        /// screen.
        /// </summary>
        private Screen ScreenByDeviceName(string deviceName)
        {
            string osDevName = String.Empty;
            foreach (Screen screen in Screen.AllScreens)
            {
                osDevName = CleanScreenDeviceName(screen.DeviceName);
                if (osDevName.CompareTo(deviceName) == 0)
                    return screen;
            }
            return null;
        } // ScreenByDeviceName

        private string CleanScreenDeviceName(string deviceName)
        {
            // Keeps only the text before the first NUL character, so "ABC\0xyz" becomes "ABC"; a
            // name without a NUL is returned as is.
            int ndx = deviceName.IndexOf('\0');
            if (ndx > -1)
                return deviceName.Substring(0, ndx);
            return deviceName;
        }

        #endregion
    }
}
