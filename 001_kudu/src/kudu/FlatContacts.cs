/*
 * Holds contacts in a ContactCollection exposed through a read-only wrapper and raises contact
 * events through raise_ methods. It can move a contact to the end of the list to refresh it. The
 * constructor builds the list, its wrapper, the native handle and four callback holders, and
 * Dispose releases the handle and holders in reverse creation order.
 */
using System;
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Threading;

namespace kudu
{
	// Represents FlatContacts C++ class.
	public partial class FlatContacts : PropertyImplementation
	{
		private readonly NativeContactHandle m_impl;
		private ContactCollection m_contactList;
		private ReadOnlyObservableCollection<Contact> m_readOnlycontactList;
		private ResetHandler m_onReset;
		private readonly NativeBufferHolder3 m_onResetHolder;
		private PointerHandler m_onPointer;
		private readonly NativeComHandle m_onPointerHolder;
		private PointerActionHandler m_onPointerAction;
		private readonly NativeComHandle m_onPointerActionHolder;
		private PointerDisposeHandler m_onPointerDispose;
		private readonly NativeComHandle m_onPointerDisposeHolder;

		internal FlatContacts()
		{
			m_contactList = new ContactCollection();
			// Called right after m_contactList exists, so Contacts is non-null from construction
			// on; every later call reuses this wrapper.
			GetReadOnlyCollection();
			m_impl = new NativeContactHandle();
			m_onResetHolder = new NativeBufferHolder3();
			m_onPointerHolder = new NativeComHandle();
			m_onPointerActionHolder = new NativeComHandle();
			m_onPointerDisposeHolder = new NativeComHandle();
		}

		private void DisposeManaged()
		{
		}

		private void DisposeUnmanaged()
		{
		}

		// Events
		public event ContactEventDelegate PreContactUpdated;
		protected void raise_PreContactUpdated()
		{
			var ContactEvent = PreContactUpdated;
			if (ContactEvent != null) ContactEvent();
		}

		public event ContactEventDelegate ContactUpdated;
		protected void raise_ContactUpdated()
		{
			var ContactEvent = ContactUpdated;
			if (ContactEvent != null) ContactEvent();
		}

		public event ContactEventDelegate AllContactsRemoved;
		protected void raise_AllContactsRemoved()
		{
			var ContactEvent = AllContactsRemoved;
			if (ContactEvent != null) ContactEvent();
		}

		#region Methods

		public void removeFilter()
		{
		}

		public ReadOnlyObservableCollection<Contact> Contacts
		{
			get { return m_readOnlycontactList; }
		}

		/// <summary>
		/// Refreshes the particular Contact's property values.
		/// </summary>
		public bool RefreshContact(Contact contact)
		{
			bool isSelected = false;

			// IndexOf finds the first matching contact. A result of -1 returns false, which a
			// caller cannot tell apart from a contact that was found but is unselected.
			int index = m_contactList.IndexOf(contact);
			if (index == -1)
				return false;

			GetReadOnlyCollection();
			Contact item = m_contactList[index];
			isSelected = item.IsSelected;
			// Remove then Add moves the item to the end, so observers see a remove and then an
			// add. For example, [a, b, c] refreshing a gives [b, c, a] and returns a's IsSelected
			// value, read before the move.
			m_contactList.Remove(item);
			m_contactList.Add(item);

			return isSelected;
		}

		/// <summary>
		/// Returns the read-only view of the contact list, creating it on first use.
		/// </summary>
		/// <returns>
		/// The same read-only collection object always.
		/// </returns>
		public ReadOnlyObservableCollection<Contact> GetReadOnlyCollection()
		{
			if (m_readOnlycontactList == null)
				m_readOnlycontactList = new ReadOnlyObservableCollection<Contact>(m_contactList);
			return m_readOnlycontactList;
		}

		#endregion

		#region Private Methods

		protected override void Dispose(bool bDisposing)
		{
			// Each step runs in the finally of the previous one, so m_impl is still disposed if a
			// holder throws.
			if (bDisposing)
			{
				try { DisposeManaged(); }
				finally
				{
					try { base.Dispose(true); }
					finally
					{
						try { m_onPointerDisposeHolder.Dispose(); }
						finally
						{
							try { m_onPointerActionHolder.Dispose(); }
							finally
							{
								try { m_onPointerHolder.Dispose(); }
								finally
								{
									try { m_onResetHolder.Dispose(); }
									finally { m_impl.Dispose(); }
								}
							}
						}
					}
				}
			}
			else
			{
				try { DisposeUnmanaged(); }
				finally { base.Dispose(false); }
			}
		}
		#endregion

		private unsafe delegate void PointerDisposeHandler(ajs* p0);
		private delegate void ResetHandler();
		private unsafe delegate void PointerHandler(ajs* p0);
		private unsafe delegate void PointerActionHandler(ajs* p0);
	}
}
