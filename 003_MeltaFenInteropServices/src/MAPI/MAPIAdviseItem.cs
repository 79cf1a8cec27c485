using System;

namespace MeltaFen.InteropServices.MAPI
{
	/// <summary>
	/// Tracks one notification subscription. It enters the arena when constructed and leaves it on
	/// Dispose, which also cancels the subscription with its host.
	/// </summary>
	internal class MAPIAdviseItem: IMAPIAdviseItem
	{
		private readonly MAPIArena arena;
		/// <summary>
		/// Index of this item in the arena's object list. It is -1 once released, so a repeated
		/// Dispose does nothing.
		/// </summary>
		private int slot;
		
		private IMAPIAdviseHost host;
		

		

		private int connection;
		
		
#region Methods

		/// <exclude/>
		/// <summary>
		/// Releases the resources used by the object.
		/// </summary>
		/// <param name="disposing"><see langword="true"/> if native and managed resources should be released;
		/// <see langword="false"/> if only native resources should be released.</param>
		protected virtual void Dispose(bool disposing)
		{
			// The finalizer path does nothing. Only an explicit Dispose or an arena cleanup
			// cancels the subscription and frees the slot.
			if (!disposing)
				return;
			
			// Resetting the slot to -1 below keeps the slot from being queued twice. Two later
			// objects could otherwise be given the same index.
			if (slot >= 0)
			{
				// Host is assigned after construction, so it can still be null here. In that case
				// there is nothing to unadvise.
				if (host != null) host.Unadvise(connection);
				arena.Remove(slot);
				slot = -1;
			}
		}
		
		internal MAPIAdviseItem(MAPIArena arena)
		{
			this.arena = arena;
			// The item is registered before the object initializer sets Host, EntryID and the
			// rest. Anything enumerating the arena in between sees an item with no host.
			slot = arena.Add(this);
		}
#endregion
			
#region Properties

		/// <summary>
		/// Gets the host of the subscription.
		/// </summary>
		public IMAPIAdviseHost Host
		{
			get { return host; }
			internal set { host = value; }
		}

		/// <summary>
		/// Gets the entry ID used to subscribe for notifications from MAPI.
		/// </summary>
		public byte[] EntryID { get; internal set; }

		/// <summary>
		/// Gets the event mask used to subscribe for notifications from MAPI.
		/// </summary>
		public int Mask { get; internal set; }

		/// <summary>
		/// Gets the notification sink that is invoked when MAPI generates an event.
		/// </summary>
		public MAPIAdviseSink Sink { get; internal set; }

		/// <summary>
		/// Gets the connection identifier provided by MAPI.
		/// </summary>
		public int Connection
		{
			get { return connection; }
			internal set { connection = value; }
		}

		/// <summary>
		/// Gets the type of the interface that is used to manage this object.
		/// </summary>
		public Type InterfaceType { get { return typeof(IMAPIAdviseItem); } }
		
		/// <summary>
		/// Gets the type of MAPI object that is represented by this instance.
		/// </summary>
		public int Type { get { return 0; } }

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
		~MAPIAdviseItem()
		{
			Dispose(false);
		}
#endregion
	}
}
