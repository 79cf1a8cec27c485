/*
 * Owns one NativeHandleValue pointer and frees it through Module1 on disposal; both branches of
 * Dispose78 end in ReleaseNative, and ToNativePointer hands the held pointer to Module1.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Microsoft.VisualC;

internal class NativeHandleWrapper : IDisposable {
	private unsafe NativeHandleValue* handle;

	private void OnDispose() {
		this.ReleaseNative();
	}

	private unsafe void ReleaseNative() {
		NativeHandleValue* current = this.handle;
		void* released;
		if (current != null)
		{
			released = Module1.a(current, 1u);
			// The field is cleared only after the release call returns, so a later dispose finds
			// null and skips the call.
			this.handle = null;
		}
		else
		{
			released = null;
		}
	}

	[SpecialName]
	public unsafe static a0m* ToNativePointer(NativeHandleWrapper wrapper) {
		// A null wrapper throws NullReferenceException here; after disposal the field is null.
		return Module1.b(wrapper.handle);
	}

	protected virtual void Dispose78([MarshalAs(UnmanagedType.U1)] bool disposing) {
		if (disposing) {
			this.OnDispose();
		} else {
			this.ReleaseNative();
		}
	}

	public void Dispose() {
		this.Dispose78(true);
		GC.SuppressFinalize(this);
	}
}
