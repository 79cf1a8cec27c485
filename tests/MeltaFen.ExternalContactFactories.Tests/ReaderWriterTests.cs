/*
 * Round-trips contacts through CSVReaderWriter and VCardReaderWriter, and pins how each one reads
 * files written by hand. A writer collects contacts with AddContact and writes them with DoWrite.
 * The CSV writer writes one file; the vCard writer writes one file per contact into a folder. A
 * fresh reader then calls DoRead and exposes the parsed contacts in Contacts, in the order the
 * records were read, and AssertSameContact compares them with the originals. xUnit builds a new
 * instance for every test, so each test works in its own temporary folder, which Dispose removes
 * with everything in it.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;
using System.Linq;
using kudu;
using MeltaFen.ExternalContactFactories;
using Xunit;
using AddressType = kudu.DbContactAddress.AddressTypeEnum;
using CommType = kudu.DbContactAddress.CommunicationTypeEnum;
using StringProperty = kudu.DbContact.StringPropertyEnum;

namespace MeltaFen.ExternalContactFactories.Tests
{
    // The contact import/export jobs that run without Outlook: CSV and vCard files written from
    // contacts and read back into contacts.
    public class ReaderWriterTests : IDisposable
    {
        /// <summary>
        /// Created in the field initializer, so every test instance gets a fresh folder; the "N"
        /// format gives the GUID as 32 hex digits without hyphens.
        /// </summary>
        private readonly string mDir = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "contacts-" + Guid.NewGuid().ToString("N"))).FullName;

        public void Dispose()
        {
            // The delete is recursive, so the files a test wrote go with the folder.
            Directory.Delete(mDir, true);
        }

        /// <summary>
        /// Builds a contact that sets every property AssertSameContact compares, with ten addresses
        /// covering nine types, including two SIP entries, so a round trip must keep duplicates of
        /// a type. A new contact is built on each call, so the written copy and the copy used as
        /// the expectation are separate objects.
        /// </summary>
        private static DbContact Jane()
        {
            DbContact contact = new DbContact();
            contact.setStringProperty(StringProperty.CONTACT_SORT_KEY, "Jane Doe");
            contact.setStringProperty(StringProperty.CONTACT_FIRST_NAME, "Jane");
            contact.setStringProperty(StringProperty.CONTACT_LAST_NAME, "Doe");
            contact.setStringProperty(StringProperty.CONTACT_PICTURE, "http://example.org/jane.png");
            contact.setBoolProperty(DbContact.BoolPropertyEnum.CONTACT_IS_PRESENCE_SUBSCRIBED, true);
            contact.Groups = new ReadOnlyCollection<string>(new[] { "Friends", "Work" });
            contact.Addresses = new ReadOnlyCollection<DbContactAddress>(new[]
            {
                new DbContactAddress("sip:jane@example.org", CommType.TYPE_PHONE, AddressType.ADDRESS_TYPE_SIP),
                new DbContactAddress("jane@example.org", CommType.TYPE_EMAIL, AddressType.ADDRESS_TYPE_EMAIL),
                new DbContactAddress("5551001", CommType.TYPE_PHONE, AddressType.ADDRESS_TYPE_HOME),
                new DbContactAddress("5551002", CommType.TYPE_PHONE, AddressType.ADDRESS_TYPE_WORK),
                new DbContactAddress("5551003", CommType.TYPE_PHONE, AddressType.ADDRESS_TYPE_MOBILE),
                new DbContactAddress("5551004", CommType.TYPE_EMAIL, AddressType.ADDRESS_TYPE_FAX),
                new DbContactAddress("http://example.org/jane", CommType.TYPE_EMAIL, AddressType.ADDRESS_TYPE_URL),
                new DbContactAddress("jane@xmpp.example.org", CommType.TYPE_IM, AddressType.ADDRESS_TYPE_XMPP),
                new DbContactAddress("sip:jd@example.org", CommType.TYPE_PHONE, AddressType.ADDRESS_TYPE_SIP),
                new DbContactAddress("5551008", CommType.TYPE_PHONE, AddressType.ADDRESS_TYPE_OTHER),
            });
            // The default address repeats the XMPP entry as an object of its own;
            // AssertSameContact compares its three parts, not its identity.
            contact.DefaultAddress = new DbContactAddress("jane@xmpp.example.org", CommType.TYPE_IM, AddressType.ADDRESS_TYPE_XMPP);
            return contact;
        }

        /// <summary>
        /// Reduces each address to "type/communication/address" and sorts the strings ordinally.
        /// The comparison therefore ignores the order a reader produces but still counts
        /// duplicates; for example, a work phone "1" becomes "ADDRESS_TYPE_WORK/TYPE_PHONE/1".
        /// </summary>
        private static string[] Addresses(DbContact contact)
        {
            return contact.Addresses.Select(a => a.AddressType + "/" + a.CommunicationType + "/" + a.Address).OrderBy(s => s, StringComparer.Ordinal).ToArray();
        }

        /// <summary>
        /// Compares the four string properties, the presence flag, the groups in order, the
        /// addresses as sorted keys, and the default address field by field. Both contacts must
        /// have a default address, since it is dereferenced without a null check.
        /// </summary>
        private static void AssertSameContact(DbContact expected, DbContact actual)
        {
            foreach (StringProperty property in new[] { StringProperty.CONTACT_SORT_KEY, StringProperty.CONTACT_FIRST_NAME, StringProperty.CONTACT_LAST_NAME, StringProperty.CONTACT_PICTURE })
            {
                Assert.Equal(expected.getStringProperty(property), actual.getStringProperty(property));
            }
            Assert.Equal(expected.getBoolProperty(DbContact.BoolPropertyEnum.CONTACT_IS_PRESENCE_SUBSCRIBED), actual.getBoolProperty(DbContact.BoolPropertyEnum.CONTACT_IS_PRESENCE_SUBSCRIBED));
            Assert.Equal(expected.Groups, actual.Groups);
            Assert.Equal(Addresses(expected), Addresses(actual));
            Assert.Equal(expected.DefaultAddress.Address, actual.DefaultAddress.Address);
            Assert.Equal(expected.DefaultAddress.AddressType, actual.DefaultAddress.AddressType);
            Assert.Equal(expected.DefaultAddress.CommunicationType, actual.DefaultAddress.CommunicationType);
        }

        [Fact]
        public void CsvExportReadsBackAsTheSameContacts()
        {
            // A second contact with only a first name and one phone, so its row leaves most
            // columns empty and must still read back unchanged.
            DbContact john = new DbContact();
            john.setStringProperty(StringProperty.CONTACT_FIRST_NAME, "John");
            john.DefaultAddress = new DbContactAddress("5552000", CommType.TYPE_PHONE, AddressType.ADDRESS_TYPE_HOME);
            john.Addresses = new ReadOnlyCollection<DbContactAddress>(new[] { new DbContactAddress("5552000", CommType.TYPE_PHONE, AddressType.ADDRESS_TYPE_HOME) });
            string file = Path.Combine(mDir, "contacts.csv");
            CSVReaderWriter writer = new CSVReaderWriter();
            writer.AddContact(Jane());
            writer.AddContact(john);
            writer.DoWrite(file);

            CSVReaderWriter reader = new CSVReaderWriter();
            reader.DoRead(file);

            // Two contacts come back, in the order they were added.
            Assert.Equal(2, reader.Contacts.Count);
            AssertSameContact(Jane(), reader.Contacts[0]);
            AssertSameContact(john, reader.Contacts[1]);
        }

        [Fact]
        public void VCardExportWritesOneFilePerContactThatReadsBack()
        {
            // No sort key is set, so the file name must come from the given name and surname; the
            // slash in the given name exercises the file-name cleanup.
            DbContact nameless = new DbContact();
            nameless.setStringProperty(StringProperty.CONTACT_FIRST_NAME, "A/B");
            nameless.setStringProperty(StringProperty.CONTACT_LAST_NAME, "C");
            VCardReaderWriter writer = new VCardReaderWriter();
            writer.AddContact(Jane());
            writer.AddContact(nameless);
            writer.DoWrite(mDir);

            // Named from the formatted name, else given name and surname, made safe as a file name.
            string jane = Path.Combine(mDir, "Jane Doe.vcf");
            // "A/B" and "C" are joined with no separator and the slash becomes an underscore,
            // giving "A_BC".
            string other = Path.Combine(mDir, "A_BC.vcf");
            // Exactly these two files, compared in ordinal order, where "A" sorts before "J".
            Assert.Equal(new[] { other, jane }, Directory.GetFiles(mDir).OrderBy(f => f, StringComparer.Ordinal));

            VCardReaderWriter reader = new VCardReaderWriter();
            // DoRead takes a comma-separated list of files, and the index checks below expect the
            // contacts in list order.
            reader.DoRead(jane + "," + other);

            Assert.Equal(2, reader.Contacts.Count);
            AssertSameContact(Jane(), reader.Contacts[0]);
            Assert.Equal("A/B", reader.Contacts[1].getStringProperty(StringProperty.CONTACT_FIRST_NAME));
            // No default address and no subscription were written, so the read contact has no
            // default and the flag is false.
            Assert.Null(reader.Contacts[1].DefaultAddress);
            Assert.False(reader.Contacts[1].getBoolProperty(DbContact.BoolPropertyEnum.CONTACT_IS_PRESENCE_SUBSCRIBED));
        }

        [Fact]
        public void CsvReadLooksUpOtherExportersColumnsAfterItsOwn()
        {
            // The header mixes the program's own column (given_name) with another exporter's
            // columns; an empty given_name cell falls back to First Name.
            string file = Path.Combine(mDir, "outlook.csv");
            File.WriteAllLines(file, new[]
            {
                "given_name,First Name,Last Name,E-mail Address,Business Phone,Assistant's Phone,Pager,Callback,Categories",
                ",Jane,Doe,jane@example.org,555 1002,5551005,5551006,5551007,Friends;Work",
                "Johnny,John,Roe,,,,,,",
            });

            CSVReaderWriter reader = new CSVReaderWriter();
            reader.DoRead(file);

            // First row: given_name is empty, so "Jane" comes from First Name.
            DbContact jane = reader.Contacts[0];
            Assert.Equal("Jane", jane.getStringProperty(StringProperty.CONTACT_FIRST_NAME));
            Assert.Equal("Doe", jane.getStringProperty(StringProperty.CONTACT_LAST_NAME));
            Assert.Equal(new[] { "Friends", "Work" }, jane.Groups);
            // Traced: Business Phone and Assistant's Phone give work phones, Pager a mobile,
            // Callback an other phone, and E-mail Address an email. The space in "555 1002" is
            // kept, and Categories is split on semicolons.
            Assert.Equal(new[]
            {
                "ADDRESS_TYPE_EMAIL/TYPE_EMAIL/jane@example.org",
                "ADDRESS_TYPE_MOBILE/TYPE_PHONE/5551006",
                "ADDRESS_TYPE_OTHER/TYPE_PHONE/5551007",
                "ADDRESS_TYPE_WORK/TYPE_PHONE/555 1002",
                "ADDRESS_TYPE_WORK/TYPE_PHONE/5551005",
            }, Addresses(jane));
            // The program's own column wins when it holds a value.
            Assert.Equal("Johnny", reader.Contacts[1].getStringProperty(StringProperty.CONTACT_FIRST_NAME));
            // The second row's empty cells add no address and no group.
            Assert.Empty(reader.Contacts[1].Addresses);
            Assert.Empty(reader.Contacts[1].Groups);
        }

        [Fact]
        public void CsvReadJoinsRecordsAndQuotedValuesSplitAcrossLinesAndFields()
        {
            string file = Path.Combine(mDir, "split.csv");
            // The three lines after the header hold two records, because the quote opened after
            // "Doe" closes on the next line, which continues the first record.
            File.WriteAllLines(file, new[]
            {
                "given_name,surname,categories,pres_subscription,default_address,default_address_type,default_address_comm",
                "Jane,\"Doe",
                " Smith\",\"Friends,Work\",True,sip:jane@example.org,sip,im",
                "John,\"Roe,Jr\",\"Family,,Golf\"",
            });

            CSVReaderWriter reader = new CSVReaderWriter();
            reader.DoRead(file);

            // The line break inside the quote adds nothing, and the leading space of " Smith"
            // stays, which yields "Doe Smith". In "Family,,Golf" the empty entry between the
            // doubled commas gives no group.
            Assert.Equal(2, reader.Contacts.Count);
            DbContact jane = reader.Contacts[0];
            Assert.Equal("Jane", jane.getStringProperty(StringProperty.CONTACT_FIRST_NAME));
            // A value broken over fields is joined without the commas that split it.
            Assert.Equal("Doe Smith", jane.getStringProperty(StringProperty.CONTACT_LAST_NAME));
            // The quoted "Friends,Work" stays one field and is then split on its comma into two
            // groups.
            Assert.Equal(new[] { "Friends", "Work" }, jane.Groups);
            Assert.True(jane.getBoolProperty(DbContact.BoolPropertyEnum.CONTACT_IS_PRESENCE_SUBSCRIBED));
            // "sip" and "im" in the default-address columns map to ADDRESS_TYPE_SIP and TYPE_IM.
            Assert.Equal(AddressType.ADDRESS_TYPE_SIP, jane.DefaultAddress.AddressType);
            Assert.Equal(CommType.TYPE_IM, jane.DefaultAddress.CommunicationType);
            // The last record, short of fields, still counts, and each of its quoted values keeps
            // its commas.
            Assert.Equal(new[] { "Family", "Golf" }, reader.Contacts[1].Groups);
        }

        [Fact]
        public void VCardReadTypesTelephoneLinesByTheirParameters()
        {
            string file = Path.Combine(mDir, "tel.vcf");
            // Each TEL line's parameters pick its type. WORK gives a work phone, CELL and CAR a
            // mobile, and PREF alone or X-MS-TEL an other phone. FAX and X-OTHER give a fax and an
            // other entry, both with TYPE_EMAIL. X-MS-IMADDRESS gives an XMPP address, and URL a
            // URL.
            File.WriteAllLines(file, new[]
            {
                "BEGIN:VCARD",
                "X-CP-DEFAULT-ADDRESS-TYPE:business",
                "TEL;WORK;VOICE:1",
                "TEL;VOICE;CELL:2",
                "TEL;PREF:3",
                "TEL;FAX:4",
                "TEL;X-OTHER:5",
                "TEL;CAR:6",
                "X-MS-TEL;VOICE:7",
                "X-MS-IMADDRESS:jane@im.example.org",
                "URL:http://example.org/jane",
                "X-CP-PRES-SUBSCRIPTION:TRUE",
                "X-CP-DEFAULT-ADDRESS:1",
                "END:VCARD",
            });

            VCardReaderWriter reader = new VCardReaderWriter();
            reader.DoRead(file);

            // The card has no name lines and is still read as exactly one contact.
            DbContact contact = Assert.Single(reader.Contacts);
            Assert.Equal(new[]
            {
                "ADDRESS_TYPE_FAX/TYPE_EMAIL/4",
                "ADDRESS_TYPE_MOBILE/TYPE_PHONE/2",
                "ADDRESS_TYPE_MOBILE/TYPE_PHONE/6",
                "ADDRESS_TYPE_OTHER/TYPE_EMAIL/5",
                "ADDRESS_TYPE_OTHER/TYPE_PHONE/3",
                "ADDRESS_TYPE_OTHER/TYPE_PHONE/7",
                "ADDRESS_TYPE_URL/TYPE_EMAIL/http://example.org/jane",
                "ADDRESS_TYPE_WORK/TYPE_PHONE/1",
                "ADDRESS_TYPE_XMPP/TYPE_IM/jane@im.example.org",
            }, Addresses(contact));
            // Only a lower-case "true" subscribes.
            Assert.False(contact.getBoolProperty(DbContact.BoolPropertyEnum.CONTACT_IS_PRESENCE_SUBSCRIBED));
            // The default address lines fill one address whatever their order.
            Assert.Equal("1", contact.DefaultAddress.Address);
            // The type line comes before the address line, and "business" maps to
            // ADDRESS_TYPE_WORK.
            Assert.Equal(AddressType.ADDRESS_TYPE_WORK, contact.DefaultAddress.AddressType);
        }
    }
}
