/*
 * Owns one NativeStateValue pointer and frees it through Module1 on disposal; both branches of
 * Dispose74 end in ReleaseNative, and ToNativePointer hands the held pointer to Module1.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Microsoft.VisualC;

internal class NativeStateWrapper : IDisposable {
	private unsafe NativeStateValue* state;

	private void OnDispose() {
		this.ReleaseNative();
	}

	private unsafe void ReleaseNative() {
		NativeStateValue* current = this.state;
		void* released;
		if (current != null)
		{
			released = Module1.a(current, 1u);
			// The field is cleared only after the release call returns, so a later dispose finds
			// null and skips the call.
			this.state = null;
		}
		else
		{
			released = null;
		}
	}

	[SpecialName]
	public unsafe static av0* ToNativePointer(NativeStateWrapper wrapper) {
		// After disposal the field is null, and a null wrapper throws NullReferenceException.
		return Module1.b(wrapper.state);
	}

	protected virtual void Dispose74([MarshalAs(UnmanagedType.U1)] bool disposing) {
		if (disposing) {
			this.OnDispose();
		} else {
			this.ReleaseNative();
		}
	}

	public void Dispose() {
		this.Dispose74(true);
		GC.SuppressFinalize(this);
	}
}
