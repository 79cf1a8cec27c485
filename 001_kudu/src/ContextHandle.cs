/*
 * Holds one native pointer that Dispose releases by way of DisposeCore and ReleaseNative;
 * ToNativePointer hands the pointer to Module1.dcp and returns its result.
 */
using System;
using System.Runtime;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security;

internal class ContextHandle : IDisposable
{
	private unsafe NativeRecordSmall* nativePtr;

	private void DisposeManaged()
	{
		this.ReleaseNative();
	}

	private unsafe void ReleaseNative()
	{
		// The null check and the reset to null below make a second Dispose call do nothing.
		NativeRecordSmall* ptr = this.nativePtr;
		if (ptr != null)
		{
			Module1.a(ptr, 1u);
			this.nativePtr = null;
		}
	}

	[SpecialName]
	public unsafe static ContextNative* ToNativePointer(ContextHandle handle)
	{
		return Module1.dcp(handle.nativePtr);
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
