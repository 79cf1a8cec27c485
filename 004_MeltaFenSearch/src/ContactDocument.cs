/*
 * Models a searchable contact. ContactDocument keeps name, number and address fields in three
 * lists and exposes them together as one sequence. ContactDocumentField carries each value with
 * its origin and derived keys, and ContactDocumentFieldMeta describes each origin. The field
 * class's static constructor builds, once, a table that maps every origin to its contact item
 * property name, address flag and display label. A reverse map from property name to origin is
 * built from that table on the first lookup.
 */
using System.Collections.Generic;
using System.Xml.Serialization;
using ContactDocumentFieldOrigin = MeltaFen.Search.ContactDocumentFieldMeta.ContactDocumentFieldOrigin;

namespace MeltaFen.Search {
    public class ContactDocument : Document<ContactDocument>, IDocumentFieldContainer<ContactDocumentField> {
        /// <summary>
        /// The lists are created once and never reassigned, so the get-only properties below always
        /// return the same instances. Callers fill them through those getters, XmlSerializer fills
        /// such collection properties by adding to the existing list, and each element is written
        /// under its XmlArrayItem name.
        /// </summary>
        private readonly List<ContactDocumentField> names = new List<ContactDocumentField>();
        private readonly List<ContactDocumentField> addresses = new List<ContactDocumentField>();
        private readonly List<ContactDocumentField> numbers = new List<ContactDocumentField>();
        [XmlArrayItem("Name")]
        public List<ContactDocumentField> Names {
            get { return names; }
        }
        [XmlArrayItem("Address")]
        public List<ContactDocumentField> Addresses {
            get { return addresses; }
        }
        [XmlArrayItem("Number")]
        public List<ContactDocumentField> Numbers {
            get { return numbers; }
        }
        public string Folder { get; set; }

        /// <summary>
        /// Yields names, then numbers, then addresses, which is not the declaration order.
        /// DocumentIndex.FindField scans this sequence and takes the first field with a matching
        /// ID. The lists are read lazily, so changing one while this is being enumerated makes
        /// List&lt;T&gt; throw InvalidOperationException.
        /// </summary>
        public IEnumerable<ContactDocumentField> Fields {
            get {
                foreach (ContactDocumentField field in names)
                    yield return field;
                foreach (ContactDocumentField field in numbers)
                    yield return field;
                foreach (ContactDocumentField field in addresses)
                    yield return field;
            }
        }

        /// <summary>
        /// Same lazy walk as Fields but without the names list: numbers first, then addresses.
        /// </summary>
        public IEnumerable<ContactDocumentField> AddressesAndNumbers {
            get {
                foreach (ContactDocumentField field in numbers)
                    yield return field;
                foreach (ContactDocumentField field in addresses)
                    yield return field;
            }
        }
    }
    public class ContactDocumentField : DocumentField<ContactDocumentField> {
        /// <summary>
        /// Holds one entry for each distinct origin value, 31 in all. The markers
        /// RealPropertiesStart, NamePropertiesEnd and RealPhonesStart share values with
        /// DisplayName, CompanyName and AssistantPhone, so looking them up returns those members'
        /// metadata. The field is readonly, but the dictionary itself can still be changed.
        /// </summary>
        public static readonly Dictionary<ContactDocumentFieldOrigin, ContactDocumentFieldMeta> OriginToPropertyTable;

