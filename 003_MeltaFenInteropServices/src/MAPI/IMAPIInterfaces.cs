using System;
using System.Collections.Generic;

namespace MeltaFen.InteropServices.MAPI
{
	/// <summary>
	/// An object tracked by a <see cref="MAPIArena"/>; disposing it releases it and removes it
	/// from the arena.
	/// </summary>
	public interface IMAPIObject : IDisposable
	{
		/// <summary>
		/// Gets the type of the interface that is used to manage this object.
		/// </summary>
		Type InterfaceType { get; }

		/// <summary>
		/// Gets the type of MAPI object that is represented by this instance.
		/// </summary>
		int Type { get; }
	}

	/// <summary>
	/// A loaded MAPI32 library.
	/// </summary>
	public interface IMAPIModule : IMAPIObject
	{
		bool IsInitialized { get; }

		void Initialize(int version, int flags);

		void Uninitialize();

		IMAPISession LogonEx(string profile, string password, int flags);

		IEnumerable<string> GetProfiles();
	}

	/// <summary>
	/// A set of properties read from an object or a table, in the order of the requested tags.
	/// </summary>
	public interface IMAPIPropertySet : IEnumerable<MAPIProperty>
	{
		int Count { get; }

		MAPIProperty this[int index] { get; }
	}

	/// <summary>
	/// An object that can subscribe a sink to its change notifications.
	/// </summary>
	public interface IMAPIAdviseHost
	{
		int Advise(byte[] id, int mask, MAPIAdviseSink sink);

		void Unadvise(int connection);
	}

	/// <summary>
	/// One notification subscription held by a <see cref="MAPIArena"/>.
	/// </summary>
	public interface IMAPIAdviseItem : IMAPIObject
	{
	}

	/// <summary>
	/// An object with properties (IMAPIProp).
	/// </summary>
	public interface IMAPIItem : IMAPIObject
	{
		MAPIPropertyList GetProps(int[] tags, int flags);

		int[] GetTags(MAPIPropertyName[] names, int flags);
	}

	/// <summary>
	/// A folder or an address book container.
	/// </summary>
	public interface IMAPIContainer : IMAPIItem
	{
		IMAPITable GetContentsTable(int flags);

		IMAPITable GetHierarchyTable(int flags);
	}

	public interface IMAPIMessage : IMAPIItem
	{
		IMAPITable GetAttachmentTable(int flags);
	}

	public interface IMAPIStore : IMAPIItem, IMAPIAdviseHost
	{
	}

	public interface IMAPISession : IMAPIObject
	{
		IMAPITable GetStoresTable(int flags);

		IMAPIStore OpenStore(byte[] id, int flags);

		IMAPIObject OpenEntry(byte[] id, int flags);
	}

	public interface IMAPITable : IMAPIObject
	{
		void SetColumns(int[] tags, int flags);

		int GetRowCount(int flags);

		MAPIPropertyTable QueryRows(int count, int flags);
	}
}
