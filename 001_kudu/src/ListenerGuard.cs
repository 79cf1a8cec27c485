/*
 * Holds one native pointer; Dispose and both DisposeCore paths lead to ReleaseNative, the only
 * code here that uses it.
 */
using System;
using System.Runtime;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security;

internal class ListenerGuard : IDisposable
{
	private unsafe NativeBuffer3* nativePtr;

	private void DisposeManaged()
	{
		this.ReleaseNative();
	}

	private unsafe void ReleaseNative()
	{
		// Module1.det gets the pointer first and Module1.a gets it second with 1u; clearing the
		// field last makes a repeat call skip both.
		if (this.nativePtr != null)
		{
			Module1.det(this.nativePtr);
			NativeBuffer3* ptr = this.nativePtr;
			if (ptr != null)
			{
				Module1.a(ptr, 1u);
			}
			this.nativePtr = null;
		}
	}

	protected virtual void DisposeCore([MarshalAs(UnmanagedType.U1)] bool disposing)
	{
		if (disposing)
		{
			this.DisposeManaged();
		}
		else
		{
			this.ReleaseNative();
		}
	}

	public void Dispose()
	{
		this.DisposeCore(true);
		GC.SuppressFinalize(this);
	}
}
