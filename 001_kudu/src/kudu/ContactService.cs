/*
 * Exposes contact-service notifications as .NET events: private On* methods call protected raise_
 * methods, which invoke the public events. OnContactsChanged passes on only some statuses, and
 * OnContactsInitilized sets m_contactListInitialized before notifying. Disposal releases m_native,
 * the base class, the tree handle and the callback holders in a fixed order that continues past
 * exceptions. ExportContactsCommand and ImportContactsCommand share one shape: their
 * CanExecuteChanged subscribers live in m_delegateHolder, and each disposes its m_context after
 * its base class.
 */
using System;
using System.Collections.ObjectModel;
using System.Runtime.InteropServices;
using System.Windows.Controls;

namespace kudu
{
	// Represents ContactService C++ class.
	public partial class ContactService : PropertyImplementation
	{
		/// <summary>
		/// Values are given explicitly, so an integer such as 4 maps to CSV regardless of the order
		/// the members are listed in.
		/// </summary>
		public enum ContactFactorySourceEnum
		{
			Outlook = 0,
			Lotus = 1,
			MAC = 2,
			CPSI = 3,
			CSV = 4,
			VCARD = 5,
		};

		private ResetHandler m_onReset;
		private readonly NativeBufferHolder3 m_onResetHolder;
		private StateHandler m_onContactsChanged;
		private readonly NativeGroupHandle m_onContactsChangedHolder;
		private ClearHandler m_onClear;
		private readonly NativeBufferHolder3 m_onClearHolder;
		private ExportedHandler m_onContactsExported;
		private readonly NativeItemHandle m_onContactsExportedHolder;
		private ImportedHandler m_onContactsImported;
		private readonly NativeItemHandle m_onContactsImportedHolder;
		private readonly NativeTreeHandle m_treeHandle;

		private void DisposeManaged()
		{
			m_native.Dispose();
		}

		private void DisposeUnmanaged()
		{
		}

		// Events
		public event ContactsChangedDelegate ContactsChanged;
		protected void raise_ContactsChanged()
		{
			// Copying the event into a local before the null check means a handler removed on
			// another thread between the check and the call cannot cause a null invoke. The other
			// raise_ methods use the same pattern.
			var ContactsChangedEvent = ContactsChanged;
			if (ContactsChangedEvent != null) ContactsChangedEvent();
		}

		public event GroupsChangedDelegate GroupsChanged;
		protected void raise_GroupsChanged()
		{
			var GroupsChangedEvent = GroupsChanged;
			if (GroupsChangedEvent != null) GroupsChangedEvent();
		}

		public event ContactsInitializedDelegate ContactsInitialized;
		protected void raise_ContactsInitialized()
		{
			var ContactsInitializedEvent = ContactsInitialized;
			if (ContactsInitializedEvent != null) ContactsInitializedEvent();
		}

		public event ContactsContactsExportedDelegate ContactsExported;
		protected void raise_ContactsExported(bool bExportStart, int nContactsCount)
		{
			var ContactsExportedEvent = ContactsExported;
			if (ContactsExportedEvent != null) ContactsExportedEvent(bExportStart, nContactsCount);
		}

		public event ContactsContactsImportedDelegate ContactsImported;
		protected void raise_ContactsImported(bool bImportStart, int nContactsCount)
		{
			var ContactsImportedEvent = ContactsImported;
			if (ContactsImportedEvent != null) ContactsImportedEvent(bImportStart, nContactsCount);
		}
		// Groups
		public ReadOnlyObservableCollection<string> Groups
		{
			// Each read builds a new wrapper over the result of GroupNames(), so references taken from
			// separate reads are different objects.
			get { return new ReadOnlyObservableCollection<string>(GroupNames()); }
		}
		#region Private methods

		void OnGroupsChanged()
		{
			raise_GroupsChanged(); // Just trigger event
		}

		void OnContactsChanged(ImportExportStatus status)
		{
			// Only eContinue, eImportComplete and eExportComplete raise ContactsChanged; any other
			// value falls to default and is dropped without an event.
			switch (status)
			{
				case ImportExportStatus.eContinue:
				case ImportExportStatus.eImportComplete:
				case ImportExportStatus.eExportComplete:
					raise_ContactsChanged();
					break;
				default:
					break;
			}
		}

		void OnContactsInitilized()
		{
			// The flag is set before the event, so handlers of ContactsInitialized already see the
			// list as initialized.
			m_contactListInitialized = true;
			raise_ContactsInitialized();
		}

		void OnContactsExported(bool bExportStart, int nContactsCount)
		{
			raise_ContactsExported(bExportStart, nContactsCount);
		}

		void OnContactsImported(bool bImportStart, int nContactsCount)
		{
			raise_ContactsImported(bImportStart, nContactsCount);
		}

