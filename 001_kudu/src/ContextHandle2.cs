/*
 * Owns a NativeBuffer3 pointer. Dispose calls Dispose58(true), and both of its branches reach
 * ReleaseNative, which calls Module1.det and then Module1.a with 1u before clearing the pointer.
 */
using System;
using System.Runtime.InteropServices;

internal class ContextHandle2 : IDisposable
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
			// Nulling the field keeps a repeated Dispose from passing the same pointer to
			// Module1.det or Module1.a twice.
			this.nativeBuffer = null;
		}
	}

	protected virtual void Dispose58([MarshalAs(UnmanagedType.U1)] bool disposing)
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
		this.Dispose58(true);
		GC.SuppressFinalize(this);
	}
}
