using System;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.Win32;

namespace Intuit.Engine.ProTaxClientChecklist.View
{
    /// <summary>
    /// Keeps a form's position, size and window state under HKCU\RegistryPath: restored when the
    /// form loads, saved when it closes. LoadStateEvent and SaveStateEvent let the form keep its own
    /// values under the same key.
    /// </summary>
    public class PersistWindowState : System.ComponentModel.Component
    {
        public delegate void WindowStateDelegate(object sender, RegistryKey key);

        public event WindowStateDelegate LoadStateEvent;
        public event WindowStateDelegate SaveStateEvent;

        private Form mParent;
        private string mRegistryPath;
        private Rectangle mNormalBounds;
        private FormWindowState mWindowState;

        public Form Parent
        {
            get { return mParent; }
            set
            {
                mParent = value;
                mParent.Load += new EventHandler(OnLoad);
                mParent.Closed += new EventHandler(OnClosed);
                mParent.Resize += new EventHandler(OnResizeOrMove);
                mParent.Move += new EventHandler(OnResizeOrMove);
                mNormalBounds = mParent.Bounds;
            }
        }

        public string RegistryPath
        {
            get { return mRegistryPath; }
            set { mRegistryPath = value; }
        }

        private void OnResizeOrMove(object sender, EventArgs e)
        {
            // Only the normal bounds are kept, so a maximized form restores to its last normal size.
            if (mParent.WindowState == FormWindowState.Normal)
                mNormalBounds = mParent.Bounds;
            mWindowState = mParent.WindowState;
        }

        private void OnLoad(object sender, EventArgs e)
        {
            using (RegistryKey key = Registry.CurrentUser.OpenSubKey(mRegistryPath))
            {
                if (key == null) return;
                int left = (int)key.GetValue("Left", mParent.Left);
                int top = (int)key.GetValue("Top", mParent.Top);
                int width = (int)key.GetValue("Width", mParent.Width);
                int height = (int)key.GetValue("Height", mParent.Height);
                FormWindowState state = (FormWindowState)(int)key.GetValue("WindowState", (int)mParent.WindowState);

                mParent.Location = new Point(left, top);
                mParent.Size = new Size(width, height);
                // A form closed while minimized comes back in its normal state.
                mParent.WindowState = state == FormWindowState.Minimized ? FormWindowState.Normal : state;

                if (LoadStateEvent != null) LoadStateEvent(this, key);
            }
        }

        private void OnClosed(object sender, EventArgs e)
        {
            using (RegistryKey key = Registry.CurrentUser.CreateSubKey(mRegistryPath))
            {
                key.SetValue("Left", mNormalBounds.Left);
                key.SetValue("Top", mNormalBounds.Top);
                key.SetValue("Width", mNormalBounds.Width);
                key.SetValue("Height", mNormalBounds.Height);
                key.SetValue("WindowState", (int)mWindowState);

                if (SaveStateEvent != null) SaveStateEvent(this, key);
            }
        }
    }
}