		#endregion
		/// <summary>
		/// Each disposal sits in the finally of the one before, so an exception from one step still
		/// lets every later step run. The order is DisposeManaged, base, m_treeHandle, then the
		/// holders from imported back to reset. If a later step also throws, its exception replaces
		/// the earlier one.
		/// </summary>
		protected override void Dispose(bool bDisposing)
		{
			if (bDisposing)
			{
				try { DisposeManaged(); }
				finally
				{
					try { base.Dispose(true); }
					finally
					{
						try { m_treeHandle.Dispose(); }
						finally
						{
							try { m_onContactsImportedHolder.Dispose(); }
							finally
							{
								try { m_onContactsExportedHolder.Dispose(); }
								finally
								{
									try { m_onClearHolder.Dispose(); }
									finally
									{
										try { m_onContactsChangedHolder.Dispose(); }
										finally { m_onResetHolder.Dispose(); }
									}
								}
							}
						}
					}
				}
			}
			else
			{
				// This path touches no holders: DisposeUnmanaged is empty, so only
				// base.Dispose(false) does work.
				try { DisposeUnmanaged(); }
				finally { base.Dispose(false); }
			}
		}

		private ContactTree m_TargetContactsTree;
		private FlatContacts m_SourceContactsFlatten;
		private FlatContacts m_TargetContactsFlatten;
		private FlatContacts m_ResultContactsFlatten;
		private SourceFactoryMatchContactsDelegate m_sourceFactoryMatchContacts;
		private InternalSourceFactoryMatchContactsDelegate m_internalSourceMatchContacts;
		private InternalSourceFactoryMatchContactsDelegate m_internalTargetMatchContacts;

		/// <summary>
		/// MarshalAs U1 marshals the bool as a single byte instead of the default four-byte Win32
		/// BOOL; ExportedHandler does the same.
		/// </summary>
		private delegate void ImportedHandler([MarshalAs(UnmanagedType.U1)] bool p0, int p1);
		internal delegate void ResetHandler();
		private delegate void ExportedHandler([MarshalAs(UnmanagedType.U1)] bool p0, int p1);
		private delegate void ClearHandler();
		private delegate void StateHandler(ImportExportStatus p0);
	}

	public partial class ExportContactsCommand : Command<ExportContactsCommandArg>
	{
		private readonly NativeContextWrapper m_context;
		private DelegateHolder m_delegateHolder;

		private void DisposeManaged()
		{
		}

		private void DisposeUnmanaged()
		{
		}

		#region Events

		/// <summary>
		/// Subscribers are stored in m_delegateHolder.CanExecuteChanged rather than a generated
		/// field. Delegate.Combine handles a null starting value, and Delegate.Remove leaves the
		/// list unchanged if value was never added.
		/// </summary>
		public override event EventHandler CanExecuteChanged
		{
			add { m_delegateHolder.CanExecuteChanged = (EventHandler)Delegate.Combine(m_delegateHolder.CanExecuteChanged, value); }
			remove { m_delegateHolder.CanExecuteChanged = (EventHandler)Delegate.Remove(m_delegateHolder.CanExecuteChanged, value); }
		}
		#endregion

		public override bool CanExecuteAsProperty
		{
			// Get-only auto-property, so it can be assigned only in a constructor.
			get;
		}

		#region Protected methods

		/// <summary>
		/// m_context is disposed in a finally after base.Dispose(true), so it is released even if
		/// the base class throws.
		/// </summary>
		protected override void Dispose(bool bDisposing)
		{
			if (bDisposing)
			{
				try { DisposeManaged(); }
				finally
				{
					try { base.Dispose(true); }
					finally { m_context.Dispose(); }
				}
			}
			else
			{
				try { DisposeUnmanaged(); }
				finally { base.Dispose(false); }
			}
		}

		#endregion
	}

	public partial class ImportContactsCommand : Command<ImportContactsCommandArg>
	{
		private readonly NativeContextWrapper m_context;
		private DelegateHolder m_delegateHolder;

		private void DisposeManaged()
		{
		}

		private void DisposeUnmanaged()
		{
		}

		#region Events

		public override event EventHandler CanExecuteChanged
		{
			// Same storage as ExportContactsCommand: handlers are combined into
			// m_delegateHolder.CanExecuteChanged.
			add { m_delegateHolder.CanExecuteChanged = (EventHandler)Delegate.Combine(m_delegateHolder.CanExecuteChanged, value); }
			remove { m_delegateHolder.CanExecuteChanged = (EventHandler)Delegate.Remove(m_delegateHolder.CanExecuteChanged, value); }
		}
		#endregion

		public override bool CanExecuteAsProperty
		{
			get;
		}

		#region Protected methods

		/// <summary>
		/// Same order as the export command: own managed cleanup, then the base class, then
		/// m_context inside a finally.
		/// </summary>
		protected override void Dispose(bool bDisposing)
		{
			if (bDisposing)
			{
				try { DisposeManaged(); }
				finally
				{
					try { base.Dispose(true); }
					finally { m_context.Dispose(); }
				}
			}
			else
			{
				try { DisposeUnmanaged(); }
				finally { base.Dispose(false); }
			}
		}

		#endregion
	}
}
