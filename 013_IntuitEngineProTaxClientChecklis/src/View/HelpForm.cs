/*
 * Shows a supplied HTML string in a dialog that holds an embedded web browser and a Close button.
 * The constructor lays out both controls in code and hooks Load. The html property must be set
 * before the form is shown, because the Load handler reads it only once. On load the browser opens
 * about:blank, then BrowserHtmlWriter writes the stored HTML into it.
 */
using System;
using System.Windows.Forms;
using ProTaxClientChecklistOneOne;

namespace Intuit.Engine.ProTaxClientChecklist.View
{
    /// <summary>
    /// Shows the checklist help page (an HTML document) in a browser with a Close button.
    /// </summary>
    public class HelpForm : System.Windows.Forms.Form
    {
        private System.Windows.Forms.Button btnClose;
        internal AxSHDocVw.AxWebBrowser AxWebBrowser;
        private string mHtml;

        public HelpForm()
        {
            this.btnClose = new System.Windows.Forms.Button();
            // With DialogResult Cancel and the button set as CancelButton, both a click and Escape
            // end ShowDialog with Cancel.
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnClose.Size = new System.Drawing.Size(64, 24);
            this.btnClose.Text = "&Close";
            this.btnClose.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.ClientSize = new System.Drawing.Size(642, 442);
            // The button sits 10 pixels from the right and 6 from the bottom of the 642x442 client
            // area, and its bottom-right anchor keeps those gaps on resize.
            this.btnClose.Location = new System.Drawing.Point(568, 412);
            this.CancelButton = this.btnClose;
            this.Controls.Add(this.btnClose);
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Client Checklist Help";

            this.AxWebBrowser = new AxSHDocVw.AxWebBrowser();
            this.AxWebBrowser.BeginInit();
            this.AxWebBrowser.Location = new System.Drawing.Point(8, 8);
            this.AxWebBrowser.Size = new System.Drawing.Size(626, 396);
            this.AxWebBrowser.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.Controls.Add(this.AxWebBrowser);
            this.AxWebBrowser.EndInit();
            this.AxWebBrowser.RegisterAsDropTarget = false;

            this.Load += new EventHandler(this.HelpForm_Load);
        }

        /// <summary>
        /// The page to show; set before the form is shown.
        /// </summary>
        public string html
        {
            get { return mHtml; }
            set { mHtml = value; }
        }

        private void HelpForm_Load(object sender, EventArgs e)
        {
            object o1 = 0;
            object o2 = String.Empty;
            object o3 = String.Empty;
            object o4 = String.Empty;
            // The four optional Navigate arguments are passed as 0 and empty strings, and the
            // blank page loads before the stored HTML is written.
            this.AxWebBrowser.Navigate("about:blank", ref o1, ref o2, ref o3, ref o4);
            new BrowserHtmlWriter().writeHtml(this.AxWebBrowser, mHtml);
        }
    }
}
