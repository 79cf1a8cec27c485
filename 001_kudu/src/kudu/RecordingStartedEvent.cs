namespace kudu
{
	/// <summary>
	/// RecordingStartedDelegates
	/// </summary>
	public delegate void RecordingStartedDelegate();
}
