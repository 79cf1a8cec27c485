/*
 * Converts contacts between vCard text files and DbContact objects, and both directions share one
 * in-memory contact list. Reading splits a comma-separated list of paths and turns every file into
 * one new contact. Each line of the file goes through ParseContent, which tries a fixed series of
 * regular expressions, and the first one that matches decides what that line sets. Addresses are
 * gathered in a local list and attached when the file has been read. Writing runs ExportDbContact
 * for each listed contact, which builds its lines and stores them as a .vcf file in the given
 * directory; contacts can be queued with AddContact, and contacts that were read stay in the list,
 * so a later DoWrite writes them out too.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Text.RegularExpressions;
using kudu;
using System.IO;

namespace MeltaFen.ExternalContactFactories
{
    /// <summary>
    /// Reads DbContact records from vCard files and writes them to vCard files.
    /// Each contact is written to its own file, named from the FN field, or from the
    /// given name followed by the surname if the FN field is empty.
    /// </summary>
    public class VCardReaderWriter
    {
        // VCARD Tags
        private static readonly string VCARD_BEGIN = "BEGIN:VCARD";
        private static readonly string VCARD_END = "END:VCARD";

        /// <summary>
        /// Written after VERSION on export. The reader never checks the VERSION line, so files of
        /// any version are parsed with the same patterns.
        /// </summary>
        private static readonly string VCARD_VERSION = "2.1";

        private static readonly string VCARD_PROPERTY_VERSION = "VERSION";
        /// FN for formatted name
        private static readonly string VCARD_PROPERTY_FORMATTED_NAME = "FN";
        /// N for name
        private static readonly string VCARD_PROPERTY_NAME = "N";
        /// EMAIL email address
        private static readonly string VCARD_PROPERTY_EMAIL = "EMAIL";
        /// TEL telephone number
        private static readonly string VCARD_PROPERTY_TEL = "TEL";
        /// URL URL
        private static readonly string VCARD_PROPERTY_URL = "URL";

        /// TEL;HOME home phone number
        private static readonly string VCARD_TYPE_HOME = "HOME";
        /// TEL;WORK work phone number
        private static readonly string VCARD_TYPE_WORK = "WORK";
        /// TEL;CELL cell phone number
        private static readonly string VCARD_TYPE_CELL = "CELL";
        /// TEL;FAX fax number
        private static readonly string VCARD_TYPE_FAX = "FAX";
        /// TEL;VOICE voice phone number
        private static readonly string VCARD_TYPE_VOICE = "VOICE";
        /// EMAIL;INTERNET email address
        private static readonly string VCARD_TYPE_INTERNET = "INTERNET";
        /// Telephone number on an ISDN phone.
        private static readonly string VCARD_TYPE_ISDN = "ISDN";
        /// The preferred telephone number.
        private static readonly string VCARD_TYPE_PREF = "PREF";
        /// A telephone number for a car phone.
        private static readonly string VCARD_TYPE_CAR = "CAR";
        /// A telephone number for a pager.
        private static readonly string VCARD_TYPE_PAGER = "PAGER";

        // Outlook type extensions
        // The Microsoft extensions to phone property name/params is mainly 
        // related with voice/other usage/location
        /// X-MS-TEL non-specific phone number
        private static readonly string VCARD_PROPERTY_MS_TEL = "X-MS-TEL";
        /// X-MS-IMADRESS non-specific IM address
        private static readonly string VCARD_PROPERTY_MS_IM = "X-MS-IMADDRESS";

        // Other Non Standard Properties
        private static readonly string VCARD_PROPERTY_ENTRY_ID = "X-CP-ENTRY-ID";
        private static readonly string VCARD_PROPERTY_URI = "X-CP-URI";
        // 
        //  SIP Addressing Extensions
        //
        private static readonly string VCARD_PROPERTY_SIP_ADDRESS = "X-CP-SIP-ADDRESS";
        /// <summary>
        /// The six SIP names act as numbered slots: the export fills them in order for up to six
        /// SIP addresses, and the import treats all six alike.
        /// </summary>
        private static readonly string VCARD_PROPERTY_SIP_ADDRESS2 = "X-CP-SIP-ADDRESS2";
        private static readonly string VCARD_PROPERTY_SIP_ADDRESS3 = "X-CP-SIP-ADDRESS3";
        private static readonly string VCARD_PROPERTY_SIP_ADDRESS4 = "X-CP-SIP-ADDRESS4";
        private static readonly string VCARD_PROPERTY_SIP_ADDRESS5 = "X-CP-SIP-ADDRESS5";
        private static readonly string VCARD_PROPERTY_SIP_ADDRESS6 = "X-CP-SIP-ADDRESS6";

        //
        //  Category Grouping
        //
        private static readonly string VCARD_PROPERTY_CATEGORIES = "X-CP-CATEGORIES";
        //
        //  Default Address
        //
        private static readonly string VCARD_PROPERTY_DEFAULT_ADDRESS = "X-CP-DEFAULT-ADDRESS";
        /// <summary>
        /// Together with DEFAULT_ADDRESS and DEFAULT_ADDRESS_COMM, this carries the contact's
        /// default address as three separate lines. Their values are the lowercase words used by
        /// the switches in ParseContent and ExportDbContact.
        /// </summary>
        private static readonly string VCARD_PROPERTY_DEFAULT_ADDRESS_TYPE = "X-CP-DEFAULT-ADDRESS-TYPE";
        private static readonly string VCARD_PROPERTY_PRES_SUBSCRIPTION = "X-CP-PRES-SUBSCRIPTION";
        //
        //  Overflow addresses
        //
        private static readonly string VCARD_PROPERTY_OTHER_ADDRESS = "X-CP-OTHER-ADDRESS";
        //
        //  Web page url
        //
        private static readonly string VCARD_PROPERTY_AVATAR_URL = "X-CP-AVATAR-URL";
        /// <summary>
        /// The three web-page names are slots like the SIP ones, but only the first three URL
        /// addresses get one. Every URL is also written as a standard URL line.
        /// </summary>
        private static readonly string VCARD_PROPERTY_WEB_PAGE = "X-CP-WEB-PAGE";
        private static readonly string VCARD_PROPERTY_WEB_PAGE2 = "X-CP-WEB-PAGE2";
        private static readonly string VCARD_PROPERTY_WEB_PAGE3 = "X-CP-WEB-PAGE3";

        //
        // Communication Types
        //
        private static readonly string VCARD_PROPERTY_DEFAULT_ADDRESS_COMM = "X-CP-DEFAULT-ADDRESS-COMM";
        private static readonly string VCARD_PROPERTY_XMPP_ADDRESS_COMM = "X-CP-XMPP-ADDRESS-COMM ";
        //
        //  XMPP Addressing Extensions
        //
        private static readonly string VCARD_PROPERTY_XMPP_ADDRESS = "X-CP-XMPP-ADDRESS";
        /// <summary>
        /// Up to six XMPP addresses fill these slots in order on export. All of them are read back
        /// as XMPP IM addresses, the same as X-MS-IMADDRESS lines.
        /// </summary>
        private static readonly string VCARD_PROPERTY_XMPP_ADDRESS2 = "X-CP-XMPP-ADDRESS2";
        private static readonly string VCARD_PROPERTY_XMPP_ADDRESS3 = "X-CP-XMPP-ADDRESS3";
        private static readonly string VCARD_PROPERTY_XMPP_ADDRESS4 = "X-CP-XMPP-ADDRESS4";
        private static readonly string VCARD_PROPERTY_XMPP_ADDRESS5 = "X-CP-XMPP-ADDRESS5";
        private static readonly string VCARD_PROPERTY_XMPP_ADDRESS6 = "X-CP-XMPP-ADDRESS6";

        /// the list of contacts
        private List<DbContact> mContacts = new List<DbContact>() ;  

        /// Returns the list of contacts.
        public ReadOnlyCollection<DbContact> Contacts
        {
            // Each call wraps the live list in a new read-only view rather than copying it.
            // Contacts added later by AddContact or DoRead therefore show up through a view
            // obtained earlier, but callers cannot add or remove entries through it.
            get
            {
                return new ReadOnlyCollection<DbContact>(mContacts);
            }
        }

        /// <summary>
        /// The list starts empty; contacts arrive through AddContact or DoRead.
        /// </summary>
        public VCardReaderWriter()
        {
        }

        /// <summary>
        /// Do the writing of the list of DbContacts to the given directory.
        /// Each contact is stored a contact file
        /// </summary>
        /// <param name="path"></param>
        public void DoWrite( string path )
        {
            // Every contact in the list is written, including those that came from DoRead, so
            // reading and then writing copies the input contacts into the directory. The directory
            // must already exist, because File.WriteAllLines does not create it.
            foreach( DbContact contact in mContacts )
            {
                // A fresh line list per contact keeps one contact's lines out of the next
                // contact's file.
                List<string> content = new List<string>();
                ExportDbContact( path, contact, content );
            }
        }

        /// <summary>
        /// Reads the given vCard files, separated by commas.
        /// </summary>
        /// <param name="path"></param>
        public void DoRead( string path )
        {
            // Each comma-separated piece is used as it stands, without trimming, so "a.vcf, b.vcf"
            // looks for a second file whose name starts with a space. An empty piece from a
            // trailing comma is also passed on to the reader.
            String[] files = path.Split(',');
            foreach( string file in files )
            {
                // Files are read in order. One that cannot be read throws out of DoRead and leaves
                // the remaining files unread, while contacts from earlier files stay in the list.
                ReadVCardFile( file );
            }
        }


        /// <summary>
        /// Add the DbContact to the list of contacts to be stored to files in the next DoWrite call.
        /// </summary>
        public void AddContact( DbContact contact )
        {
            // The list keeps duplicates, so a contact added twice is exported twice. The second
            // write goes to the same file name and replaces the first.
            mContacts.Add( contact );
        }
        
        private void ReadVCardFile( string file )
        {
            // The contact joins the list before the file is opened, so if reading fails it stays
            // there with no properties set.
            DbContact contact = new DbContact();
            mContacts.Add( contact );
            
            // Every line of the file feeds the same contact, so a file holding several BEGIN/END
            // blocks yields one merged contact. Later name lines overwrite earlier ones, and all
            // the addresses are collected together.
            string[] strContent = File.ReadAllLines( file );
            // All lines of this file share this list. The duplicate checks for web-page and
            // other-address lines search it, so they only catch a URL or OTHER address that
            // appeared earlier in the same file.
            List<DbContactAddress> addresses = new List<DbContactAddress>();
            foreach( String content in strContent )
            {
                ParseContent( contact, addresses, content );
            }

            // Assigned once after the last line. A file with no address lines gives an empty
            // collection.
            contact.Addresses = new ReadOnlyCollection<DbContactAddress>(
                    addresses );
        }

        /// <summary>
        /// Tries each pattern on one line in a fixed order and returns after the first match, so
        /// one line sets at most one thing. The patterns are not anchored, so a property name is
        /// found anywhere in the line, and the order decides which check takes a line whose text
        /// fits more than one pattern. Lines that match nothing, such as BEGIN, END and VERSION,
        /// change nothing.
        /// </summary>
        private void ParseContent(DbContact contact, List<DbContactAddress> addresses, string content)
        {
            // IgnorePatternWhitespace drops the spaces inside the pattern strings below. They only
            // space out the groups and do not have to appear in the input.
            RegexOptions options = RegexOptions.IgnorePatternWhitespace;

            // Matches "FN:" and the rest of the line, and stores the value as the sort key, which
            // the export writes back as FN and uses for the file name. It is checked before N
            // because every FN line also contains "N:".
            Regex regexFN = new Regex("(?<strElement>(" + 
                VCARD_PROPERTY_FORMATTED_NAME + "))   (:(?<strFN>[^\n\r]*))", options );
            Match matchFN = regexFN.Match(content);
            if( matchFN.Success )
            {
                contact.setStringProperty( DbContact.StringPropertyEnum.CONTACT_SORT_KEY, matchFN.Groups["strFN"].Value );
                return;
            }

            // A semicolon is required after the surname. "N:Smith;John;;;" gives surname "Smith"
            // and given name "John", because the given-name group stops at the next semicolon and
            // later name parts are ignored. An N line without a semicolon matches nothing here.
            Regex regexName = new Regex(
                "((?<strElement>(" + VCARD_PROPERTY_NAME + ")))" + 
                "    (:(?<strSurname>([^;]*)))  (;(?<strGivenName>([^;]*)))", options);
            Match matchName = regexName.Match(content);
            if (matchName.Success)
            {
                contact.setStringProperty(DbContact.StringPropertyEnum.CONTACT_LAST_NAME, matchName.Groups["strSurname"].Value);
                contact.setStringProperty(DbContact.StringPropertyEnum.CONTACT_FIRST_NAME, matchName.Groups["strGivenName"].Value);
                return;
            }

            Regex regexEmail = new Regex(
                "((?<strElement>(" + VCARD_PROPERTY_EMAIL + ")) [^:]*  (:(?<strValue>[^\\n\\r]*)))", options);
            Match matchEmail = regexEmail.Match(content);
            if (matchEmail.Success)
            {
                addresses.Add(new DbContactAddress(matchEmail.Groups["strValue"].Value,
                                 DbContactAddress.CommunicationTypeEnum.TYPE_EMAIL,
                                 DbContactAddress.AddressTypeEnum.ADDRESS_TYPE_EMAIL));
                return;
            }

            // The negative lookbehind (?<!-) rejects "URL" right after a hyphen. This keeps
            // "X-CP-AVATAR-URL:" lines from becoming URL addresses here and leaves them for the
            // avatar check further down.
            Regex regexOtherUrl = new Regex(
                "((?<strElement>((?<!-)" + VCARD_PROPERTY_URL + "))" +
                " [^:]*  (:(?<strValue>[^\\n\\r]*)))", options);
            Match matchOtherUrl = regexOtherUrl.Match(content);
            if (matchOtherUrl.Success)
            {
                // URL addresses get TYPE_EMAIL as their communication type, as web-page lines
                // below do.
                addresses.Add(new DbContactAddress(matchOtherUrl.Groups["strValue"].Value,
                                 DbContactAddress.CommunicationTypeEnum.TYPE_EMAIL,
                                     DbContactAddress.AddressTypeEnum.ADDRESS_TYPE_URL));
                return;
            }

            // The TEL parameters the reader knows. A parameter outside this set, such as INTERNET,
            // is skipped by [^:]* and supplies no type.
            string strTypes = VCARD_TYPE_HOME + "|" + 
                              VCARD_TYPE_WORK + "|" + 
                              VCARD_TYPE_CELL + "|" + 
                              VCARD_TYPE_FAX + "|" + 
                              VCARD_TYPE_VOICE + "|" + 
                              VCARD_TYPE_PREF + "|" + 
                              VCARD_TYPE_ISDN + "|" +
                              VCARD_TYPE_PAGER + "|" +
                              VCARD_TYPE_CAR;

            // strType1 takes a known parameter that follows "TEL" directly. strType2 repeats, and
            // its group Value is the last capture, so only the final known parameter in the run
            // counts.
            Regex regexTel = new Regex(
                "((?<strElement>(" + VCARD_PROPERTY_TEL + ")) " +
                "(;(?<strType1>(" + strTypes + ")))? " +
                "(;(?<strType2>(" + strTypes + ")))*  " +
                "[^:]*  (:(?<strValue>[^\\n\\r]*)))", options);
            Match matchTel = regexTel.Match(content);
            if (matchTel.Success)
            {
                // These defaults apply to a TEL line with no known type, for example "TEL:555": an
                // OTHER address with the TYPE_EMAIL communication type.
                DbContactAddress.AddressTypeEnum addressType = DbContactAddress.AddressTypeEnum.ADDRESS_TYPE_OTHER;
                DbContactAddress.CommunicationTypeEnum commType = DbContactAddress.CommunicationTypeEnum.TYPE_EMAIL;

                // "TEL;WORK;VOICE:123" gives type1 WORK and type2 VOICE. VOICE is passed over, so
                // strMatch stays WORK. "TEL;VOICE;CELL:123" gives type2 CELL, which replaces
                // VOICE. With "TEL:123" both are empty and the defaults above stay.
                string match1 = matchTel.Groups["strType1"].Value;
                string match2 = matchTel.Groups["strType2"].Value;
                string strMatch = match1;
                if (match2 != "" && match2 != VCARD_TYPE_VOICE )
                {
                    strMatch = match2;
                }

                if (strMatch == VCARD_TYPE_HOME)
                {
                    addressType = DbContactAddress.AddressTypeEnum.ADDRESS_TYPE_HOME;
                    commType = DbContactAddress.CommunicationTypeEnum.TYPE_PHONE;
                }
                else if (strMatch == VCARD_TYPE_WORK )
                {
                    addressType = DbContactAddress.AddressTypeEnum.ADDRESS_TYPE_WORK;
                    commType = DbContactAddress.CommunicationTypeEnum.TYPE_PHONE;
                }
                else if ( strMatch == VCARD_TYPE_VOICE || strMatch == VCARD_TYPE_ISDN || strMatch == VCARD_TYPE_PREF )
                {
                    // VOICE only reaches this branch as the first type when no other known type
                    // follows it. ISDN and PREF are handled the same way, as OTHER phone numbers.
                    addressType = DbContactAddress.AddressTypeEnum.ADDRESS_TYPE_OTHER;
                    commType = DbContactAddress.CommunicationTypeEnum.TYPE_PHONE;
                }
                else if ( strMatch == VCARD_TYPE_CELL || strMatch == VCARD_TYPE_PAGER || strMatch == VCARD_TYPE_CAR )
                {
                    // Car and pager numbers become MOBILE, so the export writes them back as
                    // TEL;CELL.
                    addressType = DbContactAddress.AddressTypeEnum.ADDRESS_TYPE_MOBILE;
                    commType = DbContactAddress.CommunicationTypeEnum.TYPE_PHONE;
                }
                else if ( strMatch == VCARD_TYPE_FAX )
                {
                    // Fax numbers keep TYPE_EMAIL as their communication type, unlike the other
                    // known TEL types, which become TYPE_PHONE.
                    addressType = DbContactAddress.AddressTypeEnum.ADDRESS_TYPE_FAX;
                    commType =DbContactAddress.CommunicationTypeEnum.TYPE_EMAIL;
                }

                // Each TEL line adds a new address, even when the same number was read before.
                addresses.Add(new DbContactAddress(
                                                matchTel.Groups["strValue"].Value,
                                                commType,
                                                addressType));
                return;
            }

            // X-MS-TEL lines are stored as OTHER phone numbers, whatever parameters come before
            // the colon.
            Regex regexMsTel = new Regex(
                "((?<strElement>(" + VCARD_PROPERTY_MS_TEL + "))" +
                        " [^:]*  (:(?<strValue>[^\\n\\r]*)))", options);
            Match matchMsTel = regexMsTel.Match(content);
            if (matchMsTel.Success)
            {
                addresses.Add(new DbContactAddress(matchMsTel.Groups["strValue"].Value,
                                 DbContactAddress.CommunicationTypeEnum.TYPE_PHONE,
                                 DbContactAddress.AddressTypeEnum.ADDRESS_TYPE_OTHER));
                return;
            }

            // The colon must follow X-MS-IMADDRESS directly, with no parameters. The value becomes
            // an XMPP IM address, the same as the X-CP-XMPP lines.
            Regex regexMsIm = new Regex(
                "((?<strElement>(" + VCARD_PROPERTY_MS_IM + ")) " +
                "(:(?<strValue>[^\\n\\r]*)))", options);
            Match matchMsIm = regexMsIm.Match(content);
            if (matchMsIm.Success)
            {
                addresses.Add(new DbContactAddress(matchMsIm.Groups["strValue"].Value,
                                 DbContactAddress.CommunicationTypeEnum.TYPE_IM,
                                 DbContactAddress.AddressTypeEnum.ADDRESS_TYPE_XMPP));
                return;
            }

            // All six SIP names are accepted alike. Because a colon must follow the name, the
            // short name X-CP-SIP-ADDRESS cannot stop early on "X-CP-SIP-ADDRESS2:"; the engine
            // backtracks to the longer alternative.
            string strSipAddresses = VCARD_PROPERTY_SIP_ADDRESS + "|" +
                                     VCARD_PROPERTY_SIP_ADDRESS2 + "|" +
                                     VCARD_PROPERTY_SIP_ADDRESS3 + "|" +
                                     VCARD_PROPERTY_SIP_ADDRESS4 + "|" +
                                     VCARD_PROPERTY_SIP_ADDRESS5 + "|" +
                                     VCARD_PROPERTY_SIP_ADDRESS6;
            Regex regexSip = new Regex(
                "((?<strElement>(" + strSipAddresses + "))" +
                        " (:(?<strValue>[^\\n\\r]*)))", options);
            Match matchSip = regexSip.Match(content);
            if (matchSip.Success)
            {
                // SIP addresses are stored with TYPE_PHONE, regardless of which slot they came
                // from.
                addresses.Add(new DbContactAddress(matchSip.Groups["strValue"].Value,
                                DbContactAddress.CommunicationTypeEnum.TYPE_PHONE,
                                DbContactAddress.AddressTypeEnum.ADDRESS_TYPE_SIP));
                return;
            }

            string strXmppAddresses = VCARD_PROPERTY_XMPP_ADDRESS + "|" + 
                                             VCARD_PROPERTY_XMPP_ADDRESS2 + "|" +
                                             VCARD_PROPERTY_XMPP_ADDRESS3 + "|" +
                                             VCARD_PROPERTY_XMPP_ADDRESS4 + "|" +
                                             VCARD_PROPERTY_XMPP_ADDRESS5 + "|" +
                                             VCARD_PROPERTY_XMPP_ADDRESS6;

            // Works like the SIP pattern: any of the six slot names, a colon directly after it,
            // and the rest of the line as the value.
            Regex regexXmpp = new Regex("((?<strElement>(" + strXmppAddresses +
                ")) (:(?<strValue>[^\\n\\r]*)))", options);
            Match matchXmpp = regexXmpp.Match(content);
            if (matchXmpp.Success)
            {
                addresses.Add(new DbContactAddress(matchXmpp.Groups["strValue"].Value,
                                 DbContactAddress.CommunicationTypeEnum.TYPE_IM,
                                 DbContactAddress.AddressTypeEnum.ADDRESS_TYPE_XMPP));
                return;
            }

            string strWebPages = VCARD_PROPERTY_WEB_PAGE + "|" + 
                                        VCARD_PROPERTY_WEB_PAGE2 + "|" +
                                        VCARD_PROPERTY_WEB_PAGE3;
            
            Regex regexWeb = new Regex("((?<strElement>(" + strWebPages + "))" +
                    " (:(?<strValue>[^\\n\\r]*)))", options);
            Match matchWeb = regexWeb.Match(content);
            if (matchWeb.Success)
            {
                // The export writes each of the first three URLs twice, first as URL;WORK and then
                // as a web-page line, so this check drops the second copy. A web-page line with no
                // earlier matching URL line still adds an address.
                string webValue = matchWeb.Groups["strValue"].Value;
                if (addresses.Exists(a => a.AddressType == DbContactAddress.AddressTypeEnum.ADDRESS_TYPE_URL && a.Address == webValue))
                {
                    return;
                }
                addresses.Add(new DbContactAddress(matchWeb.Groups["strValue"].Value,
                                 DbContactAddress.CommunicationTypeEnum.TYPE_EMAIL,
                                 DbContactAddress.AddressTypeEnum.ADDRESS_TYPE_URL));
                return;
            }

            // X-CP-OTHER-ADDRESS lines are read as OTHER/OTHER. The export writes both a TEL;VOICE
            // line and this line for every OTHER address, and this line is skipped when the TEL;VOICE
            // line before it gave the same address.
            Regex regexOther = new Regex("((?<strElement>(" + VCARD_PROPERTY_OTHER_ADDRESS + "))" +
                                " (:(?<strValue>[^\\n\\r]*)))", options);
            Match matchOther = regexOther.Match(content);
            if( matchOther.Success )
            {
                string otherValue = matchOther.Groups["strValue"].Value;
                if (addresses.Exists(a => a.AddressType == DbContactAddress.AddressTypeEnum.ADDRESS_TYPE_OTHER && a.Address == otherValue))
                {
                    return;
                }
                addresses.Add(new DbContactAddress(matchOther.Groups["strValue"].Value, 
                                DbContactAddress.CommunicationTypeEnum.TYPE_EMAIL,
                                DbContactAddress.AddressTypeEnum.ADDRESS_TYPE_OTHER));
                return;
            }

            Regex regexCategories = new Regex(
                "((?<strElement>(" + VCARD_PROPERTY_CATEGORIES + "))" +
                    " (:(?<strValue>[^\\n\\r]*)))", options);
            Match matchCategories = regexCategories.Match(content);
            if (matchCategories.Success)
            {
                // Splits on commas with no trimming. "Family,Work" gives two groups, and an empty
                // value gives one empty group. Each categories line replaces the earlier list, so
                // only the last one counts.
                string[] categories = matchCategories.Groups["strValue"].Value.Split(',');
                contact.Groups = new ReadOnlyCollection<string>(categories);
                return;
            }


            Regex regexPres = new Regex(
                "((?<strElement>(" + VCARD_PROPERTY_PRES_SUBSCRIPTION + "))" +
                    " (:(?<strValue>[^\\n\\r]*)))", options);
            Match matchPres = regexPres.Match(content);
            if (matchPres.Success)
            {
                // Only the exact lowercase "true" sets the flag; "True", "1" or anything else
                // clears it.
                if (matchPres.Groups["strValue"].Value == "true")
                {
                    contact.setBoolProperty(DbContact.BoolPropertyEnum.CONTACT_IS_PRESENCE_SUBSCRIBED, true);
                }
                else
                {
                    contact.setBoolProperty(DbContact.BoolPropertyEnum.CONTACT_IS_PRESENCE_SUBSCRIBED, false);
                }
                return;
            }

            Regex regexAvatar = new Regex("((?<strElement>(" + VCARD_PROPERTY_AVATAR_URL + "))" +
                    " (:(?<strValue>[^\\n\\r]*)))", options);
            Match matchAvatar = regexAvatar.Match(content);
            if (matchAvatar.Success)
            {
                // The value is stored unchanged as the picture; the export writes it back only
                // when it is not empty.
                contact.setStringProperty(DbContact.StringPropertyEnum.CONTACT_PICTURE, matchAvatar.Groups["strValue"].Value);
                return;
            }

            Regex regexDefaultAddress = new Regex(
                "((?<strElement>(" + VCARD_PROPERTY_DEFAULT_ADDRESS + "))" +
                    " (:(?<strValue>[^\\n\\r]*)))", options);
            Match matchDefaultAddress = regexDefaultAddress.Match(content);
            if (matchDefaultAddress.Success)
            {
                // The three default-address lines can come in any order. Whichever comes first
                // creates a placeholder OTHER address with TYPE_EMAIL and an empty value, and the
                // others fill in its fields. This default is kept apart from the Addresses list.
                if (contact.DefaultAddress == null )
                {
                    contact.DefaultAddress = new DbContactAddress("", DbContactAddress.CommunicationTypeEnum.TYPE_EMAIL,
                                                        DbContactAddress.AddressTypeEnum.ADDRESS_TYPE_OTHER);
                }

                // Overwrites the value, so a later default-address line replaces an earlier one.
                contact.DefaultAddress.Address = matchDefaultAddress.Groups["strValue"].Value;
                return;
            }

            Regex regexDefaultAddressType = new Regex(
                "((?<strElement>(" + VCARD_PROPERTY_DEFAULT_ADDRESS_TYPE + "))" +
                    " (:(?<strValue>[^\\n\\r]*)))", options);
            Match matchDefaultAddressType = regexDefaultAddressType.Match(content);
            if (matchDefaultAddressType.Success)
            {
                if (contact.DefaultAddress == null)
                {
                    contact.DefaultAddress = new DbContactAddress("", DbContactAddress.CommunicationTypeEnum.TYPE_EMAIL,
                                                        DbContactAddress.AddressTypeEnum.ADDRESS_TYPE_OTHER);
                }

                // Values are compared case-sensitively with the words the export writes. An
                // unknown word leaves the type unchanged, which for a new placeholder is OTHER.
                switch (matchDefaultAddressType.Groups["strValue"].Value)
                {
                    case "sip":
                        contact.DefaultAddress.AddressType = DbContactAddress.AddressTypeEnum.ADDRESS_TYPE_SIP;
                        break;
                    case "xmpp":
                        contact.DefaultAddress.AddressType = DbContactAddress.AddressTypeEnum.ADDRESS_TYPE_XMPP;
                        break;
                    case "home":
                        contact.DefaultAddress.AddressType = DbContactAddress.AddressTypeEnum.ADDRESS_TYPE_HOME;
                        break;
                    case "business":
                        contact.DefaultAddress.AddressType = DbContactAddress.AddressTypeEnum.ADDRESS_TYPE_WORK;
                        break;
                    case "mobile":
                        contact.DefaultAddress.AddressType = DbContactAddress.AddressTypeEnum.ADDRESS_TYPE_MOBILE;
                        break;
                    case "email":
                        contact.DefaultAddress.AddressType = DbContactAddress.AddressTypeEnum.ADDRESS_TYPE_EMAIL;
                        break;
                    case "web":
                        contact.DefaultAddress.AddressType = DbContactAddress.AddressTypeEnum.ADDRESS_TYPE_URL;
                        break;
                    case "fax":
                        contact.DefaultAddress.AddressType = DbContactAddress.AddressTypeEnum.ADDRESS_TYPE_FAX;
                        break;
                    case "other":
                        contact.DefaultAddress.AddressType = DbContactAddress.AddressTypeEnum.ADDRESS_TYPE_OTHER;
                        break;
                }
                return;
            }


            Regex regexDefaultAddressComm = new Regex(
                "((?<strElement>(" + VCARD_PROPERTY_DEFAULT_ADDRESS_COMM + "))" +
                    " (:(?<strValue>[^\\n\\r]*)))", options);
            Match matchDefaultAddressComm = regexDefaultAddressComm.Match(content);
            if (matchDefaultAddressComm.Success)
            {
                if (contact.DefaultAddress == null)
                {
                    contact.DefaultAddress = new DbContactAddress("", DbContactAddress.CommunicationTypeEnum.TYPE_EMAIL,
                                                        DbContactAddress.AddressTypeEnum.ADDRESS_TYPE_OTHER);
                }

                // "other" maps back to TYPE_EMAIL, matching the export, which writes "other" for
                // email, web, fax and other defaults. An unknown word leaves the communication
                // type unchanged. This is the last check, so the method ends after it either way.
                switch (matchDefaultAddressComm.Groups["strValue"].Value)
                {
                    case "phone":
                        contact.DefaultAddress.CommunicationType = DbContactAddress.CommunicationTypeEnum.TYPE_PHONE;
                        break;
                    case "im":
                        contact.DefaultAddress.CommunicationType = DbContactAddress.CommunicationTypeEnum.TYPE_IM;
                        break;
                    case "other":
                        contact.DefaultAddress.CommunicationType = DbContactAddress.CommunicationTypeEnum.TYPE_EMAIL;
                        break;
                }
            }
        }

        /// <summary>
        /// Writes the contact as a vCard file into the given directory.
        /// </summary>
        /// <param name="path"></param>
        /// <param name="contact"></param>
        /// <param name="content"></param>
        private void ExportDbContact(string path, DbContact contact, List<string> content)
        {
            // Lines follow a fixed order: header, FN and N, then the lines for each address,
            // categories, the default-address lines, presence, avatar and END. On import, only one
            // part of this order matters: a URL or OTHER line must come before its X-CP copy for
            // the duplicate check to drop that copy.
            content.Add(VCARD_BEGIN);
            content.Add(VCARD_PROPERTY_VERSION + ":" + VCARD_VERSION);
            content.Add(VCARD_PROPERTY_FORMATTED_NAME + ":" + contact.getStringProperty(DbContact.StringPropertyEnum.CONTACT_SORT_KEY));
            // N is written as surname;given name, the order the N pattern reads back. No further
            // name parts are written.
            content.Add(VCARD_PROPERTY_NAME + ":" + contact.getStringProperty(DbContact.StringPropertyEnum.CONTACT_LAST_NAME) + ";" +
                        contact.getStringProperty(DbContact.StringPropertyEnum.CONTACT_FIRST_NAME));

            // These counters pick the next numbered slot for each type. They are locals, so
            // numbering starts again at the first slot for every contact.
            int sipCount = 0;
            int xmppCount = 0;
            int webCount = 0;
            foreach (DbContactAddress address in contact.Addresses)
            {
                switch (address.AddressType)
                {
                    case DbContactAddress.AddressTypeEnum.ADDRESS_TYPE_WORK:
                        content.Add(VCARD_PROPERTY_TEL + ";" + VCARD_TYPE_WORK + ":" + address.Address);
                        break;
                    case DbContactAddress.AddressTypeEnum.ADDRESS_TYPE_EMAIL:
                        content.Add(VCARD_PROPERTY_EMAIL + ";" + VCARD_TYPE_INTERNET + ":" + address.Address);
                        break;
                    case DbContactAddress.AddressTypeEnum.ADDRESS_TYPE_FAX:
                        content.Add(VCARD_PROPERTY_TEL + ";" + VCARD_TYPE_FAX + ":" + address.Address);
                        break;
                    case DbContactAddress.AddressTypeEnum.ADDRESS_TYPE_HOME:
                        content.Add(VCARD_PROPERTY_TEL + ";" + VCARD_TYPE_HOME + ":" + address.Address);
                        break;
                    case DbContactAddress.AddressTypeEnum.ADDRESS_TYPE_MOBILE:
                        content.Add(VCARD_PROPERTY_TEL + ";" + VCARD_TYPE_CELL + ":" + address.Address);
                        break;
                    case DbContactAddress.AddressTypeEnum.ADDRESS_TYPE_OTHER:
                        // OTHER addresses are written twice. On import the TEL;VOICE line yields
                        // an OTHER address with TYPE_PHONE and the second line is dropped as a
                        // duplicate, so an OTHER address that is read back has TYPE_PHONE whatever
                        // it had before.
                        content.Add(VCARD_PROPERTY_TEL + ";" + VCARD_TYPE_VOICE + ":" + address.Address);
                        content.Add(VCARD_PROPERTY_OTHER_ADDRESS + ":" + address.Address);
                        break;
                    case DbContactAddress.AddressTypeEnum.ADDRESS_TYPE_URL:
                        // Every URL gets a URL;WORK line, but only the first three also get a
                        // web-page slot. For example, four URLs give four URL lines and three
                        // web-page lines.
                        content.Add(VCARD_PROPERTY_URL + ";" + VCARD_TYPE_WORK + ":" + address.Address);
                        if (webCount == 0)
                        {
                            content.Add(VCARD_PROPERTY_WEB_PAGE + ":" + address.Address);
                            webCount++;
                        }
                        else if (webCount == 1)
                        {
                            content.Add(VCARD_PROPERTY_WEB_PAGE2 + ":" + address.Address);
                            webCount++;
                        }
                        else if (webCount == 2)
                        {
                            content.Add(VCARD_PROPERTY_WEB_PAGE3 + ":" + address.Address);
                            webCount++;
                        }
                        break;
                    case DbContactAddress.AddressTypeEnum.ADDRESS_TYPE_SIP:
                        // There are six SIP slots, so a seventh or later SIP address matches none
                        // of these branches and is not written.
                        if (sipCount == 0)
                        {
                            content.Add(VCARD_PROPERTY_SIP_ADDRESS + ":" + address.Address);
                            sipCount++;
                        }
                        else if (sipCount == 1)
                        {
                            content.Add(VCARD_PROPERTY_SIP_ADDRESS2 + ":" + address.Address);
                            sipCount++;
                        }
                        else if (sipCount == 2)
                        {
                            content.Add(VCARD_PROPERTY_SIP_ADDRESS3 + ":" + address.Address);
                            sipCount++;
                        }
                        else if (sipCount == 3)
                        {
                            content.Add(VCARD_PROPERTY_SIP_ADDRESS4 + ":" + address.Address);
                            sipCount++;
                        }
                        else if (sipCount == 4)
                        {
                            content.Add(VCARD_PROPERTY_SIP_ADDRESS5 + ":" + address.Address);
                            sipCount++;
                        }
                        else if (sipCount == 5)
                        {
                            content.Add(VCARD_PROPERTY_SIP_ADDRESS6 + ":" + address.Address);
                            sipCount++;
                        }
                        break;
                    case DbContactAddress.AddressTypeEnum.ADDRESS_TYPE_XMPP:

                        // As with SIP, there are six XMPP slots, and a seventh or later XMPP
                        // address is not written.
                        if (xmppCount == 0)
                        {
                            content.Add(VCARD_PROPERTY_XMPP_ADDRESS + ":" + address.Address);
                            xmppCount++;
                        }
                        else if (xmppCount == 1)
                        {
                            content.Add(VCARD_PROPERTY_XMPP_ADDRESS2 + ":" + address.Address);
                            xmppCount++;
                        }
                        else if (xmppCount == 2)
                        {
                            content.Add(VCARD_PROPERTY_XMPP_ADDRESS3 + ":" + address.Address);
                            xmppCount++;
                        }
                        else if (xmppCount == 3)
                        {
                            content.Add(VCARD_PROPERTY_XMPP_ADDRESS4 + ":" + address.Address);
                            xmppCount++;
                        }
                        else if (xmppCount == 4)
                        {
                            content.Add(VCARD_PROPERTY_XMPP_ADDRESS5 + ":" + address.Address);
                            xmppCount++;
                        }
                        else if (xmppCount == 5)
                        {
                            content.Add(VCARD_PROPERTY_XMPP_ADDRESS6 + ":" + address.Address);
                            xmppCount++;
                        }
                        break;
                }
            }

            // Categories
            string strCategories = "";
            // Groups are joined with commas, so ["Family","Work"] gives "Family,Work", the form
            // the reader splits again. A group that itself contains a comma comes back as two
            // groups. No line is written when there are no groups or all of them are empty.
            foreach (string group in contact.Groups)
            {
                if (strCategories != "")
                {
                    strCategories += ",";
                }
                strCategories += group;
            }

            if (strCategories != "")
            {
                content.Add(VCARD_PROPERTY_CATEGORIES + ":" + strCategories);
            }

            // Default Address
            String strCommType;
            String strAddressType;
            // The default address is written only when it is set. Its three lines carry the value,
            // a type word and a communication word, which ParseContent's switches map back.
            if (contact.DefaultAddress != null)
            {
                content.Add(VCARD_PROPERTY_DEFAULT_ADDRESS + ":" + contact.DefaultAddress.Address);

                // The communication word mostly follows from the address type. Home, business and
                // mobile always get "phone", xmpp gets "im", and email, web, fax and other get
                // "other". Only SIP looks at the stored communication type: "im" for TYPE_IM,
                // "phone" otherwise. For example, a WORK default with TYPE_EMAIL is written as
                // "business" and "phone" and read back with TYPE_PHONE.
                strAddressType = "other";
                strCommType = "phone";
                switch (contact.DefaultAddress.AddressType)
                {
                    case DbContactAddress.AddressTypeEnum.ADDRESS_TYPE_SIP:
                        strAddressType = "sip";
                        if (contact.DefaultAddress.CommunicationType == DbContactAddress.CommunicationTypeEnum.TYPE_IM)
                        {
                            strCommType = "im";
                        }
                        break;
                    case DbContactAddress.AddressTypeEnum.ADDRESS_TYPE_XMPP:
                        strAddressType = "xmpp";
                        strCommType = "im";
                        break;
                    case DbContactAddress.AddressTypeEnum.ADDRESS_TYPE_HOME:
                        strAddressType = "home";
                        break;
                    case DbContactAddress.AddressTypeEnum.ADDRESS_TYPE_WORK:
                        strAddressType = "business";
                        break;
                    case DbContactAddress.AddressTypeEnum.ADDRESS_TYPE_MOBILE:
                        strAddressType = "mobile";
                        break;
                    case DbContactAddress.AddressTypeEnum.ADDRESS_TYPE_EMAIL:
                        strAddressType = "email";
                        strCommType = "other";
                        break;
                    case DbContactAddress.AddressTypeEnum.ADDRESS_TYPE_URL:
                        strAddressType = "web";
                        strCommType = "other";
                        break;
                    case DbContactAddress.AddressTypeEnum.ADDRESS_TYPE_FAX:
                        strAddressType = "fax";
                        strCommType = "other";
                        break;
                    case DbContactAddress.AddressTypeEnum.ADDRESS_TYPE_OTHER:
                        strAddressType = "other";
                        strCommType = "other";
                        break;
                }

                content.Add(VCARD_PROPERTY_DEFAULT_ADDRESS_TYPE + ":" + strAddressType);
                content.Add(VCARD_PROPERTY_DEFAULT_ADDRESS_COMM + ":" + strCommType);
            }

            // Presence
            bool blPresence = contact.getBoolProperty(DbContact.BoolPropertyEnum.CONTACT_IS_PRESENCE_SUBSCRIBED);
            // The presence flag is always written, so every exported file carries it and reading
            // the file restores the same value.
            content.Add(VCARD_PROPERTY_PRES_SUBSCRIPTION + ":" + (blPresence ? "true" : "false"));


            // Avatar
            if (contact.getStringProperty(DbContact.StringPropertyEnum.CONTACT_PICTURE) != "")
            {
                content.Add(VCARD_PROPERTY_AVATAR_URL + ":" + contact.getStringProperty(DbContact.StringPropertyEnum.CONTACT_PICTURE));
            }

            content.Add(VCARD_END);

            // The file name is the sort key (FN). When that is empty, it is the first name
            // followed by the last name with no space between them, so "Ann" and "Lee" give
            // "AnnLee".
            string strFilename = contact.getStringProperty(DbContact.StringPropertyEnum.CONTACT_SORT_KEY);
            if (strFilename == "")
            {
                strFilename = contact.getStringProperty(DbContact.StringPropertyEnum.CONTACT_FIRST_NAME) +
                                 contact.getStringProperty(DbContact.StringPropertyEnum.CONTACT_LAST_NAME);
            }

            // The name is trimmed and then made a legal file name, so "Ann/Lee" becomes the file
            // "Ann_Lee.vcf". If both names are empty the file is ".vcf". Two contacts that resolve
            // to the same name go to the same file, and File.WriteAllLines replaces the earlier
            // one.
            strFilename = ToFileName(strFilename.Trim());

            string strOutputFile = Path.Combine(path, strFilename + ".vcf");
            File.WriteAllLines(strOutputFile, content.ToArray());
        }

        /// <summary>
        /// Replaces characters that cannot appear in a file name, including directory separators.
        /// </summary>
        private static string ToFileName(string name)
        {
            // The set of invalid characters depends on the operating system, but it always
            // includes '/', so a name containing slashes stays a single file name. Each bad
            // character becomes '_' one for one, so the length stays the same.
            char[] invalid = Path.GetInvalidFileNameChars();
            return new string(name.Select(c => invalid.Contains(c) ? '_' : c).ToArray());
        }
    }
}
