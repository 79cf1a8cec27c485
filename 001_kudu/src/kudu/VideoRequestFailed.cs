namespace kudu
{
	/// <summary>
	/// VideoRequestFailedDelegates
	/// </summary>
	public delegate void VideoRequestFailedDelegate();
}
