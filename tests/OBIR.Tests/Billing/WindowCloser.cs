using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Threading;

namespace OBIR.Tests.Billing
{
    // Closes a program's dialog as a user's click on its close box would: finds the top-level X
    // window with the given title that was not there before and sends it WM_DELETE_WINDOW.
    static class WindowCloser
    {
        public static List<IntPtr> Windows(string title)
        {
            var found = new List<IntPtr>();
            IntPtr display = XOpenDisplay(IntPtr.Zero);
            if (display == IntPtr.Zero) return found;
            try
            {
                IntPtr root, parent, children;
                int count;
                if (XQueryTree(display, XDefaultRootWindow(display), out root, out parent, out children, out count) == 0) return found;
                for (int i = 0; i < count; i++)
                {
                    IntPtr window = Marshal.ReadIntPtr(children, i * IntPtr.Size), name;
                    if (XFetchName(display, window, out name) != 0 && name != IntPtr.Zero)
                    {
                        if (Marshal.PtrToStringAnsi(name) == title) found.Add(window);
                        XFree(name);
                    }
                }
                if (children != IntPtr.Zero) XFree(children);
            }
            finally { XCloseDisplay(display); }
            return found;
        }

        // Waits up to timeout for a new window titled title and closes it.
        public static bool CloseNew(string title, ICollection<IntPtr> before, int timeout)
        {
            for (DateTime end = DateTime.Now.AddMilliseconds(timeout); DateTime.Now < end; Thread.Sleep(200))
                foreach (IntPtr window in Windows(title))
                    if (!before.Contains(window))
                    {
                        IntPtr display = XOpenDisplay(IntPtr.Zero);
                        var message = new XClientMessageEvent
                        {
                            type = 33, send_event = 1, display = display, window = window, format = 32,
                            message_type = XInternAtom(display, "WM_PROTOCOLS", false),
                            l0 = XInternAtom(display, "WM_DELETE_WINDOW", false)
                        };
                        XSendEvent(display, window, false, IntPtr.Zero, ref message);
                        XCloseDisplay(display);
                        return true;
                    }
            return false;
        }

        [StructLayout(LayoutKind.Sequential, Size = 192)]
        struct XClientMessageEvent
        {
            public int type;
            public IntPtr serial;
            public int send_event;
            public IntPtr display, window, message_type;
            public int format;
            public IntPtr l0, l1, l2, l3, l4;
        }

        const string X11 = "libX11.so.6";
        [DllImport(X11)] static extern IntPtr XOpenDisplay(IntPtr name);
        [DllImport(X11)] static extern int XCloseDisplay(IntPtr display);
        [DllImport(X11)] static extern IntPtr XDefaultRootWindow(IntPtr display);
        [DllImport(X11)] static extern int XQueryTree(IntPtr display, IntPtr window, out IntPtr root, out IntPtr parent, out IntPtr children, out int count);
        [DllImport(X11)] static extern int XFetchName(IntPtr display, IntPtr window, out IntPtr name);
        [DllImport(X11)] static extern int XFree(IntPtr data);
        [DllImport(X11)] static extern IntPtr XInternAtom(IntPtr display, string name, bool onlyIfExists);
        [DllImport(X11)] static extern int XSendEvent(IntPtr display, IntPtr window, bool propagate, IntPtr mask, ref XClientMessageEvent e);
    }
}
