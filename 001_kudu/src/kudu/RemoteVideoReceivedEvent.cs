namespace kudu
{
	/// <summary>
	/// RemoteVideoReceivedEventDelegates
	/// </summary>
	public delegate void RemoteVideoReceivedEventDelegate();
}
