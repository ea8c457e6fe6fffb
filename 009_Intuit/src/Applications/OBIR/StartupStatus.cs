/*
 * Shows a small "please wait" window with an animated progress bar while the application starts.
 * Every public call goes through static methods that forward to one lazily created instance. Start
 * shows the form, Update changes its message and shows it again, End closes it asynchronously
 * through the form's message queue, and Close closes it directly. Once the form has closed, its
 * field is null, so Update, End and InvokeOnMainThread do nothing until Start builds a new form.
 * The message-box helpers show a modal box and then end the status form.
 */
using System;
using System.Windows.Forms;

namespace Intuit.Applications.OBIR
{
    /// <summary>
    /// The startup status class is a singleton because only one instance
    /// of the startup form can exist at any given time.  It can also be accessed
    /// from multiple threads.  This class provides the main tool for creating,
    /// displaying, updating and closing the Startup status form for the OBIR 
    /// application.
    /// </summary>
    internal sealed class StartupStatus
    {
        /// <summary>
        /// Created the first time Instance is read and never replaced afterwards.
        /// </summary>
        private static StartupStatus _Instance = null;
        /// <summary>
        /// Null after DoClose. DoStart builds a new form when it finds this null.
        /// </summary>
        private StartUpStatusForm _StatusForm = null;
        private StartupStatus()
        {
            _StatusForm = new StartUpStatusForm();
        }
        private static StartupStatus Instance
        {
            get
            {
                if (_Instance == null)
                {
                    _Instance = new StartupStatus();
                }
                return _Instance;
            }
        }
        /// <summary>
        /// Builds a new form if the last one was closed, then shows it. DoEvents lets the form
        /// paint before the caller goes back to its own blocking startup work.
        /// </summary>
        private void DoStart()
        {
            if (_StatusForm == null)
            {
                _StatusForm = new StartUpStatusForm();
            }
            _StatusForm.Show();
            Application.DoEvents();
        }
        /// <summary>
        /// BeginInvoke queues the close on the thread that owns the form and returns at once. The
        /// form needs a window handle for this, so it must have been shown by Start first.
        /// </summary>
        private void DoEnd()
        {
            if(_StatusForm == null)
            {
                return;
            }
            _StatusForm.BeginInvoke(new System.Threading.ThreadStart(delegate()
            {
                DoClose();
                Application.DoEvents();
            }));
        }
        /// <summary>
        /// Dropping the reference makes the next Start create a fresh form. This must run on the
        /// form's own thread, and End arranges that through BeginInvoke.
        /// </summary>
        private void DoClose()
        {
            _StatusForm.Close();
            _StatusForm = null;
        }
        /// <summary>
        /// Does nothing after the form has closed. Otherwise it sets the text and calls DoStart,
        /// which shows the form again if it was hidden.
        /// </summary>
        private void DoUpdate(string message)
        {
            if (_StatusForm == null)
            {
                return;
            }
            _StatusForm.StatusMessage = message;
            DoStart();
            Application.DoEvents();
        }
        public static void Start()
        {
            Instance.DoStart();
        }
        public static void End()
        {
            Instance.DoEnd();
        }
        public static void Close()
        {
            Instance.DoClose();
        }
        public static void Update(string message)
        {
            Instance.DoUpdate(message);
        }
        /// <summary>
        /// The message box blocks until the user dismisses it, and only then does the status form
        /// close. For example, a subTitle of "Error" gives the caption "Document eSort Error".
        /// </summary>
        public static void InformationMessage(string subTitle, string message)
        {
            MessageBox.Show(message, "Document eSort " + subTitle, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            Instance.DoEnd();
        }
        /// <summary>
        /// Returns true only when the user clicks Retry. The status form is ended whatever the
        /// answer.
        /// </summary>
        public static bool QueryRetryMessage(string subTitle, string message)
        {
            bool response = MessageBox.Show(message, "Document eSort " + subTitle, MessageBoxButtons.RetryCancel, MessageBoxIcon.Asterisk) == DialogResult.Retry;
            Instance.DoEnd();
            return response;
        }
        /// <summary>
        /// Posts the delegate to the status form's thread. It is silently dropped when no form
        /// exists. BeginInvoke passes no arguments here, so the delegate must take none.
        /// </summary>
        public static void InvokeOnMainThread(Delegate method)
        {
            if (Instance._StatusForm == null)
            {
                return;
            }
            Instance._StatusForm.BeginInvoke(method);
        }
    }
    /// <summary>
    /// The startup status form is a standard look for a OBIR startup related
    /// status form.
    /// </summary>
    public class StartUpStatusForm : Form
    {
        private System.ComponentModel.IContainer components = null;
        private ProgressBar progressBar;
        private Label lblStatusMessage;
        private Label lbWaitMessage;

        /// <summary>
        /// Replaces the text set in the designer with the window title and the first message,
        /// "Connecting...".
        /// </summary>
        public StartUpStatusForm()
        {
            InitializeComponent();
            
            this.Text = "Document eSort";
            this.StatusMessage = "Connecting...";
        }
        public string StatusMessage
        {
            get
            {
                return this.lblStatusMessage.Text;
            }
            // Invalidate(true) followed by Update repaints the form and its child controls right
            // away. A plain assignment could stay unpainted while the caller keeps the UI thread
            // busy.
            set
            {
                this.lblStatusMessage.Text = value;
                this.Invalidate(true);
                this.Update();
            }
        }
        private void StartUpStatusForm_Load(object sender, EventArgs e)
        {
            this.progressBar.Show();
        }
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Lays out the form. The Marquee style animates the bar without needing a progress value.
        /// With no control box and no taskbar entry, the user cannot close the window, so only the
        /// code closes it.
        /// </summary>
        private void InitializeComponent()
        {
            this.progressBar = new ProgressBar();
            this.lblStatusMessage = new Label();
            this.lbWaitMessage = new Label();
            this.SuspendLayout();
            // 
            // progressBar
            // 
            this.progressBar.BackColor = System.Drawing.SystemColors.Control;
            this.progressBar.Location = new System.Drawing.Point(26, 71);
            this.progressBar.MarqueeAnimationSpeed = 50;
            this.progressBar.Name = "progressBar";
            this.progressBar.Size = new System.Drawing.Size(351, 18);
            this.progressBar.Style = ProgressBarStyle.Marquee;
            this.progressBar.TabIndex = 1;
            // 
            // lblStatusMessage
            // 
            this.lblStatusMessage.AutoSize = true;
            this.lblStatusMessage.Location = new System.Drawing.Point(23, 41);
            this.lblStatusMessage.Name = "lblStatusMessage";
            this.lblStatusMessage.Size = new System.Drawing.Size(127, 13);
            this.lblStatusMessage.TabIndex = 2;
            this.lblStatusMessage.Text = "Status Text set at runtime";
            // 
            // lbWaitMessage
            // 
            this.lbWaitMessage.AutoSize = true;
            this.lbWaitMessage.Location = new System.Drawing.Point(23, 9);
            this.lbWaitMessage.Name = "lbWaitMessage";
            this.lbWaitMessage.Size = new System.Drawing.Size(73, 13);
            this.lbWaitMessage.TabIndex = 3;
            this.lbWaitMessage.Text = "Please Wait...";
            // 
            // StartUpStatusForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(402, 105);
            this.ControlBox = false;
            this.Controls.Add(this.lbWaitMessage);
            this.Controls.Add(this.lblStatusMessage);
            this.Controls.Add(this.progressBar);
            this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            this.Name = "StartUpStatusForm";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Load += new EventHandler(this.StartUpStatusForm_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
