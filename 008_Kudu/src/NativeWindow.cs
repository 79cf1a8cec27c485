/*
 * Declares user32 imports for posting window messages and for registering a named message, and
 * registers one named WM_APP_TO_FRONT at type initialization, with the broadcast window handle.
 */
using System;
using System.Runtime.InteropServices;

namespace Kudu
{
    class NativeWindow
    {
		public const int HWND_BROADCAST = 0xffff;
		public static readonly int WM_APP_TO_FRONT = NativeWindow.RegisterWindowMessage("WM_APP_TO_FRONT");

		[DllImport("user32")] 
		public static extern bool PostMessage(IntPtr hwnd, int msg, IntPtr wparam,IntPtr lparam);

		[DllImport("user32")] 
		public static extern Int32 RegisterWindowMessage(String message);
    }
}
