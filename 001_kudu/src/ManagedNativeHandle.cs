/*
 * Wraps one NativeRef2 pointer. ToNativePointer hands it to Module1.ddw and returns the result,
 * and Dispose passes it to Module1.a with 1u and then sets it to null.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

internal class ManagedNativeHandle : IDisposable
{
	private unsafe NativeRef2* nativeRef;

	private void DestroyManaged()
	{
		this.ReleaseNative();
	}

	private unsafe void ReleaseNative()
	{
		NativeRef2* target = this.nativeRef;
		// A repeated Dispose finds null here, skips Module1.a and only stores null again.
		if (target != null)
		{
			Module1.a(target, 1u);
		}
		this.nativeRef = null;
	}

	/// <summary>
	/// The field is read directly, so a null handle throws NullReferenceException.
	/// </summary>
	[SpecialName]
	public unsafe static NativeContext3* ToNativePointer(ManagedNativeHandle handle)
	{
		return Module1.ddw(handle.nativeRef);
	}

	protected virtual void Dispose19([MarshalAs(UnmanagedType.U1)] bool disposing)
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
		this.Dispose19(true);
		GC.SuppressFinalize(this);
	}
}
