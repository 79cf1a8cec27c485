using System;
using System.Runtime.InteropServices;

namespace MeltaFen.InteropServices
{
	// The IUnknown slots of a COM virtual table. The first argument is always the object pointer.

	[UnmanagedFunctionPointer(CallingConvention.StdCall)]
	internal unsafe delegate int DQueryInterface(IntPtr objectPtr, Guid* iid, IntPtr* ppvObject);

	[UnmanagedFunctionPointer(CallingConvention.StdCall)]
	internal delegate int DAddRef(IntPtr objectPtr);

	[UnmanagedFunctionPointer(CallingConvention.StdCall)]
	internal delegate int DRelease(IntPtr objectPtr);
}
