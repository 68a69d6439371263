using System;
using System.Runtime.InteropServices;

namespace Talvafen.Windows.Win32
{
    /// <summary>
    /// user32.dll calls that let a borderless form be dragged.
    /// </summary>
    public static class NativeMethods
    {
        [DllImport("user32.dll")]
        public static extern bool ReleaseCapture();

        [DllImport("user32.dll")]
        public static extern IntPtr SendMessage(IntPtr hWnd, int msg, int wParam, int lParam);
    }
}
