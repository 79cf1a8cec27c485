using System;

namespace MeltaFen.InteropServices.MAPI
{
	/// <summary>
	/// A failed MAPI call; <see cref="Exception.HResult"/> holds the code it returned.
	/// </summary>
	public class MAPIException : Exception
	{
		public MAPIException(string message, int hresult)
			: base(message)
		{
			this.HResult = hresult;
		}
	}
}
