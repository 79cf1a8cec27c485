/*
 * Tests for contact groups, the contact tree, the flat contact list and the favourites service,
 * driven through public members and through reflection into private fields and methods. The
 * helpers at the top read a private field by name, build a Contact whose private id is written
 * directly, and record the property names a source raises. Each test fills a private backing list,
 * calls one operation, then checks order, selection and notifications. Fresh contacts built with
 * an existing id find the stored contact, so the list operations match equal contacts and not the
 * same reference.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using Xunit;

namespace kudu.Tests
{
    // The contact tree, the flat list, the favourites and the groups. Their lists are filled by the
    // native contact store, which is not here, so the tests fill them (and give contacts their ids)
    // the way the store would.
    public class ContactListTests
    {
        /// <summary>
        /// Non-public instance members: the private lists, the private mId field and MoveGroupToEnd
        /// are reached through reflection with these flags.
        /// </summary>
        const BindingFlags Private = BindingFlags.NonPublic | BindingFlags.Instance;

        /// <summary>
        /// Reads a private instance field of owner by name and casts it. A misspelt name gives a
        /// null FieldInfo, so GetValue throws, and a wrong T makes the cast throw.
        /// </summary>
        static T Field<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, Private).GetValue(owner);
        }

        /// <summary>
        /// Writes the id straight into the private mId field, because no store is present to assign
        /// it. Two calls with the same id give two distinct objects, which the list code still
        /// treats as the same contact.
        /// </summary>
        static Contact C(string id, bool selected = false)
        {
            var contact = new Contact();
            typeof(Contact).GetField("mId", Private).SetValue(contact, id);
            contact.IsSelected = selected;
            return contact;
        }

        /// <summary>
        /// Subscribes at once and returns the list that grows as events arrive. The caller must
        /// keep the list and read it after the action, and the handler stays subscribed.
        /// </summary>
        static List<string> Notices(INotifyPropertyChanged source)
        {
            var names = new List<string>();
            source.PropertyChanged += (s, e) => names.Add(e.PropertyName);
            return names;
        }

        [Fact]
        public void GroupTagsAddedContactsAndTurnsEmptyOnlyWhenTheLastOneLeaves()
        {
            var group = new ContactGroup("Work");
            Contact a = C("a"), b = C("b");

            group.AddContact(a);
            Assert.Equal("Work", a.ParentGroup);
            Assert.Equal(new[] { a }, group.Contacts);

            // Removing a contact the group never held leaves the group unchanged and not empty.
            group.RemoveContact(b);
            Assert.Equal(new[] { a }, group.Contacts);
            Assert.False(group.IsEmptyGroup);

            // A new object with id "a" removes the stored a, and with the last contact gone
            // IsEmptyGroup turns true.
            group.RemoveContact(C("a"));
            Assert.Empty(group.Contacts);
            Assert.True(group.IsEmptyGroup);

            // Adding a contact again clears the empty flag.
            group.AddContact(b);
            Assert.False(group.IsEmptyGroup);
        }

        [Fact]
        public void GroupRefreshAndResetMoveTheStoredContactToTheEnd()
        {
            var group = new ContactGroup("Work");
            Contact a = C("a", selected: true), b = C("b"), c = C("c");
            group.AddContact(a);
            group.AddContact(b);
            group.AddContact(c);
            // Listens on the stored b so the test can show that ResetContact raises only an Avatar
            // notice on it.
            List<string> bNotices = Notices(b);

            // An unknown id returns false and leaves the order as it is.
            Assert.False(group.RefreshContact(C("x")));
            Assert.Equal(new[] { a, b, c }, group.Contacts);

            // Returns true because the stored a is selected, and moves a to the end: [a,b,c]
            // becomes [b,c,a].
            Assert.True(group.RefreshContact(C("a")));
            Assert.Equal(new[] { b, c, a }, group.Contacts);

            group.ResetContact(C("x"));
            Assert.Equal(new[] { b, c, a }, group.Contacts);
            // An unknown id is ignored, while a known one also goes to the end: [b,c,a] becomes
            // [c,a,b].
            group.ResetContact(C("b"));
            Assert.Equal(new[] { c, a, b }, group.Contacts);
            Assert.Equal(new[] { "Avatar" }, bNotices);
        }

        [Fact]
        public void GroupSelectionNotifiesOnChangeWhileExpandedAndEmptyNotifyOnEverySet()
        {
            var group = new ContactGroup("Work");
            var names = new List<string>();
            // Also checks that every event's sender is the group itself.
            PropertyChangedEventHandler handler = (s, e) => { Assert.Same(group, s); names.Add(e.PropertyName); };
            group.PropertyChanged += handler;

            // The repeated true raises nothing, so three IsSelected sets give two notices. Both
            // identical IsExpanded sets and the IsEmptyGroup set each raise a notice.
            group.IsSelected = true;
            group.IsSelected = true;
            group.IsSelected = false;
            group.IsExpanded = false;
            group.IsExpanded = false;
            group.IsEmptyGroup = false;
            Assert.Equal(new[] { "IsSelected", "IsSelected", "IsExpanded", "IsExpanded", "IsEmptyGroup" }, names);

            // After unsubscribing, a further change adds nothing, so the count stays at 5.
            group.PropertyChanged -= handler;
            group.IsSelected = true;
            Assert.Equal(5, names.Count);
        }

        [Fact]
        public void GroupsAreEqualByExactName()
        {
            var work = new ContactGroup("Work");
            // Names are compared case-sensitively: "Work" equals a separate "Work" but not "work",
            // and null compares unequal without throwing.
            Assert.True(work.Equals(new ContactGroup("Work")));
            Assert.False(work.Equals(new ContactGroup("work")));
            Assert.False(work.Equals(null));
        }

        [Fact]
        public void TreeSavesTheNamesOfTheGroupsCollapsedNow()
        {
            var tree = new ContactTree();
            // Fills the private group list directly, as the store would.
            var groups = Field<ObservableCollection<ContactGroup>>(tree, "m_groups");
            ContactGroup work = new ContactGroup("Work"), home = new ContactGroup("Home"), gym = new ContactGroup("Gym");
            groups.Add(work);
            groups.Add(home);
            groups.Add(gym);
            home.IsExpanded = true;

            // Only Home is expanded, so m_expandedGroups ends up holding the two collapsed names,
            // Work and Gym, in group order.
            tree.SaveCollapsedGroups();
            Assert.Equal(new[] { "Work", "Gym" }, Field<Collection<string>>(tree, "m_expandedGroups"));

            // A second save replaces the list instead of adding to it, so with Work now expanded
            // only Gym remains.
            work.IsExpanded = true;
            tree.SaveCollapsedGroups();
            Assert.Equal(new[] { "Gym" }, Field<Collection<string>>(tree, "m_expandedGroups"));
        }

        [Fact]
        public void TreeMovesAGroupToTheEndDeselectedWhileItMoves()
        {
            var tree = new ContactTree();
            var groups = Field<ObservableCollection<ContactGroup>>(tree, "m_groups");
            ContactGroup a = new ContactGroup("A"), b = new ContactGroup("B"), c = new ContactGroup("C");
            groups.Add(a);
            groups.Add(b);
            groups.Add(c);
            b.IsSelected = true;
            // Records b's selection on every collection change, to see whether b is selected while
            // it moves.
            var selectedDuringMove = new List<bool>();
            ((INotifyCollectionChanged)tree.Groups).CollectionChanged += (s, e) => selectedDuringMove.Add(b.IsSelected);
            MethodInfo move = typeof(ContactTree).GetMethod("MoveGroupToEnd", Private);

            // Moving b gives [a,c,b]. Both collection changes see b unselected, and b is selected
            // again afterwards.
            move.Invoke(tree, new object[] { b });
            Assert.Equal(new[] { a, c, b }, tree.Groups);
            Assert.Equal(new[] { false, false }, selectedDuringMove);
            Assert.True(b.IsSelected);

            // Moving the unselected c gives [a,b,c] and raises no property change on c, so an
            // unselected group is not toggled.
            List<string> cNotices = Notices(c);
            move.Invoke(tree, new object[] { c });
            Assert.Equal(new[] { a, b, c }, tree.Groups);
            Assert.False(c.IsSelected);
            Assert.Empty(cNotices);

            var d = new ContactGroup("D");
            // A group not yet in the list is appended.
            move.Invoke(tree, new object[] { d });
            Assert.Equal(new[] { a, b, c, d }, tree.Groups);
        }

        [Fact]
        public void FlatRefreshMovesTheStoredEqualContactAndReportsItsSelection()
        {
            var flat = new FlatContacts();
            // Fills the private contact collection, as the store would.
            var list = Field<ContactCollection>(flat, "m_contactList");
            Contact a = C("a"), b = C("b", selected: true);
            list.Add(a);
            list.Add(b);
            // GetReadOnlyCollection hands back the same wrapper each time, and Contacts is that
            // wrapper, so this view shows later moves.
            ReadOnlyObservableCollection<Contact> view = flat.GetReadOnlyCollection();
            Assert.Same(view, flat.GetReadOnlyCollection());
            Assert.Same(view, flat.Contacts);

            Assert.False(flat.RefreshContact(C("x")));
            Assert.Equal(new[] { a, b }, view);

            // Refresh moves the stored equal contact to the end and returns its selection. b is
            // selected and already last, so [a,b] stays and true comes back. a is unselected, so
            // false comes back and the order becomes [b,a].
            Assert.True(flat.RefreshContact(C("b")));
            Assert.Equal(new[] { a, b }, view);
            Assert.False(flat.RefreshContact(C("a")));
            Assert.Equal(new[] { b, a }, view);
        }

        /// <summary>
        /// An item that is not a Contact, used to show that RefreshFavorite casts its argument to
        /// Contact.
        /// </summary>
        sealed class Number : IFavoriteItem
        {
            public IFavoriteItem.TypeEnum Type { get { return IFavoriteItem.TypeEnum.Address; } }
        }

        [Fact]
        public void RefreshFavoriteMovesAListedFavoriteAndReportsItsSelection()
        {
            var service = new FavoritesService();
            // The service keeps two private stores: the ordered list exposed as Favorites, and a
            // map from contact id to contact. a and b go into both, and u goes only into the map.
            var listed = Field<ObservableCollection<IFavoriteItem>>(service, "_favoritesContainer");
            var byId = Field<Dictionary<string, Contact>>(service, "_favorites");
            Contact a = C("a", selected: true), b = C("b"), unlisted = C("u");
            foreach (Contact favorite in new[] { a, b })
            {
                listed.Add(favorite);
                byId[favorite.Id] = favorite;
            }
            byId[unlisted.Id] = unlisted;

            // The listed favourite with the same id moves to the end, and its selection is
            // returned. a is selected, so [a,b] becomes [b,a] and true comes back. b is
            // unselected, so the order returns to [a,b] and false comes back.
            Assert.True(service.RefreshFavorite(C("a")));
            Assert.Equal(new IFavoriteItem[] { b, a }, service.Favorites);
            Assert.False(service.RefreshFavorite(C("b")));
            Assert.Equal(new IFavoriteItem[] { a, b }, service.Favorites);

            // An unknown id gives false. A contact that is in the map but not in the list leaves
            // Favorites unchanged.
            Assert.False(service.RefreshFavorite(C("x")));
            service.RefreshFavorite(unlisted);
            Assert.Equal(new IFavoriteItem[] { a, b }, service.Favorites);

            // An item that is not a Contact makes the method throw InvalidCastException.
            Assert.Throws<InvalidCastException>(() => service.RefreshFavorite(new Number()));
        }
    }
}
