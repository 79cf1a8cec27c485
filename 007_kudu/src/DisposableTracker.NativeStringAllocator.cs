using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

partial class DisposableTracker
{
    /// <summary>
    /// Owns one native narrow-character copy of a string; the tracker that holds it frees it.
    /// </summary>
    public partial class NativeStringAllocator : IDisposable
    {
        private IntPtr mNative;

        /// <summary>
        /// Copies text into native memory, in the system code page, and hands the copy's owner to
        /// tracked, so the copy lives until the tracker is disposed.
        /// </summary>
        internal static unsafe sbyte* CopyToNative(string* text, LinkedList<object> tracked)
        {
            NativeStringAllocator allocator = new NativeStringAllocator();
            allocator.mNative = Marshal.StringToHGlobalAnsi(*text);
            tracked.AddLast(allocator);
            return (sbyte*)allocator.mNative;
        }

        public void Dispose()
        {
            if (mNative != IntPtr.Zero)
            {
                Marshal.FreeHGlobal(mNative);
                mNative = IntPtr.Zero;
            }
        }
    }
}
