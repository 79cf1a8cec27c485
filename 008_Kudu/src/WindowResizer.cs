using System;
using System.Windows;
using System.Windows.Input;
using System.Windows.Interop;
using Kudu.Win32Interop;

namespace Kudu
{
    /// <summary>
    /// Lets a borderless window be resized by dragging the elements laid along its edges: a press
    /// on one starts the system's own size loop for that edge.
    /// </summary>
    public class WindowResizer
    {
        private const int SC_SIZE = 0xF000;
        private const int WMSZ_LEFT = 1;
        private const int WMSZ_RIGHT = 2;
        private const int WMSZ_TOP = 3;
        private const int WMSZ_BOTTOM = 6;

        private readonly Window mWindow;
        private IntPtr mHandle = IntPtr.Zero;

        public WindowResizer(Window window)
        {
            mWindow = window;
        }

        /// <summary>
        /// Takes the window's handle; hook it to the window's SourceInitialized event.
        /// </summary>
        public void InitializeWindowSource(object sender, EventArgs e)
        {
            mHandle = new WindowInteropHelper(mWindow).Handle;
        }

        public void addResizerDown(FrameworkElement element)
        {
            AddResizer(element, WMSZ_BOTTOM, Cursors.SizeNS);
        }

        public void addResizerUp(FrameworkElement element)
        {
            AddResizer(element, WMSZ_TOP, Cursors.SizeNS);
        }

        public void addResizerLeft(FrameworkElement element)
        {
            AddResizer(element, WMSZ_LEFT, Cursors.SizeWE);
        }

        public void addResizerRight(FrameworkElement element)
        {
            AddResizer(element, WMSZ_RIGHT, Cursors.SizeWE);
        }

        private void AddResizer(FrameworkElement element, int edge, Cursor cursor)
        {
            element.Cursor = cursor;
            element.MouseLeftButtonDown += (sender, e) =>
            {
                if (mHandle == IntPtr.Zero)
                {
                    return;
                }
                User32.SendMessage(mHandle, User32.WindowMessage.WM_SYSCOMMAND, (IntPtr)(SC_SIZE + edge), IntPtr.Zero);
            };
        }
    }
}
