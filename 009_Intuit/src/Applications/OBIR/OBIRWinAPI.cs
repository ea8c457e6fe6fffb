using System;
using System.Runtime.InteropServices;
using System.Text;

namespace Intuit.Applications.OBIR
{
    /// <summary>
    /// The user32 calls OBIRForm makes to find the Flash player's window and replace its window
    /// procedure. Under Mono "user32.dll" resolves to the stand-in libuser32.so (stubs/user32),
    /// which reports no child windows.
    /// </summary>
    internal static class OBIRWinAPI
    {
        public const int GWL_WNDPROC = -4;

        public delegate bool EnumWindowProc(IntPtr hWnd, IntPtr lParam);
        public delegate int WndProcDelegate(IntPtr hWnd, uint msg, IntPtr wParam, IntPtr lParam);

        [DllImport("user32.dll")]
        [return: MarshalAs(UnmanagedType.Bool)]
        public static extern bool EnumChildWindows(IntPtr hWndParent, EnumWindowProc lpEnumFunc, IntPtr lParam);

        [DllImport("user32.dll", CharSet = CharSet.Auto)]
        public static extern int GetClassName(IntPtr hWnd, StringBuilder lpClassName, int nMaxCount);

        [DllImport("user32.dll")]
        public static extern IntPtr SetWindowLong(IntPtr hWnd, int nIndex, IntPtr dwNewLong);

        [DllImport("user32.dll")]
        public static extern int CallWindowProc(IntPtr lpPrevWndFunc, IntPtr hWnd, uint msg, IntPtr wParam, IntPtr lParam);
    }
}
