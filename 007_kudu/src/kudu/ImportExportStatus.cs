namespace kudu
{
    /// <summary>
    /// Progress of a contact import or export as the contact store reports it.
    /// </summary>
    internal enum ImportExportStatus
    {
        eContinue,
        eImportComplete,
        eExportComplete,
    }
}
