namespace kudu
{
	/// <summary>
	/// VideoRequestedByRemoteEventDelegates
	/// </summary>
	public delegate void VideoRequestedByRemoteEventDelegate();
}
