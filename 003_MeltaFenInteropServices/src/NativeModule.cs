/*
 * Loads a native library by name through kernel32, keeps its handle, and looks up exported
 * functions either as raw pointers or as delegates of a type the caller gives. Load and lookup
 * failures become exceptions built from the last Win32 error. Dispose frees the library and zeroes
 * the handle, after which lookups throw ObjectDisposedException.
 */
using System;
using System.Runtime.InteropServices;

namespace MeltaFen.InteropServices
{

  public class NativeModule
  {

    private IntPtr modulePtr;

    public NativeModule(string name)
    {
      IntPtr ptr = LoadLibrary(name);
      // A zero handle means the load failed; SetLastError on the import is what lets
      // GetHRForLastWin32Error read the reason.
      if (ptr == IntPtr.Zero)
	throw Marshal.GetExceptionForHR(Marshal.GetHRForLastWin32Error());
      modulePtr = ptr;
    }

    [DllImport("kernel32", CharSet = CharSet.Unicode, SetLastError = true)]
      static extern IntPtr LoadLibrary(string name);

    [DllImport("kernel32", SetLastError = true)]
	static extern bool FreeLibrary(IntPtr ptr);

    /// <summary>
    /// Ansi marshalling because GetProcAddress takes export names only as narrow strings.
    /// </summary>
    [DllImport("kernel32", CharSet = CharSet.Ansi, SetLastError = true)]
      static extern IntPtr GetProcAddress(IntPtr ptr, string name);

    public IntPtr ModulePtr
    {
      get { return modulePtr; }
    }

    public IntPtr GetMethodPtr(string name)
    {
      RequireNotDisposed();
      IntPtr ptr = GetProcAddress(modulePtr, name);
      if (ptr == IntPtr.Zero)
	throw Marshal.GetExceptionForHR(Marshal.GetHRForLastWin32Error());
      return ptr;
    }

    public object GetMethodPtr(string name, Type type)
    {
      IntPtr ptr = GetMethodPtr(name);
      return Marshal.GetDelegateForFunctionPointer(ptr, type);
    }

    public void GetMethodPtr<T>(string name, out T obj)
    {
      IntPtr ptr = GetMethodPtr(name);
      // The cast goes through object because a generic T cannot be cast directly from Delegate.
      obj = (T)(object)Marshal.GetDelegateForFunctionPointer(ptr, typeof(T));
    }

    protected void RequireNotDisposed()
    {
      if (modulePtr == IntPtr.Zero)
        throw new ObjectDisposedException(GetType().AssemblyQualifiedName);
    }

    public void Dispose()
    {
      Dispose(true);
    }

    ~NativeModule()
    {
      Dispose(false);
    }

    protected virtual void Dispose(bool disposing)
    {
      if (disposing && modulePtr != IntPtr.Zero)
      {
        if (!FreeLibrary(modulePtr))
          throw Marshal.GetExceptionForHR(Marshal.GetHRForLastWin32Error());
        // Zeroing the handle makes a second Dispose do nothing and makes RequireNotDisposed throw
        // from then on.
        modulePtr = IntPtr.Zero;
      }
    }

  }

}
