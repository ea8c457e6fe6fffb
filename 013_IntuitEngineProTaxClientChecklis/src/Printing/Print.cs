/*
 * Prints an HTML fragment through Internet Explorer automation. The three-argument doPrint makes
 * the named printer the user's default, prints, then puts the previous default back. The
 * two-argument doPrint passes the HTML to an injected IStaticBrowser if one is set. Otherwise it
 * uses a hidden InternetExplorer instance that is created on first use and kept in fields. That
 * instance loads about:blank, writes the fragment into a fixed-width page and runs the browser's
 * print command. Errors in either doPrint overload are shown in a message box rather than thrown
 * to the caller.
 */
using Intuit.Engine.ProTaxClientChecklist.Model;

using MSHTML;
using System;
using System.Threading;
using System.Windows.Forms;

using System.Drawing.Printing;
using SHDocVw;
using System.Reflection;


namespace Intuit.Engine.ProTaxClientChecklist.Printing
{
    public class Print : IPrintingService
    {

        #region class fields
        private IStaticBrowser mStaticBrowser;

        public IStaticBrowser StaticBrowser
        {
            get { return mStaticBrowser; }
            set { mStaticBrowser = value; }
        }

        #endregion

        #region Constructor(s)
        public Print() { }
        #endregion

        #region Instance Methods

        public void doPrint(string html, string printerName, bool showUI)
        {
            try
            {
                string _defaultPrinter = string.Empty;

                #region Capture and Set Printer
                // The browser print command takes no printer argument, so the named printer is
                // reached by switching the default. If setting it throws, the error is ignored and
                // printing goes to the current default.
                try
                {
                    _defaultPrinter = DefaultPrinter.Name;
                    DefaultPrinter.Name = printerName;
                }
                catch { }
                #endregion
                
                doPrint(html, showUI);
                
                // Restoring is skipped only when the captured value equals the empty string, which
                // DefaultPrinter.Name also returns when reading fails. The inner doPrint catches
                // its own errors, so this line still runs after a failed print.
                if (_defaultPrinter != string.Empty) { DefaultPrinter.Name = _defaultPrinter; }

               
            }
            catch (System.Exception e)
            {
                MessageBox.Show("Exception1:\n\n" + e.Message + "\n\n" + e.InnerException + "\n\n" + e.StackTrace + "\n\n" + e.TargetSite);
            }
            
        }


        public void doPrint(string html, bool showUI)
        {
            try
            {

                #region If mStaticBrowser not NULL - Build and Print from within it
                if (mStaticBrowser != null)
                {
                    mStaticBrowser.BrowserPrintFromMemory(html, showUI);
                }
                else
                {
                    #region Build Print Data and Release the Browser Instance afterward

                    //Else Build print data and release browser instance afterward... 
                    this.BrowserPrintFromMemory(html, showUI);

                    #endregion

                }
                #endregion
            }
            catch (System.Exception e)
            {
                MessageBox.Show("Exception2:\n\n" + e.Message + "\n\n" + e.InnerException + "\n\n" + e.Source + "\n\n" + e.StackTrace + "\n\n" + e.TargetSite);
            }
            
        }




        #region BackGround Browser Instance - Creation. Printing. And Dispose
        /// <summary>
        /// These are created once and reused by later calls; wb is the same object as ie, seen
        /// through IWebBrowserApp.
        /// </summary>
        InternetExplorer ie = null;
        IWebBrowserApp wb = null;
                
        void BrowserPrintFromMemory(string html, bool showUI)
        {
            #region Works!

            int retryCount = 0;

        
           
            #region Retry Loop (until ie is not nulL)
            // Creation is retried while ie is null. Each failure forces garbage collection and
            // waits 3.1 s. The 13th failure throws, after 12 waits that add up to 37.2 s.
            while (ie == null)
            {
                try
                {

                   
                    #region Initialize the Browser (new)
                    ie = new InternetExplorerClass();
                    wb = (IWebBrowserApp)ie;
                    #endregion
                }
                catch (System.Exception e)
                {
                    #region Retry up to 12 times (before letting the loop end)
                    retryCount += 1;
                    if (retryCount > 12)
                        throw new System.Exception("Unable to create SHDocVn.InternetExplorerClass()\n\n " + e.Message);


                    System.GC.Collect();
                    Thread.Sleep(3100);

                    ie = null;

                    #endregion
                }
            }

            #endregion
            
            if(ie == null || wb == null) {
                throw new System.Exception("Unable to create WebBrowser\n\n " + ie.ToString() + "\n\n" + wb.ToString());
            }

            #region Create some missing vars for Navigate and Browser EXEC
            // Missing.Value fills the optional COM arguments of Navigate and ExecWB. The print
            // command shows the print dialog when showUI is true and prints directly when it is
            // false.
            object o = Missing.Value;
            object oFlags = Missing.Value;
            #endregion

            try
            {
                #region Make sure the Browser is Invisible
                if (wb != null)
                    wb.Visible = false;
                #endregion

                #region Navigate to about:blank so we can clear it
                // Loading about:blank gives a document to overwrite. The loop handles Windows
                // messages every 100 ms until the browser is idle and reports complete.
                ie.Navigate("about:blank", ref o, ref o, ref o, ref o);
                while (ie.Busy || ie.ReadyState != tagREADYSTATE.READYSTATE_COMPLETE)
                {
                    Application.DoEvents();
                    Thread.Sleep(100);
                }
                #endregion
            }
            catch (System.Exception e)
            {
                // The leading numbers 2 to 5 in these messages show which stage failed.
                throw new System.Exception("2\n\n " + e.Message); 
            }

            IHTMLDocument2 doc;

            try
            {
                #region Cast from IE => IHTMLDocument2 DOM Object (single, list, doc, body)
                // Document is read only after navigation has finished, so it is ready for the
                // write below.
                doc = ie.Document as IHTMLDocument2;
                #endregion
            }
            catch (System.Exception e)
            {
                throw new System.Exception("3\n\n " + e.Message); 
            }

            try
            {

                #region Clear the DOM Object and write the HTML
                // The blank page is replaced with the fragment, wrapped in a 6-inch-wide Arial
                // div. close ends the write so the page is finished before printing.
                doc.clear();
                doc.writeln("<html><body style='font-family:arial;'><div style='Width:6in;'>" + html + "</div></body></html>");
                doc.close();
                #endregion
            }
            catch (System.Exception e)
            {
                throw new System.Exception("4\n\n " + e.Message);  
            }

            //OLECMDID_PRINT = 6,OLECMDEXECOPT_PROMPTUSER =	1,OLECMDEXECOPT_DONTPROMPTUSER	= 2,OLECMDEXECOPT_DODEFAULT = 0,

            try
            {
                #region Execute EXEC
                //Once this exec is fired, the print window will appear.
                ie.ExecWB(OLECMDID.OLECMDID_PRINT, (showUI) ? (OLECMDEXECOPT.OLECMDEXECOPT_PROMPTUSER) : (OLECMDEXECOPT.OLECMDEXECOPT_DONTPROMPTUSER), ref o, ref oFlags);
                #endregion
            }
            catch (System.Exception e)
            {
                throw new System.Exception("5\n\n " + e.Message); 
            }
            #endregion
        }

        
        #endregion
       
        #endregion

    }

}
