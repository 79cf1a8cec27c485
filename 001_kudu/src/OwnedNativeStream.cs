/*
 * Owns one NativeBuffer3 pointer and, on disposal, passes it first to Module1.det and then to
 * Module1.a before clearing the field; both branches of Dispose20 take that path.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Microsoft.VisualC;

internal class OwnedNativeStream : IDisposable {
	private unsafe NativeBuffer3* buffer;

	private void OnDispose() {
		this.ReleaseNative();
	}

	private unsafe void ReleaseNative() {
		// Only the outer check gates the two calls; since the field is nulled at the end, any
		// Dispose after a finished release does nothing.
		if (this.buffer != null) {
			Module1.det(this.buffer);
			NativeBuffer3* current = this.buffer;
			void* released;
			if (current != null)
			{
				released = Module1.a(current, 1u);
			}
			else
			{
				released = null;
			}
			this.buffer = null;
		}
	}

	protected virtual void Dispose20([MarshalAs(UnmanagedType.U1)] bool disposing) {
		if (disposing) {
			this.OnDispose();
		} else {
			this.ReleaseNative();
		}
	}

	public void Dispose() {
		this.Dispose20(true);
		// The runtime is told not to finalize this object once the pointer has been released.
		GC.SuppressFinalize(this);
	}
}
