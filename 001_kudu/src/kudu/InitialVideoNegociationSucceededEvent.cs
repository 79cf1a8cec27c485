namespace kudu
{
	/// <summary>
	/// InitialVideoNegociationSucceededEventDelegates
	/// </summary>
	public delegate void InitialVideoNegociationSucceededEventDelegate();
}
