namespace kudu
{
	/// <summary>
	/// DoSyncDelegates
	/// </summary>
	public delegate void DoSyncDelegate();
}
