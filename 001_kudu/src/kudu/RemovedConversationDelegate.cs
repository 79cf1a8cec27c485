namespace kudu
{
	/// <summary>
	/// RemovedConversationDelegates
	/// </summary>
	public delegate void RemovedConversationDelegate(Conversation p0);
}
