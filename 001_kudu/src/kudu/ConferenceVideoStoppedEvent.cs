namespace kudu
{
	/// <summary>
	/// ConferenceVideoStoppedEventDelegates
	/// </summary>
	public delegate void ConferenceVideoStoppedEventDelegate();
}
