/*
 * Owns one native buffer pointer. FreeNative first passes it to Module1.det and then to Module1.a
 * with 1u, in that order, and then nulls the field so later Dispose calls do nothing.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Microsoft.VisualC;

internal class NativeDetachOwner : IDisposable
{
	private unsafe NativeBuffer3* buffer;

	protected virtual void Dispose8([MarshalAs(UnmanagedType.U1)] bool disposing)
	{
		if (disposing)
		{
			this.ReleaseNative();
			return;
		}
		this.FreeNative();
	}

	private unsafe void FreeNative()
	{
		if (this.buffer != null)
		{
			Module1.det(this.buffer);
			// Reads the field again after Module1.det and releases only if it is still non-null.
			NativeBuffer3* value = this.buffer;
			if (value != null)
			{
				Module1.a(value, 1u);
			}
			this.buffer = null;
		}
	}

	private void ReleaseNative()
	{
		this.FreeNative();
	}

	public void Dispose()
	{
		this.Dispose8(true);
		GC.SuppressFinalize(this);
	}
}
