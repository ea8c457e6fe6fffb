/*
 * Hosts an embedded web browser that shows a client checklist, lets the user edit it in place, and
 * then saves, prints, e-mails or exports it as PDF. On load the browser is pointed at a blank
 * page, given this form as its UI handler, and filled with an HTML shell from resources. The
 * checklist itself comes from an XSLT transform that merges the template XML, the client data XML
 * and the global text XML. The result is written into the shell's "theCheckList" element. Edits
 * made in the browser are read back as "live" HTML and fed into the same transform, either as the
 * new global text or as output. The output is then printed, mailed or converted to PDF.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using System.Xml;
using System.Xml.XPath;
using System.Xml.Xsl;
using System.Reflection;
using System.Runtime.InteropServices;

using ProTaxClientChecklistOneOne;
using MSHTML;

using Intuit.Engine.ProTaxClientChecklist.Model;

namespace Intuit.Engine.ProTaxClientChecklist.View 
{
	/// <summary>
	/// Preview and customization form for the client checklist.
	/// </summary>
	[ComVisible(true)]
	
	public class PreviewCustomizeForm : System.Windows.Forms.Form, MsHtmHstInterop.IDocHostUIHandler, TheWindowExternalInterface
	{
        /// <summary>
        /// Created in initBrowser rather than by the designer, so it is not in components and
        /// Dispose releases it separately.
        /// </summary>
        private AxSHDocVw.AxWebBrowser AxWebBrowser;
        /// <summary>
        /// Checklist HTML from the last RenderPreviewHtml call; SetHtml copies it into the page.
        /// </summary>
        private string mChecklistHtml ;

        /// <summary>
        /// HTML fragment for printing and PDF output, filled from getPageHTML("chklistDoc");
        /// createPDF reads it, so it must be set first.
        /// </summary>
        private string mPDFHtml ;

        /// <summary>
        /// Persists window state under a registry key and raises LoadState and SaveState so this
        /// form can store m_data alongside it.
        /// </summary>
        private PersistWindowState m_windowState ;
        /// <summary>
        /// Supplied through the CheckList setter; it must be set before the form loads, because
        /// Load renders from its XML streams straight away.
        /// </summary>
        private ICheckList mCheckList ;

        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Button btnPrint;
        private System.Windows.Forms.Button btnEmail;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnPDF;
        private System.Windows.Forms.Label btnHelp;
        private System.Windows.Forms.PictureBox btnHelp2;
        private System.Windows.Forms.SaveFileDialog saveFileDialog1;
        private System.Windows.Forms.Button button1;

        private System.ComponentModel.Container components = null;

        private int m_data = 34 ;
		public PreviewCustomizeForm()
		{
			InitializeComponent();

            // The browser must exist before the window-state helper and Load use it.
            initBrowser() ;
            AxWebBrowser.RegisterAsDropTarget = false;

            // Registry-backed window state; the two handlers read and write m_data under the same
            // key.
            m_windowState = new PersistWindowState();
            m_windowState.Parent = this;
            m_windowState.RegistryPath = @"Software\Intuit\ProTaxChecklist";
            m_windowState.LoadStateEvent += new PersistWindowState.WindowStateDelegate(LoadState);
            m_windowState.SaveStateEvent += new PersistWindowState.WindowStateDelegate(SaveState);
            // Installs a new message filter each time a form is constructed.
            MessageFilter m = new MessageFilter() ;
            Application.AddMessageFilter(m) ;
		}

        void initBrowser()
        {
             // Position and size here are only initial values; PreviewCustomizeForm_Resize
             // recomputes them from the form size.
             AxWebBrowser = new AxSHDocVw.AxWebBrowser();
            ((System.ComponentModel.ISupportInitialize)(this.AxWebBrowser)).BeginInit();
            this.AxWebBrowser.Enabled = true;
            this.AxWebBrowser.Location = new System.Drawing.Point(8, 28);
            this.AxWebBrowser.Size = new System.Drawing.Size(592, 256);
            this.AxWebBrowser.TabIndex = 1;
            this.Controls.Add(AxWebBrowser);
            ((System.ComponentModel.ISupportInitialize)(this.AxWebBrowser)).EndInit();

    }
        void LoadState(Object sender, Microsoft.Win32.RegistryKey key)
        {
            // Falls back to the current value, 34 unless already changed, when the key has no
            // "m_data" entry.
            m_data = (int) key.GetValue("m_data", m_data);
        }

        void SaveState(Object sender, Microsoft.Win32.RegistryKey key)
        {
            key.SetValue("m_data", m_data);
        }

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
                // The browser is not held by components, so it is disposed and cleared here on its
                // own.
                if (AxWebBrowser != null) 
                {
                    AxWebBrowser.Dispose() ;
                    AxWebBrowser = null;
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
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(PreviewCustomizeForm));
            this.btnSave = new System.Windows.Forms.Button();
            this.btnPrint = new System.Windows.Forms.Button();
            this.btnEmail = new System.Windows.Forms.Button();
            this.btnPDF = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnHelp = new System.Windows.Forms.Label();
            this.btnHelp2 = new System.Windows.Forms.PictureBox();
            this.button1 = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(352, 272);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(160, 23);
            this.btnSave.TabIndex = 2;
            this.btnSave.Text = "&Save Changes for All Clients";
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click_1);
            // 
            // btnPrint
            // 
            this.btnPrint.Location = new System.Drawing.Point(88, 272);
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.Size = new System.Drawing.Size(64, 24);
            this.btnPrint.TabIndex = 3;
            this.btnPrint.Text = "&Print";
            this.btnPrint.Click += new System.EventHandler(this.btnPrint_Click);
            // 
            // btnEmail
            // 
            this.btnEmail.Location = new System.Drawing.Point(16, 272);
            this.btnEmail.Name = "btnEmail";
            this.btnEmail.Size = new System.Drawing.Size(64, 24);
            this.btnEmail.TabIndex = 4;
            this.btnEmail.Text = "&E-Mail";
            this.btnEmail.Click += new System.EventHandler(this.btnEmail_Click);
            // 
            // btnPDF
            // 
            this.btnPDF.Location = new System.Drawing.Point(160, 272);
            this.btnPDF.Name = "btnPDF";
            this.btnPDF.Size = new System.Drawing.Size(88, 24);
            this.btnPDF.TabIndex = 5;
            this.btnPDF.Text = "Save to P&DF";
            this.btnPDF.Click += new System.EventHandler(this.btnPDF_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(520, 272);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(64, 24);
            this.btnCancel.TabIndex = 6;
            this.btnCancel.Text = "&Close";
            // 
            // btnHelp
            // 
            this.btnHelp.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.btnHelp.Location = new System.Drawing.Point(824, 8);
            this.btnHelp.Name = "btnHelp";
            this.btnHelp.Size = new System.Drawing.Size(48, 16);
            this.btnHelp.TabIndex = 7;
            this.btnHelp.Text = "      Help ";
            this.btnHelp.Click += new System.EventHandler(this.btnHelp_Click);
            this.btnHelp.MouseEnter += new System.EventHandler(this.btnHelp_MouseEnter);
            this.btnHelp.MouseLeave += new System.EventHandler(this.btnHelp_MouseLeave);
            // 
            // btnHelp2
            // 
            this.btnHelp2.Image = ((System.Drawing.Image)(resources.GetObject("btnHelp2.Image")));
            this.btnHelp2.Location = new System.Drawing.Point(824, 5);
            this.btnHelp2.Name = "btnHelp2";
            this.btnHelp2.Size = new System.Drawing.Size(16, 16);
            this.btnHelp2.TabIndex = 9;
            this.btnHelp2.TabStop = false;
            this.btnHelp2.Click += new System.EventHandler(this.btnHelp2_Click);
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(248, 272);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(64, 24);
            this.button1.TabIndex = 10;
            this.button1.Text = "button1";
            this.button1.Visible = false;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // PreviewCustomizeForm
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(892, 566);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.btnHelp2);
            this.Controls.Add(this.btnHelp);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnPDF);
            this.Controls.Add(this.btnEmail);
            this.Controls.Add(this.btnPrint);
            this.Controls.Add(this.btnSave);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MinimumSize = new System.Drawing.Size(900, 600);
            this.Name = "PreviewCustomizeForm";
            this.Text = "Preview/Customize Client Checklist";
            this.Resize += new System.EventHandler(this.PreviewCustomizeForm_Resize);
            this.Closing += new System.ComponentModel.CancelEventHandler(this.PreviewCustomizeForm_Closing);
            this.Load += new System.EventHandler(this.PreviewForm_Load);
            this.ResumeLayout(false);

        }
		#endregion

        /// <summary>
        /// Write-only; there is no getter, so the form keeps the only reference it uses in
        /// mCheckList.
        /// </summary>
        public Intuit.Engine.ProTaxClientChecklist.Model.ICheckList CheckList
        {
            set{ mCheckList = value ;}
        }

        private void PreviewForm_Load(object sender, System.EventArgs e)
        {

            object Empty =0;
            object Empty2 =string.Empty;
            object Empty3 =string.Empty;
            object Empty4 =string.Empty;
            // Navigating to about:blank first gives the control a live Document, which the cast
            // below and SetUIHandler need.
            AxWebBrowser.Navigate("about:blank",  ref Empty, ref Empty2, ref Empty3, ref Empty4);

            MsHtmHstInterop.ICustomDoc doc = (MsHtmHstInterop.ICustomDoc)AxWebBrowser.Document ;
            // From here the browser calls this form's IDocHostUIHandler members, including
            // GetExternal, so script in the page reaches this object as window.external.
            doc.SetUIHandler(this) ;

            // The resource shell must contain the "theCheckList", "oneMoment" and "dirty" elements
            // that SetHtml, OneMomentPlease and isDirty look up.
            string html = getTextFileFromResource("htmDoc.htm") ; 
            BrowserHtmlWriter c = new BrowserHtmlWriter() ;
            c.writeHtml(AxWebBrowser, html) ;

            // Rendering fills mChecklistHtml, which SetHtml then inserts, so this order must be
            // kept.
            RenderPreviewHtml() ; 
             SetHtml() ;
        }

        /// <summary>
        /// Restores the default text by reading the "default" node from the ".bak" copy of the
        /// customization file. It wraps that node's contents as "custom" global text in memory and
        /// re-renders. Nothing is written to disk here; doSave does that.
        /// </summary>
        public void doDefault()
        {
            // load the backup of the customization xml file
            //
            XmlDocument doc = new XmlDocument() ;  
            try
            {
                doc.Load(mCheckList.CustomTextXMLFileName + ".bak") ; 
            }
            catch (Exception e)
            {
                MessageBox.Show("Exception:\n\n" + e.Message + "\n\n" + e.InnerException) ;
                return ;
            }

            // select the node from the customization xml file. 
            //
            XmlNode theNode = doc.SelectSingleNode("/GlobalText/default") ;

            // A backup without a default node leaves the current text and page untouched.
            if (theNode == null) return ; 
            mCheckList.GlobalTextXMLStream = "<GlobalText><custom>" + theNode.InnerXml + "</custom></GlobalText>" ; 
            RenderPreviewHtml() ; 
            SetHtml() ;

        }

        /// <summary>
        /// Reads a whole embedded resource as UTF-8 text; the name is prefixed with the resource
        /// namespace, so "htmDoc.htm" looks up "ProTaxClientChecklistOneOne.htm Doc.htm"'s
        /// namespaced form "ProTaxClientChecklistOneOne.htmDoc.htm".
        /// </summary>
        private static string getTextFileFromResource(string fname)
        {
            Assembly thisExe = System.Reflection.Assembly.GetExecutingAssembly(); 
            Stream file = thisExe.GetManifestResourceStream("ProTaxClientChecklistOneOne." + fname);
            // The buffer is sized from the stream length and filled with a single Read call.
            byte[] buf = new byte[file.Length] ; 
            file.Position = 0 ; 
            file.Read(buf, 0, (int) file.Length) ; 
            return System.Text.Encoding.UTF8.GetString(buf) ;
        }

		private string RenderPreviewHtml()
		{
            return  RenderPreviewHtml(mCheckList.GlobalTextXMLStream) ;                       
		}

        /// <summary>
        /// Runs ClientChecklist.xsl over the checklist template with two parameters: the client
        /// data XML and the given global text XML, each passed as a root-node iterator. It returns
        /// the HTML and also stores it in mChecklistHtml. Every parse or transform failure is
        /// rethrown with a message naming the stage that failed.
        /// </summary>
        private string RenderPreviewHtml(String sGlobalText)
        {
             // Clear the live checklist property.
			//
			mChecklistHtml = "" ;

            // load the client data xml into the XML Navigator. 
			//
            XmlDocument taxexport_doc = new XmlDocument();
            try
            {
                // Each new call reparses the client data from the CheckList's stream.
                taxexport_doc.LoadXml(mCheckList.ClientDataXMLStream);
            }
            catch (Exception e)
            {
                throw new Exception("Error parsing ProTaxExport XML\n\n" + e.InnerException);
            }

            XPathNavigator taxexport_Navigator = taxexport_doc.CreateNavigator();
            XPathNodeIterator taxexport_rootIterator = taxexport_Navigator.Select("/");

            // load the global text into the XML navigator
            //
            XmlDocument globaltext_doc = new XmlDocument();
            try
            {
                globaltext_doc.LoadXml(sGlobalText);
            }
            catch (Exception e)
            {
                throw new Exception("Error parsing Global Text XML\n\n" + e.InnerException) ; 
            }
            XPathNavigator globaltext_Navigator = globaltext_doc.CreateNavigator();
            XPathNodeIterator globaltext_rootIterator = globaltext_Navigator.Select("/");
             
			// create the XSLT to use in the transformation
			// 
            XsltArgumentList args = new XsltArgumentList();
            // Parameters are added with an empty namespace, so the stylesheet sees them as
            // $ProTaxExport and $GlobalText.
            args.AddParam("ProTaxExport", "", taxexport_rootIterator);
            args.AddParam("GlobalText", "", globaltext_rootIterator);

            Stream xslstream = Assembly.GetExecutingAssembly().GetManifestResourceStream("ProTaxClientChecklistOneOne.ClientChecklist.xsl"); 
            XmlTextReader xslreader = new XmlTextReader(xslstream);
            XslTransform myXslTransform = new XslTransform();
			try
			{
				myXslTransform.Load(xslreader);
			}
			catch (Exception e)
			{
				throw new Exception("Error: Unable to parse XSLT file\n\n" + e.InnerException);
			}
            StringWriter sw = new StringWriter();

            // create a copy of the checklist template file to use
			//
            XmlDocument template_doc = new XmlDocument();
            try
            {
                template_doc.LoadXml(mCheckList.TemplateXMLStream);
            }
            catch (Exception e)
            {
                // A template that cannot be parsed closes the form before the exception is thrown.
                this.Close() ;
                throw new Exception("Error: Unable to parse " + mCheckList.ChecklistTemplateXMLFileName + "\n\n" + e.InnerException);
            }
			// transform the checklist template file
			//
            try
            {
                myXslTransform.Transform(template_doc, args, sw, null);
            }
            catch (Exception e)
            {
				throw new Exception("Error: Unable to perform XSLT transform\n\n" + e.InnerException); 
            }
            // Collapses empty br pairs into self-closing form, e.g. "<br></br>" becomes "<br/>".
            mChecklistHtml = Regex.Replace(sw.ToString(), "></br>", "/>");

            return mChecklistHtml ;
        }

        /// <summary>
        /// Replaces only the contents of the "theCheckList" element, leaving the rest of the shell
        /// page and its state, such as the dirty flag, as they are.
        /// </summary>
        private void SetHtml()
        {
            // get the info in the HTML edit control.
			//
			IHTMLDocument3 document = (IHTMLDocument3) AxWebBrowser.Document;

            IHTMLElement elem = document.getElementById("theCheckList");
		    if (elem != null)
		    {
                elem.innerHTML = mChecklistHtml ; 
		    }
            document = null ; 
            elem = null ;
        }

        /// <summary>
        /// Shows or hides the page's "oneMoment" element; it does nothing if the document or
        /// element is missing.
        /// </summary>
        private void OneMomentPlease(bool bShow)
        {
            IHTMLDocument3 document = (IHTMLDocument3) AxWebBrowser.Document;
            if (document == null) return; 

            IHTMLElement anchor = document.getElementById("oneMoment");
            if (anchor == null) return ; 

			anchor.style.@display = bShow ?  "inline" : "none";
            document = null ; 
            anchor = null ; 

            // Pumps pending messages so the change is painted before the caller starts its
            // long-running work.
            Application.DoEvents() ; 
        }

		/// <summary>
		/// Lays controls out from the form size. For a 900x600 form, the browser becomes 875x500,
		/// Close sits at x=801, PDF at 801-88-10=703, Save at 703-160-10=533, and the button row at
		/// y=600-23-40=537.
		/// </summary>
		private void PreviewCustomizeForm_Resize(object sender, System.EventArgs e)
		{
            this.AxWebBrowser.Height = this.Height - 100 ; 
            this.AxWebBrowser.Width = this.Width - 25 ; 
            btnCancel.Left = this.Width - btnCancel.Width - 35 ; 
            btnPDF.Left = btnCancel.Left - btnPDF.Width - 10 ; 
            btnSave.Left = btnPDF.Left - btnSave.Width - 10 ; 
            btnHelp.Left = this.Width - btnHelp.Width - 15 ; 
            btnHelp2.Left = btnHelp.Left ; 

		    btnSave.Top = this.Height - btnSave.Height - 40  ;
            btnEmail.Top = btnSave.Top;
            btnPrint.Top = btnSave.Top;
            btnCancel.Top = btnSave.Top;
            btnPDF.Top = btnSave.Top;
            button1.Top = btnSave.Top;
		}

        /// <summary>
        /// Returns the contents of the table with the given id from a fresh render. While the form
        /// is visible, the render uses the live edited HTML as custom global text; otherwise it
        /// uses the stored global text. The output is wrapped in an &lt;xml&gt; root so it parses
        /// as one document. The id is placed directly into the XPath.
        /// </summary>
        public string getPageHTML(string id)
        {
            string globaltext ; 
            if (this.Visible)
            {
                globaltext = "<GlobalText><custom>" + getLiveHtml() + "</custom></GlobalText>" ;
            }
            else
            {
                globaltext = mCheckList.GlobalTextXMLStream ; 
            }
            String html = "<xml>" + RenderPreviewHtml(globaltext) + "</xml>" ; 
            
            XmlDocument tempDoc = new XmlDocument();
            try
            {
                tempDoc.LoadXml(html) ;
            }
            catch (Exception e)
            {
                MessageBox.Show("Exception:\n\n" + e.Message + "\n\n" + e.InnerException) ;
                return "" ; 
            }

            XmlNodeList nodeList = tempDoc.SelectNodes("/xml/table[@id='" + id + "']/tr/td");

            string sHtml  = "" ; 
            // Takes every second cell across all rows; when each row holds two cells this is the
            // first cell of each row. Cells marked with a skip attribute are left out.
            for (int i = 0; i < nodeList.Count ; i+=2)
            {
                if (nodeList[i].Attributes["skip"] == null) 
                     sHtml += nodeList[i].InnerXml ;
            }

            return sHtml; 
        }

		/// <summary>
		/// Reads text from the client data document. A missing or empty node throws with the given
		/// message when that message is non-empty, and otherwise yields an empty string.
		/// </summary>
		private string getClientData(string path, string exception)
		{
			XmlNode node = mCheckList.xmlDocClientData.SelectSingleNode(path);
			if (node == null || node.InnerText.Length == 0)
			{
                if (exception.Length > 0)
    				throw new Exception(exception);
                return string.Empty ; 
			}
			return node.InnerText ;
		}

		/// <summary>
		/// Reads text from the stored global text. A missing or empty node, or any parse error,
		/// returns the second argument as a fallback value rather than throwing.
		/// </summary>
		private string getGlobalData(string path, string exception)
		{
		    try
		    {
                XmlDocument tempDoc = new XmlDocument();
                tempDoc.LoadXml(mCheckList.GlobalTextXMLStream) ;
                XmlNode node = tempDoc.SelectSingleNode(path); 
			    if (node == null || node.InnerText.Length == 0)
			    {
                    return exception ; 
			    }
			    return node.InnerText ;
		    }
		    catch (Exception)
		    {
                return exception;
		    }
		}

        /// <summary>
        /// Returns the value of the input element with this id, or an empty string when there is
        /// none.
        /// </summary>
        private string getHtmlValue(string id)
        {
            IHTMLDocument3 document = (IHTMLDocument3)AxWebBrowser.Document;
            IHTMLInputElement anchor = (IHTMLInputElement)document.getElementById(id);
			string value = string.Empty ; 
            if (anchor != null) 
            {
                value = anchor.value; 
            }
            document = null ;
            anchor = null;
            return value ;
        }

		/// <summary>
		/// Fills the e-mail service's addresses and names from the client data, then sets the body
		/// and mPDFHtml. Blank required fields throw with the messages given to getClientData.
		/// </summary>
		public void PackageEmailHeader()
		{
			mCheckList.EmailService.ClientEmail = getClientData(@"/ProTaxExport/client_info/tpemail", string.Empty) ;
            // The spouse address is tried only when the taxpayer address is blank; if it is blank
            // too, the exception stops the send.
            if (string.Empty == mCheckList.EmailService.ClientEmail) 
				mCheckList.EmailService.ClientEmail = getClientData(@"/ProTaxExport/client_info/spemail", "Unable to E-Mail client:  Client E-Mail address is blank.") ;

            if (!mCheckList.EmailService.isValidEmailAddress()) 
            {
                throw new Exception("Unable to E-Mail.  Client's E-Mail address is invalid."); 
            }
			mCheckList.EmailService.FirmEmail = getClientData(@"/ProTaxExport/firm_info/email", "Unable to E-Mail client:  Firm E-Mail address is blank.") ;
			mCheckList.EmailService.FirmName = getClientData(@"/ProTaxExport/firm_info/name", "No Firm E-Mail address found in ProTaxExport.xml") ;
			mCheckList.EmailService.ClientName = getClientData(@"/ProTaxExport/client_info/salutation_names", "Unable to E-Mail client:  Client must have a salutation name.") ;


            // get the e-mail html 
            string html = getPageHTML("emailDoc") ; 
		    // convert initial links to "no-ops"
            html = Regex.Replace(html, " href=", " nop=") ; 
            // The order matters: first every href is disabled, then href2 is promoted. For
            // example, '<a href="x" href2="y">' becomes '<a nop="x" href="y">'. Swapping the two
            // steps would disable the promoted links too.
            html = Regex.Replace(html, " href2=", " href=");

            mCheckList.EmailService.EmailBody = html; 

            mPDFHtml = getPageHTML("chklistDoc") ;
		}

		/// <summary>
		/// Sends without the form's progress UI, taking the subject from the global text with a
		/// fixed fallback. Errors from header packaging, PDF building or sending reach the caller.
		/// </summary>
		public void doEmail()
		{
            PackageEmailHeader();
			mCheckList.EmailService.EmailSubject = getGlobalData(@"/GlobalText/custom/text[@id='emailSubject']", "An important E-Mail form your tax preparer.");
            BuildEmailPDF();
			mCheckList.EmailService.SendMail();
            // The attachment is removed once sending returns; failures to delete are ignored.
            try
            {
                File.Delete(mCheckList.EmailService.PDFPath) ;
            }
            catch(Exception )
            {}
		}

         /// <summary>
         /// Interactive send used by the E-Mail button; the subject comes from the page's
         /// "txtemailSubject" input. Send errors are shown in a message box and reported as false.
         /// </summary>
         public bool _doEmail()
        {
            PackageEmailHeader() ;

			mCheckList.EmailService.EmailSubject = getHtmlValue("txtemailSubject");

            mPDFHtml = getPageHTML("chklistDoc") ;


            Cursor   = Cursors.WaitCursor ;
            OneMomentPlease(true) ;

            bool bRv = false;
            try
            {
                BuildEmailPDF();
			    bRv = mCheckList.EmailService.SendMail();
            }
            catch(Exception e)
            {
                MessageBox.Show(e.Message);
            }
            try
            {
                File.Delete(mCheckList.EmailService.PDFPath) ;
            }
            catch(Exception )
            {}
             
            Cursor = Cursors.Default ;

            OneMomentPlease(false) ;

            return bRv ;

        }

        public void __emailPDF()
        {
        }

        /// <summary>
        /// Creates the PDF, moves it into the temp folder as "&lt;client name&gt;.pdf", and
        /// password-protects it there. An empty path from createPDF returns without setting
        /// PDFPath. On failure, the moved copy is deleted and the exception rethrown. The finally
        /// block deletes the original temporary file in every case.
        /// </summary>
        public void BuildEmailPDF()
        {
            string pdfFilePath = "";
            try
            {
                pdfFilePath = createPDF();
                if (pdfFilePath == string.Empty)
                    return;

                mCheckList.EmailService.PDFPath = Path.GetTempPath() + mCheckList.EmailService.ClientName + ".pdf";
                try
                {
                    // Clears any earlier file with the same name so File.Move does not fail on an
                    // existing target.
                    File.Delete(mCheckList.EmailService.PDFPath);
                }
                catch (Exception ) {}
                File.Move(pdfFilePath, mCheckList.EmailService.PDFPath);

                // password protect it. 
                //
                string pass;
                // An explicit attachment password takes precedence; otherwise one is derived from
                // the client data.
                if (mCheckList.EmailAttachmentPassword != null)
                {
                    pass = mCheckList.EmailAttachmentPassword; 
                }
                else
                {
                    string ssn_last4 = getClientData(@"/ProTaxExport/client_info/tin_ssn", "Taxpayer SSN Code needs to be set in order to send E-Mail.");
                    // The greedy match keeps the last four digits, e.g. "123-45-6789" gives
                    // "6789".
                    ssn_last4 = Regex.Replace(ssn_last4, @".*(\d{4})", "$1");
                    if (ssn_last4.Length != 4 || Regex.Match(ssn_last4, @"\d\d\d\d") == null) throw new Exception("A valid 9 digit Taxpayer SSN Code required in order to send E-Mail.") ;

                    string city_or_zip = getClientData(@"/ProTaxExport/client_info/zipcode", string.Empty) ;
                    if (city_or_zip == string.Empty)
                    {
                        city_or_zip = getClientData(@"/ProTaxExport/client_info/city", "Taxpayer must have a city if Zip Code is blank in order to send E-Mail.");
                        city_or_zip = city_or_zip.ToLower() ;
                        // Lowercases the city and strips non-word characters, e.g. "San Jose"
                        // gives "sanjose".
                        city_or_zip = Regex.Replace(city_or_zip, @"\W", "");
                    }
                    else
                    {
                        // Keeps the first five characters, e.g. "94105-1234" gives "94105".
                        city_or_zip = Regex.Replace(city_or_zip, @"(.{5}).*", "$1");
                    }
                    if (city_or_zip.Length < 3) throw new Exception("Valid 5 digit zip code, or a city name longer than 2 characters is required in order to send E-Mail.") ;                 
                    // Zip code or city comes first, then the SSN digits, e.g. "94105" and "6789"
                    // give "941056789".
                    pass =  city_or_zip + ssn_last4 ;
                }
                mCheckList.PDFService.PasswordProtectPDF(mCheckList.EmailService.PDFPath, pass);

            }
            catch
            {
                // Destroy the moved copy as well: it is not password protected yet
                try
                {
                    File.Delete(mCheckList.EmailService.PDFPath);
                }
                catch (Exception ) {}
                throw;
            }
            finally
            {
                // Destroy the (unencrypted) PDF file
                try
                {
                    File.Delete(pdfFilePath);
                }
                catch (Exception ) {}
           }
        }

        /// <summary>
        /// Returns the current, possibly user-edited, HTML that BrowserHtmlWriter reads from the
        /// browser.
        /// </summary>
        private string getLiveHtml()
        {   
            return new BrowserHtmlWriter().getLiveHtml(AxWebBrowser) ;
        }

		private void btnSave_Click_1(object sender, System.EventArgs e)
		{
            doSave() ;
		}

        /// <summary>
        /// Saves the live HTML as the new "custom" text in the customization file. The existing
        /// "default" node is written back unchanged, so doDefault can still restore it later.
        /// </summary>
        private void doSave()
		{
            string innerhtml = getLiveHtml() ; 
            if (innerhtml == "")
            {
                System.Windows.Forms.MessageBox.Show("Error saving modified Client Checklist.") ;
                return;
            }

            // load the customization xml file 
            //
            XmlDocument doc = new XmlDocument() ;  
            try
            {
                doc.Load(mCheckList.CustomTextXMLFileName) ;
            }
            catch (Exception e)
            {
                MessageBox.Show("Exception:\n\n" + e.Message + "\n\n" + e.InnerException) ;
                return ;
            }

            // select the node from the customization xml file. 
            //
            XmlNode theNode = doc.SelectSingleNode("/GlobalText/default") ;

            // Without a default node nothing is written, so the file is never rewritten without
            // one.
            if (theNode == null) return ; 

            // write the new customization xml file 
            //   <custom> 
            //        contains new live html object element 
            //   </custom>
            //   <default>
            //        contains the previously selected default element.
            //   </default>
            StreamWriter writer = System.IO.File.CreateText(mCheckList.CustomTextXMLFileName) ;
            writer.Write("<GlobalText><custom>") ;
            writer.Write(innerhtml) ;
            writer.Write("</custom>") ;
            writer.Write(theNode.OuterXml) ;
            writer.Write("</GlobalText>") ;
            writer.Close() ;

            // The self-assignment runs the CheckList property setter again with the file just
            // written; the render below then reads GlobalTextXMLStream.
            mCheckList.CustomTextXMLFileName = mCheckList.CustomTextXMLFileName ;

            RenderPreviewHtml() ; 
            SetHtml() ;

		}

        /// <summary>
        /// Edits the explanations block in a dialog. On OK it copies the block back and copies each
        /// dialog TEXTAREA's text into the page element whose id drops the first three characters,
        /// e.g. "txtfoo" updates "foo". It also carries the dialog's dirty flag over when it is not
        /// "0".
        /// </summary>
        public void doExplanations() 
        {
            ExplanationsForm dlg = new ExplanationsForm();

            IHTMLDocument2 document2 = (IHTMLDocument2)AxWebBrowser.Document ;
            IHTMLDocument3 document = (IHTMLDocument3)AxWebBrowser.Document ;

            dlg.html = document.getElementById("divExplanations").innerHTML;
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                document.getElementById("divExplanations").innerHTML = dlg.html ;                 
                IHTMLDocument3 indocument = (IHTMLDocument3) dlg.AxWebBrowser.Document ; 
                IHTMLElementCollection textareas = indocument.getElementsByTagName("TEXTAREA") ; 
                foreach (IHTMLElement textarea in textareas)
                {
                    string id = textarea.id.Substring(3);
                    IHTMLElement elem = document.getElementById(id);
					if (elem != null)
	                    elem.innerText = textarea.innerText ; 
					elem = null;
                }
                string dirty = indocument.getElementById("dirty").title ; 
                if (dirty != "0")
                {
                    document.getElementById("dirty").title = dirty; 
                }
                indocument = null;
                textareas = null ;
            }

            document = null; 
        }

		#region IDocHostUIHandler
		/// <summary>
		/// The IDocHostUIHandler members below are called by the browser control; members that only
		/// return take the browser's default result of success.
		/// </summary>
		void MsHtmHstInterop.IDocHostUIHandler.EnableModeless(int fEnable) {}

		void MsHtmHstInterop.IDocHostUIHandler.FilterDataObject(MsHtmHstInterop.IDataObject pDO, out MsHtmHstInterop.IDataObject ppDORet) 
		{
			ppDORet = null;
		}
		void MsHtmHstInterop.IDocHostUIHandler.GetDropTarget(MsHtmHstInterop.IDropTarget pDropTarget, out MsHtmHstInterop.IDropTarget ppDropTarget) 
		{
			ppDropTarget = null;
		}
		/// <summary>
		/// Exposes this form as window.external to script in the hosted page.
		/// </summary>
		void MsHtmHstInterop.IDocHostUIHandler.GetExternal(out object ppDispatch) 
		{
			ppDispatch = this;
		}

		/// <summary>
		/// ORs in the dialog flag, keeping any flags the browser already set.
		/// </summary>
		public void GetHostInfo(ref MsHtmHstInterop._DOCHOSTUIINFO theHostUIInfo)
		{
			const uint DOCHOSTUIFLAG_DIALOG = 0x0001;
			theHostUIInfo.dwFlags = theHostUIInfo.dwFlags | DOCHOSTUIFLAG_DIALOG;
		}

		void MsHtmHstInterop.IDocHostUIHandler.GetOptionKeyPath(out string pchKey, uint dw) 
		{
			pchKey = "";
		}
		void MsHtmHstInterop.IDocHostUIHandler.HideUI() {}
		void MsHtmHstInterop.IDocHostUIHandler.OnDocWindowActivate(int fActivate) {}
		void MsHtmHstInterop.IDocHostUIHandler.OnFrameWindowActivate(int fActivate) {}
		void MsHtmHstInterop.IDocHostUIHandler.ResizeBorder(ref MsHtmHstInterop.tagRECT prcBorder, MsHtmHstInterop.IOleInPlaceUIWindow pUIWindow, int fRameWindow) {}
		/// <summary>
		/// Returning normally reports S_OK, so the browser shows no context menu of its own.
		/// </summary>
		void MsHtmHstInterop.IDocHostUIHandler.ShowContextMenu(uint dwID, ref MsHtmHstInterop.tagPOINT ppt, object pcmdtReserved, object pdispReserved) {}
		void MsHtmHstInterop.IDocHostUIHandler.ShowUI(uint dwID, MsHtmHstInterop.IOleInPlaceActiveObject pActiveObject, MsHtmHstInterop.IOleCommandTarget pCommandTarget, MsHtmHstInterop.IOleInPlaceFrame pFrame, MsHtmHstInterop.IOleInPlaceUIWindow pDoc) {}
		/// <summary>
		/// Returning normally reports S_OK, meaning the host handled the key. Each thrown
		/// COMException carries HRESULT 1 (S_FALSE), which leaves the key to the browser. F5 and
		/// Ctrl with N or P return S_OK; every other key and every non-keydown message get S_FALSE.
		/// </summary>
		void MsHtmHstInterop.IDocHostUIHandler.TranslateAccelerator(ref MsHtmHstInterop.tagMSG lpMsg, ref System.Guid pguidCmdGroup, uint nCmdID) 
		{
			const int WM_KEYDOWN = 0x0100 ;
			const int VK_F5 = 0x74;
	
			if (lpMsg.message != WM_KEYDOWN)
				throw new COMException("", 1) ; // failure
			
			// user hit F5; let it through
			if (lpMsg.wParam == VK_F5)
				return ;

			// only Ctrl key combinations are let through
			if (((int) Control.ModifierKeys & (int)Keys.Control) != (int)Keys.Control)
				throw new COMException("", 1) ; // failure

			// Keeps only the low byte of the key code before comparing; 78 and 80 are the
			// character codes of 'N' and 'P'.
			lpMsg.wParam = lpMsg.wParam & 0x00FF ;
			const int N = 78;
			const int P = 80;
			if ((lpMsg.wParam == N) || lpMsg.wParam == P)
				return ;

			throw new COMException("", 1) ; // failure

		}

		
		void MsHtmHstInterop.IDocHostUIHandler.TranslateUrl(uint dwTranslate, ref ushort pchURLIn, System.IntPtr ppchURLOut) 
		{
		}
		void MsHtmHstInterop.IDocHostUIHandler.UpdateUI() {}
		#endregion

        private void AxWebBrowser_DocumentComplete(object sender, AxSHDocVw.DWebBrowserEvents2_DocumentCompleteEvent e)
        {
       }

        /// <summary>
        /// Unlike doPrint, errors here are shown in a message box instead of reaching the caller,
        /// and no progress indicator is shown.
        /// </summary>
        private void btnPrint_Click(object sender, System.EventArgs e)
        {
 			if (mCheckList.PrintingService == null) 
				throw new Exception("IPrintingService is NULL");

			try
			{
				// this next call is heavy, because it regenerates the html, so just be sure we've liveHtml
				mPDFHtml = getPageHTML("chklistDoc") ;
				mCheckList.PrintingService.doPrint(mPDFHtml, true) ;
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message) ;
			}
       }

        /// <summary>
        /// Prints to the named printer; the cursor and indicator are restored only if printing
        /// returns without throwing.
        /// </summary>
        public void doPrint(string printerName, bool showUI)
        {
			if (mCheckList.PrintingService == null) 
				throw new Exception("IPrintingService is NULL");
            
            Cursor   = Cursors.WaitCursor ;
            OneMomentPlease(true) ;

            mCheckList.PrintingService.doPrint(getPageHTML("chklistDoc"), printerName, showUI) ;
            
            OneMomentPlease(false) ;
            Cursor = Cursors.Default ;
        }

        private void _doPrint()
        {
            mCheckList.PrintingService.doPrint(mPDFHtml, true) ;
        }

       public void doPrint(bool showUI)
       {
			if (mCheckList.PrintingService == null) 
				throw new Exception("IPrintingService is NULL");
            
            Cursor   = Cursors.WaitCursor ;
            OneMomentPlease(true) ;

           mCheckList.PrintingService.doPrint(getPageHTML("chklistDoc"), showUI) ;
            
            OneMomentPlease(false) ;
            Cursor = Cursors.Default ;
        }

        /// <summary>
        /// Sending runs between the wait cursor and indicator and their reset; any exception,
        /// including ones from header packaging, is shown rather than thrown, so the reset always
        /// runs.
        /// </summary>
        private void btnEmail_Click(object sender, System.EventArgs e)
        {
			if (mCheckList.EmailService == null) 
				throw new Exception("IEmailService is NULL");

            Cursor   = Cursors.WaitCursor ;
            OneMomentPlease(true) ;
           
            try 
            { 
                if (_doEmail())
               {  
                   string name = getClientData(@"/ProTaxExport/client_info/salutation_names", "") ;
                   MessageBox.Show("Client Checklist has been E-Mailed to " + name);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            
            Cursor   = Cursors.Default;
            OneMomentPlease(false) ;

       }

        /// <summary>
        /// The dialog is created here and kept in saveFileDialog1, because _createPDF later reads
        /// its FileName.
        /// </summary>
        private void btnPDF_Click(object sender, System.EventArgs e)
        {
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();

            saveFileDialog1.Filter = "PDF files (*.pdf)|*.pdf" ;
            saveFileDialog1.FilterIndex = 1 ;
            saveFileDialog1.DefaultExt = "pdf";
            saveFileDialog1.RestoreDirectory = true ; 
            saveFileDialog1.OverwritePrompt = true;
            saveFileDialog1.Title = "Save Client Checklist as PDF";
            // Suggests the client's salutation name as the file name; it is ".pdf" alone when that
            // field is blank.
            saveFileDialog1.FileName = getClientData(@"/ProTaxExport/client_info/salutation_names", string.Empty)  + ".pdf";
            saveFileDialog1.InitialDirectory = mCheckList.SaveToPDFDirectory;
            if(saveFileDialog1.ShowDialog() == DialogResult.OK)
            {
                mPDFHtml = getPageHTML("chklistDoc") ;

                Cursor   = Cursors.WaitCursor;
                OneMomentPlease(true) ;
                _createPDF() ; 
                OneMomentPlease(false) ;
                Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Requires btnPDF_Click to have set saveFileDialog1 and mPDFHtml. It replaces any existing
        /// file at the chosen path with the temporary PDF; an empty path from createPDF leaves the
        /// target untouched.
        /// </summary>
        public void _createPDF()
        {
            string tempPath = createPDF() ;
            if (tempPath != string.Empty)
            {
                try
                {
                    File.Delete(saveFileDialog1.FileName) ;    
                }
                catch (Exception ) {}
                File.Move(tempPath, saveFileDialog1.FileName) ;
            }
        }

        /// <summary>
        /// Wraps mPDFHtml in a page with an Arial body and puts a line break after every '&gt;'. It
        /// returns the PDF service's output path; the callers treat an empty string as no file.
        /// </summary>
        public string createPDF()
        {
            string html = "<html><body style='font-family:arial;'>" + mPDFHtml + "</body></html>" ; 
            html = Regex.Replace(html, ">", ">\r\n") ; 

            return mCheckList.PDFService.CreateFromHTML( html ) ;
        }

        /// <summary>
        /// Asks only when the page's dirty flag is set. Cancel keeps the form open; Yes saves for
        /// all clients first. Both Yes and No then drop the checklist reference.
        /// </summary>
        private void PreviewCustomizeForm_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (isDirty() )
            {
                    
                DialogResult r = MessageBox.Show("Would you like to save your changes to the Client Checklist template for all clients?\n\n    NOTE:  You can Cancel and click \"Save to PDF\" to save your changes for this client only.", "Save Changes", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Exclamation) ; 
                if (r == DialogResult.Cancel) 
                {
                    e.Cancel = true ; 
                    return ; 
                }
                if (r == DialogResult.Yes) doSave() ; 
                mCheckList = null;
            }                 
        }

        /// <summary>
        /// The page marks unsaved edits by setting the "dirty" element's title to "1"; a missing
        /// element counts as clean.
        /// </summary>
        private bool isDirty()
        {
            IHTMLDocument3 document = (IHTMLDocument3)AxWebBrowser.Document;

            IHTMLElement elem = document.getElementById("dirty");
            bool bRtv = false ;
            if (elem != null)
            {
                bRtv = elem.title == "1" ; 
            }
            document = null ; 
            elem = null;
            return bRtv ;
        }

        private void btnHelp_Click(object sender, System.EventArgs e)
        {
            doHelp() ;
        }

        private void btnHelp_MouseEnter(object sender, System.EventArgs e)
        {
             btnHelp.Font = new System.Drawing.Font(btnHelp.Font, btnHelp.Font.Style | FontStyle.Underline);           
        }

        private void btnHelp_MouseLeave(object sender, System.EventArgs e)
        {
            // FontStyle.Regular is zero, so this AND clears every style bit, removing the
            // underline added on mouse enter.
            btnHelp.Font = new System.Drawing.Font(btnHelp.Font, btnHelp.Font.Style & FontStyle.Regular);           
        }

        private void btnHelp2_Click(object sender, System.EventArgs e)
        {
            doHelp() ;
        }

        /// <summary>
        /// Static, so help can be shown without a form instance; it loads its page from the same
        /// embedded resources.
        /// </summary>
        public static void doHelp()
        {
            // run the help screen
			//

            HelpForm dlg = new HelpForm() ; 
            dlg.html = getTextFileFromResource("ClientChecklistHelp.htm");
            dlg.ShowDialog() ; 
        }

        private void button1_Click(object sender, System.EventArgs e)
        {
			mCheckList.EmailService.EmailSubject = "Test Email";
			mCheckList.EmailService.EmailBody = "hello world" ;
			mCheckList.EmailService.ClientEmail = "test.client@mail.example" ;
			mCheckList.EmailService.FirmEmail = "test.firm@mail.example" ;
			mCheckList.EmailService.FirmName = "Test application" ;
			mCheckList.EmailService.PDFPath = @"c:/config.sys" ; 
			mCheckList.EmailService.SendMail() ;

        }
	}
}
