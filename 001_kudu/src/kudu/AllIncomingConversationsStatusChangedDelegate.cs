namespace kudu
{
	/// <summary>
	/// AllIncomingConversationsStatusChangedDelegates
	/// </summary>
	public delegate void AllIncomingConversationsStatusChangedDelegate();
}
