namespace kudu
{
	/// <summary>
	/// StartRecordingFailedDelegates
	/// </summary>
	public delegate void StartRecordingFailedDelegate();
}
