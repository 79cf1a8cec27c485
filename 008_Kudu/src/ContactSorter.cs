/*
 * Orders contact-list items for sorting. The type of x picks the branch. Groups compare by name,
 * ignoring case. Contacts compare by name, ignoring case, or, when
 * ContactPanel.SortByPresenceStatus is set, first by presence status and then by name. Any other
 * pair counts as equal.
 */
using System;
using System.Collections;
using kudu;

namespace Kudu
{
    public class ContactSorter : IComparer
    {
        public int Compare(object x, object y)
        {
            if (x is Contact)
            {
                Contact contactA = x as Contact;
                Contact contactB = y as Contact;

                return CompareContacts(contactA, contactB);
            }
            else if (x is ContactGroup)
            {
                ContactGroup groupA = x as ContactGroup;
                ContactGroup groupB = y as ContactGroup;

                return string.Compare(groupA.Name, groupB.Name, true);
            }

            return 0;
        }

        private int CompareContacts(Contact contactA, Contact contactB)
        {
            // While no contact panel exists, every pair of contacts counts as equal.
            if (MainWindow.Self.PanelManager.IsContactPanelNull)
            {
                return 0;
            }

            if (ContactPanel.SortByPresenceStatus)
            {
                // Enum CompareTo compares underlying numeric values, so contacts are grouped in
                // the numeric order of StatusEnum.
                int comparePresenceStatusResult = contactA.Presence.Status.CompareTo(contactB.Presence.Status);

                if (comparePresenceStatusResult.Equals(0))
                {
                    return string.Compare(contactA.NameToDisplay, contactB.NameToDisplay, true);
                }
                else
                {
                    return comparePresenceStatusResult;
                }
            }

            return string.Compare(contactA.NameToDisplay, contactB.NameToDisplay, true);
        }
    }
}
