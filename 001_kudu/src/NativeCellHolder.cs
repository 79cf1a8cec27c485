/*
 * Owns one CopyableCellValue pointer and releases it through Module1 on disposal; both branches of
 * Dispose18 end in ReleaseNative, and ToNativePointer hands the held pointer on.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Microsoft.VisualC;

internal class NativeCellHolder : IDisposable {
	private unsafe CopyableCellValue* cell;

	private void OnDispose() {
		this.ReleaseNative();
	}

	private unsafe void ReleaseNative() {
		CopyableCellValue* current = this.cell;
		void* released;
		if (current != null)
		{
			// The field is cleared before the release call, so a repeated dispose finds null and
			// skips the call.
			this.cell = null;
			released = Module1.a(current, 1u);
		}
		else
		{
			released = null;
		}
	}

	[SpecialName]
	public unsafe static ux* ToNativePointer(NativeCellHolder holder) {
		return Module1.ddv(holder.cell);
	}

	protected virtual void Dispose18([MarshalAs(UnmanagedType.U1)] bool disposing) {
		if (disposing) {
			this.OnDispose();
		} else {
			this.ReleaseNative();
		}
	}

	public void Dispose() {
		this.Dispose18(true);
		GC.SuppressFinalize(this);
	}
}
