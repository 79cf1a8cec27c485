namespace kudu
{
	/// <summary>
	/// DoExportSyncDelegates
	/// </summary>
	public delegate void DoExportSyncDelegate(ExportContactsCommandArg.FormatEnum p0,
										string p1, string p2);
}
