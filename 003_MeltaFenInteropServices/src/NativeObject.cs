using System;
using System.Reflection.Emit;
using System.Runtime.InteropServices;

namespace MeltaFen.InteropServices
{
	/// <summary>
	/// The base class for native classes with virtual tables.
	/// </summary>
	public class NativeObject: IDisposable
	{
		private IntPtr objectPtr;
		private IntPtr vtablePtr;
		
#region Methods
		/// <summary>
		/// Throws an exception if the object represented by this instance is released.
		/// </summary>
		protected void RequireNotDisposed()
		{
			if (objectPtr == IntPtr.Zero)
				throw new ObjectDisposedException(GetType().AssemblyQualifiedName);
		}
		
		/// <exclude/>
		/// <summary>
		/// Releases the resources used by the object.
		/// </summary>
		/// <param name="disposing"><see langword="true"/> if native and managed resources should be released;
		/// <see langword="false"/> if only native resources should be released.</param>
		protected virtual void Dispose(bool disposing)
		{
			if (disposing)
			{
				// Both pointers are cleared together. Afterwards GetMethodPtr throws
				// ObjectDisposedException, while the properties return zero.
				if (objectPtr != IntPtr.Zero)
				{
					objectPtr = IntPtr.Zero;
					vtablePtr = IntPtr.Zero;
				}
			}
		}
#endregion

#region Constructor
		public NativeObject(IntPtr objectPtr)
		{
			if (objectPtr == IntPtr.Zero) throw new ArgumentNullException("objectPtr");
			this.objectPtr = objectPtr;
			// objectPtr must point to readable object memory, since its first field is read here
			// as the table address.
			this.vtablePtr = Marshal.ReadIntPtr(objectPtr);
		}
#endregion

#region Properties
		/// <summary>
		/// Gets the object pointer.
		/// </summary>
		public IntPtr ObjectPtr
		{
			get { return objectPtr; }
		}

		/// <summary>
		/// Gets the table of virtual methods.
		/// </summary>
		public IntPtr VTablePtr
		{
			get { return vtablePtr; }
		}
#endregion
		
#region Property Methods
		public IntPtr GetMethodPtr(int slot)
		{
			RequireNotDisposed();
			// Each slot is one pointer wide. Slot 3 sits at byte offset 24 on 64-bit and 12 on
			// 32-bit.
			return Marshal.ReadIntPtr(vtablePtr, slot * IntPtr.Size);
		}

		/// <summary>
		/// Gets the address of the MAPI function at specified index.
		/// </summary>
		/// <param name="slot">An integer representing the index in virtual table.</param>
		/// <param name="type">A delegate type to be created.</param>
		/// <returns>An object of specified tyoe that represents the virtual method.</returns>
		public object GetMethodPtr(int slot, Type type)
		{
			// The delegate type must match the native method's signature and calling convention.
			return Marshal.GetDelegateForFunctionPointer(GetMethodPtr(slot), type);
		}
		
		/// <summary>
		/// Gets the address of the MAPI function at specified index.
		/// </summary>
		/// <param name="slot">An integer representing the index in virtual table.</param>
		/// <param name="obj">An object of type <typeparamref name="T"/> to be returned to represent the COM method of an interface.</param>
		public void GetMethodPtr<T>(int slot, out T obj)
		{
			// The cast goes through object because T has no delegate constraint. T must still be a
			// delegate type.
			obj = (T)(object)Marshal.GetDelegateForFunctionPointer(GetMethodPtr(slot), typeof(T));
		}
#endregion

#region IDisposable Members
		
		/// <summary>
		/// Releases all resources used by the object.
		/// </summary>
		public void Dispose()
		{
			Dispose(true);
		}

		/// <exclude/>
		/// <summary>
		/// Releases the unmanaged resources used by the object and releases the managed
		/// resources if called by the <see cref="Dispose()"/> method. An attempt will be made
		/// to release all the resources when the instance is about to be finalized.
		/// </summary>
		~NativeObject()
		{
			Dispose(false);
		}
#endregion
	}
}
