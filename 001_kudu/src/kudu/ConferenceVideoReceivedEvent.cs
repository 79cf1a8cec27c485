namespace kudu
{
	/// <summary>
	/// ConferenceVideoReceivedEventDelegates
	/// </summary>
	public delegate void ConferenceVideoReceivedEventDelegate();
}
