/*
 * Moves contacts between the mContacts list and comma-separated text files in both directions.
 * DoRead treats the first line as column headings and splits later lines into fields, joining
 * quoted values that hold commas or run across lines. It passes each finished record to
 * CreateAndPopulateDbContact, which looks values up through the KEYS_ alias arrays, so columns
 * from several export layouts fill the same contact fields. DoWrite goes the other way:
 * ExtractDbContactInfo flattens each contact into a heading-to-value map. DoRead and AddContact
 * both append to mContacts, which DoWrite and Contacts read, so contacts must be loaded or added
 * before a write.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Collections.ObjectModel;
using System.IO;
using System.Text.RegularExpressions;
using kudu;

namespace MeltaFen.ExternalContactFactories
{
    /// <summary>
    /// Its only per-instance state is mContacts, so one instance can read several files in turn,
    /// and each read adds to the same list.
    /// </summary>
    public class CSVReaderWriter
    {
        /// <summary>
        /// Holds every contact read or added. This class never clears it, so repeated reads
        /// accumulate and DoWrite writes all of them.
        /// </summary>
        private List<DbContact> mContacts = new List<DbContact>();

        public ReadOnlyCollection<DbContact> Contacts
        {
            // Wraps the live list rather than copying it, so contacts added after the call still
            // appear in the returned view, while callers cannot add or remove through it.
            get { return new ReadOnlyCollection<DbContact>(mContacts); }
        }

        public CSVReaderWriter()
        {
        }

        /// <summary>
        /// Writes one header line followed by one line per contact, replacing whatever the file at
        /// path held. The array has one more slot than there are contacts: slot 0 is kept for the
        /// header, which is filled last because it comes from a contact map.
        /// </summary>
        public void DoWrite(string path)
        {
            string[] lines = new string[mContacts.Count + 1];
            // Starts as an empty map so that, with no contacts, the header is an empty string and
            // the file holds a single blank line.
            Dictionary<string, string> csvMap = new Dictionary<string, string>();
            for (int i = 0; i < mContacts.Count; i++)
            {
                // Each map receives the same 60 keys, assigned in the same sequence, which is what
                // lets one header line describe every contact line.
                csvMap = ExtractDbContactInfo(mContacts[i]);
                lines[i + 1] = GetContentStringFromCsvMap(csvMap);
            }
            // Uses the keys of the last map built. Since all maps share one key set, any of them
            // would give the same header.
            lines[0] = GetHeaderStringFromCsvMap(csvMap);
            File.WriteAllLines(path, lines);
        }

        public void DoRead(string path)
        {
            string[] lines = File.ReadAllLines(path);
            string[] headerFields = lines[0].Split(new char[] { ',' });
            List<string> headerList = headerFields.ToList();
            List<string> headings = new List<string>();
            foreach (string header in headerList)
            {
                // Only quote characters are stripped; spaces stay. GetMapValue compares keys
                // exactly and case-sensitively, so a heading written as " First Name" with a
                // leading space would not match the First Name alias.
                headings.Add(header.Replace("\"", ""));
            }

            // Matches a quoted value holding commas, such as "Friends,Work". Each such value's
            // commas are swapped for the delimiter constant before the line is split, so it stays
            // a single field.
            Regex quotedAttrRegex = new Regex("(?<=^|,)(?<strAttr>(  \" ([^,\"]*) (,([^,\"]*))+  \" ))(?=,|$)", RegexOptions.IgnorePatternWhitespace);
            // Matches a field that opens a quoted value but does not close it: exactly one leading
            // quote, then only non-quote characters to the end. Such a field is left when a quoted
            // value is cut by a line break, or by a comma split that the regex above did not
            // catch.
            Regex openQuoteRegex = new Regex("^\"{1}[^\"]+$", RegexOptions.IgnorePatternWhitespace);
            // Matches the field that closes such a value: only non-quote characters followed by
            // one trailing quote.
            Regex closeQuoteRegex = new Regex("^[^\"]+\"{1}$", RegexOptions.IgnorePatternWhitespace);
            // currentValue, inQuotedValue and values are declared outside the line loop so that a
            // quoted value, or a whole record, can carry on across line breaks.
            string currentValue = "";
            bool inQuotedValue = false;
            List<string> values = new List<string>();

            for (int i = 1; i < lines.Length; i++)
            {
                string line = lines[i];
                if (line.Contains(""))
                {
                    // Example: the line Ann,"Friends,Work",x is rewritten as
                    // Ann,"Friends<delimiter>Work",x. The split below then yields three fields
                    // instead of four. The match only decides whether Replace runs; Replace
                    // rewrites every match on the line.
                    Match attrMatch = quotedAttrRegex.Match(line);
                    if (attrMatch.Success)
                    {
                        line = quotedAttrRegex.Replace(line, m => m.Groups["strAttr"].Value.Replace(",", SPECIAL_DELIMITER));
                    }
                }

                // For each field, its quotes are stripped and its text is appended to
                // currentValue. The value then goes to values unless the field belongs to a quoted
                // value that is still waiting for its closing field.
                foreach (string field in line.Split(new char[] { ',' }))
                {
                    // Pieces of one quoted value are joined without the comma or line break that
                    // separated them. For example, a value broken over two lines as "Smith and
                    // John" is stored as SmithJohn.
                    if (currentValue == "")
                    {
                        currentValue = field.Replace("\"", "");
                    }
                    else
                    {
                        currentValue += field.Replace("\"", "");
                    }

                    // An opening fragment marks the start of a multi-piece value. Nothing is
                    // emitted until a closing fragment arrives, which may be on a later line.
                    if (openQuoteRegex.Match(field).Success)
                    {
                        inQuotedValue = true;
                    }
                    else
                    {
                        if (inQuotedValue)
                        {
                            // Middle fragments of a quoted value match neither pattern. They are
                            // only appended, and the loop moves on to the next field without
                            // emitting.
                            if (!closeQuoteRegex.Match(field).Success)
                            {
                                continue;
                            }
                            // A closing fragment ends the quoted value, which is then emitted like
                            // any ordinary field. Example: "Smith ends one line and John",x begins
                            // the next. The first fragment sets the flag, the second matches
                            // closeQuoteRegex, and the value SmithJohn is added before x.
                            inQuotedValue = false;
                        }
                        values.Add(currentValue);
                        currentValue = "";
                    }
                }

                // A record is built once at least as many values as headings have been gathered,
                // so a record broken over lines is reassembled. Values beyond the heading count
                // are passed along but ignored by CreateAndPopulateDbContact, then cleared with
                // the rest. A blank line splits into one empty field and adds one empty value.
                if (headings.Count <= values.Count)
                {
                    CreateAndPopulateDbContact(headings, values);
                    values.Clear();
                }
            }
            // A short final record has no later line to complete it, so it is emitted as is.
            if (values.Exists(v => v != ""))
            {
                CreateAndPopulateDbContact(headings, values);
            }
        }

        /// <summary>
        /// Stores the reference as given, with no duplicate check, so a contact added twice is
        /// written twice by DoWrite.
        /// </summary>
        public void AddContact(DbContact contact)
        {
            mContacts.Add(contact);
        }

        /// <summary>
        /// Builds one contact from parallel heading and value lists and appends it to mContacts.
        /// Each contact field is read through a KEYS_ alias array, so files with different column
        /// names fill the same properties. Values whose positions exceed the heading count are not
        /// read.
        /// </summary>
        private void CreateAndPopulateDbContact(List<string> heading, List<string> content)
        {
            // Pads the caller's own list in place so that content[i] exists for every heading. For
            // example, 3 values under 5 headings gain two empty strings, which GetMapValue treats
            // as absent.
            if (heading.Count > content.Count)
            {
                int missing = heading.Count - content.Count;
                for (int i = 0; i < missing; i++)
                {
                    content.Add("");
                }
            }

            Dictionary<string, string> csvMap = GetCSVMap();
            for (int i = 0; i < heading.Count; i++)
            {
                // When headings repeat, later columns overwrite earlier ones, so the rightmost
                // column with that name wins.
                csvMap[heading[i]] = content[i];
            }

            DbContact contact = new DbContact();
            mContacts.Add(contact);
            // The sort key comes only from display-name, which has no alias in the other header
            // sets.
            contact.setStringProperty(DbContact.StringPropertyEnum.CONTACT_SORT_KEY, GetMapValue(csvMap, KEYS_DISPLAY_NAME));
            // Example: in a file with both given_name and First Name columns, given_name wins when
            // it is filled; if it is empty, the First Name value is used instead.
            contact.setStringProperty(DbContact.StringPropertyEnum.CONTACT_FIRST_NAME, GetMapValue(csvMap, KEYS_GIVEN_NAME));
            contact.setStringProperty(DbContact.StringPropertyEnum.CONTACT_LAST_NAME, GetMapValue(csvMap, KEYS_SURNAME));

            string[] groupSeparators = new string[] { SPECIAL_DELIMITER, ";" };
            // Splits on the delimiter left by the quoted-value regex and on semicolons, dropping
            // empty pieces. A stored "Friends,Work" arrives as Friends<delimiter>Work and becomes
            // the groups Friends and Work. An empty field gives no groups.
            contact.Groups = new ReadOnlyCollection<string>(GetMapValue(csvMap, KEYS_CATEGORIES).Split(groupSeparators, StringSplitOptions.RemoveEmptyEntries));

            // TRUE, True and true all give true; any other text, including an empty or missing
            // column, gives false. DoWrite writes TRUE or FALSE, so its own output reads back
            // unchanged.
            bool presSubscription = GetMapValue(csvMap, KEYS_PRES_SUBSCRIPTION).ToLower() == "true";
            contact.setBoolProperty(DbContact.BoolPropertyEnum.CONTACT_IS_PRESENCE_SUBSCRIBED, presSubscription);
            contact.setStringProperty(DbContact.StringPropertyEnum.CONTACT_PICTURE, GetMapValue(csvMap, KEYS_AVATAR_URL));

            // Addresses of every kind go into this one list in the order of the calls below, email
            // slots first and other-address slots last.
            List<DbContactAddress> addresses = new List<DbContactAddress>();

            // Each inner array holds the alias headings for one numbered slot, and GetMapValue
            // searches them in order.
            string[][] emailKeys = new string[][] { KEYS_EMAIL_ADDRESS, KEYS_EMAIL_ADDRESS2, KEYS_EMAIL_ADDRESS3, KEYS_EMAIL_ADDRESS4, KEYS_EMAIL_ADDRESS5, KEYS_EMAIL_ADDRESS6 };
            // Only an address's text and its AddressType survive a write, since
            // ExtractDbContactInfo files addresses by type. On reading, the communication type of
            // every slot address comes from the argument passed here.
            CreateDbContactAddress(csvMap, addresses, emailKeys, DbContactAddress.CommunicationTypeEnum.TYPE_EMAIL, DbContactAddress.AddressTypeEnum.ADDRESS_TYPE_EMAIL);

            string[][] sipKeys = new string[][] { KEYS_SIP_ADDRESS, KEYS_SIP_ADDRESS2, KEYS_SIP_ADDRESS3, KEYS_SIP_ADDRESS4, KEYS_SIP_ADDRESS5, KEYS_SIP_ADDRESS6 };
            CreateDbContactAddress(csvMap, addresses, sipKeys, DbContactAddress.CommunicationTypeEnum.TYPE_PHONE, DbContactAddress.AddressTypeEnum.ADDRESS_TYPE_SIP);

            string[][] homeKeys = new string[][] { KEYS_HOME_NUMBER, KEYS_HOME_NUMBER2, KEYS_HOME_NUMBER3, KEYS_HOME_NUMBER4, KEYS_HOME_NUMBER5, KEYS_HOME_NUMBER6 };
            CreateDbContactAddress(csvMap, addresses, homeKeys, DbContactAddress.CommunicationTypeEnum.TYPE_PHONE, DbContactAddress.AddressTypeEnum.ADDRESS_TYPE_HOME);

            string[][] businessKeys = new string[][] { KEYS_BUSINESS_NUMBER, KEYS_BUSINESS_NUMBER2, KEYS_BUSINESS_NUMBER3, KEYS_BUSINESS_NUMBER4, KEYS_BUSINESS_NUMBER5, KEYS_BUSINESS_NUMBER6 };
            // ADDRESS_TYPE_WORK is the type that ExtractDbContactInfo writes back under the
            // business_number headings.
            CreateDbContactAddress(csvMap, addresses, businessKeys, DbContactAddress.CommunicationTypeEnum.TYPE_PHONE, DbContactAddress.AddressTypeEnum.ADDRESS_TYPE_WORK);

            string[][] mobileKeys = new string[][] { KEYS_MOBILE_NUMBER, KEYS_MOBILE_NUMBER2, KEYS_MOBILE_NUMBER3, KEYS_MOBILE_NUMBER4, KEYS_MOBILE_NUMBER5, KEYS_MOBILE_NUMBER6 };
            CreateDbContactAddress(csvMap, addresses, mobileKeys, DbContactAddress.CommunicationTypeEnum.TYPE_PHONE, DbContactAddress.AddressTypeEnum.ADDRESS_TYPE_MOBILE);

            string[][] faxKeys = new string[][] { KEYS_FAX_NUMBER, KEYS_FAX_NUMBER2, KEYS_FAX_NUMBER3, KEYS_FAX_NUMBER4, KEYS_FAX_NUMBER5, KEYS_FAX_NUMBER6 };
            CreateDbContactAddress(csvMap, addresses, faxKeys, DbContactAddress.CommunicationTypeEnum.TYPE_EMAIL, DbContactAddress.AddressTypeEnum.ADDRESS_TYPE_FAX);

            string[][] webKeys = new string[][] { KEYS_WEB_PAGE, KEYS_WEB_PAGE2, KEYS_WEB_PAGE3 };
            // Web pages have three slots, not six, matching the three web_page columns that
            // DoWrite writes.
            CreateDbContactAddress(csvMap, addresses, webKeys, DbContactAddress.CommunicationTypeEnum.TYPE_EMAIL, DbContactAddress.AddressTypeEnum.ADDRESS_TYPE_URL);

            string[][] xmppKeys = new string[][] { KEYS_XMPP_ADDRESS, KEYS_XMPP_ADDRESS2, KEYS_XMPP_ADDRESS3, KEYS_XMPP_ADDRESS4, KEYS_XMPP_ADDRESS5, KEYS_XMPP_ADDRESS6 };
            // XMPP slot addresses are tagged TYPE_IM here, while a default address of type xmpp
            // gets TYPE_PHONE from ConvertAddressAndCommType unless its comm column says
            // otherwise.
            CreateDbContactAddress(csvMap, addresses, xmppKeys, DbContactAddress.CommunicationTypeEnum.TYPE_IM, DbContactAddress.AddressTypeEnum.ADDRESS_TYPE_XMPP);

            string[][] otherKeys = new string[][] { KEYS_OTHER_ADDRESS, KEYS_OTHER_ADDRESS2, KEYS_OTHER_ADDRESS3, KEYS_OTHER_ADDRESS4, KEYS_OTHER_ADDRESS5, KEYS_OTHER_ADDRESS6 };
            CreateDbContactAddress(csvMap, addresses, otherKeys, DbContactAddress.CommunicationTypeEnum.TYPE_PHONE, DbContactAddress.AddressTypeEnum.ADDRESS_TYPE_OTHER);

            // Empty slots were skipped, so the collection holds only addresses with text. A row
            // with only mobile_number2 filled yields a single mobile address.
            contact.Addresses = new ReadOnlyCollection<DbContactAddress>(addresses);

            // The default address is set for every contact, even when all three columns are empty.
            // It then has empty text, type other and the email communication type, from
            // ConvertAddressAndCommType's starting values.
            string defaultAddress = GetMapValue(csvMap, KEYS_DEFAULT_ADDRESS);
            string defaultAddressType = GetMapValue(csvMap, KEYS_DEFAULT_ADDRESS_TYPE);
            string defaultAddressComm = GetMapValue(csvMap, KEYS_DEFAULT_ADDRESS_COMM);
            DbContactAddress.AddressTypeEnum addressType;
            DbContactAddress.CommunicationTypeEnum addressComm;
            ConvertAddressAndCommType(defaultAddressType, defaultAddressComm, out addressType, out addressComm);
            contact.DefaultAddress = new DbContactAddress(defaultAddress, addressComm, addressType);
        }

        /// <summary>
        /// Turns the stored type and comm strings back into enums, mirroring ConvertAddressType and
        /// ConvertCommType. The type string sets both outputs. A comm string of phone or im then
        /// overrides the communication type; anything else, including other, keeps the one the type
        /// implied.
        /// </summary>
        private void ConvertAddressAndCommType(string defaultAddressType, string defaultAddressComm, out DbContactAddress.AddressTypeEnum addressType, out DbContactAddress.CommunicationTypeEnum addressComm)
        {
            // Empty or unrecognised type strings keep these values. The cases are case-sensitive,
            // so SIP in capitals yields other.
            addressType = DbContactAddress.AddressTypeEnum.ADDRESS_TYPE_OTHER;
            addressComm = DbContactAddress.CommunicationTypeEnum.TYPE_EMAIL;

            switch (defaultAddressType)
            {
                case "sip":
                    addressType = DbContactAddress.AddressTypeEnum.ADDRESS_TYPE_SIP;
                    addressComm = DbContactAddress.CommunicationTypeEnum.TYPE_PHONE;
                    break;
                case "xmpp":
                    addressType = DbContactAddress.AddressTypeEnum.ADDRESS_TYPE_XMPP;
                    addressComm = DbContactAddress.CommunicationTypeEnum.TYPE_PHONE;
                    break;
                case "home":
                    addressType = DbContactAddress.AddressTypeEnum.ADDRESS_TYPE_HOME;
                    addressComm = DbContactAddress.CommunicationTypeEnum.TYPE_PHONE;
                    break;
                case "business":
                    addressType = DbContactAddress.AddressTypeEnum.ADDRESS_TYPE_WORK;
                    addressComm = DbContactAddress.CommunicationTypeEnum.TYPE_PHONE;
                    break;
                case "mobile":
                    addressType = DbContactAddress.AddressTypeEnum.ADDRESS_TYPE_MOBILE;
                    addressComm = DbContactAddress.CommunicationTypeEnum.TYPE_PHONE;
                    break;
                case "email":
                    addressType = DbContactAddress.AddressTypeEnum.ADDRESS_TYPE_EMAIL;
                    addressComm = DbContactAddress.CommunicationTypeEnum.TYPE_EMAIL;
                    break;
                case "web":
                    addressType = DbContactAddress.AddressTypeEnum.ADDRESS_TYPE_URL;
                    addressComm = DbContactAddress.CommunicationTypeEnum.TYPE_EMAIL;
                    break;
                case "fax":
                    addressType = DbContactAddress.AddressTypeEnum.ADDRESS_TYPE_FAX;
                    addressComm = DbContactAddress.CommunicationTypeEnum.TYPE_EMAIL;
                    break;
                case "other":
                    addressType = DbContactAddress.AddressTypeEnum.ADDRESS_TYPE_OTHER;
                    addressComm = DbContactAddress.CommunicationTypeEnum.TYPE_EMAIL;
                    break;
            }

            // Example: type xmpp with comm im gives XMPP and TYPE_IM; type xmpp with an empty comm
            // gives XMPP and TYPE_PHONE; type email with comm other keeps TYPE_EMAIL.
            switch (defaultAddressComm)
            {
                case "phone":
                    addressComm = DbContactAddress.CommunicationTypeEnum.TYPE_PHONE;
                    break;
                case "im":
                    addressComm = DbContactAddress.CommunicationTypeEnum.TYPE_IM;
                    break;
            }
        }

        /// <summary>
        /// Adds one address per slot whose lookup gives non-empty text, in slot order, each tagged
        /// with the given communication and address types. Empty slots leave no gap, so slot
        /// numbers are not kept: if only slots 2 and 5 are filled, they become the first and second
        /// address of that type.
        /// </summary>
        private void CreateDbContactAddress(Dictionary<string, string> csvMap, List<DbContactAddress> addresses, string[][] slotKeys, DbContactAddress.CommunicationTypeEnum commType, DbContactAddress.AddressTypeEnum addressType)
        {
            foreach (string[] keys in slotKeys)
            {
                string value = GetMapValue(csvMap, keys);
                if (value != "")
                {
                    addresses.Add(new DbContactAddress(value, commType, addressType));
                }
            }
        }

        /// <summary>
        /// Flattens one contact into heading-to-value pairs, using only the first name in each
        /// alias set. Addresses are grouped by AddressType in collection order. The nth address of
        /// a type goes to slot n, and any past the last slot are not written: beyond six, or beyond
        /// three for web pages.
        /// </summary>
        private Dictionary<string, string> ExtractDbContactInfo(DbContact contact)
        {
            Dictionary<string, string> csvMap = new Dictionary<string, string>();
            csvMap[HEADER_EYEBEAM_1_5_DISPLAY_NAME] = contact.getStringProperty(DbContact.StringPropertyEnum.CONTACT_SORT_KEY);
            csvMap[HEADER_EYEBEAM_1_5_GIVEN_NAME] = contact.getStringProperty(DbContact.StringPropertyEnum.CONTACT_FIRST_NAME);
            csvMap[HEADER_EYEBEAM_1_5_SURNAME] = contact.getStringProperty(DbContact.StringPropertyEnum.CONTACT_LAST_NAME);

            // Example: emails [a, b] give email_address=a, email_address2=b, and empty strings for
            // slots 3 to 6.
            List<DbContactAddress> emails = getAddressesByType(contact.Addresses, DbContactAddress.AddressTypeEnum.ADDRESS_TYPE_EMAIL);
            csvMap[HEADER_EYEBEAM_1_5_EMAIL_ADDRESS] = getAddressByIndex(emails, 0);
            csvMap[HEADER_EYEBEAM_1_5_EMAIL_ADDRESS2] = getAddressByIndex(emails, 1);
            csvMap[HEADER_EYEBEAM_1_5_EMAIL_ADDRESS3] = getAddressByIndex(emails, 2);
            csvMap[HEADER_EYEBEAM_1_5_EMAIL_ADDRESS4] = getAddressByIndex(emails, 3);
            csvMap[HEADER_EYEBEAM_1_5_EMAIL_ADDRESS5] = getAddressByIndex(emails, 4);
            csvMap[HEADER_EYEBEAM_1_5_EMAIL_ADDRESS6] = getAddressByIndex(emails, 5);

            List<DbContactAddress> sipAddresses = getAddressesByType(contact.Addresses, DbContactAddress.AddressTypeEnum.ADDRESS_TYPE_SIP);
            csvMap[HEADER_EYEBEAM_1_5_SIP_ADDRESS] = getAddressByIndex(sipAddresses, 0);
            csvMap[HEADER_EYEBEAM_1_5_SIP_ADDRESS2] = getAddressByIndex(sipAddresses, 1);
            csvMap[HEADER_EYEBEAM_1_5_SIP_ADDRESS3] = getAddressByIndex(sipAddresses, 2);
            csvMap[HEADER_EYEBEAM_1_5_SIP_ADDRESS4] = getAddressByIndex(sipAddresses, 3);
            csvMap[HEADER_EYEBEAM_1_5_SIP_ADDRESS5] = getAddressByIndex(sipAddresses, 4);
            csvMap[HEADER_EYEBEAM_1_5_SIP_ADDRESS6] = getAddressByIndex(sipAddresses, 5);

            List<DbContactAddress> homeNumbers = getAddressesByType(contact.Addresses, DbContactAddress.AddressTypeEnum.ADDRESS_TYPE_HOME);
            csvMap[HEADER_EYEBEAM_1_5_HOME_NUMBER] = getAddressByIndex(homeNumbers, 0);
            csvMap[HEADER_EYEBEAM_1_5_HOME_NUMBER2] = getAddressByIndex(homeNumbers, 1);
            csvMap[HEADER_EYEBEAM_1_5_HOME_NUMBER3] = getAddressByIndex(homeNumbers, 2);
            csvMap[HEADER_EYEBEAM_1_5_HOME_NUMBER4] = getAddressByIndex(homeNumbers, 3);
            csvMap[HEADER_EYEBEAM_1_5_HOME_NUMBER5] = getAddressByIndex(homeNumbers, 4);
            csvMap[HEADER_EYEBEAM_1_5_HOME_NUMBER6] = getAddressByIndex(homeNumbers, 5);

            List<DbContactAddress> businessNumbers = getAddressesByType(contact.Addresses, DbContactAddress.AddressTypeEnum.ADDRESS_TYPE_WORK);
            csvMap[HEADER_EYEBEAM_1_5_BUSINESS_NUMBER] = getAddressByIndex(businessNumbers, 0);
            csvMap[HEADER_EYEBEAM_1_5_BUSINESS_NUMBER2] = getAddressByIndex(businessNumbers, 1);
            csvMap[HEADER_EYEBEAM_1_5_BUSINESS_NUMBER3] = getAddressByIndex(businessNumbers, 2);
            csvMap[HEADER_EYEBEAM_1_5_BUSINESS_NUMBER4] = getAddressByIndex(businessNumbers, 3);
            csvMap[HEADER_EYEBEAM_1_5_BUSINESS_NUMBER5] = getAddressByIndex(businessNumbers, 4);
            csvMap[HEADER_EYEBEAM_1_5_BUSINESS_NUMBER6] = getAddressByIndex(businessNumbers, 5);

            List<DbContactAddress> mobileNumbers = getAddressesByType(contact.Addresses, DbContactAddress.AddressTypeEnum.ADDRESS_TYPE_MOBILE);
            csvMap[HEADER_EYEBEAM_1_5_MOBILE_NUMBER] = getAddressByIndex(mobileNumbers, 0);
            csvMap[HEADER_EYEBEAM_1_5_MOBILE_NUMBER2] = getAddressByIndex(mobileNumbers, 1);
            csvMap[HEADER_EYEBEAM_1_5_MOBILE_NUMBER3] = getAddressByIndex(mobileNumbers, 2);
            csvMap[HEADER_EYEBEAM_1_5_MOBILE_NUMBER4] = getAddressByIndex(mobileNumbers, 3);
            csvMap[HEADER_EYEBEAM_1_5_MOBILE_NUMBER5] = getAddressByIndex(mobileNumbers, 4);
            csvMap[HEADER_EYEBEAM_1_5_MOBILE_NUMBER6] = getAddressByIndex(mobileNumbers, 5);

            List<DbContactAddress> faxNumbers = getAddressesByType(contact.Addresses, DbContactAddress.AddressTypeEnum.ADDRESS_TYPE_FAX);
            csvMap[HEADER_EYEBEAM_1_5_FAX_NUMBER] = getAddressByIndex(faxNumbers, 0);
            csvMap[HEADER_EYEBEAM_1_5_FAX_NUMBER2] = getAddressByIndex(faxNumbers, 1);
            csvMap[HEADER_EYEBEAM_1_5_FAX_NUMBER3] = getAddressByIndex(faxNumbers, 2);
            csvMap[HEADER_EYEBEAM_1_5_FAX_NUMBER4] = getAddressByIndex(faxNumbers, 3);
            csvMap[HEADER_EYEBEAM_1_5_FAX_NUMBER5] = getAddressByIndex(faxNumbers, 4);
            csvMap[HEADER_EYEBEAM_1_5_FAX_NUMBER6] = getAddressByIndex(faxNumbers, 5);

            string categories = "";
            // Groups are joined with plain commas. GetContentStringFromCsvMap then quotes the
            // whole value, and on reading the quoted-value regex replaces those commas with the
            // delimiter, so CreateAndPopulateDbContact can split the same groups back out. Groups
            // Friends and Work give Friends,Work.
            foreach (string group in contact.Groups)
            {
                if (categories != "")
                {
                    categories += ",";
                }
                categories += group;
            }
            csvMap[HEADER_EYEBEAM_1_5_CATEGORIES] = categories;

            // Only the default address carries its communication type into the file; other
            // addresses keep just their text and type.
            csvMap[HEADER_EYEBEAM_1_5_DEFAULT_ADDRESS] = contact.DefaultAddress.Address;
            csvMap[HEADER_EYEBEAM_1_5_DEFAULT_ADDRESS_TYPE] = ConvertAddressType(contact.DefaultAddress.AddressType);
            csvMap[HEADER_FRONTIER_DEFAULT_ADDRESS_COMM] = ConvertCommType(contact.DefaultAddress.CommunicationType);

            bool presSubscription = contact.getBoolProperty(DbContact.BoolPropertyEnum.CONTACT_IS_PRESENCE_SUBSCRIBED);
            // Written in upper case. DoRead lowercases before comparing, so the value round-trips.
            csvMap[HEADER_EYEBEAM_1_5_PRES_SUBSCRIPTION] = presSubscription ? "TRUE" : "FALSE";
            csvMap[HEADER_FRONTIER_AVATAR_URL] = contact.getStringProperty(DbContact.StringPropertyEnum.CONTACT_PICTURE);

            List<DbContactAddress> webPages = getAddressesByType(contact.Addresses, DbContactAddress.AddressTypeEnum.ADDRESS_TYPE_URL);
            csvMap[HEADER_FRONTIER_WEB_PAGE] = getAddressByIndex(webPages, 0);
            csvMap[HEADER_FRONTIER_WEB_PAGE2] = getAddressByIndex(webPages, 1);
            csvMap[HEADER_FRONTIER_WEB_PAGE3] = getAddressByIndex(webPages, 2);

            List<DbContactAddress> xmppAddresses = getAddressesByType(contact.Addresses, DbContactAddress.AddressTypeEnum.ADDRESS_TYPE_XMPP);
            csvMap[HEADER_FRONTIER_XMPP_ADDRESS] = getAddressByIndex(xmppAddresses, 0);
            csvMap[HEADER_FRONTIER_XMPP_ADDRESS2] = getAddressByIndex(xmppAddresses, 1);
            csvMap[HEADER_FRONTIER_XMPP_ADDRESS3] = getAddressByIndex(xmppAddresses, 2);
            csvMap[HEADER_FRONTIER_XMPP_ADDRESS4] = getAddressByIndex(xmppAddresses, 3);
            csvMap[HEADER_FRONTIER_XMPP_ADDRESS5] = getAddressByIndex(xmppAddresses, 4);
            csvMap[HEADER_FRONTIER_XMPP_ADDRESS6] = getAddressByIndex(xmppAddresses, 5);

            List<DbContactAddress> otherAddresses = getAddressesByType(contact.Addresses, DbContactAddress.AddressTypeEnum.ADDRESS_TYPE_OTHER);
            csvMap[HEADER_FRONTIER_OTHER_ADDRESS] = getAddressByIndex(otherAddresses, 0);
            csvMap[HEADER_FRONTIER_OTHER_ADDRESS2] = getAddressByIndex(otherAddresses, 1);
            csvMap[HEADER_FRONTIER_OTHER_ADDRESS3] = getAddressByIndex(otherAddresses, 2);
            csvMap[HEADER_FRONTIER_OTHER_ADDRESS4] = getAddressByIndex(otherAddresses, 3);
            csvMap[HEADER_FRONTIER_OTHER_ADDRESS5] = getAddressByIndex(otherAddresses, 4);
            csvMap[HEADER_FRONTIER_OTHER_ADDRESS6] = getAddressByIndex(otherAddresses, 5);

            return csvMap;
        }

        /// <summary>
        /// Only phone and im get their own names. Every other communication type, including email,
        /// is written as other. ConvertAddressAndCommType ignores other and lets the address type
        /// decide the communication type on reading.
        /// </summary>
        private string ConvertCommType(DbContactAddress.CommunicationTypeEnum communicationType)
        {
            string result = "other";
            switch (communicationType)
            {
                case DbContactAddress.CommunicationTypeEnum.TYPE_PHONE:
                    result = "phone";
                    break;
                case DbContactAddress.CommunicationTypeEnum.TYPE_IM:
                    result = "im";
                    break;
            }
            return result;
        }

        /// <summary>
        /// Produces the same strings that ConvertAddressAndCommType matches, with WORK written as
        /// business. Any enum value without a case here also yields other.
        /// </summary>
        private string ConvertAddressType(DbContactAddress.AddressTypeEnum addressType)
        {
            string result = "other";
            switch (addressType)
            {
                case DbContactAddress.AddressTypeEnum.ADDRESS_TYPE_SIP:
                    result = "sip";
                    break;
                case DbContactAddress.AddressTypeEnum.ADDRESS_TYPE_XMPP:
                    result = "xmpp";
                    break;
                case DbContactAddress.AddressTypeEnum.ADDRESS_TYPE_HOME:
                    result = "home";
                    break;
                case DbContactAddress.AddressTypeEnum.ADDRESS_TYPE_WORK:
                    result = "business";
                    break;
                case DbContactAddress.AddressTypeEnum.ADDRESS_TYPE_MOBILE:
                    result = "mobile";
                    break;
                case DbContactAddress.AddressTypeEnum.ADDRESS_TYPE_EMAIL:
                    result = "email";
                    break;
                case DbContactAddress.AddressTypeEnum.ADDRESS_TYPE_URL:
                    result = "web";
                    break;
                case DbContactAddress.AddressTypeEnum.ADDRESS_TYPE_FAX:
                    result = "fax";
                    break;
                case DbContactAddress.AddressTypeEnum.ADDRESS_TYPE_OTHER:
                    result = "other";
                    break;
            }
            return result;
        }

        /// <summary>
        /// Wraps every value in quotes, joins them with commas and drops the final comma. It then
        /// removes every pair of adjacent quotes, so each empty value becomes nothing between its
        /// commas. Example: values Ann and empty give "Ann","", which becomes "Ann",. Values come
        /// out in the map's own enumeration order, which matches the order of its Keys.
        /// </summary>
        private string GetContentStringFromCsvMap(Dictionary<string, string> csvMap)
        {
            string result = "";
            foreach (string value in csvMap.Values)
            {
                result = result + "\"" + value + "\",";
            }
            result = result.Remove(result.Length - 1);
            result = result.Replace("\"\"", "");
            return result;
        }

        /// <summary>
        /// Headings are written without quotes; DoRead strips quotes anyway. An empty map gives an
        /// empty string, and the length check keeps Remove from being called with a negative index.
        /// </summary>
        private string GetHeaderStringFromCsvMap(Dictionary<string, string> csvMap)
        {
            string result = "";
            foreach (string key in csvMap.Keys)
            {
                result = result + key + ",";
            }
            if (result.Length > 0)
            {
                result = result.Remove(result.Length - 1);
            }
            return result;
        }

        /// <summary>
        /// Keeps the collection's order, which decides which address lands in slot 1, which in slot
        /// 2, and so on.
        /// </summary>
        private List<DbContactAddress> getAddressesByType(ReadOnlyCollection<DbContactAddress> allAddresses, DbContactAddress.AddressTypeEnum type)
        {
            List<DbContactAddress> result = new List<DbContactAddress>();
            foreach (DbContactAddress address in allAddresses)
            {
                if (address.AddressType.Equals(type))
                {
                    result.Add(address);
                }
            }
            return result;
        }

        /// <summary>
        /// Returns an empty string for any index past the end, so a contact with fewer addresses
        /// than slots writes empty columns.
        /// </summary>
        private string getAddressByIndex(List<DbContactAddress> addresses, int idx)
        {
            if (idx < addresses.Count)
            {
                return addresses[idx].Address;
            }
            return "";
        }

        /// <summary>
        /// Tries the alias headings in array order and returns the first value that is both present
        /// and non-empty, or an empty string if none is. Callers therefore test for empty, never
        /// null. A present but empty column does not stop the search, so a blank given_name column
        /// lets a filled First Name column supply the value.
        /// </summary>
        private string GetMapValue(Dictionary<string, string> map, string[] keys)
        {
            foreach (string key in keys)
            {
                if (map.ContainsKey(key))
                {
                    string value = map[key];
                    if (value != "")
                    {
                        return value;
                    }
                }
            }
            return "";
        }

        /// <summary>
        /// Each call returns a fresh map with the default comparer, so heading lookups are exact
        /// and case-sensitive.
        /// </summary>
        private Dictionary<string, string> GetCSVMap()
        {
            return new Dictionary<string, string>();
        }

        #region constants

        /// <summary>
        /// These are the headings DoWrite emits, and each is the first entry of its KEYS_ array.
        /// Numbered kinds run from the unnumbered name through suffix 6.
        /// </summary>
        private static readonly string HEADER_EYEBEAM_1_5_DISPLAY_NAME = "display-name";
        private static readonly string HEADER_EYEBEAM_1_5_GIVEN_NAME = "given_name";
        private static readonly string HEADER_EYEBEAM_1_5_SURNAME = "surname";
        private static readonly string HEADER_EYEBEAM_1_5_EMAIL_ADDRESS = "email_address";
        private static readonly string HEADER_EYEBEAM_1_5_EMAIL_ADDRESS2 = "email_address2";
        private static readonly string HEADER_EYEBEAM_1_5_EMAIL_ADDRESS3 = "email_address3";
        private static readonly string HEADER_EYEBEAM_1_5_EMAIL_ADDRESS4 = "email_address4";
        private static readonly string HEADER_EYEBEAM_1_5_EMAIL_ADDRESS5 = "email_address5";
        private static readonly string HEADER_EYEBEAM_1_5_EMAIL_ADDRESS6 = "email_address6";
        private static readonly string HEADER_EYEBEAM_1_5_SIP_ADDRESS = "sip_address";
        private static readonly string HEADER_EYEBEAM_1_5_SIP_ADDRESS2 = "sip_address2";
        private static readonly string HEADER_EYEBEAM_1_5_SIP_ADDRESS3 = "sip_address3";
        private static readonly string HEADER_EYEBEAM_1_5_SIP_ADDRESS4 = "sip_address4";
        private static readonly string HEADER_EYEBEAM_1_5_SIP_ADDRESS5 = "sip_address5";
        private static readonly string HEADER_EYEBEAM_1_5_SIP_ADDRESS6 = "sip_address6";
        private static readonly string HEADER_EYEBEAM_1_5_HOME_NUMBER = "home_number";
        private static readonly string HEADER_EYEBEAM_1_5_HOME_NUMBER2 = "home_number2";
        private static readonly string HEADER_EYEBEAM_1_5_HOME_NUMBER3 = "home_number3";
        private static readonly string HEADER_EYEBEAM_1_5_HOME_NUMBER4 = "home_number4";
        private static readonly string HEADER_EYEBEAM_1_5_HOME_NUMBER5 = "home_number5";
        private static readonly string HEADER_EYEBEAM_1_5_HOME_NUMBER6 = "home_number6";
        private static readonly string HEADER_EYEBEAM_1_5_BUSINESS_NUMBER = "business_number";
        private static readonly string HEADER_EYEBEAM_1_5_BUSINESS_NUMBER2 = "business_number2";
        private static readonly string HEADER_EYEBEAM_1_5_BUSINESS_NUMBER3 = "business_number3";
        private static readonly string HEADER_EYEBEAM_1_5_BUSINESS_NUMBER4 = "business_number4";
        private static readonly string HEADER_EYEBEAM_1_5_BUSINESS_NUMBER5 = "business_number5";
        private static readonly string HEADER_EYEBEAM_1_5_BUSINESS_NUMBER6 = "business_number6";
        private static readonly string HEADER_EYEBEAM_1_5_MOBILE_NUMBER = "mobile_number";
        private static readonly string HEADER_EYEBEAM_1_5_MOBILE_NUMBER2 = "mobile_number2";
        private static readonly string HEADER_EYEBEAM_1_5_MOBILE_NUMBER3 = "mobile_number3";
        private static readonly string HEADER_EYEBEAM_1_5_MOBILE_NUMBER4 = "mobile_number4";
        private static readonly string HEADER_EYEBEAM_1_5_MOBILE_NUMBER5 = "mobile_number5";
        private static readonly string HEADER_EYEBEAM_1_5_MOBILE_NUMBER6 = "mobile_number6";
        private static readonly string HEADER_EYEBEAM_1_5_FAX_NUMBER = "fax_number";
        private static readonly string HEADER_EYEBEAM_1_5_FAX_NUMBER2 = "fax_number2";
        private static readonly string HEADER_EYEBEAM_1_5_FAX_NUMBER3 = "fax_number3";
        private static readonly string HEADER_EYEBEAM_1_5_FAX_NUMBER4 = "fax_number4";
        private static readonly string HEADER_EYEBEAM_1_5_FAX_NUMBER5 = "fax_number5";
        private static readonly string HEADER_EYEBEAM_1_5_FAX_NUMBER6 = "fax_number6";
        private static readonly string HEADER_EYEBEAM_1_5_CATEGORIES = "categories";
        private static readonly string HEADER_EYEBEAM_1_5_DEFAULT_ADDRESS = "default_address";
        private static readonly string HEADER_EYEBEAM_1_5_DEFAULT_ADDRESS_TYPE = "default_address_type";
        private static readonly string HEADER_EYEBEAM_1_5_PRES_SUBSCRIPTION = "pres_subscription";

        //legacy 1.1 and eyebeam 1.4
        private static readonly string HEADER_EYEBEAM_1_1_NAME = "Name";
        /// <summary>
        /// Name feeds only the given-name lookup, SIP URL only the first SIP slot, and Group Name
        /// only the categories.
        /// </summary>
        private static readonly string HEADER_EYEBEAM_1_1_SIP_URL = "SIP URL";
        private static readonly string HEADER_EYEBEAM_1_1_GROUP_NAME = "Group Name";

        //outlook
        private static readonly string HEADER_OUTLOOK_GIVEN_NAME = "First Name";
        /// <summary>
        /// Headings from another export layout are read but never written. Besides the plain name,
        /// email and phone columns, the KEYS_ arrays below place several of its extra phone columns
        /// in spare numbered slots.
        /// </summary>
        private static readonly string HEADER_OUTLOOK_SURNAME = "Last Name";
        private static readonly string HEADER_OUTLOOK_EMAIL_ADDRESS = "E-mail Address";
        private static readonly string HEADER_OUTLOOK_EMAIL_ADDRESS2 = "E-mail 2 Address";
        private static readonly string HEADER_OUTLOOK_EMAIL_ADDRESS3 = "E-mail 3 Address";
        private static readonly string HEADER_OUTLOOK_HOME_NUMBER = "Home Phone";
        private static readonly string HEADER_OUTLOOK_HOME_NUMBER2 = "Home Phone 2";
        private static readonly string HEADER_OUTLOOK_BUSINESS_NUMBER = "Business Phone";
        private static readonly string HEADER_OUTLOOK_BUSINESS_NUMBER2 = "Business Phone 2";
        private static readonly string HEADER_OUTLOOK_MOBILE_NUMBER = "Mobile Phone";
        private static readonly string HEADER_OUTLOOK_FAX_NUMBER = "Business Fax";
        private static readonly string HEADER_OUTLOOK_CATEGORIES = "Categories";
        private static readonly string HEADER_OUTLOOK_ASSISTANT_PHONE = "Assistant's Phone";
        private static readonly string HEADER_OUTLOOK_CALLBACK_PHONE = "Callback";
        private static readonly string HEADER_OUTLOOK_CAR_PHONE = "Car Phone";
        private static readonly string HEADER_OUTLOOK_COMPANY_MAIN_PHONE = "Company Main Phone";
        private static readonly string HEADER_OUTLOOK_HOME_FAX = "Home Fax";
        private static readonly string HEADER_OUTLOOK_ISDN = "ISDN";
        private static readonly string HEADER_OUTLOOK_OTHER_FAX = "Other Fax";
        private static readonly string HEADER_OUTLOOK_OTHER_PHONE = "Other Phone";
        private static readonly string HEADER_OUTLOOK_PAGER = "Pager";
        private static readonly string HEADER_OUTLOOK_PRIMARY_PHONE = "Primary Phone";
        private static readonly string HEADER_OUTLOOK_RADIO_PHONE = "Radio Phone";
        private static readonly string HEADER_OUTLOOK_TTY_TTD = "TTY/TDD Phone";
        private static readonly string HEADER_OUTLOOK_TELEX = "Telex";

        //yahoo usa
        private static readonly string HEADER_YAHOO_USA_GIVEN_NAME = "First";
        /// <summary>
        /// Personal Website and Business Website fill web slots 1 and 2, and Category joins the
        /// categories lookup.
        /// </summary>
        private static readonly string HEADER_YAHOO_USA_SURNAME = "Last";
        private static readonly string HEADER_YAHOO_USA_EMAIL_ADDRESS = "Email";
        private static readonly string HEADER_YAHOO_USA_EMAIL_ADDRESS2 = "Alternate Email 1";
        private static readonly string HEADER_YAHOO_USA_EMAIL_ADDRESS3 = "Alternate Email 2";
        private static readonly string HEADER_YAHOO_USA_HOME_NUMBER = "Home";
        private static readonly string HEADER_YAHOO_USA_BUSINESS_NUMBER = "Work";
        private static readonly string HEADER_YAHOO_USA_MOBILE_NUMBER = "Mobile";
        private static readonly string HEADER_YAHOO_USA_FAX_NUMBER = "Fax";
        private static readonly string HEADER_YAHOO_USA_CATEGORIES = "Category";
        private static readonly string HEADER_YAHOO_USA_PERSONAL_WEBSITE = "Personal Website";
        private static readonly string HEADER_YAHOO_USA_BUSINESS_WEBSITE = "Business Website";

		//SugarCRM
        private static readonly string HEADER_SUGARCRM_GIVEN_NAME = "first_name";
        /// <summary>
        /// These headings supply only the first slot of each kind, except email2, which feeds the
        /// second email slot.
        /// </summary>
        private static readonly string HEADER_SUGARCRM_SURNAME = "last_name";
        private static readonly string HEADER_SUGARCRM_EMAIL_ADDRESS = "email1";
        private static readonly string HEADER_SUGARCRM_EMAIL_ADDRESS2 = "email2";
        private static readonly string HEADER_SUGARCRM_HOME_NUMBER = "phone_home";
        private static readonly string HEADER_SUGARCRM_BUSINESS_NUMBER = "phone_work";
        private static readonly string HEADER_SUGARCRM_MOBILE_NUMBER = "phone_mobile";
        private static readonly string HEADER_SUGARCRM_FAX_NUMBER = "phone_fax";

        //frontier headers
		private static readonly string HEADER_FRONTIER_AVATAR_URL = "avatar_url";
        /// <summary>
        /// Web pages have three headings against six for most other address kinds, and DoWrite
        /// writes all three for every contact.
        /// </summary>
        private static readonly string HEADER_FRONTIER_WEB_PAGE = "web_page";
        private static readonly string HEADER_FRONTIER_WEB_PAGE2 = "web_page2";
        private static readonly string HEADER_FRONTIER_WEB_PAGE3 = "web_page3";

        /// <summary>
        /// Written only for the default address, and read back by ConvertAddressAndCommType.
        /// </summary>
        private static readonly string HEADER_FRONTIER_DEFAULT_ADDRESS_COMM = "default_address_comm";

        private static readonly string HEADER_FRONTIER_XMPP_ADDRESS = "xmpp_address";
        private static readonly string HEADER_FRONTIER_XMPP_ADDRESS2 = "xmpp_address2";
        private static readonly string HEADER_FRONTIER_XMPP_ADDRESS3 = "xmpp_address3";
        private static readonly string HEADER_FRONTIER_XMPP_ADDRESS4 = "xmpp_address4";
        private static readonly string HEADER_FRONTIER_XMPP_ADDRESS5 = "xmpp_address5";
        private static readonly string HEADER_FRONTIER_XMPP_ADDRESS6 = "xmpp_address6";
        private static readonly string HEADER_FRONTIER_OTHER_ADDRESS = "other_address";
        private static readonly string HEADER_FRONTIER_OTHER_ADDRESS2 = "other_address2";
        private static readonly string HEADER_FRONTIER_OTHER_ADDRESS3 = "other_address3";
        private static readonly string HEADER_FRONTIER_OTHER_ADDRESS4 = "other_address4";
        private static readonly string HEADER_FRONTIER_OTHER_ADDRESS5 = "other_address5";
        private static readonly string HEADER_FRONTIER_OTHER_ADDRESS6 = "other_address6";

        /// <summary>
        /// Each KEYS_ array is an alias list that GetMapValue searches in order. Its first entry is
        /// the heading ExtractDbContactInfo writes, so a file written by this class is read back
        /// through its own columns first.
        /// </summary>
        private static readonly string[] KEYS_DISPLAY_NAME      = new string [] {HEADER_EYEBEAM_1_5_DISPLAY_NAME};
        private static readonly string[] KEYS_GIVEN_NAME        = new string [] {HEADER_EYEBEAM_1_5_GIVEN_NAME, HEADER_EYEBEAM_1_1_NAME, HEADER_OUTLOOK_GIVEN_NAME, HEADER_YAHOO_USA_GIVEN_NAME,HEADER_SUGARCRM_GIVEN_NAME};
        private static readonly string[] KEYS_SURNAME           = new string [] {HEADER_EYEBEAM_1_5_SURNAME, HEADER_OUTLOOK_SURNAME, HEADER_YAHOO_USA_SURNAME,HEADER_SUGARCRM_SURNAME};
        private static readonly string[] KEYS_EMAIL_ADDRESS     = new string [] {HEADER_EYEBEAM_1_5_EMAIL_ADDRESS, HEADER_OUTLOOK_EMAIL_ADDRESS, HEADER_YAHOO_USA_EMAIL_ADDRESS,HEADER_SUGARCRM_EMAIL_ADDRESS};
        private static readonly string[] KEYS_EMAIL_ADDRESS2    = new string [] {HEADER_EYEBEAM_1_5_EMAIL_ADDRESS2,HEADER_OUTLOOK_EMAIL_ADDRESS2, HEADER_YAHOO_USA_EMAIL_ADDRESS2,HEADER_SUGARCRM_EMAIL_ADDRESS2};
        private static readonly string[] KEYS_EMAIL_ADDRESS3    = new string [] {HEADER_EYEBEAM_1_5_EMAIL_ADDRESS3,HEADER_OUTLOOK_EMAIL_ADDRESS3,HEADER_YAHOO_USA_EMAIL_ADDRESS3};
        private static readonly string[] KEYS_EMAIL_ADDRESS4    = new string [] {HEADER_EYEBEAM_1_5_EMAIL_ADDRESS4};
        private static readonly string[] KEYS_EMAIL_ADDRESS5    = new string [] {HEADER_EYEBEAM_1_5_EMAIL_ADDRESS5};
        private static readonly string[] KEYS_EMAIL_ADDRESS6    = new string [] {HEADER_EYEBEAM_1_5_EMAIL_ADDRESS6};

        /// <summary>
        /// SIP URL is the only alternative SIP heading, and it feeds slot 1 only.
        /// </summary>
        private static readonly string[] KEYS_SIP_ADDRESS       = new string [] {HEADER_EYEBEAM_1_5_SIP_ADDRESS, HEADER_EYEBEAM_1_1_SIP_URL};
        private static readonly string[] KEYS_SIP_ADDRESS2      = new string [] {HEADER_EYEBEAM_1_5_SIP_ADDRESS2};
        private static readonly string[] KEYS_SIP_ADDRESS3      = new string [] {HEADER_EYEBEAM_1_5_SIP_ADDRESS3};
        private static readonly string[] KEYS_SIP_ADDRESS4      = new string [] {HEADER_EYEBEAM_1_5_SIP_ADDRESS4};
        private static readonly string[] KEYS_SIP_ADDRESS5      = new string [] {HEADER_EYEBEAM_1_5_SIP_ADDRESS5};
        private static readonly string[] KEYS_SIP_ADDRESS6      = new string [] {HEADER_EYEBEAM_1_5_SIP_ADDRESS6};

        private static readonly string[] KEYS_HOME_NUMBER       = new string [] {HEADER_EYEBEAM_1_5_HOME_NUMBER, HEADER_OUTLOOK_HOME_NUMBER,HEADER_YAHOO_USA_HOME_NUMBER,HEADER_SUGARCRM_HOME_NUMBER};
        private static readonly string[] KEYS_HOME_NUMBER2      = new string [] {HEADER_EYEBEAM_1_5_HOME_NUMBER2, HEADER_OUTLOOK_HOME_NUMBER2};
        private static readonly string[] KEYS_HOME_NUMBER3      = new string [] {HEADER_EYEBEAM_1_5_HOME_NUMBER3};
        private static readonly string[] KEYS_HOME_NUMBER4      = new string [] {HEADER_EYEBEAM_1_5_HOME_NUMBER4};
        private static readonly string[] KEYS_HOME_NUMBER5      = new string [] {HEADER_EYEBEAM_1_5_HOME_NUMBER5};
        private static readonly string[] KEYS_HOME_NUMBER6      = new string [] {HEADER_EYEBEAM_1_5_HOME_NUMBER6};

        private static readonly string[] KEYS_BUSINESS_NUMBER   = new string [] {HEADER_EYEBEAM_1_5_BUSINESS_NUMBER, HEADER_OUTLOOK_BUSINESS_NUMBER,HEADER_YAHOO_USA_BUSINESS_NUMBER,HEADER_SUGARCRM_BUSINESS_NUMBER};
        private static readonly string[] KEYS_BUSINESS_NUMBER2  = new string [] {HEADER_EYEBEAM_1_5_BUSINESS_NUMBER2, HEADER_OUTLOOK_BUSINESS_NUMBER2};
        /// <summary>
        /// Assistant's Phone and Company Main Phone are read as business numbers 3 and 4, after the
        /// numbered business_number headings.
        /// </summary>
        private static readonly string[] KEYS_BUSINESS_NUMBER3  = new string [] {HEADER_EYEBEAM_1_5_BUSINESS_NUMBER3, HEADER_OUTLOOK_ASSISTANT_PHONE};
        private static readonly string[] KEYS_BUSINESS_NUMBER4  = new string [] {HEADER_EYEBEAM_1_5_BUSINESS_NUMBER4, HEADER_OUTLOOK_COMPANY_MAIN_PHONE};
        private static readonly string[] KEYS_BUSINESS_NUMBER5  = new string [] {HEADER_EYEBEAM_1_5_BUSINESS_NUMBER5};
        private static readonly string[] KEYS_BUSINESS_NUMBER6  = new string [] {HEADER_EYEBEAM_1_5_BUSINESS_NUMBER6};

        private static readonly string[] KEYS_MOBILE_NUMBER     = new string [] {HEADER_EYEBEAM_1_5_MOBILE_NUMBER, HEADER_OUTLOOK_MOBILE_NUMBER, HEADER_YAHOO_USA_MOBILE_NUMBER,HEADER_SUGARCRM_MOBILE_NUMBER};
        /// <summary>
        /// Car Phone and Pager are read into mobile slots 2 and 3.
        /// </summary>
        private static readonly string[] KEYS_MOBILE_NUMBER2    = new string [] {HEADER_EYEBEAM_1_5_MOBILE_NUMBER2, HEADER_OUTLOOK_CAR_PHONE};
        private static readonly string[] KEYS_MOBILE_NUMBER3    = new string [] {HEADER_EYEBEAM_1_5_MOBILE_NUMBER3, HEADER_OUTLOOK_PAGER};
        private static readonly string[] KEYS_MOBILE_NUMBER4    = new string [] {HEADER_EYEBEAM_1_5_MOBILE_NUMBER4};
        private static readonly string[] KEYS_MOBILE_NUMBER5    = new string [] {HEADER_EYEBEAM_1_5_MOBILE_NUMBER5};
        private static readonly string[] KEYS_MOBILE_NUMBER6    = new string [] {HEADER_EYEBEAM_1_5_MOBILE_NUMBER6};

        private static readonly string[] KEYS_FAX_NUMBER        = new string [] {HEADER_EYEBEAM_1_5_FAX_NUMBER, HEADER_OUTLOOK_FAX_NUMBER, HEADER_YAHOO_USA_FAX_NUMBER,HEADER_SUGARCRM_FAX_NUMBER};
        /// <summary>
        /// Home Fax, Other Fax and Radio Phone are read into fax slots 2 to 4, and become fax-type
        /// addresses.
        /// </summary>
        private static readonly string[] KEYS_FAX_NUMBER2       = new string [] {HEADER_EYEBEAM_1_5_FAX_NUMBER2, HEADER_OUTLOOK_HOME_FAX};
        private static readonly string[] KEYS_FAX_NUMBER3       = new string [] {HEADER_EYEBEAM_1_5_FAX_NUMBER3, HEADER_OUTLOOK_OTHER_FAX};
        private static readonly string[] KEYS_FAX_NUMBER4       = new string [] {HEADER_EYEBEAM_1_5_FAX_NUMBER4, HEADER_OUTLOOK_RADIO_PHONE};
        private static readonly string[] KEYS_FAX_NUMBER5       = new string [] {HEADER_EYEBEAM_1_5_FAX_NUMBER5};
        private static readonly string[] KEYS_FAX_NUMBER6       = new string [] {HEADER_EYEBEAM_1_5_FAX_NUMBER6};

        /// <summary>
        /// Whichever categories column is found first is split by CreateAndPopulateDbContact on the
        /// delimiter and on semicolons.
        /// </summary>
        private static readonly string[] KEYS_CATEGORIES        = new string [] {HEADER_EYEBEAM_1_5_CATEGORIES, HEADER_EYEBEAM_1_1_GROUP_NAME, HEADER_YAHOO_USA_CATEGORIES, HEADER_OUTLOOK_CATEGORIES};
        private static readonly string[] KEYS_DEFAULT_ADDRESS   = new string [] {HEADER_EYEBEAM_1_5_DEFAULT_ADDRESS};
        private static readonly string[] KEYS_DEFAULT_ADDRESS_TYPE = new string [] { HEADER_EYEBEAM_1_5_DEFAULT_ADDRESS_TYPE };
        private static readonly string[] KEYS_DEFAULT_ADDRESS_COMM = new string [] { HEADER_FRONTIER_DEFAULT_ADDRESS_COMM };
        private static readonly string[] KEYS_PRES_SUBSCRIPTION = new string [] { HEADER_EYEBEAM_1_5_PRES_SUBSCRIPTION };
        private static readonly string[] KEYS_AVATAR_URL        = new string [] { HEADER_FRONTIER_AVATAR_URL };

        private static readonly string[] KEYS_WEB_PAGE          = new string [] {HEADER_FRONTIER_WEB_PAGE, HEADER_YAHOO_USA_PERSONAL_WEBSITE};
        private static readonly string[] KEYS_WEB_PAGE2         = new string [] {HEADER_FRONTIER_WEB_PAGE2,HEADER_YAHOO_USA_BUSINESS_WEBSITE};
        private static readonly string[] KEYS_WEB_PAGE3         = new string [] {HEADER_FRONTIER_WEB_PAGE3};

        private static readonly string[] KEYS_XMPP_ADDRESS          = new string[] {HEADER_FRONTIER_XMPP_ADDRESS};
        private static readonly string[] KEYS_XMPP_ADDRESS2         = new string[] {HEADER_FRONTIER_XMPP_ADDRESS2};
        private static readonly string[] KEYS_XMPP_ADDRESS3         = new string[] {HEADER_FRONTIER_XMPP_ADDRESS3};
        private static readonly string[] KEYS_XMPP_ADDRESS4         = new string[] {HEADER_FRONTIER_XMPP_ADDRESS4};
        private static readonly string[] KEYS_XMPP_ADDRESS5         = new string[] {HEADER_FRONTIER_XMPP_ADDRESS5};
        private static readonly string[] KEYS_XMPP_ADDRESS6         = new string[] {HEADER_FRONTIER_XMPP_ADDRESS6};

		/// <summary>
		/// Callback, ISDN, Other Phone, TTY/TDD Phone, Telex and Primary Phone fill other-address
		/// slots 1 to 6 in that order, and are tagged with the phone communication type.
		/// </summary>
		private static readonly string[] KEYS_OTHER_ADDRESS         = new string[] {HEADER_FRONTIER_OTHER_ADDRESS, HEADER_OUTLOOK_CALLBACK_PHONE};
        private static readonly string[] KEYS_OTHER_ADDRESS2        = new string[] {HEADER_FRONTIER_OTHER_ADDRESS2, HEADER_OUTLOOK_ISDN};
        private static readonly string[] KEYS_OTHER_ADDRESS3        = new string[] {HEADER_FRONTIER_OTHER_ADDRESS3, HEADER_OUTLOOK_OTHER_PHONE};
        private static readonly string[] KEYS_OTHER_ADDRESS4        = new string[] { HEADER_FRONTIER_OTHER_ADDRESS4, HEADER_OUTLOOK_TTY_TTD };
        private static readonly string[] KEYS_OTHER_ADDRESS5        = new string[] { HEADER_FRONTIER_OTHER_ADDRESS5, HEADER_OUTLOOK_TELEX };
        private static readonly string[] KEYS_OTHER_ADDRESS6        = new string[] { HEADER_FRONTIER_OTHER_ADDRESS6, HEADER_OUTLOOK_PRIMARY_PHONE };

        /// <summary>
        /// Replaces commas inside quoted multi-comma values while a line is split. It must not
        /// appear in real data: categories are split on it, and in any other field it stays in the
        /// stored text.
        /// </summary>
        private static readonly string SPECIAL_DELIMITER = "$&*%#^";

        #endregion constants
    }
}
