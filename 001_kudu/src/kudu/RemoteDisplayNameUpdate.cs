namespace kudu
{
	/// <summary>
	/// RemoteDisplayNameUpdateDelegates
	/// </summary>
	public delegate void RemoteDisplayNameUpdateDelegate();
}
