/*
 * Reaches Kudu.exe's static helpers through reflection: Call finds a type by full name and a
 * static method of any visibility, then invokes it. One test saves an offline contact, has the
 * alert-list helper select it and then adds it. The other feeds the fake directory one entry,
 * queries it and copies its addresses into an empty collection.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;
using System.Linq;
using System.Reflection;
using kudu;
using Xunit;
using static kudu.Tests.StartedPhone;

namespace kudu.Tests
{
    // The contact menu's alert list entries and the directory's "Add as contact", as Kudu.exe runs
    // them on the started phone's contacts.
    public class AlertListAndDirectoryContactTests
    {
        /// <summary>
        /// GetType with true throws when the type is missing, and any exception inside the invoked
        /// method comes back wrapped in TargetInvocationException.
        /// </summary>
        static object Call(string type, string method, params object[] arguments)
        {
            return KuduExe.GetType(type, true).GetMethod(method, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, arguments);
        }

        [Fact]
        public void AnOfflineContactCanBePutOnTheAlertList()
        {
            ContactModifier modifier = Phone().MyContactService.NewContact;
            modifier.DisplayName = "Ada Moor";
            modifier.Addresses = new ReadOnlyObservableCollection<ContactAddress>(new ObservableCollection<ContactAddress> { new ContactAddress(AddressTypeEnum.UriAddress, "sip:ada@example.org") });
            modifier.SaveCommand.Execute(false);
            Contact ada = Phone().MyContactService.lookup("sip:ada@example.org", false);
            Assert.Equal(PresenceInfo.StatusEnum.STATUS_PRESENCE_OFFLINE, ada.Presence.Status);

            // The selection is passed as a collection of objects, with two flags left false.
            object[] arguments = { new Collection<object> { ada }, false, false };
            List<Contact> contacts = (List<Contact>)Call("Kudu.Utils.ContactContextMenu", "AlertListContacts", arguments);
            Call("Kudu.Utils.ContactContextMenu", "UpdateAlertList", contacts, true);

            Assert.Equal(new[] { ada }, contacts.ToArray());
            Assert.True(ada.IsOnAlertList);
        }

        [Fact]
        public void ADirectoryEntryAddedAsAContactKeepsItsPhone()
        {
            DirectoryService directory = Phone().MyDirectoryService;
            // The fourth value is the one expected back as the entry's address.
            Module1.RaiseDirectoryEntries(new[] { "Lev Dahl", "Lev", "Dahl", "5550177" });
            // Single below requires the query to match exactly this one entry.
            directory.QueryCommand.Execute(new DirectoryQueryCommandArg("dahl"));
            ObservableCollection<ContactAddress> addresses = new ObservableCollection<ContactAddress>();

            Call("Kudu.Utils.UI", "AddItemAddressesToContact", directory.DirectoryItems.Single(), addresses);

            Assert.Equal("5550177", addresses.Single().Address);
        }
    }
}
