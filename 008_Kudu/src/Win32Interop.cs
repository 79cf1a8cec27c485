/*
 * Declares the user32 and gdi32 functions, constants and structures that the window helpers call
 * through P/Invoke. Windows.HideMaximizeMinimizeOptions reads the window style with GetWindowLong,
 * clears the box bits and writes it back with SetWindowLong. Mouse fills a POINT with
 * GetCursorPos, and Windows.FlashWindow fills a FLASHWINFO for FlashWindowEx. Each constant
 * carries the Win32 value of the same name.
 */
using System;
using System.Runtime.InteropServices;

namespace Kudu.Win32Interop
{
    /// <summary>
    /// The user32 calls and structures the windows use for placement, regions and system commands.
    /// </summary>
    public static class User32
    {
        /// <summary>
        /// nCmdShow values for ShowWindow. Windows.ShowWindowWin32 takes its command as uint and
        /// casts it to int.
        /// </summary>
        public const int SW_SHOWNORMAL = 1;
        public const int SW_SHOWMINIMIZED = 2;

        /// <summary>
        /// Meant for EnableMenuItem on the menu from GetSystemMenu. MF_BYCOMMAND and MF_ENABLED are
        /// both 0, so enabling an item by command passes 0 as the flags.
        /// </summary>
        public const uint SC_CLOSE = 0xF060;
        public const uint MF_BYCOMMAND = 0x0000;
        public const uint MF_ENABLED = 0x0000;
        public const uint MF_GRAYED = 0x0001;

        /// <summary>
        /// Windows.HideMaximizeMinimizeOptions clears these bits with &amp;= ~, so every other
        /// style bit the window had stays set.
        /// </summary>
        public const int GWL_STYLE = -16;
        public const int WS_MAXIMIZEBOX = 0x00010000;
        public const int WS_MINIMIZEBOX = 0x00020000;

        public enum WindowMessage : uint
        {
            WM_SYSCOMMAND = 0x0112,
        }

        public enum WindowMessageParameters : int
        {
            /// <summary>
            /// SC_SIZE with the bottom-right edge (WMSZ_BOTTOMRIGHT) in the low bits.
            /// </summary>
            SC_SIZE_BOTTOMRIGHT = 0xF008,
        }

        /// <summary>
        /// Width and height of a window in device-independent units, kept in the settings.
        /// </summary>
        [Serializable]
        public struct WINDOWSIZE
        {
            public double width;
            public double height;
        }

        /// <summary>
        /// Sequential layout keeps X before Y, as the native POINT has them. GetCursorPos gives
        /// screen pixels, which Mouse turns into a visual's coordinates with PointFromScreen.
        /// </summary>
        [Serializable]
        [StructLayout(LayoutKind.Sequential)]
        public struct POINT
        {
            public int X;
            public int Y;
        }

        [Serializable]
        [StructLayout(LayoutKind.Sequential)]
        public struct RECT
        {
            public int Left;
            public int Top;
            public int Right;
            public int Bottom;
        }

        [Serializable]
        [StructLayout(LayoutKind.Sequential)]
        public struct WINDOWPLACEMENT
        {
            /// <summary>
            /// The Win32 placement calls expect length to hold the size of this structure. The
            /// field order must match the native layout.
            /// </summary>
            public int length;
            public int flags;
            public int showCmd;
            public POINT minPosition;
            public POINT maxPosition;
            public RECT normalPosition;
        }

        [DllImport("user32.dll", SetLastError = true)]
        [return: MarshalAs(UnmanagedType.Bool)]
        public static extern bool GetWindowPlacement(IntPtr hWnd, out WINDOWPLACEMENT lpwndpl);

        [DllImport("user32.dll", SetLastError = true)]
        [return: MarshalAs(UnmanagedType.Bool)]
        public static extern bool SetWindowPlacement(IntPtr hWnd, [In] ref WINDOWPLACEMENT lpwndpl);

        [DllImport("user32.dll")]
        public static extern IntPtr SendMessage(IntPtr hWnd, WindowMessage msg, IntPtr wParam, IntPtr lParam);

        [StructLayout(LayoutKind.Sequential)]
        public struct FLASHWINFO
        {
            /// <summary>
            /// Windows.FlashWindow sets this from Marshal.SizeOf. It also sets uCount to
            /// uint.MaxValue and dwTimeout to 0, so the flashing lasts until the flags stop it.
            /// </summary>
            public uint cbSize;
            public IntPtr hwnd;
            public uint dwFlags;
            public uint uCount;
            public uint dwTimeout;
        }

        [DllImport("user32.dll")]
        public static extern IntPtr GetSystemMenu(IntPtr hWnd, [MarshalAs(UnmanagedType.Bool)] bool bRevert);

        [DllImport("user32.dll")]
        public static extern int EnableMenuItem(IntPtr hMenu, uint uIDEnableItem, uint uEnable);

        [DllImport("user32.dll")]
        public static extern int GetWindowLong(IntPtr hWnd, int nIndex);

        [DllImport("user32.dll")]
        public static extern int SetWindowLong(IntPtr hWnd, int nIndex, int dwNewLong);

        [DllImport("user32.dll")]
        [return: MarshalAs(UnmanagedType.Bool)]
        public static extern bool FlashWindowEx(ref FLASHWINFO pwfi);

        [DllImport("user32.dll")]
        [return: MarshalAs(UnmanagedType.Bool)]
        public static extern bool ShowWindow(IntPtr hWnd, int nCmdShow);

        [DllImport("user32.dll")]
        [return: MarshalAs(UnmanagedType.Bool)]
        public static extern bool GetCursorPos(out POINT lpPoint);

        /// <summary>
        /// Once this call succeeds, the system owns the region (for example one from
        /// CreateRoundRectRgn), so the caller must not delete it.
        /// </summary>
        [DllImport("user32.dll")]
        public static extern int SetWindowRgn(IntPtr hWnd, IntPtr hRgn, [MarshalAs(UnmanagedType.Bool)] bool bRedraw);
    }

    /// <summary>
    /// The gdi32 calls the windows use to round their corners.
    /// </summary>
    public static class GDI32
    {
        [DllImport("gdi32.dll")]
        public static extern IntPtr CreateRoundRectRgn(int nLeftRect, int nTopRect, int nRightRect, int nBottomRect, int nWidthEllipse, int nHeightEllipse);
    }
}