        static ContactDocumentField() {
            OriginToPropertyTable = new Dictionary<ContactDocumentFieldOrigin, ContactDocumentFieldMeta>();
            // Unknown, Outlook and DisplayName get an empty property name and label and are not
            // addresses. Every origin from AssistantPhone through IMAddress is flagged as an
            // address, while the name origins and Category are not.
            OriginToPropertyTable.Add(ContactDocumentFieldOrigin.Unknown, new ContactDocumentFieldMeta(string.Empty, false, string.Empty));
            OriginToPropertyTable.Add(ContactDocumentFieldOrigin.Outlook, new ContactDocumentFieldMeta(string.Empty, false, string.Empty));
            OriginToPropertyTable.Add(ContactDocumentFieldOrigin.DisplayName, new ContactDocumentFieldMeta(string.Empty, false, string.Empty));
            OriginToPropertyTable.Add(ContactDocumentFieldOrigin.FirstName, new ContactDocumentFieldMeta("FirstName", false, "First Name"));
            OriginToPropertyTable.Add(ContactDocumentFieldOrigin.MiddleName, new ContactDocumentFieldMeta("MiddleName", false, "Middle Name"));
            OriginToPropertyTable.Add(ContactDocumentFieldOrigin.LastName, new ContactDocumentFieldMeta("LastName", false, "Last Name"));
            OriginToPropertyTable.Add(ContactDocumentFieldOrigin.CompanyName, new ContactDocumentFieldMeta("CompanyName", false, "Company Name"));
            OriginToPropertyTable.Add(ContactDocumentFieldOrigin.AssistantPhone, new ContactDocumentFieldMeta("AssistantTelephoneNumber", true, "Assistant Telephone Number"));
            OriginToPropertyTable.Add(ContactDocumentFieldOrigin.BusinessPhone, new ContactDocumentFieldMeta("BusinessTelephoneNumber", true, "Business Telephone Number"));
            OriginToPropertyTable.Add(ContactDocumentFieldOrigin.Business2Phone, new ContactDocumentFieldMeta("Business2TelephoneNumber", true, "Business 2 Telephone Number"));
            OriginToPropertyTable.Add(ContactDocumentFieldOrigin.BusinessFax, new ContactDocumentFieldMeta("BusinessFaxNumber", true, "Business Fax Number"));
            OriginToPropertyTable.Add(ContactDocumentFieldOrigin.CallbackPhone, new ContactDocumentFieldMeta("CallbackTelephoneNumber", true, "Callback Number"));
            OriginToPropertyTable.Add(ContactDocumentFieldOrigin.CarPhone, new ContactDocumentFieldMeta("CarTelephoneNumber", true, "Car Telephone Number"));
            OriginToPropertyTable.Add(ContactDocumentFieldOrigin.CompanyPhone, new ContactDocumentFieldMeta("CompanyMainTelephoneNumber", true, "Company Main Telephone Number"));
            OriginToPropertyTable.Add(ContactDocumentFieldOrigin.HomePhone, new ContactDocumentFieldMeta("HomeTelephoneNumber", true, "Home Telephone Number"));
            OriginToPropertyTable.Add(ContactDocumentFieldOrigin.Home2Phone, new ContactDocumentFieldMeta("Home2TelephoneNumber", true, "Home 2 Telephone Number"));
            OriginToPropertyTable.Add(ContactDocumentFieldOrigin.HomeFax, new ContactDocumentFieldMeta("HomeFaxNumber", true, "Home Fax Number"));
            OriginToPropertyTable.Add(ContactDocumentFieldOrigin.ISDN, new ContactDocumentFieldMeta("ISDNNumber", true, "ISDN Number"));
            OriginToPropertyTable.Add(ContactDocumentFieldOrigin.MobilePhone, new ContactDocumentFieldMeta("MobileTelephoneNumber", true, "Mobile Telephone Number"));
            OriginToPropertyTable.Add(ContactDocumentFieldOrigin.OtherPhone, new ContactDocumentFieldMeta("OtherTelephoneNumber", true, "Other Telephone Number"));
            OriginToPropertyTable.Add(ContactDocumentFieldOrigin.OtherFax, new ContactDocumentFieldMeta("OtherFaxNumber", true, "Other Fax Number"));
            OriginToPropertyTable.Add(ContactDocumentFieldOrigin.PagerPhone, new ContactDocumentFieldMeta("PagerNumber", true, "Pager Number"));
            OriginToPropertyTable.Add(ContactDocumentFieldOrigin.PrimaryPhone, new ContactDocumentFieldMeta("PrimaryTelephoneNumber", true, "Primary Telephone Number"));
            OriginToPropertyTable.Add(ContactDocumentFieldOrigin.RadioPhone, new ContactDocumentFieldMeta("RadioTelephoneNumber", true, "Radio Telephone Number"));
            OriginToPropertyTable.Add(ContactDocumentFieldOrigin.Telex, new ContactDocumentFieldMeta("TelexNumber", true, "Telex Number"));
            OriginToPropertyTable.Add(ContactDocumentFieldOrigin.TTYTDD, new ContactDocumentFieldMeta("TTYTDDTelephoneNumber", true, "TTY/TTD Telephone Number"));
            OriginToPropertyTable.Add(ContactDocumentFieldOrigin.Email, new ContactDocumentFieldMeta("Email1Address", true, "Email Address"));
            OriginToPropertyTable.Add(ContactDocumentFieldOrigin.Email2, new ContactDocumentFieldMeta("Email2Address", true, "Email2 Address"));
            OriginToPropertyTable.Add(ContactDocumentFieldOrigin.Email3, new ContactDocumentFieldMeta("Email3Address", true, "Email3 Address"));
            OriginToPropertyTable.Add(ContactDocumentFieldOrigin.IMAddress, new ContactDocumentFieldMeta("IMAddress", true, "IM Address"));
            OriginToPropertyTable.Add(ContactDocumentFieldOrigin.Category, new ContactDocumentFieldMeta("Category", false, "Category"));
        }

