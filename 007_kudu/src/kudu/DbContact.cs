namespace kudu
{
    /// <summary>
    /// A contact record as a contact source (CSV, vCard, Outlook) hands it over when contacts are
    /// matched by address.
    /// </summary>
    public partial class DbContact
    {
    }
}
