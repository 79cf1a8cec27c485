/*
 * Keeps a NativeBuffer3 pointer. Dispose runs Dispose54(true), then DestroyManaged and
 * ReleaseNative, which calls Module1.det and Module1.a with 1u on the pointer before clearing it.
 */
using System;
using System.Runtime.InteropServices;

internal class SessionHandle : IDisposable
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
			// Once this is null, further Dispose calls fail the outer check and leave the native
			// side untouched.
			this.nativeBuffer = null;
		}
	}

	protected virtual void Dispose54([MarshalAs(UnmanagedType.U1)] bool disposing)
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
		this.Dispose54(true);
		GC.SuppressFinalize(this);
	}
}
