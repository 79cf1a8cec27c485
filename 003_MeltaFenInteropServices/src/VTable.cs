/*
 * Builds a minimal COM-style object in unmanaged memory: one pointer-sized block that holds the
 * address of a table of function pointers, filled slot by slot from delegates. Dispose frees both
 * blocks.
 */
using System;
using System.Runtime.InteropServices;

namespace MeltaFen.InteropServices
{

  public class VTable : IDisposable
  {
    private IntPtr objectPtr;
    private IntPtr vtablePtr;

    protected virtual void Dispose(bool disposing)
    {
      if (disposing && objectPtr != IntPtr.Zero)
      {
	Marshal.FreeHGlobal(objectPtr);
	Marshal.FreeHGlobal(vtablePtr);
	objectPtr = IntPtr.Zero;
	vtablePtr = IntPtr.Zero;
      }
    }

    public VTable(int size)
    {
      objectPtr = Marshal.AllocHGlobal(IntPtr.Size);
      // With size 3 on a 64-bit process the table is 24 bytes.
      vtablePtr = Marshal.AllocHGlobal(IntPtr.Size * size);
      Marshal.WriteIntPtr(objectPtr, vtablePtr);
    }

    public IntPtr ObjectPtr
    {
      get { return objectPtr; }
    }

    public IntPtr VTablePtr
    {
      get { return vtablePtr; }
    }

    public void SetMethodPtr(int slot, Delegate d)
    {
      if (vtablePtr == IntPtr.Zero)
        throw new InvalidOperationException();
      IntPtr funcPtr = Marshal.GetFunctionPointerForDelegate(d);
      // Slot 2 lands at byte offset 16 on 64-bit; slot must stay below the constructor's size, and
      // the delegate must be kept alive while native code may call it.
      Marshal.WriteIntPtr(vtablePtr, IntPtr.Size * slot, funcPtr);
    }

    public void Dispose()
    {
      Dispose(true);
    }

    ~VTable()
    {
      Dispose(false);
    }

  }

}
