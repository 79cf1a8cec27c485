/*
 * Keeps one native pointer until disposal; Dispose calls DisposeCore(true), which like the false
 * branch reaches ReleaseNative, then suppresses finalization.
 */
using System;
using System.Runtime;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security;

internal class ModelHandle : IDisposable
{
	private unsafe BufferRef* nativePtr;

	private void DisposeManaged()
	{
		this.ReleaseNative();
	}

	private unsafe void ReleaseNative()
	{
		// The field is tested, passed to Module1.a with 1u, then nulled, so later calls are
		// no-ops.
		BufferRef* ptr = this.nativePtr;
		if (ptr != null)
		{
			Module1.a(ptr, 1u);
			this.nativePtr = null;
		}
	}

	[SpecialName]
	public unsafe static ModelNative* ToNativePointer(ModelHandle handle)
	{
		return Module1.dck(handle.nativePtr);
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
