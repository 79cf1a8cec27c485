/*
 * Carries the settings for one contact import: the constructor stores six values and read-only
 * properties return them unchanged, so an instance never changes after it is created.
 */
using System.Runtime.InteropServices;
namespace kudu
{
    public class ImportContactsCommandArg
    {
        // format of the source file
        public enum FormatEnum
        {
            CSV,   // CSV format
            VCARD, // Vcard format
            /// <summary>
            /// OUTLOOK, value 2, has no counterpart in ContactImporterExporter.FormatEnum, whose
            /// CSV and VCARD share the values 0 and 1 with these.
            /// </summary>
            OUTLOOK // Outlook
        }

        /// <summary>
        /// Stores every argument as given, with no null or consistency checks, so both presence
        /// flags can be true together; src becomes Source and extraParam becomes ExtraParam.
        /// </summary>
        public ImportContactsCommandArg(FormatEnum format, string src, string extraParam, 
                          [MarshalAs(UnmanagedType.U1)]bool forcePresenceSubscription,
                          [MarshalAs(UnmanagedType.U1)]bool forceNoPresenceSubscription,
                          [MarshalAs(UnmanagedType.U1)]bool eraseExistingContacts)
        {
            mSource = src;
            mFormat = format;
            mExtraParam = extraParam;
            mForcePresenceSubscription = forcePresenceSubscription;
            mForceNoPresenceSubscription = forceNoPresenceSubscription;
            mEraseExistingContacts = eraseExistingContacts;
        }

        public string Source
        {
            get
            {
                return mSource;
            }
        }
        public FormatEnum Format
        {
            get
            {
                return mFormat;
            }
        }

        public string ExtraParam
        {
            get
            {
                return mExtraParam;
            }
        }

        public bool ForcePresenceSubscription
        {
            // U1 marshals the bool return as one byte for native callers, matching the one-byte
            // bool parameters of the constructor.
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                return mForcePresenceSubscription;
            }
        }

        public bool ForceNoPresenceSubscription
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                return mForceNoPresenceSubscription;
            }
        }

        public bool EraseExistingContacts
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                return mEraseExistingContacts;
            }
        }

        private string mSource;
        private FormatEnum mFormat;
        private string mExtraParam;
        private bool mForcePresenceSubscription;
        private bool mForceNoPresenceSubscription;
        private bool mEraseExistingContacts;
    }
}
