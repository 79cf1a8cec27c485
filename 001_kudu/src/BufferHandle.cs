/*
 * Holds one NativeBuffer3 pointer. Dispose goes through Dispose47 to ReleaseNative, which passes
 * the pointer to Module1.det, then to Module1.a with 1u, and then nulls the field.
 */
using System;
using System.Runtime.InteropServices;

internal class BufferHandle : IDisposable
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
			// With the field cleared, any later Dispose fails the outer check and makes neither
			// native call again.
			this.nativeBuffer = null;
		}
	}

	protected virtual void Dispose47([MarshalAs(UnmanagedType.U1)] bool disposing)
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
		this.Dispose47(true);
		GC.SuppressFinalize(this);
	}
}
