/*
 * Holds one NativeBuffer3 pointer and frees it once on Dispose, passing it first to Module1.det
 * and then to Module1.a.
 */
using System;
using System.Runtime.InteropServices;

internal class AwaHandleLease : IDisposable
{
	private unsafe NativeBuffer3* nativeBuffer;

	private void DisposeManaged()
	{
		this.ReleaseNative();
	}

	private unsafe void ReleaseNative()
	{
		if (this.nativeBuffer != null)
		{
			Module1.det(this.nativeBuffer);
			NativeBuffer3* ptr = this.nativeBuffer;
			if (ptr != null)
			{
				Module1.a((void*)ptr, 1U);
			}
			// Clearing the field makes any later Dispose skip both calls, whatever disposing flag
			// is passed.
			this.nativeBuffer = null;
		}
	}

	protected virtual void Dispose76([MarshalAs(UnmanagedType.U1)] bool disposing)
	{
		if (!disposing)
		{
			this.ReleaseNative();
		}
		else
		{
			this.DisposeManaged();
		}
	}

	public void Dispose()
	{
		this.Dispose76(true);
		GC.SuppressFinalize(this);
	}
}
