using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security.Permissions;
using System.Threading;

namespace MeltaFen.InteropServices.MAPI
{
	/// <summary>
	/// Represents an IMAPIAdviseSink object. This object registers itself to receive event notifications from other message store objects.
	/// </summary>
	public partial class MAPIAdviseSink: IDisposable
	{
#region Fields
		private readonly MAPIAdviseThread thread;
		
		#region IMAPIAdviseSink
		
		private GCHandle handle;
		
		private readonly VTable vtable;
		
		/// <summary>
		/// Held in fields so the delegates live as long as the sink. Native function pointers made
		/// from a collected delegate would no longer be valid.
		/// </summary>
		private readonly DQueryInterface pQueryInterface;
		private readonly DAddRef pAddRef;
		private readonly DRelease pRelease;
		private readonly DOnNotify pOnNotify;
		
		private int refCount;
		
		private int AddRef(IntPtr objectPtr)
		{
			int count = Interlocked.Increment(ref refCount);
			// The first native reference allocates a handle so the sink stays reachable while only
			// native code holds it. The last Release frees it, and a later AddRef allocates a new
			// one.
			if (count == 1)
				handle = GCHandle.Alloc(this);
			return count;
		}
		
		private int Release(IntPtr objectPtr)
		{
			int count = Interlocked.Decrement(ref refCount);
			if (count == 0)
				handle.Free();
			return count;
		}
		
		/// <summary>
		/// Called on the thread MAPI uses for the callback. Events are queued to the chosen thread
		/// instead of being raised here, and 0 reports success.
		/// </summary>
		private unsafe int OnNotify(IntPtr objectPtr, int count, NOTIFICATION* data)
		{
			Tools.QueueEvents(thread, this, data, count);
			return 0;
		}
		
		protected virtual void OnEventReceived(MAPIEventArgs e)
		{
			if (EventReceived != null)
				EventReceived(this, e);
		}
		#endregion

		/// <summary>
		/// Standard COM interface IDs for IUnknown and IMAPIAdviseSink.
		/// </summary>
		private static readonly Guid IID_IUnknown = new Guid("00000000-0000-0000-C000-000000000046");
		private static readonly Guid IID_IMAPIAdviseSink = new Guid("00020302-0000-0000-C000-000000000046");
#endregion

#region Methods
		/// <exclude/>
		/// <summary>
		/// Releases the resources used by the object.
		/// </summary>
		/// <param name="disposing"><see langword="true"/> if native and managed resources should be released;
		/// <see langword="false"/> if only native resources should be released.</param>
		protected virtual void Dispose(bool disposing)
		{
			// Only the virtual table is released, and only on an explicit Dispose.
			if (disposing)
				vtable.Dispose();
		}

		/// <summary>
		/// Creates a new instance of the MAPIAdviseSink object using the thread in global pool.
		/// </summary>
		public MAPIAdviseSink() : this(MAPIAdviseThread.GlobalThread)
		{
		}

		/// <summary>
		/// Creates a new instance of the MAPIAdviseSink object.
		/// </summary>
		/// <param name="thread">A thread where notifications should be delivered (INBOX is the default choice).</param>
		public unsafe MAPIAdviseSink(MAPIAdviseThread thread)
		{
			if (thread == null) throw new ArgumentNullException("thread");
			this.thread = thread;

			// Slot order must match the native layout: the three IUnknown methods, then OnNotify.
			this.vtable = new VTable(4);
			this.pQueryInterface = new DQueryInterface(QueryInterface);
			this.pAddRef = new DAddRef(AddRef);
			this.pRelease = new DRelease(Release);
			this.pOnNotify = new DOnNotify(OnNotify);
			
			this.vtable.SetMethodPtr(0, this.pQueryInterface);
			this.vtable.SetMethodPtr(1, this.pAddRef);
			this.vtable.SetMethodPtr(2, this.pRelease);
			this.vtable.SetMethodPtr(3, this.pOnNotify);
		}
#endregion

#region Properties
		/// <summary>
		/// Gets the address of the MAPI object.
		/// </summary>
		internal IntPtr ObjectPtr
		{
			get { return vtable.ObjectPtr; }
		}

		/// <summary>
		/// Raises EventReceived through OnEventReceived.
		/// </summary>
		internal void ProcessEvent(MAPIEventArgs e)
		{
			OnEventReceived(e);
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
		~MAPIAdviseSink()
		{
			Dispose(false);
		}
#endregion
		
#region Events
		/// <summary>
		/// Invoked when MAPI notifies that a change has occurred within the object model.
		/// </summary>
		public event MAPIEventHandler EventReceived;
#endregion
	}
}
