/*
 * Owns one native small value. Dispose56 sends both the true and false cases into FreeNative,
 * which releases the value once and clears the field. ToPointer turns the stored value into a
 * graph pointer through Module1.daw.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Microsoft.VisualC;

internal class NativeGraphOwner : IDisposable
{
	private unsafe NativeSmallValue* nativeValue;

	protected virtual void Dispose56([MarshalAs(UnmanagedType.U1)] bool disposing)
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
		NativeSmallValue* value = this.nativeValue;
		if (value != null)
		{
			// Frees the value and clears the field, so a second Dispose finds nothing to free.
			Module1.a(value, 1u);
			this.nativeValue = null;
		}
	}

	private void ReleaseNative()
	{
		this.FreeNative();
	}

	[SpecialName]
	public unsafe static NativeGraph* ToPointer(NativeGraphOwner owner)
	{
		return Module1.daw(owner.nativeValue);
	}

	public void Dispose()
	{
		this.Dispose56(true);
		GC.SuppressFinalize(this);
	}
}
