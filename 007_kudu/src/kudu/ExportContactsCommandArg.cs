namespace kudu
{
    /// <summary>
    /// Immutable argument bundle for an export request; every value is fixed at construction and
    /// exposed only through getters.
    /// </summary>
    public class ExportContactsCommandArg
    {
        // format of the destination file
        public enum FormatEnum
        {
            Csv,         // CSV format
            VCard,       // Vcard format
            Outlook,     // Outlook
            OutlookCSV,  // CSV laid out as Outlook writes it
            GoogleCSV,   // CSV laid out as Google Contacts writes it
            OutlookField // Outlook, into a chosen contacts folder
        }

        public ExportContactsCommandArg(FormatEnum format, string dest, string extraParam)
        {
            mFormat = format;
            mDestination = dest;
            mExtraParam = extraParam;
        }

        public FormatEnum Format
        {
            get
            {
                return mFormat;
            }
        }

        /// <summary>
        /// The file or folder the contacts are written to.
        /// </summary>
        public string Destination
        {
            get
            {
                return mDestination;
            }
        }

        public string ExtraParam
        {
            get
            {
                return mExtraParam;
            }
        }

        private readonly FormatEnum mFormat;
        private readonly string mDestination;
        private readonly string mExtraParam;
    }
}
