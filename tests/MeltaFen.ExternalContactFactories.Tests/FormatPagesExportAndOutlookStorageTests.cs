/*
 * Tests the import and export wizards end to end through the format pages and the vCard and
 * Outlook factories. FormatOf reads a page's XAML from the source tree, finds a label's position
 * among its ListBoxItems, and passes that index to the executable's private FormatOf mapping, so
 * the test fails if the page and the mapping fall out of step. Contacts() starts the phone and
 * registers both factories only once, setting the contact-storage method to "custom" around the
 * registration and clearing it afterwards. Run subscribes to both completion events, issues a
 * command, pumps the dispatcher until a result arrives or ten seconds pass, and then unsubscribes.
 * The Outlook-storage test drives the Outlook source's sync calls directly.
 */
using System;
using System.Collections.ObjectModel;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Threading;
using System.Xml.Linq;
using kudu;
using Microsoft.Office.Interop.Outlook;
using Xunit;
using Contact = kudu.Contact;

namespace MeltaFen.ExternalContactFactories.Tests
{
    // The import and export wizards' format pages as Kudu.exe maps their entries, the vCard and
    // Outlook factories registered as the program registers them (Outlook as the contact storage),
    // and the started phone's contact list.
    public class FormatPagesExportAndOutlookStorageTests : IDisposable
    {
        private static readonly string Here = Path.GetDirectoryName(typeof(FormatPagesExportAndOutlookStorageTests).Assembly.Location);
        /// <summary>
        /// Loaded from the file's bytes rather than by path. Only its types are used, through
        /// reflection.
        /// </summary>
        private static readonly Assembly KuduExe = Assembly.Load(File.ReadAllBytes(Path.Combine(Here, "Kudu.exe")));
        /// <summary>
        /// Holds both factories once registered. Its being non-null is what stops a second
        /// registration.
        /// </summary>
        private static object sFactories;
        private readonly string mDir = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "formats-" + Guid.NewGuid().ToString("N"))).FullName;

        public void Dispose()
        {
            Directory.Delete(mDir, true);
        }

        private static ContactService Contacts()
        {
            StartupService service = StartupService.Instance;
            if (service.State != StartupService.StateEnum.Started)
            {
                service.initialize();
                service.start("someone");
            }
            ContactService contacts = service.MyPhoneService.MyContactService;
            if (sFactories == null)
            {
                SettingBlock method = service.MyPhoneService.MyPreferences.Settings["preferences"]["contactStorage"]["method"];
                method.StringSetting = "custom";
                ContactFactoryVCard vCard = new ContactFactoryVCard();
                contacts.registerContactSourceFactory(ContactService.ContactFactorySourceEnum.VCARD, null, vCard.Init, vCard.MatchContacts);
                ContactFactoryOutlook outlook = null;
                // The Outlook factory is created by the first callback. The Init and match
                // callbacks close over the same local variable, so they work only after that
                // creation callback has run.
                contacts.registerContactSourceFactory(ContactService.ContactFactorySourceEnum.Outlook, () => outlook = new ContactFactoryOutlook(Path.GetTempPath()),
                    () => outlook.Init(0, ""), (address, ignoreDomain) => outlook.MatchContacts(address, ignoreDomain));
                method.StringSetting = "";
                sFactories = new object[] { vCard, outlook };
            }
            return contacts;
        }

        private static XDocument Page(string name)
        {
            string dir = Here;
            while (!Directory.Exists(Path.Combine(dir, "008_Kudu")))
                dir = Path.GetDirectoryName(dir);
            // Single throws if the page name matches no file or more than one.
            return XDocument.Load(Directory.GetFiles(Path.Combine(dir, "008_Kudu", "src"), name + ".xaml", SearchOption.AllDirectories).Single());
        }

        // The format the wizard maps the page's entry with that label to.
        private static T FormatOf<T>(string wizard, string label)
        {
            XNamespace ns = "http://schemas.microsoft.com/winfx/2006/xaml/presentation";
            // IndexOf returns -1 for a label the page lacks, and that -1 is passed on to FormatOf
            // unchanged.
            int index = Page(wizard + "SelectFormat").Descendants(ns + "ListBoxItem").Select(e => (string)e.Attribute("Content")).ToList().IndexOf(label);
            Type formats = KuduExe.GetType("Kudu." + wizard + "Contacts." + wizard + "Formats", true);
            // The non-public static FormatOf maps the item's index to the format enum, which is
            // then cast to T.
            return (T)formats.GetMethod("FormatOf", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, new object[] { index });
        }

        // The Outlook field the file page offers and chooses when the user chooses none.
        private static string DefaultOutlookField(string page)
        {
            // Finds the element whose x:Name is OutlookFields.
            XElement fields = Page(page).Descendants().Single(e => (string)e.Attribute(XName.Get("Name", "http://schemas.microsoft.com/winfx/2006/xaml")) == "OutlookFields");
            // Confirms the list is bound to Utilities.AddressableOutlookFields, so the
            // SelectedIndex read next indexes that same list.
            Assert.Equal("{x:Static factories:Utilities.AddressableOutlookFields}", (string)fields.Attribute("ItemsSource"));
            // For example, a SelectedIndex of 0 picks the first addressable field, and its
            // ToString becomes the field argument passed to import or export.
            return Utilities.AddressableOutlookFields[(int)fields.Attribute("SelectedIndex")].ToString();
        }

        private static Contact Save(ContactService contacts, string first, string last, string number)
        {
            ContactModifier modifier = contacts.NewContact;
            modifier.FirstName = first;
            modifier.LastName = last;
            modifier.DisplayName = first + " " + last;
            modifier.Addresses = new ReadOnlyObservableCollection<ContactAddress>(new ObservableCollection<ContactAddress> { new ContactAddress(AddressTypeEnum.BusinessNumber, number) });
            modifier.SaveCommand.Execute(false);
            // Returns the saved contact as lookup finds it by its number.
            return contacts.lookup(number, false);
        }

        // Runs the test thread's dispatcher, where the factories post their completion, until the
        // contact service tells the result (or ten seconds pass).
        private static string Run(ContactService contacts, System.Action command)
        {
            string result = null;
            ContactsContactsImportedDelegate imported = (ok, count) => result = ok + " " + count;
            // Both events write the same result, so one Run serves both imports and exports.
            ContactsContactsExportedDelegate exported = (ok, count) => result = ok + " " + count;
            contacts.ContactsImported += imported;
            contacts.ContactsExported += exported;
            // Issued after subscribing, so a completion raised during the call itself is not
            // missed.
            command();
            Dispatcher dispatcher = Dispatcher.CurrentDispatcher;
            DispatcherFrame frame = new DispatcherFrame();
            DateTime deadline = DateTime.Now.AddSeconds(10);
            new Thread(() =>
            {
                while (result == null && DateTime.Now < deadline)
                    Thread.Sleep(10);
                dispatcher.BeginInvoke(DispatcherPriority.Normal, new System.Action(() => frame.Continue = false));
            }) { IsBackground = true }.Start();
            Dispatcher.PushFrame(frame);
            // Unsubscribing keeps handlers from piling up on the shared contact service across
            // calls.
            contacts.ContactsImported -= imported;
            contacts.ContactsExported -= exported;
            return result;
        }

        private static string Import(ContactService contacts, string label, string source, string field)
        {
            // Import and export use separate format enums, each resolved through its own wizard
            // page.
            ImportContactsCommandArg.FormatEnum format = FormatOf<ImportContactsCommandArg.FormatEnum>("Import", label);
            return Run(contacts, () => contacts.ImportContactsCommand.Execute(new ImportContactsCommandArg(format, source, field, false, false, false)));
        }

        private static string Export(ContactService contacts, string label, string destination, string field)
        {
            ExportContactsCommandArg.FormatEnum format = FormatOf<ExportContactsCommandArg.FormatEnum>("Export", label);
            return Run(contacts, () => contacts.ExportContactsCommand.Execute(new ExportContactsCommandArg(format, destination, field)));
        }

        private static string[] VCardNames(string folder)
        {
            VCardReaderWriter reader = new VCardReaderWriter();
            // DoRead takes several file paths joined by commas.
            reader.DoRead(string.Join(",", Directory.GetFiles(folder, "*.vcf")));
            return reader.Contacts.Select(c => c.getStringProperty(DbContact.StringPropertyEnum.CONTACT_SORT_KEY)).ToArray();
        }

        [Fact]
        public void EachEntryOfTheFormatPagesReachesTheFactoryItNames()
        {
            ContactService contacts = Contacts();
            Contact vera = Save(contacts, "Vera", "Lind", "5558001");
            string vCards = Directory.CreateDirectory(Path.Combine(mDir, "vcards")).FullName;

            // The export writes one .vcf file per contact, named by display name, as the import
            // below reads "Vera Lind.vcf".
            Assert.StartsWith("True", Export(contacts, "vCard", vCards, ""));
            Assert.Contains("Vera Lind", VCardNames(vCards));
            // Removed before the import so the import adds it back. The Single check then shows
            // exactly one contact holds the number.
            vera.RemoveCommand.Execute(false);
            Assert.Equal("True 1", Import(contacts, "vCard", Path.Combine(vCards, "Vera Lind.vcf"), ""));
            Assert.Equal("Vera Lind", Assert.Single(contacts.lookupMultiple("5558001", false)).DisplayName);
            Assert.Equal(ImportContactsCommandArg.FormatEnum.CSV, FormatOf<ImportContactsCommandArg.FormatEnum>("Import", "Comma separated values (CSV)"));

            // The profile's own store is taken as the one with no file path.
            Store profile = new Application().GetNamespace("MAPI").Stores.Cast<Store>().Single(s => s.FilePath == null);
            ContactItem otto = (ContactItem)profile.GetRootFolder().Folders.Cast<MAPIFolder>().Single().Items.Add(OlItemType.olContactItem);
            otto.FullName = "Otto Berg";
            otto.BusinessTelephoneNumber = "5558002";
            otto.Save();
            // The import source is the store's StoreID, and the field is the one the file page
            // picks by default.
            Assert.StartsWith("True", Import(contacts, "Microsoft Outlook", profile.StoreID, DefaultOutlookField("ImportSelectFile")));
            Assert.Equal("Otto Berg", contacts.lookup("5558002", false).DisplayName);

            string pst = Path.Combine(mDir, "out.pst");
            // After the export, a store whose file path is the .pst path must appear in the
            // profile.
            Assert.StartsWith("True", Export(contacts, "Microsoft Outlook", pst, DefaultOutlookField("ExportSelectFile")));
            Store written = new Application().GetNamespace("MAPI").Stores.Cast<Store>().Single(s => s.FilePath == pst);
            string[] names = written.GetRootFolder().Folders.Cast<MAPIFolder>().Single().Items.Cast<ContactItem>().Select(c => c.FullName).ToArray();
            Assert.Contains("Vera Lind", names);
            Assert.Contains("Otto Berg", names);
        }

        [Fact]
        public void AnExportWritesOnlyTheContactsListedWhenItRuns()
        {
            ContactService contacts = Contacts();
            Contact kai = Save(contacts, "Kai", "Moss", "5558200");
            Save(contacts, "Ida", "Ros", "5558201");
            Assert.StartsWith("True", Export(contacts, "vCard", Directory.CreateDirectory(Path.Combine(mDir, "first")).FullName, ""));

            // Removed between the two exports, and the lookup confirms it is gone from the list.
            kai.RemoveCommand.Execute(false);
            Assert.Null(contacts.lookup("5558200", false));
            string second = Directory.CreateDirectory(Path.Combine(mDir, "second")).FullName;
            Assert.StartsWith("True", Export(contacts, "vCard", second, ""));

            Assert.Contains("Ida Ros", VCardNames(second));
            // The second export must reflect the list as it is when the export runs, not as it was
            // at the first export.
            Assert.DoesNotContain("Kai Moss", VCardNames(second));
        }

        // Outlook's contacts reach the Outlook source through 004's MAPI index, which runs on
        // Windows only: the test updates the source as the factory does when its index updates.
        private static void OutlookUpdates(DbContactSource outlook, System.Action change)
        {
            outlook.SyncStarted(false);
            change();
            // Brackets the change the way the factory does: SyncStarted(false), the change, then
            // SyncComplete with the upload-finished code and 1.
            outlook.SyncComplete(DbContactSource.SyncStatusCodeEnum.SHELL_NOTIFY_SYNC_UPLOAD_FINISHED, 1);
        }

        [Fact]
        public void WithOutlookStorageOutlooksContactsJoinTheListAndChangesFollowBothWays()
        {
            ContactService contacts = Contacts();
            DbContactSource outlook = contacts.getContactSource(ContactService.ContactFactorySourceEnum.Outlook);
            int syncs = 0;
            // Counts sync requests. Exactly one is expected, after the modification below is
            // saved.
            outlook.DoSync += () => syncs++;
            DbContact entry = new DbContact();
            entry.setStringProperty(DbContact.StringPropertyEnum.CONTACT_SORT_KEY, "Olga Sand");
            entry.Addresses = new ReadOnlyCollection<DbContactAddress>(new[] { new DbContactAddress("5558100", DbContactAddress.CommunicationTypeEnum.TYPE_PHONE, DbContactAddress.AddressTypeEnum.ADDRESS_TYPE_WORK) });

            // After the sync the contact joins the flat list under the source's id "olga".
            OutlookUpdates(outlook, () => outlook.addContact("olga", entry));
            Contact olga = contacts.lookup("5558100", false);
            Assert.Contains(olga, contacts.MyFlatContacts.Contacts);
            Assert.Equal("olga", olga.Id);
            // The same DbContact object is changed and synced, and the existing Contact instance
            // must show the new name.
            OutlookUpdates(outlook, () => entry.setStringProperty(DbContact.StringPropertyEnum.CONTACT_SORT_KEY, "Olga Sandberg"));
            Assert.Equal("Olga Sandberg", olga.DisplayName);

            ContactModifier modifier = olga.MyContactModifier;
            modifier.IsOnAlertList = true;
            // Saving through the list writes the alert flag back into the source's entry and
            // requests one sync from the source.
            modifier.SaveCommand.Execute(false);
            Assert.True(outlook.getContact("olga").getBoolProperty(DbContact.BoolPropertyEnum.CONTACT_IS_ON_ALERT_LIST));
            Assert.Equal(1, syncs);

            // Removing the entry from the source removes the contact from the list.
            OutlookUpdates(outlook, () => outlook.removeContact("olga"));
            Assert.DoesNotContain(olga, contacts.MyFlatContacts.Contacts);
        }
    }
}
