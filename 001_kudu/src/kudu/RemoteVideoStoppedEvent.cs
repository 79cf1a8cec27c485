namespace kudu
{
	/// <summary>
	/// RemoteVideoStoppedEventDelegates
	/// </summary>
	public delegate void RemoteVideoStoppedEventDelegate();
}
