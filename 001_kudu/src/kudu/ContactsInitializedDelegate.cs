namespace kudu
{
	/// <summary>
	/// ContactsInitializedDelegates
	/// </summary>
	public delegate void ContactsInitializedDelegate();
}
