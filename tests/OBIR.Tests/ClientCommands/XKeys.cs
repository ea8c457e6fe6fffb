using System;
using System.Runtime.InteropServices;
using System.Threading;

namespace OBIR.Tests.ClientCommands
{
    // Types into a window of the program on the test's X display (Xvfb) as a user would: the
    // pointer is put on the window found by its title and the keys are pressed (XTest).
    static class XKeys
    {
        // Waits for a top-level window with this title and types the text into it; "\n" is Return.
        public static void Type(string title, string text, int timeout = 30000)
        {
            IntPtr display = XOpenDisplay(IntPtr.Zero);
            try
            {
                IntPtr window = IntPtr.Zero;
                for (int waited = 0; window == IntPtr.Zero; waited += 200)
                {
                    if (waited > timeout) throw new TimeoutException("No window \"" + title + "\"");
                    Thread.Sleep(200);
                    window = Find(display, XDefaultRootWindow(display), title);
                }
                // The key goes where the X focus is: with the focus on PointerRoot (as with no window
                // manager; one run by an earlier test may have left it on another window), the window
                // under the pointer.
                XSetInputFocus(display, PointerRoot, RevertToPointerRoot, IntPtr.Zero);
                XWarpPointer(display, IntPtr.Zero, window, 0, 0, 0, 0, 20, 20);
                Thread.Sleep(500);
                foreach (char c in text)
                {
                    string name = c == '\n' ? "Return" : c == '/' ? "slash" : c == '.' ? "period" : c == '-' ? "minus"
                        : c == '_' ? "underscore" : c == ' ' ? "space" : c == '"' ? "quotedbl" : c.ToString();
                    uint key = XKeysymToKeycode(display, XStringToKeysym(name)), shift = XKeysymToKeycode(display, XStringToKeysym("Shift_L"));
                    bool shifted = char.IsUpper(c) || c == '_' || c == '"';
                    if (shifted) XTestFakeKeyEvent(display, shift, true, IntPtr.Zero);
                    XTestFakeKeyEvent(display, key, true, IntPtr.Zero);
                    XTestFakeKeyEvent(display, key, false, IntPtr.Zero);
                    if (shifted) XTestFakeKeyEvent(display, shift, false, IntPtr.Zero);
                    XFlush(display);
                    Thread.Sleep(10);
                }
            }
            finally
            {
                XCloseDisplay(display);
            }
        }

        static IntPtr Find(IntPtr display, IntPtr window, string title)
        {
            IntPtr name;
            if (XFetchName(display, window, out name) != 0 && name != IntPtr.Zero)
            {
                bool found = Marshal.PtrToStringAnsi(name) == title;
                XFree(name);
                if (found) return window;
            }
            IntPtr root, parent, children;
            int count;
            if (XQueryTree(display, window, out root, out parent, out children, out count) == 0 || children == IntPtr.Zero)
                return IntPtr.Zero;
            IntPtr match = IntPtr.Zero;
            for (int i = 0; i < count && match == IntPtr.Zero; i++)
                match = Find(display, Marshal.ReadIntPtr(children, i * IntPtr.Size), title);
            XFree(children);
            return match;
        }

        const string X11 = "libX11.so.6";
        [DllImport(X11)] static extern IntPtr XOpenDisplay(IntPtr name);
        [DllImport(X11)] static extern int XCloseDisplay(IntPtr display);
        [DllImport(X11)] static extern IntPtr XDefaultRootWindow(IntPtr display);
        [DllImport(X11)] static extern int XQueryTree(IntPtr display, IntPtr window, out IntPtr root, out IntPtr parent, out IntPtr children, out int count);
        [DllImport(X11)] static extern int XFetchName(IntPtr display, IntPtr window, out IntPtr name);
        [DllImport(X11)] static extern int XFree(IntPtr data);
        [DllImport(X11)] static extern IntPtr XStringToKeysym(string name);
        [DllImport(X11)] static extern byte XKeysymToKeycode(IntPtr display, IntPtr keysym);
        [DllImport(X11)] static extern int XWarpPointer(IntPtr display, IntPtr source, IntPtr dest, int x, int y, uint width, uint height, int destX, int destY);
        [DllImport("libXtst.so.6")] static extern int XTestFakeKeyEvent(IntPtr display, uint keycode, bool press, IntPtr delay);
        [DllImport(X11)] static extern int XFlush(IntPtr display);
        [DllImport(X11)] static extern int XSetInputFocus(IntPtr display, IntPtr window, int revertTo, IntPtr time);
        const int RevertToPointerRoot = 1;
        static readonly IntPtr PointerRoot = (IntPtr)1;
    }
}
