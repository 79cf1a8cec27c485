using System;
using System.Runtime.InteropServices;

/// <summary>
/// Owns one CopyableTokenValue block, freed on Dispose through Module1.a.
/// </summary>
internal class QrHandleOwner : IDisposable
{
	private unsafe CopyableTokenValue* nativeToken;

	private void DisposeManaged()
	{
		this.ReleaseNative();
	}

	private unsafe void ReleaseNative()
	{
		CopyableTokenValue* ptr = this.nativeToken;
		// The field is cleared once freed, so a further Dispose does not pass the same pointer to
		// Module1.a again.
		if (ptr != null)
		{
			Module1.a((void*)ptr, 1U);
			this.nativeToken = null;
		}
	}

	protected virtual void Dispose10([MarshalAs(UnmanagedType.U1)] bool disposing)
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
		this.Dispose10(true);
		GC.SuppressFinalize(this);
	}

	/// <summary>
	/// Only valid before Dispose, since the token is null after it is freed.
	/// </summary>
	public static unsafe NativeM* ToMPointer(QrHandleOwner owner)
	{
		return Module1.ddi(owner.nativeToken);
	}
}
