using System;
using System.Runtime.InteropServices;
using System.Windows.Interop;

namespace Kudu
{
    /// <summary>
    /// A native child window inside the video window that the engine draws the remote video in.
    /// </summary>
    public class VideoHost : HwndHost
    {
        private const int WS_CHILD = 0x40000000;
        private const int WS_VISIBLE = 0x10000000;
        private const int WS_CLIPCHILDREN = 0x02000000;

        private readonly int mHeight;
        private readonly int mWidth;
        private IntPtr mHwnd = IntPtr.Zero;

        public VideoHost(int height, int width)
        {
            mHeight = height;
            mWidth = width;
        }

        /// <summary>
        /// The native window's handle; zero until the host is in a window.
        /// </summary>
        public IntPtr HwndHost
        {
            get { return mHwnd; }
        }

        protected override System.Runtime.InteropServices.HandleRef BuildWindowCore(System.Runtime.InteropServices.HandleRef hwndParent)
        {
            mHwnd = CreateWindowEx(0, "static", "", WS_CHILD | WS_VISIBLE | WS_CLIPCHILDREN,
                0, 0, mWidth, mHeight, hwndParent.Handle, IntPtr.Zero, IntPtr.Zero, IntPtr.Zero);
            return new System.Runtime.InteropServices.HandleRef(this, mHwnd);
        }

        protected override void DestroyWindowCore(System.Runtime.InteropServices.HandleRef hwnd)
        {
            DestroyWindow(hwnd.Handle);
            mHwnd = IntPtr.Zero;
        }

        [DllImport("user32.dll", CharSet = CharSet.Unicode)]
        private static extern IntPtr CreateWindowEx(int dwExStyle, string lpszClassName, string lpszWindowName, int style,
            int x, int y, int width, int height, IntPtr hwndParent, IntPtr hMenu, IntPtr hInst, IntPtr pvParam);

        [DllImport("user32.dll")]
        private static extern bool DestroyWindow(IntPtr hwnd);
    }

    /// <summary>
    /// The inset window the engine draws the local (picture-in-picture) video in.
    /// </summary>
    public class PipVideoHost : VideoHost
    {
        public PipVideoHost(int height, int width)
            : base(height, width)
        {
        }
    }
}
