using System;

namespace MeltaFen.InteropServices.MAPI
{
	public partial class MAPIAdviseSink
	{
		private const int E_NOINTERFACE = unchecked((int)0x80004002);

		/// <summary>
		/// The sink answers for IUnknown and IMAPIAdviseSink with its own object pointer, taking a
		/// reference for the caller; any other interface is refused.
		/// </summary>
		private unsafe int QueryInterface(IntPtr objectPtr, Guid* iid, IntPtr* ppvObject)
		{
			if (*iid == IID_IUnknown || *iid == IID_IMAPIAdviseSink)
			{
				AddRef(objectPtr);
				*ppvObject = objectPtr;
				return 0;
			}
			*ppvObject = IntPtr.Zero;
			return E_NOINTERFACE;
		}
	}
}
