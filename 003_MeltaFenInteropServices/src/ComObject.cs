/*
 * Wraps a raw COM interface pointer and binds delegates to slot indexes 0, 1 and 2, which in
 * IUnknown order are QueryInterface, AddRef and Release. The constructor takes its own reference
 * and Dispose gives it back, so the wrapper and the caller each hold one count.
 */
using System;
using System.Runtime.InteropServices;

namespace MeltaFen.InteropServices
{
	public class ComObject : NativeObject, IUnknown
	{
		private readonly DQueryInterface pQueryInterface;
		private readonly DAddRef pAddRef;
		private readonly DRelease pRelease;

		public ComObject(IntPtr ptr)
			: base(ptr)
		{
			this.GetMethodPtr(0, out pQueryInterface);
			this.GetMethodPtr(1, out pAddRef);
			this.GetMethodPtr(2, out pRelease);

			pAddRef(ObjectPtr);
		}

		public unsafe IntPtr QueryInterface(Guid iid)
		{
			if (pQueryInterface == null)
			{
				throw new NotSupportedException();
			}
			else
			{
				IntPtr ppvObject;
				// Any nonzero HRESULT throws, including positive success codes. On success the new
				// pointer is returned unwrapped.
				int hr = pQueryInterface(ObjectPtr, &iid, &ppvObject);
				if (hr != 0)
				{
					throw Marshal.GetExceptionForHR(hr);
				}
				return ppvObject;
			}
		}

		public int AddRef()
		{
			if (pAddRef == null)
			{
				throw new NotSupportedException();
			}
			else
			{
				return pAddRef(ObjectPtr);
			}
		}

		public int Release()
		{
			if (pRelease == null)
			{
				throw new NotSupportedException();
			}
			else
			{
				return pRelease(ObjectPtr);
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (ObjectPtr != IntPtr.Zero)
				{
					pRelease(ObjectPtr);
				}
			}

			base.Dispose(disposing);
		}
	}
}
