using System;

namespace MeltaFen.InteropServices
{
	/// <summary>
	/// The three methods every COM object starts its virtual table with.
	/// </summary>
	public interface IUnknown
	{
		/// <summary>
		/// Returns a pointer to the requested interface; the pointer carries a reference the
		/// caller must release.
		/// </summary>
		IntPtr QueryInterface(Guid iid);

		int AddRef();

		int Release();
	}
}
