namespace kudu
{
	/// <summary>
	/// GroupAddedDelegates
	/// </summary>
	public delegate void GroupAddedDelegate(ContactGroup p0);
}
