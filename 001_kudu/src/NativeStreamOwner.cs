/*
 * Owns one native reference value. Both Dispose71 paths converge on FreeNative, which releases
 * through Module1.a with 1u only when the field is non-null. ToPointer turns the reference into a
 * stream pointer through Module1.b.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Microsoft.VisualC;

internal class NativeStreamOwner : IDisposable
{
	private unsafe NativeRefValue* nativeRef;

	protected virtual void Dispose71([MarshalAs(UnmanagedType.U1)] bool disposing)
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
		NativeRefValue* value = this.nativeRef;
		if (value != null)
		{
			// Frees the reference and clears the field, so a second Dispose finds nothing to free.
			Module1.a(value, 1u);
			this.nativeRef = null;
		}
	}

	private void ReleaseNative()
	{
		this.FreeNative();
	}

	[SpecialName]
	public unsafe static NativeStream* ToPointer(NativeStreamOwner owner)
	{
		return Module1.b(owner.nativeRef);
	}

	public void Dispose()
	{
		this.Dispose71(true);
		GC.SuppressFinalize(this);
	}
}
