/*
 * Validates a contact group name. The name is trimmed, lowercased unless CaseSensitive is set, and
 * rejected if it is empty, equals the reserved ungrouped name, contains a comma, or matches a
 * group already known to the contact service. IgnorableName lets the name being edited match its
 * own existing group.
 */
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Threading;
using Kudu.Strings;
using kudu;

namespace Kudu.Validation
{
    public class GroupNameRule : ValidationRule
    {
        public GroupNameRule()
        {
        }

        public string IgnorableName { get { return mIgnorableName; } set { mIgnorableName = value; } }
        private string mIgnorableName = null;

        public string UngroupedName { get { return mUngroupedName; } set { mUngroupedName = value; } }
        /// <summary>
        /// Reserved name; the default empty string never matches, because an empty name is rejected
        /// first.
        /// </summary>
        private string mUngroupedName = "";
        public bool CaseSensitive { get { return mCaseSensitive; } set { mCaseSensitive = value; } }
        private bool mCaseSensitive = false;

        public override ValidationResult Validate(object value, CultureInfo cultureInfo)
        {
            string val = ((string)value).Trim();
            if (!CaseSensitive)
            {
                val = val.ToLower();
                // This lowercases the stored UngroupedName and IgnorableName themselves, so after
                // a case-insensitive check those properties read back in lowercase.
                UngroupedName = UngroupedName.ToLower();
                if (IgnorableName != null)
                    IgnorableName = IgnorableName.ToLower();
            }

            if (val.Length.Equals(0))
            {
                return new ValidationResult(false, Kudu.Strings.Strings.contact_validation_entergroup);
            }

            if (val.Equals(UngroupedName))
            {
                return new ValidationResult(false, Kudu.Strings.Strings.contact_validation_groupnamereserved);
            }

            if (val.Contains(","))
            {
                return new ValidationResult(false, Kudu.Strings.Strings.contact_validation_groupnamescannotcommas);
            }

            //
            // Check groups for duplicates
            //

            foreach (string group in StartupService.Instance.MyPhoneService.MyContactService.Groups)
            {
                string s = group;
                if (!CaseSensitive)
                {
                    s = s.ToLower();
                }
                // Example: "Friends " with an existing group "friends" matches after trimming and
                // lowercasing, and fails unless IgnorableName is "Friends", which is lowercased
                // too.
                if (val.Equals(s))
                {
                    if (IgnorableName != null && IgnorableName.Equals(s))
                    {
                        // special case for ignoring the name being checked.
                    }
                    else
                    {
                        return new ValidationResult(false, Kudu.Strings.Strings.contact_validation_duplicategroup);
                    }
                }
            }

            return new ValidationResult(true, null);
        }
    }
}
