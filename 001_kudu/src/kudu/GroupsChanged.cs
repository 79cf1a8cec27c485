namespace kudu
{
	/// <summary>
	/// GroupsChangedDelegates
	/// </summary>
	public delegate void GroupsChangedDelegate();

}
