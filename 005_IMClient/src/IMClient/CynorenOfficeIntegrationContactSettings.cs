/*
 * Provides a fixed, read-only set of five contact settings for one contact, built from the id
 * string and default endpoint given to the constructor. The indexer, Keys, Values, Count and
 * ContainsKey all describe the same five keys in the same order: access level, default endpoint,
 * Exchange service entry id, source and tagged. Access level, source and tagged are constants, so
 * only the id and the endpoint differ between instances.
 */
using System;
using System.Runtime.InteropServices;

using Microsoft.Office.Uc;

namespace IMClient
{
    [ComVisibleAttribute(true)]
    public class CynorenOfficeIntegrationContactSettings : ContactSettingDictionary, IContactSettingDictionary
    {
        /// <summary>
        /// Returned as the Exchange service entry id setting.
        /// </summary>
        private string mID;
        /// <summary>
        /// Returned as the default contact endpoint setting, stored as given, so a null passed in
        /// is returned as null.
        /// </summary>
        private CynorenOfficeContactEndpoint mDefaultEp;

        public CynorenOfficeIntegrationContactSettings(string id, CynorenOfficeContactEndpoint defaultEp)
        {
            mID = id;
            mDefaultEp = defaultEp;
        }

        public object this[ContactSetting _key]
        {
            get {
                // Any key other than the five throws NotImplementedException, so a caller should
                // test with ContainsKey or TryGetValue first.
                switch (_key)
                {
                    case ContactSetting.ucContactAccessLevel:
                        return AccessLevel.ucAccessLevelDefault;
                    case ContactSetting.ucContactDefaultContactEndpoint:
                        return mDefaultEp;
                    case ContactSetting.ucContactExchangeServiceEntryId:
                        return mID;
                    case ContactSetting.ucContactSource:
                        // Every instance reports the Exchange service as its source, whatever its
                        // id.
                        return ContactSourceTypes.ucContactSourceExchangeService;
                    case ContactSetting.ucContactTagged:
                        return false;
                    default:
                        throw new NotImplementedException();
                }
            }
        }

        /// <summary>
        /// Hard-coded to match the five entries in Keys and Values; adding a key means changing
        /// these, the indexer, ContainsKey and TryGetValue together.
        /// </summary>
        public int Count
        {
            get {
                return 5;
            }
        }

        /// <summary>
        /// A new array is built on each call, so a caller that changes it does not affect later
        /// results.
        /// </summary>
        public ContactSetting[] Keys
        {
            get {
                return new ContactSetting[] { ContactSetting.ucContactAccessLevel, ContactSetting.ucContactDefaultContactEndpoint,
                                                 ContactSetting.ucContactExchangeServiceEntryId, ContactSetting.ucContactSource,
                                                 ContactSetting.ucContactTagged };
             }
        }

        /// <summary>
        /// Each position pairs with the same position in Keys; for example, index 2 is mID for
        /// ucContactExchangeServiceEntryId.
        /// </summary>
        public object[] Values
        {
            get {
                return new object[] { AccessLevel.ucAccessLevelDefault, mDefaultEp,
                                                 mID, ContactSourceTypes.ucContactSourceExchangeService, 
                                                 false };
            }
        }

        public bool ContainsKey(ContactSetting _key)
        {
            switch (_key)
            {
                case ContactSetting.ucContactAccessLevel:
                case ContactSetting.ucContactDefaultContactEndpoint:
                case ContactSetting.ucContactExchangeServiceEntryId:
                case ContactSetting.ucContactSource:
                case ContactSetting.ucContactTagged:
					return true;
				default:
					return false;
            }
        }

        public ContactSetting GetKeyAt(int _index)
        {
            throw new NotImplementedException();
        }

        public object GetValueAt(int _index)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// The values here differ from the indexer for one key: Tagged yields true and the method
        /// returns false.
        /// </summary>
        public bool TryGetValue(ContactSetting _key, out object _value)
        {
            // An out parameter must be assigned on every path, including the default.
            _value = AccessLevel.ucAccessLevelDefault;
            switch (_key)
            {
                case ContactSetting.ucContactAccessLevel:
                    _value = AccessLevel.ucAccessLevelDefault;
                    return true;
                case ContactSetting.ucContactDefaultContactEndpoint:
                    _value = mDefaultEp;
                    return true;
                case ContactSetting.ucContactExchangeServiceEntryId:
                    _value = mID;
                    return true;
                case ContactSetting.ucContactSource:
                    _value = ContactSourceTypes.ucContactSourceExchangeService;
                    return true;
                case ContactSetting.ucContactTagged:
                    _value = true;
                    return false;
                // An unknown key returns false, with _value left at the default access level
                // assigned above.
                default:
                    return false;
            }
        }
    }
}
