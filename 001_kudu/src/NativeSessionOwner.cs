/*
 * Owns one native token value. Dispose50 with true or false ends in FreeNative, which releases the
 * token through Module1.a with 1u once and nulls the field. ToPointer derives a session pointer
 * from the token through Module1.dax.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Microsoft.VisualC;

internal class NativeSessionOwner : IDisposable
{
	private unsafe NativeTokenValue2* nativeToken;

	protected virtual void Dispose50([MarshalAs(UnmanagedType.U1)] bool disposing)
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
		NativeTokenValue2* value = this.nativeToken;
		if (value != null)
		{
			// Frees the token and clears the field, so a second Dispose finds nothing to free.
			Module1.a(value, 1u);
			this.nativeToken = null;
		}
	}

	private void ReleaseNative()
	{
		this.FreeNative();
	}

	[SpecialName]
	public unsafe static NativeSession2* ToPointer(NativeSessionOwner owner)
	{
		return Module1.dax(owner.nativeToken);
	}

	public void Dispose()
	{
		this.Dispose50(true);
		GC.SuppressFinalize(this);
	}
}
