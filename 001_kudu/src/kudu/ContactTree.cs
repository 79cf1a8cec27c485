/*
 * Keeps the contact groups in an observable list exposed through a read-only wrapper and raises
 * group and contact events through raise_ methods. It can record which groups are collapsed, and
 * it can move a group to the end while keeping its selection. SaveCollapsedGroups and
 * RestoreCollapsedGroupsOnNextUpdate only store names and a flag in fields. The constructor
 * creates the device holder and seven callback holders, and Dispose releases them in exactly the
 * reverse order, each inside the finally of the one before.
 */
using System;
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Threading;

namespace kudu
{
	// Represents ContactTree C++ class.
	public partial class ContactTree : PropertyImplementation
	{
		private readonly DeviceHolder m_deviceHolder;
		private ObservableCollection<ContactGroup> m_groups;
		private ReadOnlyObservableCollection<ContactGroup> m_readOnlyGroups;
		private ResetHandler m_onReset;
		private readonly NativeBufferHolder3 m_onResetHolder;
		private ScanHandler m_onScan;
		private readonly CaptureHolder m_onScanHolder;
		private PointerActionHandler m_onPointerAction;
		private readonly CaptureHolder m_onPointerActionHolder;
		private DropHandler m_onDrop;
		private readonly CaptureHolder m_onDropHolder;
		private PointerPairActionHandler m_onPointerPairAction;
		private readonly RenderHolder m_onPointerPairActionHolder;
		private SortHandler m_onSort;
		private readonly RenderHolder m_onSortHolder;
		private GroupPairHandler m_onGroupPair;
		private readonly RenderHolder m_onGroupPairHolder;
		private Collection<String> m_customizedGroupsCaption;
		private Collection<String> m_expandedGroups;
		private bool m_collapseOnNextUpdate;
		private ContactGroup m_currentGroup;

		internal ContactTree()
		{
			m_groups = new ObservableCollection<ContactGroup>();
			// The wrapper is built once over m_groups, so Groups reflects every later Add or
			// Remove on m_groups and passes on its change notifications. m_groups must exist
			// before this line.
			m_readOnlyGroups = new ReadOnlyObservableCollection<ContactGroup>(m_groups);
			m_customizedGroupsCaption = new Collection<String>();
			m_expandedGroups = new Collection<String>();
			m_deviceHolder = new DeviceHolder();
			m_onResetHolder = new NativeBufferHolder3();
			m_onScanHolder = new CaptureHolder();
			m_onPointerActionHolder = new CaptureHolder();
			m_onDropHolder = new CaptureHolder();
			m_onPointerPairActionHolder = new RenderHolder();
			m_onSortHolder = new RenderHolder();
			m_onGroupPairHolder = new RenderHolder();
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

		public event GroupUpdatedDelegate GroupUpdated;
		protected void raise_GroupUpdated(ContactGroup contactGroup)
		{
			var GroupUpdatedEvent = GroupUpdated;
			if (GroupUpdatedEvent != null) GroupUpdatedEvent(contactGroup);
		}

		public event GroupAddedDelegate GroupAdded;
		protected void raise_GroupAdded(ContactGroup contactGroup)
		{
			var GroupAddedEvent = GroupAdded;
			if (GroupAddedEvent != null) GroupAddedEvent(contactGroup);
		}

		public event ContactEventDelegate TreeUpdated;
		protected void raise_TreeUpdated()
		{
			var ContactEvent = TreeUpdated;
			if (ContactEvent != null) ContactEvent();
		}

		public event ContactEventDelegate AllGroupsRemoved;
		protected void raise_AllGroupsRemoved()
		{
			var ContactEvent = AllGroupsRemoved;
			if (ContactEvent != null) ContactEvent();
		}

		// Groups
		public ReadOnlyObservableCollection<ContactGroup> Groups
		{
			get { return m_readOnlyGroups; }
		}

		#region Methods

		public void removeFilter()
		{
		}

		public void SaveCollapsedGroups()
		{
			// Clearing first makes each call a fresh snapshot instead of appending duplicates.
			// With group A expanded and group B collapsed, m_expandedGroups ends up holding only
			// "B".
			m_expandedGroups.Clear();

			foreach (var group in m_groups)
			{
				if (!group.IsExpanded)
					m_expandedGroups.Add(group.Name);
			}
		}

		public void RestoreCollapsedGroupsOnNextUpdate()
		{
			// Only sets m_collapseOnNextUpdate; this call restores nothing by itself.
			m_collapseOnNextUpdate = true;
		}

		/// <summary>
		/// Changes group's position in the group list.
		/// </summary>
		private void MoveGroupToEnd(ContactGroup group)
		{
			// The selection is saved, cleared while the group is out of the list and set again
			// after it is re-added, so the group ends up selected exactly when it started
			// selected.
			bool isSelected = group.IsSelected;

			if (isSelected)
				group.IsSelected = false;

			// Remove then Add moves the group to the end: [A, B, C] moving A becomes [B, C, A]. A
			// group not in the list is simply appended, since Remove returns false and Add still
			// runs.
			m_groups.Remove(group);
			m_groups.Add(group);

			if (isSelected)
				group.IsSelected = true;
		}

		#endregion

		#region Private Methods

		/// <summary>
		/// Holders are disposed in reverse of their creation order in the constructor, ending with
		/// m_deviceHolder. The false path skips them and calls only base.Dispose(false).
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
						try { m_onGroupPairHolder.Dispose(); }
						finally
						{
							try { m_onSortHolder.Dispose(); }
							finally
							{
								try { m_onPointerPairActionHolder.Dispose(); }
								finally
								{
									try { m_onDropHolder.Dispose(); }
									finally
									{
										try { m_onPointerActionHolder.Dispose(); }
										finally
										{
											try { m_onScanHolder.Dispose(); }
											finally
											{
												try { m_onResetHolder.Dispose(); }
												finally { m_deviceHolder.Dispose(); }
											}
										}
									}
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

		private unsafe delegate void ScanHandler(NativeSource* p0);
		private unsafe delegate void DropHandler(NativeSource* p0);
		private unsafe delegate void SortHandler(NativeCellTwo* p0, ajs* p1);
		private delegate void ResetHandler();
		private unsafe delegate void PointerActionHandler(NativeSource* p0);
		private unsafe delegate void PointerPairActionHandler(NativeCellTwo* p0, ajs* p1);
		private unsafe delegate void GroupPairHandler(NativeCellTwo* p0, ajs* p1);
	}
}
