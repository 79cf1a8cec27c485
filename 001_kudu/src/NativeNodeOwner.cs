/*
 * Owns one native point value. Both Dispose80 branches reach FreeNative, which releases the
 * pointer through Module1.a with 1u only when it is non-null. ToPointer maps the stored point to a
 * node pointer through Module1.dbb.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Microsoft.VisualC;

internal class NativeNodeOwner : IDisposable
{
	private unsafe NativePointValue* nativePoint;

	protected virtual void Dispose80([MarshalAs(UnmanagedType.U1)] bool disposing)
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
		NativePointValue* value = this.nativePoint;
		if (value != null)
		{
			// Frees the point and clears the field, so a second Dispose finds nothing to free.
			Module1.a(value, 1u);
			this.nativePoint = null;
		}
	}

	private void ReleaseNative()
	{
		this.FreeNative();
	}

	[SpecialName]
	public unsafe static NativeNode* ToPointer(NativeNodeOwner owner)
	{
		return Module1.dbb(owner.nativePoint);
	}

	public void Dispose()
	{
		this.Dispose80(true);
		GC.SuppressFinalize(this);
	}
}
