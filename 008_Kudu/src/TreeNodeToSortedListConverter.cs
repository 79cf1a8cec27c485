/*
 * Wraps the child list of a contact tree node in a ListCollectionView that is sorted by
 * ContactSorter and filtered by ContactFilter.Filter, then hands that view to ContactPanel. A
 * ContactTree supplies its Groups, while FlatContacts and ContactGroup supply their Contacts.
 * Every Convert call builds a new view.
 */
using System;
using System.Collections;
using System.Windows.Data;

using kudu;

namespace Kudu {
    public class TreeNodeToSortedListConverter : IValueConverter {

        #region IValueConverter Members

        public object Convert(object value, Type targetType, object parameter,
            System.Globalization.CultureInfo culture) {

            IList rawList = null;

            if (value is ContactTree) {
                rawList = (value as ContactTree).Groups;

            } else if (value is FlatContacts) {
                rawList = (value as FlatContacts).Contacts;

            } else if (value is ContactGroup) {
                rawList = (value as ContactGroup).Contacts;
            }

            // value must be one of the three node types. Otherwise rawList stays null and the
            // ListCollectionView constructor throws ArgumentNullException.
            ListCollectionView SortedList = new ListCollectionView(rawList);
            SortedList.CustomSort = new ContactSorter();
            SortedList.Filter = new Predicate<object>(ContactFilter.Filter);

            // The node type is checked again after the view is built, so the view lands in the
            // ContactPanel slot that matches that type.
            if (value is ContactTree) {
                ContactPanel.ContactTreeListView = SortedList;

            } else if (value is FlatContacts) {
                ContactPanel.FlatContactsListView = SortedList;

            } else if (value is ContactGroup) {
                ContactPanel.AddContactGroupListView(value as ContactGroup, SortedList);
            }
            return SortedList;
        }

        public object ConvertBack(object value, Type targetType, object parameter,
            System.Globalization.CultureInfo culture) {
            throw new NotSupportedException();
        }

        #endregion
    }
}
