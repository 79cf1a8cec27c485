namespace kudu
{
	/// <summary>
	/// ContactsChangedDelegates
	/// </summary>
	public delegate void ContactsChangedDelegate();
}
