using System;
using System.Runtime.InteropServices;
using System.Windows;
using System.Windows.Interop;
using Kudu.Win32Interop;

namespace Kudu.Utils
{
    /// <summary>
    /// Shows the program's dialogs and reaches the native window behind a WPF window.
    /// </summary>
    public static class Windows
    {
        /// <summary>
        /// Shows the window modally and returns its DialogResult.
        /// </summary>
        public static bool? ShowDialog(Window window)
        {
            return window.ShowDialog();
        }

        /// <summary>
        /// Shows a file dialog modally and returns its result.
        /// </summary>
        public static bool? ShowDialog(Microsoft.Win32.CommonDialog dialog)
        {
            return dialog.ShowDialog();
        }

        /// <summary>
        /// Shows a Windows Forms dialog (folder browser, colour) modally and returns its result.
        /// </summary>
        public static System.Windows.Forms.DialogResult ShowDialog(System.Windows.Forms.CommonDialog dialog)
        {
            return dialog.ShowDialog();
        }

        /// <summary>
        /// The window holding the element, or null when it is in none.
        /// </summary>
        public static Window GetParentWindow(DependencyObject element)
        {
            return Window.GetWindow(element);
        }

        /// <summary>
        /// Takes the maximize and/or minimize box off the window's title bar. Call it once the
        /// window has its handle (SourceInitialized).
        /// </summary>
        public static void HideMaximizeMinimizeOptions(Window window, bool hideMaximize, bool hideMinimize)
        {
            IntPtr hwnd = new WindowInteropHelper(window).Handle;
            if (hwnd == IntPtr.Zero)
            {
                return;
            }

            int style = User32.GetWindowLong(hwnd, User32.GWL_STYLE);
            if (hideMaximize)
            {
                style &= ~User32.WS_MAXIMIZEBOX;
            }
            if (hideMinimize)
            {
                style &= ~User32.WS_MINIMIZEBOX;
            }
            User32.SetWindowLong(hwnd, User32.GWL_STYLE, style);
        }

        /// <summary>
        /// Flashes the window's caption and taskbar button with the FLASHW_* flags given, until
        /// the window comes to the front when FLASHW_TIMER is set; 0 stops the flashing.
        /// </summary>
        public static void FlashWindow(IntPtr handle, uint flags)
        {
            User32.FLASHWINFO info = new User32.FLASHWINFO();
            info.cbSize = (uint)Marshal.SizeOf(typeof(User32.FLASHWINFO));
            info.hwnd = handle;
            info.dwFlags = flags;
            info.uCount = uint.MaxValue;
            info.dwTimeout = 0;
            User32.FlashWindowEx(ref info);
        }

        /// <summary>
        /// Shows the native window with the SW_* command given.
        /// </summary>
        public static void ShowWindowWin32(IntPtr handle, uint command)
        {
            User32.ShowWindow(handle, (int)command);
        }
    }
}
