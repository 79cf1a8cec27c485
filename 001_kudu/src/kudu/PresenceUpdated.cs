using System.Collections.ObjectModel;

namespace kudu
{
	/// <summary>
	/// PresenceUpdatedDelegates
	/// </summary>
	public delegate void PresenceUpdatedDelegate(Collection<Contact> p0);
}
