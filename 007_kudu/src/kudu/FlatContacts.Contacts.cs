/*
 * Adds or removes one contact, then raises the update notification, even when nothing was removed.
 */
namespace kudu
{
	public partial class FlatContacts
	{
		internal void AddContact(Contact contact)
		{
			m_contactList.Add(contact);
			raise_ContactUpdated();
		}

		internal void RemoveContact(Contact contact)
		{
			m_contactList.Remove(contact);
			raise_ContactUpdated();
		}
	}
}
