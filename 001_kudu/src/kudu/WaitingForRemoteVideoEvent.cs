namespace kudu
{
	/// <summary>
	/// WaitingForRemoteVideoEventDelegates
	/// </summary>
	public delegate void WaitingForRemoteVideoEventDelegate();
}
