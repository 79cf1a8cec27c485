using System;
using System.Windows;
using System.Windows.Interop;
using Kudu.Win32Interop;

namespace Kudu
{
    /// <summary>
    /// Base of the program's dialogs and toasts.
    /// </summary>
    public class GlassWindow : Window
    {
        /// <summary>
        /// What the window does when the user cancels it. Windows override this and call the base
        /// first; the base closes nothing, so each window decides when it closes.
        /// </summary>
        public virtual void DoCancel()
        {
        }

        /// <summary>
        /// Greys out or restores Close in the window's system menu, which also turns the title
        /// bar's close button and Alt+F4 off or on. Does nothing before the window has a handle.
        /// </summary>
        public void EnableCloseButton(bool enable)
        {
            IntPtr hwnd = new WindowInteropHelper(this).Handle;
            if (hwnd == IntPtr.Zero)
            {
                return;
            }

            IntPtr menu = User32.GetSystemMenu(hwnd, false);
            if (menu != IntPtr.Zero)
            {
                User32.EnableMenuItem(menu, User32.SC_CLOSE,
                    User32.MF_BYCOMMAND | (enable ? User32.MF_ENABLED : User32.MF_GRAYED));
            }
        }
    }
}
