namespace kudu
{
	/// <summary>
	/// WorkgroupSubscriptionPendingDelegates
	/// </summary>
	public delegate void WorkgroupSubscriptionPendingDelegate();
}
