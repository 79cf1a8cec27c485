namespace kudu
{
	/// <summary>
	/// RegisterContactSourceFactoryDelegates
	/// </summary>
	public delegate void RegisterContactSourceFactoryDelegate();
	
}
