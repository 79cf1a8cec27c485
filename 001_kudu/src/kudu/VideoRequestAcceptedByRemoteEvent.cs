namespace kudu
{
	/// <summary>
	/// VideoRequestAcceptedByRemoteEventDelegates
	/// </summary>
	public delegate void VideoRequestAcceptedByRemoteEventDelegate();
}
