/*
 * Tests the CSV contact factory once it is registered with the started phone's contact service.
 * Contacts() starts the startup-service singleton and registers the factory only when needed,
 * keeping the factory in a static field so later tests in the same process reuse both. Each test
 * instance gets its own temporary folder, which Dispose deletes. Import and export report their
 * completion through the dispatcher, so the tests pump the test thread's dispatcher until a
 * completion event fires or ten seconds pass, then assert on the text that event produced.
 */
using System;
using System.Collections.ObjectModel;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Threading;
using kudu;
using Xunit;
using AddressType = kudu.DbContactAddress.AddressTypeEnum;
using CommType = kudu.DbContactAddress.CommunicationTypeEnum;

namespace MeltaFen.ExternalContactFactories.Tests
{
    // The CSV factory registered with the started phone's contact service as the program registers
    // it: imports into the contact list, exports from it, and names callers the list lacks.
    public class ContactFactoryTests : IDisposable
    {
        /// <summary>
        /// Static, so registration happens once per process. Its being non-null is what skips
        /// registration for later tests.
        /// </summary>
        private static ContactFactoryCSV sFactory;
        /// <summary>
        /// A GUID-named folder keeps repeated or parallel runs from sharing files.
        /// </summary>
        private readonly string mDir = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "factories-" + Guid.NewGuid().ToString("N"))).FullName;

        public void Dispose()
        {
            Directory.Delete(mDir, true);
        }

        private static ContactService Contacts()
        {
            StartupService service = StartupService.Instance;
            // Only the first caller starts the service. Later tests reuse the running phone and
            // its contact list, so each test uses its own names and numbers.
            if (service.State != StartupService.StateEnum.Started)
            {
                service.initialize();
                service.start("someone");
            }
            ContactService contacts = service.MyPhoneService.MyContactService;
            if (sFactory == null)
            {
                ContactFactoryCSV factory = new ContactFactoryCSV();
                // The factory's Init and MatchContacts methods are handed to the contact service
                // as callbacks.
                contacts.registerContactSourceFactory(ContactService.ContactFactorySourceEnum.CSV, null, factory.Init, factory.MatchContacts);
                sFactory = factory;
            }
            return contacts;
        }

        private static DbContact Person(string first, string last, string number)
        {
            DbContact contact = new DbContact();
            contact.setStringProperty(DbContact.StringPropertyEnum.CONTACT_FIRST_NAME, first);
            contact.setStringProperty(DbContact.StringPropertyEnum.CONTACT_LAST_NAME, last);
            // The sort key is what the CSV round trip is checked on, here "Lena Park".
            contact.setStringProperty(DbContact.StringPropertyEnum.CONTACT_SORT_KEY, first + " " + last);
            contact.Addresses = new ReadOnlyCollection<DbContactAddress>(new[] { new DbContactAddress(number, CommType.TYPE_PHONE, AddressType.ADDRESS_TYPE_WORK) });
            // The single work number also becomes the default address.
            contact.DefaultAddress = contact.Addresses[0];
            return contact;
        }

        /// <summary>
        /// Runs the test thread's dispatcher, where the factories post their completion, until
        /// done (or ten seconds pass).
        /// </summary>
        private static void Pump(Func<bool> done)
        {
            // Captured on the test thread before the watcher thread starts. CurrentDispatcher read
            // on the watcher thread would give that thread's own dispatcher.
            Dispatcher dispatcher = Dispatcher.CurrentDispatcher;
            DispatcherFrame frame = new DispatcherFrame();
            DateTime deadline = DateTime.Now.AddSeconds(10);
            new Thread(() =>
            {
                while (!done() && DateTime.Now < deadline)
                {
                    Thread.Sleep(10);
                }
                // Ends the frame by posting to the test thread's dispatcher. The frame ends on
                // done or on the deadline, so after a timeout the caller's assertions see the
                // result still null.
                dispatcher.BeginInvoke(DispatcherPriority.Normal, new Action(() => frame.Continue = false));
            }) { IsBackground = true }.Start();
            // Blocks while processing dispatcher messages, which lets the completions the
            // factories post to this thread run.
            Dispatcher.PushFrame(frame);
        }

        [Fact]
        public void CsvImportJoinsTheListAndCsvExportWritesTheList()
        {
            ContactService contacts = Contacts();
            string source = Path.Combine(mDir, "in.csv");
            CSVReaderWriter writer = new CSVReaderWriter();
            writer.AddContact(Person("Lena", "Park", "5557001"));
            writer.DoWrite(source);
            ContactModifier own = contacts.NewContact;
            own.DisplayName = "Mo Reyes";
            own.Addresses = new ReadOnlyObservableCollection<ContactAddress>(new ObservableCollection<ContactAddress> { new ContactAddress(AddressTypeEnum.MobileNumber, "5557002") });
            // A contact of the list's own, so the export must contain both an imported contact and
            // a native one.
            own.SaveCommand.Execute(false);
            string imported = null, exported = null;
            contacts.ContactsImported += (ok, count) => imported = ok + " " + count;
            contacts.ContactsExported += (ok, count) => exported = ok + " " + count;

            contacts.ImportContactsCommand.Execute(new ImportContactsCommandArg(ImportContactsCommandArg.FormatEnum.CSV, source, "", false, false, false));
            Pump(() => imported != null);
            // "True 1" means the import succeeded with one contact.
            Assert.Equal("True 1", imported);
            Assert.Equal("Lena Park", contacts.lookup("5557001", false).DisplayName);

            string destination = Path.Combine(mDir, "out.csv");
            // Written in the GoogleCSV format and read back with the same CSV reader.
            contacts.ExportContactsCommand.Execute(new ExportContactsCommandArg(ExportContactsCommandArg.FormatEnum.GoogleCSV, destination, ""));
            Pump(() => exported != null);
            CSVReaderWriter reader = new CSVReaderWriter();
            reader.DoRead(destination);

            Assert.StartsWith("True", exported);
            string[] names = reader.Contacts.Select(c => c.getStringProperty(DbContact.StringPropertyEnum.CONTACT_SORT_KEY)).ToArray();
            Assert.Contains("Lena Park", names);
            Assert.Contains("Mo Reyes", names);
        }

        [Fact]
        public void LookupNamesACallerOnlyTheFactoryHolds()
        {
            ContactService contacts = Contacts();
            // Added straight to the factory's source, not to the contact list.
            contacts.getContactSource(ContactService.ContactFactorySourceEnum.CSV).addContact("nina", Person("Nina", "Ode", "5557100"));

            Contact caller = contacts.lookup("5557100", false);

            Assert.Equal("Nina Ode", caller.DisplayName);
            // Lookup names the caller from the factory, but the contact does not join the flat
            // list. An unknown number gives null.
            Assert.DoesNotContain(caller, contacts.MyFlatContacts.Contacts);
            Assert.Null(contacts.lookup("5557199", false));
        }
    }
}
