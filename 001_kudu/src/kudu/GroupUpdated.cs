namespace kudu
{
	/// <summary>
	/// GroupUpdatedDelegates
	/// </summary>
	public delegate void GroupUpdatedDelegate(ContactGroup p0);
}
