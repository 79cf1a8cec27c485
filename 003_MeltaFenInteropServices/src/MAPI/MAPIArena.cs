using System;
using System.Collections.Generic;

namespace MeltaFen.InteropServices.MAPI
{
	/// <summary>
	/// Manages MAPI objects created during program execution. Allows to release resources associated with created objects based on varying criteria.
	/// </summary>
	public class MAPIArena: IDisposable
	{
		/// <summary>
		/// Freed slots are reused in the order they were freed before the list grows. Example:
		/// objects [A, null, C] with queued slot 1 puts the new object at index 1.
		/// </summary>
		internal int Add(IMAPIObject obj)
		{
			lock (sync)
			{
				if (slots.Count > 0)
				{
					int slot = slots.Dequeue();
					objects[slot] = obj;
					return slot;
				}
				else
				{
					int slot = objects.Count;
					objects.Add(obj);
					return slot;
				}
			}
		}
		
		/// <summary>
		/// The slot must come from Add and must not have been removed already. A duplicate would
		/// let two objects share one index.
		/// </summary>
		internal void Remove(int slot)
		{
			lock (sync)
			{
				objects[slot] = null;
				slots.Enqueue(slot);
			}
		}
		
		private readonly object sync = new object();
		private readonly List<IMAPIObject> objects = new List<IMAPIObject>();
		private readonly Queue<int> slots = new Queue<int>();
		
		public IMAPIModule OpenModule()
		{
			return new MAPIModule(this);
		}
		
		public IMAPIModule OpenModule(string name)
		{
			return new MAPIModule(this, name);
		}

		/// <summary>
		/// Disposing an object calls Remove, which writes into the list the lazy sequences are
		/// iterating. The copy lets the enumeration finish before any object is released.
		/// </summary>
		private static void Dispose(IEnumerable<IDisposable> items)
		{
			foreach (IDisposable item in new List<IDisposable>(items))
			{
				// Initialized modules are uninitialized before being disposed.
				if (item is IMAPIModule module && module.IsInitialized)
                    module.Uninitialize();
				item.Dispose();
			}
		}
		
		/// <summary>
		/// Children come before their owners: subscriptions, then session child objects, then
		/// sessions, then modules. Subscriptions are cancelled while their hosts are still open.
		/// </summary>
		private IEnumerable<IDisposable> GetDisposableObjects()
		{
			foreach (IMAPIAdviseItem item in AdviseItems)
				yield return item;
			foreach (IMAPIObject obj in SessionObjects)
				yield return obj;
			foreach (IMAPISession session in Sessions)
				yield return session;
			foreach (IMAPIModule module in Modules)
				yield return module;
		}
		
		private static IEnumerable<IDisposable> Filter(IEnumerable<IDisposable> items, Predicate<object> predicate)
		{
			foreach (IDisposable item in items)
			{
				if (predicate(item))
					yield return item;
			}
		}
		
		/// <summary>
		/// Gets the list of objects maintained by this instance.
		/// </summary>
		public IEnumerable<IMAPIObject> Objects
		{
			// Released slots hold null and are skipped.
			get
			{
				foreach (IMAPIObject obj in objects)
					if (obj != null)
						yield return obj;
			}
		}
		
		/// <summary>
		/// Gets the list of <see cref="MAPIModule"/> objects maintained by this instance.
		/// </summary>
		public IEnumerable<IMAPIModule> Modules
		{
			get
			{
				foreach (IMAPIObject obj in objects)
					if (obj is IMAPIModule module)
						yield return module;
			}
		}
		
		/// <summary>
		/// Gets the list of <see cref="MAPISession"/> objects maintained by this instance.
		/// </summary>
		public IEnumerable<IMAPISession> Sessions
		{
			get
			{
				foreach (IMAPIObject obj in objects)
					if (obj is IMAPISession session)
						yield return session;
			}
		}
		
		/// <summary>
		/// Gets the list of all objects that represent child objects within MAPI session.
		/// </summary>
		public IEnumerable<IMAPIObject> SessionObjects
		{
			get
			{
				// Session objects themselves are excluded so they can be released after their
				// children.
				foreach (IMAPIObject obj in objects)
					if (obj is MAPIObject sessionObject && sessionObject.Type != MAPIObjectType.Session)
						yield return sessionObject;
			}
		}
		
		/// <summary>
		/// Gets the list of <see cref="IMAPIAdviseItem"/> objects maintained by this instance.
		/// </summary>
		public IEnumerable<IMAPIAdviseItem> AdviseItems
		{
			get
			{
				foreach (IMAPIObject obj in objects)
					if (obj is IMAPIAdviseItem item)
						yield return item;
			}
		}
#region Methods
		/// <summary>
		/// The host subscribes first. If host.Advise throws, no item is created or tracked.
		/// </summary>
		public IMAPIAdviseItem Advise(IMAPIAdviseHost host, byte[] id, int mask, MAPIAdviseSink sink)
		{
			int connection = host.Advise(id, mask, sink);
		
			IMAPIAdviseItem item = new MAPIAdviseItem(this)
			{
				Host = host,
				EntryID = id,
				Mask = mask,
				Sink = sink,
				Connection = connection,
			};
			return item;
		}

		/// <summary>
		/// Releases those resources used by selected objects that meet specified conditions.
		/// </summary>
		/// <param name="predicate">The condition used to determine if the object should be released.</param>
		public void Cleanup(Predicate<object> predicate)
		{
			// The predicate sees each object in the same child-before-owner order as a full
			// cleanup.
			Dispose(Filter(GetDisposableObjects(), predicate));
		}
		
		/// <summary>
		/// Releases all resources used by the objects managed by this instance.
		/// </summary>
		public void Cleanup()
		{
			Dispose(GetDisposableObjects());
		}
#endregion

#region IDisposable Members
		
		/// <exclude/>
		/// <summary>
		/// Releases the unmanaged resources used by the object and releases the managed
		/// resources if called by the <see cref="Dispose()"/> method. An attempt will be made
		/// to release all the resources when the instance is about to be finalized.
		/// </summary>
		/// <param name="disposing"><see langword="true"/> if native and managed resources should be released; <see langword="false"/> if only native resources should be released.</param>
		protected virtual void Dispose(bool disposing)
		{
			// Tracked objects are released only on an explicit Dispose, never from the finalizer.
			if (disposing)
				Cleanup();
		}
		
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
		~MAPIArena()
		{
			Dispose(false);
		}
#endregion
	}
}
