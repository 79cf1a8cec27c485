using System;
using System.Runtime.InteropServices;

/// <summary>
/// Owns one CopyableSpanValue block, freed on Dispose through Module1.a.
/// </summary>
internal class AzgHandleOwner : IDisposable
{
	private unsafe CopyableSpanValue* nativeSpan;

	private void DisposeManaged()
	{
		this.ReleaseNative();
	}

	private unsafe void ReleaseNative()
	{
		CopyableSpanValue* ptr = this.nativeSpan;
		// nativeSpan is cleared once freed, so a further Dispose does not pass it to Module1.a again.
		if (ptr != null)
		{
			this.nativeSpan = null;
			Module1.a((void*)ptr, 1U);
		}
	}

	/// <summary>
	/// Call only before Dispose, since nativeSpan is null after it is freed.
	/// </summary>
	public static unsafe NativeAne* ToAneHandle(AzgHandleOwner owner)
	{
		return Module1.b(owner.nativeSpan);
	}

	protected virtual void Dispose79([MarshalAs(UnmanagedType.U1)] bool disposing)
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
		this.Dispose79(true);
		GC.SuppressFinalize(this);
	}
}
