namespace kudu
{
	/// <summary>
	/// ContactEventDelegates
	/// </summary>
	public delegate void ContactEventDelegate();
}