        /// <summary>
        /// An undefined value, such as an integer cast outside the enum, throws
        /// KeyNotFoundException, and Unknown, Outlook and DisplayName give an empty string.
        /// </summary>
        public static string OriginToContactItemProperty(ContactDocumentFieldOrigin origin) {
            return OriginToPropertyTable[origin].OutlookName;
        }

        private static Dictionary<string, ContactDocumentFieldOrigin> propertyToOriginTable;
        /// <summary>
        /// Maps a contact item property name back to its origin: "MobileTelephoneNumber" gives
        /// MobilePhone, while an unmatched or differently cased name such as
        /// "mobiletelephonenumber" gives Unknown. A null name makes ContainsKey throw
        /// ArgumentNullException.
        /// </summary>
        public static ContactDocumentFieldOrigin ContactItemPropertyToOrigin(string property) {
            if (propertyToOriginTable == null) {
                propertyToOriginTable = new Dictionary<string, ContactDocumentFieldOrigin>();

                OriginToContactItemProperty(ContactDocumentFieldOrigin.AssistantPhone);

                // The three origins with an empty property name share one key, so only the first
                // one met while enumerating the table is kept, instead of letting Add throw on a
                // duplicate.
                foreach (ContactDocumentFieldOrigin origin in OriginToPropertyTable.Keys) {
                    string propertyName = OriginToPropertyTable[origin].OutlookName;
                    if (!propertyToOriginTable.ContainsKey(propertyName))
                        propertyToOriginTable.Add(propertyName, origin);
                }
            }
            
            if (propertyToOriginTable.ContainsKey(property))
                return propertyToOriginTable[property];

            return ContactDocumentFieldOrigin.Unknown;
        }

        /// <summary>
        /// The string values below start as empty strings rather than null, while AddressKey,
        /// NumberKey and NameKeys stay null until assigned.
        /// </summary>
        public ContactDocumentFieldOrigin Origin { get; set; }
        public ContactDocumentFieldType Type { get; set; }
        string originalValue = string.Empty;
        public string OriginalValue { get { return originalValue; } set { originalValue = value; } }
        string pureValue = string.Empty;
        public string PureValue { get { return pureValue; } set { pureValue = value; } }
        string pureNumber = string.Empty;
        public string PureNumber { get { return pureNumber; } set { pureNumber = value; } }
        public string AddressKey { get; set; }
        public string NumberKey { get; set; }
        /// <summary>
        /// Serialized as an array whose items are written as Key elements; the list is not created
        /// here, so it must be assigned before keys are added.
        /// </summary>
        [XmlArrayItem("Key")]
        public List<string> NameKeys { get; set; }
    }
    public class ContactDocumentFieldMeta {
        /// <summary>
        /// Unknown is zero, Outlook sits just below the real properties, and real properties are
        /// numbered upward from there. The start and end markers are aliases of real members, so
        /// names run from DisplayName to CompanyName inclusive and phones begin at AssistantPhone.
        /// </summary>
        public enum ContactDocumentFieldOrigin {
            Unknown = 0x000,
            Outlook = 0x010000,
            RealPropertiesStart = 0x010001,
            DisplayName = 0x010001,
            FirstName = 0x010002,
            MiddleName = 0x010003,
            LastName = 0x010004,
            CompanyName = 0x010005,
            NamePropertiesEnd = 0x010005,
            RealPhonesStart = 0x010006,
            AssistantPhone = 0x010006,
            BusinessPhone = 0x010007,
            Business2Phone = 0x010008,
            BusinessFax = 0x010009,
            CallbackPhone = 0x01000A,
            CarPhone = 0x01000B,
            CompanyPhone = 0x01000C,
            HomePhone = 0x01000D,
            Home2Phone = 0x01000E,
            HomeFax = 0x01000F,
            ISDN = 0x010010,
            MobilePhone = 0x010011,
            OtherPhone = 0x010012,
            OtherFax = 0x010013,
            PagerPhone = 0x010014,
            PrimaryPhone = 0x010015,
            RadioPhone = 0x010016,
            Telex = 0x010017,
            TTYTDD = 0x010018,
            Email = 0x010019,
            Email2 = 0x01001A,
            Email3 = 0x01001B,
            IMAddress = 0x01001C,
            Category = 0x01001D
        }

        /// <summary>
        /// Arguments are the property name, the address flag and the display label, in that order,
        /// matching every call in the static table.
        /// </summary>
        public ContactDocumentFieldMeta(string outlookName, bool isAddress, string displayName) {
            IsAddress = isAddress;
            OutlookName = outlookName;
            DisplayName = displayName;
        }

        public string OutlookName { get; private set; }
        public bool IsAddress { get; private set; }
        public string DisplayName { get; private set; }

        /// <summary>
        /// Shows the label, which is empty for the Unknown, Outlook and DisplayName entries of the
        /// table.
        /// </summary>
        public override string ToString() {
            return DisplayName;
        }
    }
}
