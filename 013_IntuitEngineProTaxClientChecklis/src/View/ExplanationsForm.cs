/*
 * Shows a dialog whose body is an HTML fragment edited in a hosted web browser control, with OK
 * and Cancel buttons. The browser is built in code after the designer controls. On Load it goes
 * quietly to a blank page, makes this form its UI handler, writes an embedded HTML page, and
 * replaces the body with the stored fragment plus a hidden element. The html property must be set
 * before the form loads, and reading it afterwards returns the body's current markup. The UI
 * handler methods keep the browser's default behaviour except for dialog-style hosting, no context
 * menu, and blocking of F5, Ctrl+N and Ctrl+P.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using MsHtmHstInterop;
using AxSHDocVw;
using System.Runtime.InteropServices;
using System.IO;
using System.Reflection;
using ProTaxClientChecklistOneOne;

namespace Intuit.Engine.ProTaxClientChecklist.View
{
    public class ExplanationsForm : System.Windows.Forms.Form, MsHtmHstInterop.IDocHostUIHandler
	{
		private System.Windows.Forms.Button btnOK;
		private System.Windows.Forms.Button btnCancel;
		/// <summary>
		/// Created in initBrowser rather than in the designer method.
		/// </summary>
		internal AxSHDocVw.AxWebBrowser AxWebBrowser;

		private System.ComponentModel.Container components = null;

		public ExplanationsForm()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			// Runs after InitializeComponent, so the Resize handler is already wired when
			// initBrowser raises OnResize.
			initBrowser();
			// Items dropped onto the browser are not accepted as navigation targets.
			AxWebBrowser.RegisterAsDropTarget = false;
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(Intuit.Engine.ProTaxClientChecklist.View.ExplanationsForm));
			this.btnCancel = new System.Windows.Forms.Button();
			this.btnOK = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// btnCancel
			// 
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(568, 312);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(64, 24);
			this.btnCancel.TabIndex = 0;
			this.btnCancel.Text = "&Cancel";
			// 
			// btnOK
			// 
			this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btnOK.Location = new System.Drawing.Point(496, 312);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(64, 24);
			this.btnOK.TabIndex = 1;
			this.btnOK.Text = "&OK";
			// 
			// ExplanationsForm
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(642, 342);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.btnCancel);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MaximumSize = new System.Drawing.Size(650, 9999);
			this.MinimizeBox = false;
			this.MinimumSize = new System.Drawing.Size(650, 376);
			this.Name = "ExplanationsForm";
			this.ShowInTaskbar = false;
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Modify All Tax Document Explanations";
			this.Resize += new System.EventHandler(this.ExplanationsForm_Resize);
			this.Load += new System.EventHandler(this.ExplanationsForm_Load);
			this.ResumeLayout(false);

		}
		#endregion

		private void initBrowser()
		{
			this.AxWebBrowser = new AxSHDocVw.AxWebBrowser();
			this.AxWebBrowser.BeginInit();
            (this.AxWebBrowser as System.Windows.Forms.Control).Parent = this;
			this.AxWebBrowser.Enabled = true;
            (this.AxWebBrowser as System.Windows.Forms.Control).TabIndex = 0;
			this.AxWebBrowser.Location = new System.Drawing.Point(10,10);
			this.AxWebBrowser.Size = new System.Drawing.Size (667, 507);

			this.AxWebBrowser.DocumentComplete += new AxSHDocVw.DWebBrowserEvents2_DocumentCompleteEventHandler(onDocumentComplete);
			this.AxWebBrowser.EndInit();

			// Raises Resize so the handler sizes the browser to the form, replacing the fixed size
			// above.
			this.OnResize(new EventArgs());
		}

		/// <summary>
		/// For example, at the minimum size of 650 by 376 the browser becomes 625 wide and 290
		/// high, and OK's top becomes 376 - 24 - 40 = 312, which matches the designer position.
		/// </summary>
		private void ExplanationsForm_Resize(object sender, System.EventArgs e)
		{
            (this.AxWebBrowser as System.Windows.Forms.Control).Height = this.Height - 86;
            (this.AxWebBrowser as System.Windows.Forms.Control).Width = this.Width - 25;
            (this.btnOK as System.Windows.Forms.Control).Top = this.Height - this.btnOK.Height - 40;
            (this.btnCancel as System.Windows.Forms.Control).Top = this.btnOK.Top;
		}

		/// <summary>
		/// The getter and setter are not symmetric. The setter only stores a fragment, which Load
		/// writes into the page; setting it after Load does not change the page. The getter reads
		/// the live body, including the hidden element appended at load.
		/// </summary>
		public string html
		{
			get
			{
				//get the HTML from the page
				MSHTML.IHTMLDocument2 hDoc=(MSHTML.IHTMLDocument2)AxWebBrowser.Document;
				string retVal=hDoc.body.innerHTML;
				hDoc=null;

				return retVal;
			}
			set
			{
				mInnerBody=value;
			}
		}

		private void onDocumentComplete(object sender,AxSHDocVw.DWebBrowserEvents2_DocumentCompleteEvent e)
		{
		}

		private string mInnerBody;

		private void ExplanationsForm_Load(object sender, System.EventArgs e)
		{
			//quietly navigate to blank page
			object o1=0;
			object o2=String.Empty;
			object o3=String.Empty;
			object o4=String.Empty;
			this.AxWebBrowser.Navigate("about:blank",ref o1,ref o2,ref o3,ref o4);
			// After this, the browser calls the IDocHostUIHandler members below.
			ICustomDoc cDoc=(ICustomDoc)AxWebBrowser.Document;
			cDoc.SetUIHandler(this);

			//get the browser initiated with the basic UI
			string docHTML=getTextFileFromResource("htmDoc.htm");
			// Writes the page into the current document.
			BrowserHtmlWriter htmlWriter = new BrowserHtmlWriter();

            // workaround because DocumentText is read-only in ver1.1
            htmlWriter.writeHtml(this.AxWebBrowser, docHTML);

			//set the body of our document to the HTML
			MSHTML.IHTMLDocument2 hDoc=(MSHTML.IHTMLDocument2)AxWebBrowser.Document;
			// The hidden element with id 'dirty' and title '0' goes after the supplied fragment,
			// inside the same body.
			hDoc.body.innerHTML=mInnerBody + "<button id='dirty' title='0' style='display:none;'></button>";
			hDoc=null;

		}

		private string getTextFileFromResource(string fname)
		{
			// Resource names carry this namespace prefix. If no resource matches, the stream is
			// null and the next access to file.Length throws.
			string  resName="ProTaxClientChecklistOneOne." + fname;
			Assembly thisExe;
			thisExe = System.Reflection.Assembly.GetExecutingAssembly();
			Stream file = thisExe.GetManifestResourceStream(resName);

			byte[] file_bytes;
			file_bytes = new byte[file.Length];
			file.Position=0;
			// One Read for the whole length, which is cast to int.
			file.Read(file_bytes,0,((int)file.Length));

			System.Text.Encoding enc=System.Text.Encoding.UTF8;
			return enc.GetString(file_bytes);
		}

        #region IDocHostUIHandler Members

        void MsHtmHstInterop.IDocHostUIHandler.EnableModeless(int fEnable)
        {
        }

        void MsHtmHstInterop.IDocHostUIHandler.FilterDataObject(MsHtmHstInterop.IDataObject pDO, out MsHtmHstInterop.IDataObject ppDORet)
        {
            ppDORet = null;
        }

        void MsHtmHstInterop.IDocHostUIHandler.GetDropTarget(MsHtmHstInterop.IDropTarget pDropTarget, out MsHtmHstInterop.IDropTarget ppDropTarget)
        {
            ppDropTarget = null;
        }

        /// <summary>
        /// No object is exposed to page script through window.external.
        /// </summary>
        void MsHtmHstInterop.IDocHostUIHandler.GetExternal(out object ppDispatch)
        {
            ppDispatch = null;
        }

        /// <summary>
        /// Adds the dialog flag with a bitwise OR, so flags the browser already set are kept.
        /// </summary>
        public void GetHostInfo(ref MsHtmHstInterop._DOCHOSTUIINFO theHostUIInfo)
        {
            theHostUIInfo.dwFlags = theHostUIInfo.dwFlags | Convert.ToUInt32(DOCHOSTUIFLAG.DOCHOSTUIFLAG_DIALOG);
        }

        void MsHtmHstInterop.IDocHostUIHandler.GetOptionKeyPath(out string pchKey, uint dw)
        {
            pchKey = "";
        }

        void MsHtmHstInterop.IDocHostUIHandler.HideUI()
        {
        }

        void MsHtmHstInterop.IDocHostUIHandler.OnDocWindowActivate(int fActivate)
        {
        }

        void MsHtmHstInterop.IDocHostUIHandler.OnFrameWindowActivate(int fActivate)
        {
        }

        void MsHtmHstInterop.IDocHostUIHandler.ResizeBorder(ref MsHtmHstInterop.tagRECT prcBorder, MsHtmHstInterop.IOleInPlaceUIWindow pUIWindow, int fRameWindow)
        {
        }

        /// <summary>
        /// Returning normally tells the browser the host dealt with the menu, so no context menu
        /// appears.
        /// </summary>
        void MsHtmHstInterop.IDocHostUIHandler.ShowContextMenu(uint dwID, ref MsHtmHstInterop.tagPOINT ppt, object pcmdtReserved, object pdispReserved)
        {
        }

        void MsHtmHstInterop.IDocHostUIHandler.ShowUI(uint dwID, MsHtmHstInterop.IOleInPlaceActiveObject pActiveObject, MsHtmHstInterop.IOleCommandTarget pCommandTarget, MsHtmHstInterop.IOleInPlaceFrame pFrame, MsHtmHstInterop.IOleInPlaceUIWindow pDoc)
        {
        }

        /// <summary>
        /// Returning normally marks the key as handled, which blocks it. Throwing a COMException
        /// with code 1 returns S_FALSE, and the browser then handles the key as usual.
        /// </summary>
        void MsHtmHstInterop.IDocHostUIHandler.TranslateAccelerator(ref MsHtmHstInterop.tagMSG lpMsg, ref System.Guid pguidCmdGroup, uint nCmdID)
        {
            if (lpMsg.message != Windows.NativeConstants.WM_KEYDOWN)
            {
                // Messages other than key-down always go back to the browser.
                throw new System.Runtime.InteropServices.COMException("", 1);
            }

            //Block 'F5' (refresh).
            if (lpMsg.wParam == 116)
            {
                return;
            }

            //Only Ctrl combinations are handled here.
            if ((System.Windows.Forms.Control.ModifierKeys & Keys.Control) != Keys.Control)
            {
                throw new System.Runtime.InteropServices.COMException("", 1);
            }

            // Only the low byte is compared. For example, Ctrl+P arrives with wParam 80, stays 80
            // after masking, and is blocked, while Ctrl+C (67) falls through to the browser.
            lpMsg.wParam = lpMsg.wParam & 0xFF;
            //Block N (New window)
            //Block P (Print)
            if (lpMsg.wParam == 78 || lpMsg.wParam == 80)
            {
                return;
            }
            else
            {
                throw new System.Runtime.InteropServices.COMException("", 1);
            }
        }

        void MsHtmHstInterop.IDocHostUIHandler.TranslateUrl(uint dwTranslate, ref ushort pchURLIn, IntPtr ppchURLOut)
        {
        }

        void MsHtmHstInterop.IDocHostUIHandler.UpdateUI()
        {
        }
        #endregion
    }


}
