/*
 * Owns one NativeTokenValue pointer and frees it through Module1 on disposal; both branches of
 * Dispose75 end in ReleaseNative, and ToNativePointer hands the held pointer to Module1.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Microsoft.VisualC;

internal class NativeTokenWrapper : IDisposable {
	private unsafe NativeTokenValue* token;

	private void OnDispose() {
		this.ReleaseNative();
	}

	private unsafe void ReleaseNative() {
		NativeTokenValue* current = this.token;
		void* released;
		if (current != null)
		{
			released = Module1.a(current, 1u);
			// The field is cleared only after the release call returns, so a later dispose finds
			// null and skips the call.
			this.token = null;
		}
		else
		{
			released = null;
		}
	}

	protected virtual void Dispose75([MarshalAs(UnmanagedType.U1)] bool disposing) {
		if (disposing) {
			this.OnDispose();
		} else {
			this.ReleaseNative();
		}
	}

	public void Dispose() {
		this.Dispose75(true);
		GC.SuppressFinalize(this);
	}

	[SpecialName]
	public unsafe static hn* ToNativePointer(NativeTokenWrapper wrapper) {
		// After disposal the field is null, and a null wrapper throws NullReferenceException.
		return Module1.ddq(wrapper.token);
	}
}
