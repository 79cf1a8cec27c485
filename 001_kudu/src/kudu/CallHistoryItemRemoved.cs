namespace kudu
{
	/// <summary>
	/// CallHistoryItemRemovedDelegates
	/// </summary>
	public delegate void CallHistoryItemRemovedDelegate();
}
