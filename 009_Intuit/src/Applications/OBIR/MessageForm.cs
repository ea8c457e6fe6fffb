/*
 * Shows a modal message dialog with up to three standard buttons, a system icon, an optional link
 * and a collapsible exception report. The static Execute methods build the form, store the button
 * set, icon and link URL in fields, fill the report from an exception, then block in ShowDialog.
 * On Load the buttons are laid out and centred from those fields and the report is collapsed. Each
 * button's Click sets the form's DialogResult and closes it, and Execute returns that value.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using Intuit.Applications.OBIR.API;

namespace Intuit.Applications.OBIR
{
	/// <summary>
	/// Use: MessageForm.Execute(). Replacement for MessageBox adds additional Link and exception-detail expansion.
	/// </summary>
	public class MessageForm : Form
	{	
		#region Static Helper Functions

		/// <summary>
		/// Execute MessageForm.
		/// </summary>
		public static DialogResult Execute(Exception ex, string message, MessageBoxIcon messageIcon, MessageBoxButtons buttons)
		{
			// Empty caption and URL: the link label's TextChanged handler then hides it, and a
			// click would do nothing anyway.
			return Execute(ex, message, messageIcon, buttons, string.Empty, string.Empty);
		}

		/// <summary>
		/// Execute MessageForm.
		/// </summary>
		public static DialogResult Execute(Exception ex, string message, MessageBoxIcon messageIcon, MessageBoxButtons buttons, string linkCaption, string linkUrl)
		{
			MessageForm dlg = new MessageForm();
			dlg.Text = "Document eSort";

			dlg.lblMessage.Text = message;
			dlg._LinkUrl = linkUrl;
			dlg.lblLink.Text = linkCaption;

			// These fields are only read later, in the Load handler and the icon panel's Paint, so
			// they must be set before ShowDialog.
			dlg._MessageIcon = messageIcon;
			dlg._Buttons = buttons;	

			// always allow details for Error messages
			dlg.btnDetails.Visible = (messageIcon == MessageBoxIcon.Hand || ex != null);
			if (ex != null)
			{
				ExceptionFormatter exf = new ExceptionFormatter();
				dlg.textExceptionReport.Text = exf.GetMessage(ex).Trim();
			}
			
			// Returns the DialogResult set by button_Click; closing the modal form through its
			// close box instead yields Cancel.
			return dlg.ShowDialog();
		}

		#endregion

		#region Constructor

		public MessageForm()
		{
			InitializeComponent();
		}

		#endregion

		#region Expand Controls

		/// <summary>
		/// Buttons are shown in a specific layout/size.
		/// </summary>
		private void InitButtons()
		{	
			// Hiding all three first keeps only the chosen set visible, and every case fills from
			// button1 upward, so the visible buttons are always a leading run.
			button1.Visible = false;
			button2.Visible = false;
			button3.Visible = false;

			switch (_Buttons)
			{
				case MessageBoxButtons.OKCancel:
					button1.Text = "&Ok";
					button1.Visible = true;
					button1.DialogResult = DialogResult.OK;
					button2.Text = "&Cancel";
					button2.Visible = true;
					button2.DialogResult = DialogResult.Cancel;
					break;
				case MessageBoxButtons.RetryCancel:
					button1.Text = "&Retry";
					button1.Visible = true;
					button1.DialogResult = DialogResult.Retry;
					button2.Text = "&Cancel";
					button2.Visible = true;
					button2.DialogResult = DialogResult.Cancel;
					break;
				case MessageBoxButtons.YesNo:
					button1.Text = "&Yes";
					button1.Visible = true;
					button1.DialogResult = DialogResult.Yes;
					button2.Text = "&No";
					button2.Visible = true;
					button2.DialogResult = DialogResult.No;
					break;
				case MessageBoxButtons.YesNoCancel:
					button1.Text = "&Yes";
					button1.Visible = true;
					button1.DialogResult = DialogResult.Yes;
					button2.Text = "&No";
					button2.Visible = true;
					button2.DialogResult = DialogResult.No;
					button3.Text = "&Cancel";
					button3.Visible = true;
					button3.DialogResult = DialogResult.Cancel;
					break;
				case MessageBoxButtons.AbortRetryIgnore:
					button1.Text = "&Abort";
					button1.Visible = true;
					button1.DialogResult = DialogResult.Abort;
					button2.Text = "&Retry";
					button2.Visible = true;
					button2.DialogResult = DialogResult.Retry;
					button3.Text = "&Ignore";
					button3.Visible = true;
					button3.DialogResult = DialogResult.Ignore;
					break;

				// default: "OK"
				default:
					// MessageBoxButtons.OK and any value not listed above fall here, giving a
					// single OK button.
					button1.Text = "&Ok";
					button1.DialogResult = DialogResult.OK;
					button1.Visible = true;
					break;
			}

			// visible buttons will need to shift to center
			ExecuteCenterButtons();
		}

		/// <summary>
		/// New buttons can appear w/o being passed in the constructor.
		/// </summary>
		private void ExecuteCenterButtons()
		{
			int iVisibleCount = 0;
			Control[] buttons = new Control[3] {button1, button2, button3};
			for (int i = 0; i < buttons.Length; i++)
			{
				if (buttons[i].Visible)
				{
					iVisibleCount++;
				}
			}

			// determine starting pixel of centerpoint strip of buttons
			int iButtonWidths = button1.Width * iVisibleCount + ((iVisibleCount - 1) * 8);
			// The strip width assumes every button is as wide as button1, with 8-pixel gaps: three
			// 75-pixel buttons give 3*75 + 2*8 = 241, so start = Width/2 - 120 (integer division),
			// and one button gives Width/2 - 37.
			int start = this.Width/2 - iButtonWidths/2;
			// Only the first iVisibleCount slots are walked, which relies on the visible buttons being a
			// prefix of button1..button3, as InitButtons always makes them.
			for (int i = 0; i < iVisibleCount; i++)
			{
				if (buttons[i].Visible)
				{
					buttons[i].Left = start;
					start = start + buttons[i].Width + 8;
				}
			}
		}

		/// <summary>
		/// Expand/Collapse the exception reporting details.
		/// </summary>
		private void ExecuteExpandControls(bool expand)
		{
			// what dimensions?
			if (!expand)
			{
				// lock our minimum size
				this.MinimumSize = new Size(cCollapsedWidth, cCollapsedHeight);
			}

			// fix height (we can stretch exception text area)
			this.Height = (expand) ? cExpandedHeight : cCollapsedHeight;

			// update button text
			btnDetails.Text = string.Format("Details {0}", ((expand) ? "<<" : ">>"));

			// update controls
			btnCopyToClipboard.Visible = expand;
			// btnDetails_Click reads the caption set just above: "Details >>" marks the collapsed
			// state, so the next click expands, and "Details <<" collapses.
			textExceptionReport.Visible = expand;	

			// change to view (set anchoring and set size-grip pixels)
			if (textExceptionReport.Visible)
			{
				// Width is reset to cCollapsedWidth in both branches, so toggling changes only the
				// height; while expanded the report is anchored on all sides so it grows with the
				// form.
				this.Width = cCollapsedWidth;
				textExceptionReport.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			}
			else
			{
				this.Width = cCollapsedWidth;
			}
		}

		#endregion

		#region UI Events

		/// <summary>
		/// Draw the exception/exclamation icon.
		/// </summary>
		private void ImagePanel_Paint(object sender, PaintEventArgs e)
		{
			if (_MessageIcon == MessageBoxIcon.None)
			{
				return;
			}

			// draw output icon of exception, question, etc.
			Icon icon = null;
			// Exclamation, Hand, Asterisk and Question map to system icons (Warning, Error and
			// Information share these enum values); any other value draws nothing.
			switch (_MessageIcon)
			{
				case MessageBoxIcon.Exclamation:
					icon = SystemIcons.Warning; break;
				case MessageBoxIcon.Hand:
					icon = SystemIcons.Error; break;
				case MessageBoxIcon.Asterisk:
					icon = SystemIcons.Information; break;
				case MessageBoxIcon.Question:
					icon = SystemIcons.Question; break;
				default:
					return;
			}

			// draw icon on client rectangle, (inflate for padding)
			using (Graphics graphics = e.Graphics)
			{
				Rectangle rect = e.ClipRectangle;
				// Inflating by -8 shrinks each side by 8 pixels, e.g. a 65x65 clip area becomes
				// 49x49 at offset 8, leaving padding around the icon.
				rect.Inflate(-8, -8);
				graphics.DrawIcon(icon, rect);
			}
		}

		/// <summary>
		/// Open Link to see more info...typically the SOLN#.
		/// </summary>
		private void lblLink_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			if (string.IsNullOrEmpty(_LinkUrl))
			{

				return;
			}

			InternetExplorer.OpenURL(_LinkUrl);
		}

		/// <summary>
		/// Hide the label if no text is set.
		/// </summary>
		private void lblLink_TextChanged(object sender, System.EventArgs e)
		{
			// Runs whenever Execute assigns the caption, so an empty caption hides the link.
			lblLink.Visible = !string.IsNullOrEmpty(lblLink.Text);
		}

		/// <summary>
		/// Allow the button to set the modal dialog result.
		/// </summary>
		private void button_Click(object sender, System.EventArgs e)
		{
			// Each visible button's DialogResult was set in InitButtons; closing the modal form
			// ends ShowDialog, which hands that value back to Execute.
			this.DialogResult = (sender as Button).DialogResult;
			this.Close();
		}

		/// <summary>
		/// Copy the exception reporting details to the Clipboard.
		/// </summary>
		private void btnCopyToClipboard_Click(object sender, System.EventArgs e)
		{
			textExceptionReport.SelectAll();
			textExceptionReport.Copy();
		}

		/// <summary>
		/// Open/Close exception-reporting details.
		/// </summary>
		private void btnDetails_Click(object sender, System.EventArgs e)
		{
			// determine desired state from button caption
			ExecuteExpandControls(btnDetails.Text.CompareTo("Details >>") == 0);
		}

		#endregion

		#region Form Events

		private void MessageForm_Load(object sender, System.EventArgs e)
		{
			// Buttons are laid out before the collapse step resizes the form; both read fields
			// that Execute set before ShowDialog.
			InitButtons();
			ExecuteExpandControls(false);
		}
		
		/// <summary>
		/// Force form focus
		/// </summary>
		void OnFormShown(object sender, System.EventArgs e)
		{
			this.WindowState = FormWindowState.Normal;
			this.Activate();
			this.Focus();
			this.TopLevel = true;
		}

		#endregion

		#region Dispose Logic

		protected override void Dispose( bool disposing )
		{
			if ( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#endregion

		#region Component Designer Code
		
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.Button button1;
		private System.Windows.Forms.Label lblMessage;
		private System.Windows.Forms.Panel imagePanel;
		private System.Windows.Forms.LinkLabel lblLink;
		private System.Windows.Forms.Label labelReportTitle;
		private System.Windows.Forms.TextBox textExceptionReport;
		private System.Windows.Forms.Button btnCopyToClipboard;
		private System.Windows.Forms.Button btnDetails;
		private System.Windows.Forms.Button button2;
		private System.Windows.Forms.Button button3;

		/// <summary>
		/// Defaults when the form is built without Execute: no icon, a single OK button and no link
		/// target.
		/// </summary>
		private MessageBoxIcon _MessageIcon = MessageBoxIcon.None;
		private MessageBoxButtons _Buttons = MessageBoxButtons.OK;
		private string _LinkUrl = string.Empty;

		/// <summary>
		/// The collapsed size is also the minimum size locked on each collapse, and the width used
		/// in both states.
		/// </summary>
		private const int cCollapsedWidth = 496;
		private const int cCollapsedHeight = 160;

		// make exception text box small enough to allow anchoring window to expand bigger
		private const int cExpandedHeight = 447;

		/// <summary>
		/// Designer layout: all three numbered buttons share button_Click, and InitButtons replaces
		/// their designer DialogResult of OK for each button it shows.
		/// </summary>
		private void InitializeComponent()
		{
			this.button1 = new System.Windows.Forms.Button();
			this.lblMessage = new System.Windows.Forms.Label();
			this.imagePanel = new System.Windows.Forms.Panel();
			this.lblLink = new System.Windows.Forms.LinkLabel();
			this.labelReportTitle = new System.Windows.Forms.Label();
			this.textExceptionReport = new System.Windows.Forms.TextBox();
			this.btnCopyToClipboard = new System.Windows.Forms.Button();
			this.btnDetails = new System.Windows.Forms.Button();
			this.button2 = new System.Windows.Forms.Button();
			this.button3 = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// button1
			// 
			this.button1.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.button1.Location = new System.Drawing.Point(114, 100);
			this.button1.Name = "button1";
			this.button1.Size = new System.Drawing.Size(75, 23);
			this.button1.TabIndex = 0;
			this.button1.Text = "Button1";
			this.button1.UseVisualStyleBackColor = true;
			this.button1.Click += new System.EventHandler(this.button_Click);
			// 
			// lblMessage
			// 
			this.lblMessage.Location = new System.Drawing.Point(108, 9);
			this.lblMessage.Margin = new System.Windows.Forms.Padding(0);
			this.lblMessage.Name = "lblMessage";
			this.lblMessage.Padding = new System.Windows.Forms.Padding(4);
			this.lblMessage.Size = new System.Drawing.Size(335, 65);
			this.lblMessage.TabIndex = 1;
			this.lblMessage.Text = "User Message";
			// 
			// imagePanel
			// 
			this.imagePanel.Location = new System.Drawing.Point(12, 9);
			this.imagePanel.Name = "imagePanel";
			this.imagePanel.Size = new System.Drawing.Size(65, 65);
			this.imagePanel.TabIndex = 2;
			this.imagePanel.Paint += new System.Windows.Forms.PaintEventHandler(this.ImagePanel_Paint);
			// 
			// lblLink
			// 
			this.lblLink.Location = new System.Drawing.Point(108, 74);
			this.lblLink.Margin = new System.Windows.Forms.Padding(0);
			this.lblLink.Name = "lblLink";
			this.lblLink.Size = new System.Drawing.Size(335, 20);
			this.lblLink.TabIndex = 3;
			this.lblLink.TabStop = true;
			this.lblLink.Text = "Special Link";
			this.lblLink.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.lblLink.TextChanged += new System.EventHandler(this.lblLink_TextChanged);
			this.lblLink.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lblLink_LinkClicked);
			// 
			// labelReportTitle
			// 
			this.labelReportTitle.AutoSize = true;
			this.labelReportTitle.Location = new System.Drawing.Point(12, 134);
			this.labelReportTitle.Name = "labelReportTitle";
			this.labelReportTitle.Size = new System.Drawing.Size(211, 13);
			this.labelReportTitle.TabIndex = 16;
			this.labelReportTitle.Text = "Detail Summary of your encountereed error:";
			// 
			// textExceptionReport
			// 
			this.textExceptionReport.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.textExceptionReport.BackColor = System.Drawing.SystemColors.Window;
			this.textExceptionReport.Font = new System.Drawing.Font("Courier New", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.textExceptionReport.HideSelection = false;
			this.textExceptionReport.Location = new System.Drawing.Point(12, 150);
			this.textExceptionReport.Multiline = true;
			this.textExceptionReport.Name = "textExceptionReport";
			this.textExceptionReport.ReadOnly = true;
			this.textExceptionReport.ScrollBars = System.Windows.Forms.ScrollBars.Both;
			this.textExceptionReport.Size = new System.Drawing.Size(447, 204);
			this.textExceptionReport.TabIndex = 15;
			// 
			// btnCopyToClipboard
			// 
			this.btnCopyToClipboard.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
			this.btnCopyToClipboard.Location = new System.Drawing.Point(12, 362);
			this.btnCopyToClipboard.Name = "btnCopyToClipboard";
			this.btnCopyToClipboard.Size = new System.Drawing.Size(110, 23);
			this.btnCopyToClipboard.TabIndex = 17;
			this.btnCopyToClipboard.Text = "Copy to clipboard";
			this.btnCopyToClipboard.UseVisualStyleBackColor = true;
			this.btnCopyToClipboard.Click += new System.EventHandler(this.btnCopyToClipboard_Click);
			// 
			// btnDetails
			// 
			this.btnDetails.Location = new System.Drawing.Point(381, 100);
			this.btnDetails.Name = "btnDetails";
			this.btnDetails.Size = new System.Drawing.Size(75, 23);
			this.btnDetails.TabIndex = 18;
			this.btnDetails.Text = "Details >>";
			this.btnDetails.Click += new System.EventHandler(this.btnDetails_Click);
			// 
			// button2
			// 
			this.button2.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.button2.Location = new System.Drawing.Point(195, 100);
			this.button2.Name = "button2";
			this.button2.Size = new System.Drawing.Size(75, 23);
			this.button2.TabIndex = 19;
			this.button2.Text = "Button2";
			this.button2.UseVisualStyleBackColor = true;
			this.button2.Click += new System.EventHandler(this.button_Click);
			// 
			// button3
			// 
			this.button3.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.button3.Location = new System.Drawing.Point(276, 100);
			this.button3.Name = "button3";
			this.button3.Size = new System.Drawing.Size(75, 23);
			this.button3.TabIndex = 20;
			this.button3.Text = "Button3";
			this.button3.UseVisualStyleBackColor = true;
			this.button3.Click += new System.EventHandler(this.button_Click);
			// 
			// MessageForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(471, 397);
			this.Controls.Add(this.button3);
			this.Controls.Add(this.button2);
			this.Controls.Add(this.btnDetails);
			this.Controls.Add(this.btnCopyToClipboard);
			this.Controls.Add(this.labelReportTitle);
			this.Controls.Add(this.textExceptionReport);
			this.Controls.Add(this.lblLink);
			this.Controls.Add(this.imagePanel);
			this.Controls.Add(this.lblMessage);
			this.Controls.Add(this.button1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "MessageForm";
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Load += new System.EventHandler(this.MessageForm_Load);
			this.Shown += new System.EventHandler(this.OnFormShown);
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
	}
}
