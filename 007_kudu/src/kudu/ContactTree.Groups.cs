namespace kudu
{
	public partial class ContactTree
	{
		/// <summary>
		/// The group of the given name, or null.
		/// </summary>
		internal ContactGroup FindGroup(string name)
		{
			foreach (ContactGroup group in m_groups)
			{
				if (group.Name == name)
					return group;
			}
			return null;
		}

		/// <summary>
		/// Appends an empty group and tells GroupAdded.
		/// </summary>
		internal ContactGroup AddGroup(string name)
		{
			ContactGroup group = new ContactGroup(name);
			m_groups.Add(group);
			raise_GroupAdded(group);
			return group;
		}

		internal void RemoveGroup(ContactGroup group)
		{
			m_groups.Remove(group);
			raise_TreeUpdated();
		}
	}
}
