namespace kudu
{
	/// <summary>
	/// IncomingVideoCallAcceptedEventDelegates
	/// </summary>
	public delegate void IncomingVideoCallAcceptedEventDelegate();
}
