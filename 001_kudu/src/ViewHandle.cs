/*
 * Owns one native pointer; ToNativePointer returns what Module1.dcm makes of it, and Dispose
 * releases it through DisposeCore and ReleaseNative.
 */
using System;
using System.Runtime;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security;

internal class ViewHandle : IDisposable
{
	private unsafe StreamHandle* nativePtr;

	private void DisposeManaged()
	{
		this.ReleaseNative();
	}

	private unsafe void ReleaseNative()
	{
		StreamHandle* ptr = this.nativePtr;
		if (ptr != null)
		{
			Module1.a(ptr, 1u);
			this.nativePtr = null;
		}
	}

	[SpecialName]
	public unsafe static ViewNative* ToNativePointer(ViewHandle handle)
	{
		// There is no null check on handle: a null argument throws NullReferenceException, and a
		// disposed handle passes a null pointer to Module1.dcm.
		return Module1.dcm(handle.nativePtr);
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
