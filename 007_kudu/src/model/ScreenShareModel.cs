/*
 * Mirrors a native screen-share layout as a fixed 228-byte sequential struct, with a nested
 * 28-byte Monitor whose copy and destruction go to Module1 routines through raw pointers.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows;

namespace model
{
    [StructLayout(LayoutKind.Sequential, Size = 228)]
    internal unsafe struct ScreenShareModel
    {
        [StructLayout(LayoutKind.Sequential, Size = 28)]
        [CLSCompliant(false)]
        public unsafe struct Monitor
        {
            public static void CopyConstruct(Monitor* destination, Monitor* source)
            {
                Module1.MonitorCopyConstruct(destination, source);
            }

            public static void Destruct(Monitor* monitor)
            {
                Module1.MonitorDestruct(monitor);
            }
        }
    }
}
