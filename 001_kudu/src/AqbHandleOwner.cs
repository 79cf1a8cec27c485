using System;
using System.Runtime.InteropServices;

/// <summary>
/// Owns one CopyableFrameValue block, released on Dispose through Module1.a.
/// </summary>
internal class AqbHandleOwner : IDisposable
{
	private unsafe CopyableFrameValue* nativeFrame;

	private void DisposeManaged()
	{
		this.ReleaseNative();
	}

	private unsafe void ReleaseNative()
	{
		CopyableFrameValue* ptr = this.nativeFrame;
		// nativeFrame is nulled afterwards, so disposing twice does not pass the same pointer to
		// Module1.a again.
		if (ptr != null)
		{
			Module1.a((void*)ptr, 1U);
			this.nativeFrame = null;
		}
	}

	/// <summary>
	/// Call only before Dispose, since nativeFrame is null after it is freed.
	/// </summary>
	public static unsafe NativeAs6* ToAs6Pointer(AqbHandleOwner owner)
	{
		return Module1.dds(owner.nativeFrame);
	}

	protected virtual void Dispose44([MarshalAs(UnmanagedType.U1)] bool disposing)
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
		this.Dispose44(true);
		GC.SuppressFinalize(this);
	}
}
