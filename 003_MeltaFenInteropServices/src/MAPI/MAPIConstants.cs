namespace MeltaFen.InteropServices.MAPI
{
	/// <summary>
	/// Property tags.
	/// </summary>
	public static class TAGS
	{
		public const int PR_ENTRYID = 0x0FFF0102;
	}

	/// <summary>
	/// Flag values of the MAPI methods, grouped by method.
	/// </summary>
	public static class MAPIConstants
	{
		public static class SetColumnsOptions
		{
			public const int None = 0;
		}
	}

	/// <summary>
	/// The values of <see cref="IMAPIObject.Type"/>.
	/// </summary>
	public static class MAPIObjectType
	{
		public const int Session = Tools.MAPI_SESSION;
	}
}
