/*
 * Opens a resizable tool window filled with a web browser control that loads a fixed workflow
 * page. The window cannot be shrunk below 1024 by 768.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Intuit.Applications.OBIR
{
    public class WorkflowDialog : Form
    {
        private System.ComponentModel.IContainer components = null;
        private WebBrowser webBrowser;

        public WorkflowDialog()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The page starts loading only when the form loads, not when it is constructed.
        /// </summary>
        private void WorkflowDialog_Load(object sender, EventArgs e)
        {
            this.Text = "Document eSortWorkflow";
            webBrowser.Url = new Uri("http://accountant.example/lp/document_esort_workflow.aspx");
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WorkflowDialog));
            this.webBrowser = new WebBrowser();
            this.SuspendLayout();
            // 
            // webBrowser
            // 
            this.webBrowser.Dock = DockStyle.Fill;
            this.webBrowser.Location = new Point(0, 0);
            this.webBrowser.MinimumSize = new Size(20, 20);
            this.webBrowser.Name = "webBrowser";
            this.webBrowser.Size = new Size(1016, 742);
            this.webBrowser.TabIndex = 0;
            // 
            // WorkflowDialog
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(1016, 742);
            this.Controls.Add(this.webBrowser);
            this.FormBorderStyle = FormBorderStyle.SizableToolWindow;
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.MinimumSize = new Size(1024, 768);
            this.Name = "WorkflowDialog";
            this.Load += new EventHandler(this.WorkflowDialog_Load);
            this.ResumeLayout(false);
        }
    }
}
