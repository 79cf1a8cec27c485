namespace kudu
{
	/// <summary>
	/// RemotePartyIsConferenceFocusDelegates
	/// </summary>
	public delegate void RemotePartyIsConferenceFocusDelegate();
}
