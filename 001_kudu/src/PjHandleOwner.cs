using System;
using System.Runtime.InteropServices;

/// <summary>
/// Owns one CopyablePairValue block, freed on Dispose through Module1.a.
/// </summary>
internal class PjHandleOwner : IDisposable
{
	private unsafe CopyablePairValue* nativePair;

	private void DisposeManaged()
	{
		this.ReleaseNative();
	}

	private unsafe void ReleaseNative()
	{
		CopyablePairValue* ptr = this.nativePair;
		// The field is cleared once freed, so repeated Dispose calls do not reach Module1.a with
		// the same pointer.
		if (ptr != null)
		{
			Module1.a((void*)ptr, 1U);
			this.nativePair = null;
		}
	}

	/// <summary>
	/// Call only before Dispose, since nativePair is null after it is freed.
	/// </summary>
	public static unsafe NativeXh* ToXhPointer(PjHandleOwner owner)
	{
		return Module1.ddr(owner.nativePair);
	}

	protected virtual void Dispose70([MarshalAs(UnmanagedType.U1)] bool disposing)
	{
		if (!disposing)
		{
			this.ReleaseNative();
		}
		else
		{
			this.DisposeManaged();
		}
	}

	public void Dispose()
	{
		this.Dispose70(true);
		GC.SuppressFinalize(this);
	}
}
