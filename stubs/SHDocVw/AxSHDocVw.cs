// Stand-in for AxSHDocVw.AxWebBrowser, the browser control a form hosts. Mono cannot host
// ActiveX, so this is a plain Control: it holds the document (the MSHTML stand-in) and shows the
// document's text, read-only.
using System;
using System.ComponentModel;
using System.Windows.Forms;
using SHDocVw;

namespace AxSHDocVw
{
    /// <summary>
    /// A hostable browser control that shows its loaded document's body text read-only and
    /// refreshes it on each document change.
    /// </summary>
    public class DWebBrowserEvents2_DocumentCompleteEvent
    {
        public object pDisp;
        public object uRL;
        public DWebBrowserEvents2_DocumentCompleteEvent(object pDisp, object uRL) { this.pDisp = pDisp; this.uRL = uRL; }
    }

    public delegate void DWebBrowserEvents2_DocumentCompleteEventHandler(object sender, DWebBrowserEvents2_DocumentCompleteEvent e);

    public class AxWebBrowser : Control, ISupportInitialize
    {
        private readonly TextBox view = new TextBox { Multiline = true, ReadOnly = true, ScrollBars = ScrollBars.Vertical, Dock = DockStyle.Fill };
        private HostedDocument document;

        public event DWebBrowserEvents2_DocumentCompleteEventHandler DocumentComplete;

        public AxWebBrowser()
        {
            Controls.Add(view);
        }

        public bool RegisterAsDropTarget { get; set; }

        public object Document => document;

        public void BeginInit() { }
        public void EndInit() { }

        /// <summary>
        /// Unlike the real control, this ignores Flags, TargetFrameName, PostData and Headers and
        /// raises DocumentComplete before returning.
        /// </summary>
        public void Navigate(string URL, ref object Flags, ref object TargetFrameName, ref object PostData, ref object Headers)
        {
            if (document != null) document.Changed -= OnDocumentChanged;
            document = HostedDocument.Load(URL);
            document.Changed += OnDocumentChanged;
            OnDocumentChanged(document, EventArgs.Empty);
            DocumentComplete?.Invoke(this, new DWebBrowserEvents2_DocumentCompleteEvent(document, URL));
        }

        private void OnDocumentChanged(object sender, EventArgs e)
        {
            MSHTML.IHTMLElement body = document.body;
            view.Text = body == null ? "" : body.innerText.Replace("\r\n", "\n").Replace("\n", Environment.NewLine);
        }
    }
}
