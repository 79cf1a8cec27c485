/*
 * Keeps a single NativeBuffer3 pointer; Dispose hands it to Module1.det, then to Module1.a, and
 * clears it, so the release happens at most once.
 */
using System;
using System.Runtime.InteropServices;

internal class AwaHandleOwner : IDisposable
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
			this.nativeBuffer = null;
		}
	}

	protected virtual void Dispose21([MarshalAs(UnmanagedType.U1)] bool disposing)
	{
		// Both branches end in ReleaseNative, so the flag value does not change what is freed.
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
		this.Dispose21(true);
		GC.SuppressFinalize(this);
	}
}
