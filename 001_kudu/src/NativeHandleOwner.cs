/*
 * Owns one native object value. Disposing, with either flag, goes through FreeNative, which passes
 * the pointer to Module1.a with 1u and then nulls it, so a repeated Dispose skips the release.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Microsoft.VisualC;

internal class NativeHandleOwner : IDisposable
{
	private unsafe NativeObjectValue* nativeObject;

	protected virtual void Dispose26([MarshalAs(UnmanagedType.U1)] bool disposing)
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
		NativeObjectValue* value = this.nativeObject;
		if (value != null)
		{
			Module1.a(value, 1u);
			this.nativeObject = null;
		}
	}

	private void ReleaseNative()
	{
		this.FreeNative();
	}

	[SpecialName]
	public unsafe static NativeTarget* ToPointer(NativeHandleOwner owner)
	{
		return Module1.b(owner.nativeObject);
	}

	public void Dispose()
	{
		this.Dispose26(true);
		GC.SuppressFinalize(this);
	}
}
