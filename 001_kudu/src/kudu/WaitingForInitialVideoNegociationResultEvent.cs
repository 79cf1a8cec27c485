namespace kudu
{
	/// <summary>
	/// WaitingForInitialVideoNegociationResultEventDelegates
	/// </summary>
	public delegate void WaitingForInitialVideoNegociationResultEventDelegate();
}
