/*
 * Holds a NativeBuffer3 pointer released by Dispose through Dispose59 and ReleaseNative. The
 * pointer goes to Module1.det, then to Module1.a with 1u, and is then set to null.
 */
using System;
using System.Runtime.InteropServices;

internal class StreamHandle2 : IDisposable
{
	private unsafe NativeBuffer3* nativeBuffer;

	private void DestroyManaged()
	{
		this.ReleaseNative();
	}

	private unsafe void ReleaseNative()
	{
		if (this.nativeBuffer != null)
		{
			Module1.det(this.nativeBuffer);
			NativeBuffer3* target = this.nativeBuffer;
			if (target != null)
			{
				Module1.a(target, 1u);
			}
			// Clearing the field makes Dispose safe to call again: the next call sees null and
			// makes no native calls.
			this.nativeBuffer = null;
		}
	}

	protected virtual void Dispose59([MarshalAs(UnmanagedType.U1)] bool disposing)
	{
		if (disposing)
		{
			this.DestroyManaged();
		}
		else
		{
			this.ReleaseNative();
		}
	}

	public void Dispose()
	{
		this.Dispose59(true);
		GC.SuppressFinalize(this);
	}
}
