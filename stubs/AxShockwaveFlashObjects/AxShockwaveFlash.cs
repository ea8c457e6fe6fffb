// Stand-in for the Flash Player ActiveX control (AxShockwaveFlashObjects.AxShockwaveFlash), which
// can't be had and which Mono's AxHost cannot host: a plain Control with the members the program
// uses. It "plays" a movie that is a text file (its name ends in .swf), one step a line:
//   <invoke name="F" returntype="xml"><arguments>...</arguments></invoke>
//       sent to the program as a FlashCall request (ExternalInterface XML);
//   wait NAME
//       holds until the program has called NAME through CallFunction since the previous request.
// Steps run in order from a timer on the UI thread; blank lines and lines starting with # are
// skipped. Each CallFunction request is written to standard output, a line each (line breaks as
// character references), and answered with <undefined/>.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Xml;

namespace AxShockwaveFlashObjects
{
    public delegate void _IShockwaveFlashEvents_FlashCallEventHandler(object sender, _IShockwaveFlashEvents_FlashCallEvent e);

    public class _IShockwaveFlashEvents_FlashCallEvent
    {
        public string request;

        public _IShockwaveFlashEvents_FlashCallEvent(string request)
        {
            this.request = request;
        }
    }

    public class AxShockwaveFlash : Control, ISupportInitialize
    {
        private readonly Queue<string> _steps = new Queue<string>();
        private readonly List<string> _called = new List<string>();
        private readonly Timer _timer = new Timer();
        private string _movie = string.Empty;
        private string _waitingFor;

        public event _IShockwaveFlashEvents_FlashCallEventHandler FlashCall;

        public AxShockwaveFlash()
        {
            _timer.Interval = 100;
            _timer.Tick += new EventHandler(OnTick);
        }

        /// <summary>The control's saved ActiveX state: kept, not used.</summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public AxHost.State OcxState { get; set; }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public ContainerControl ContainingControl { get; set; }

        public void BeginInit() { }

        public void EndInit() { }

        /// <summary>
        /// Loads the movie (a path or file: URL; a relative path starts at the program's folder)
        /// and starts playing it. A movie that can't be read plays nothing, as with the player.
        /// </summary>
        public void LoadMovie(int layer, string url)
        {
            _timer.Stop();
            _steps.Clear();
            _called.Clear();
            _waitingFor = null;
            _movie = url;
            try
            {
                Uri uri;
                string path = (Uri.TryCreate(url, UriKind.Absolute, out uri) && uri.IsFile) ? uri.LocalPath : url;
                foreach (string line in File.ReadAllLines(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, path)))
                    if (line.Trim().Length > 0 && !line.Trim().StartsWith("#"))
                        _steps.Enqueue(line.Trim());
            }
            catch (Exception ex)
            {
                Console.Error.WriteLine("Flash player stand-in: cannot load movie {0}: {1}", url, ex.Message);
            }
            Invalidate();
            _timer.Start();
        }

        public string CallFunction(string request)
        {
            // The player is an apartment-threaded control: a call from another thread runs on its own.
            if (InvokeRequired)
                return (string)Invoke(new Func<string, string>(CallFunction), request);
            Console.Out.WriteLine(request.Replace("\r", "&#xD;").Replace("\n", "&#xA;"));
            Console.Out.Flush();

            XmlDocument doc = new XmlDocument();
            doc.LoadXml(request);
            string name = doc.DocumentElement.GetAttribute("name");
            if (name == _waitingFor)
            {
                _waitingFor = null;
                _timer.Start();
            }
            else
                _called.Add(name);
            return "<undefined/>";
        }

        /// <summary>The value the program returns for the current FlashCall request: not used.</summary>
        public void SetReturnValue(string returnValue) { }

        private void OnTick(object sender, EventArgs e)
        {
            // Stopped while a step runs, so a dialog the program opens does not let the next step in.
            _timer.Stop();
            if (_steps.Count == 0)
                return;

            string step = _steps.Dequeue();
            if (step.StartsWith("wait "))
            {
                string name = step.Substring(5).Trim();
                if (!_called.Remove(name))
                {
                    _waitingFor = name;
                    return;
                }
            }
            else
            {
                _called.Clear();
                if (FlashCall != null)
                    FlashCall(this, new _IShockwaveFlashEvents_FlashCallEvent(step));
            }
            _timer.Start();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            e.Graphics.DrawString("Flash player stand-in: " + _movie, Font, SystemBrushes.ControlText, 8, 8);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
                _timer.Dispose();
            base.Dispose(disposing);
        }
    }
}
