/*
 * Owns one native buffer pointer and releases it through Module1.a with the argument 1u. Both
 * Dispose29 branches end in FreeNative, so disposing with true or false does the same release.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Microsoft.VisualC;

internal class NativeContextOwner : IDisposable
{
	private unsafe NativeBufferValue* nativeBuffer;

	protected virtual void Dispose29([MarshalAs(UnmanagedType.U1)] bool disposing)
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
		NativeBufferValue* value = this.nativeBuffer;
		if (value != null)
		{
			// Frees the buffer and clears the field, so a second Dispose finds nothing to free.
			Module1.a(value, 1u);
			this.nativeBuffer = null;
		}
	}

	private void ReleaseNative()
	{
		this.FreeNative();
	}

	/// <summary>
	/// Has no null check: after Dispose the field is null, and that null is what goes to
	/// Module1.day.
	/// </summary>
	[SpecialName]
	public unsafe static NativeContext* ToPointer(NativeContextOwner owner)
	{
		return Module1.day(owner.nativeBuffer);
	}

	public void Dispose()
	{
		// True takes the ReleaseNative path, which only forwards to FreeNative.
		this.Dispose29(true);
		GC.SuppressFinalize(this);
	}
}
