/*
 * Holds one contact's details and presence and serves them to the Office UC interfaces by key, by
 * integer index or as parallel key and value arrays. Data arrives through the constructors,
 * through UpdateContactInfo, which runs GetAddressInfoFromEntity over an entity and each child
 * into shared lists, and through two presence updates that map a status enum onto
 * ContactAvailability. The indexer, Values and GetValueAt return empty arrays for IM addresses and
 * endpoints when the matching capability flag is missing. Keys, Values, Count and ContainsKey use
 * built-in lists until SetKeys or SetValues store arrays, as UpdateSelfPresenceInfo does.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Microsoft.Office.Uc;

using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;


namespace IMClient
{
    [ComVisible(true)]
    public class CynorenOfficeContactInformationDictionary : ContactInformationDictionary, IContactInformationDictionary
    {
        /// <summary>
        /// Returned for the photo key and in Values; nothing here assigns it anything but null.
        /// </summary>
        private StreamWrapper mPhotoStream = null;

        /// <summary>
        /// Read back only by GetValueAt index 52, with its scheme prefix removed.
        /// </summary>
        private string mUri;
        /// <summary>
        /// Set by the four-argument constructor or to the first email field seen in an
        /// UpdateContactInfo call; also used to label log lines.
        /// </summary>
        private string mPrimaryEmail;

        private string mDisplayName = null;

        private string mFirstName = null;
        private string mLastName = null;

        private string mWorkPhone = null;
        private string mHomePhone = null;
        private string mMobilePhone = null;

        /// <summary>
        /// Both presence updates reset this to none before mapping, so a status their switch does
        /// not list leaves it at none.
        /// </summary>
        private ContactAvailability mAvailability = ContactAvailability.ucAvailabilityNone;
        private string mCustomActivity = null;
        /// <summary>
        /// One-element array wrapping the custom activity text, built by both presence updates and
        /// returned for the custom activity key; null until the first update.
        /// </summary>
        [MarshalAs(UnmanagedType.SafeArray, SafeArraySubType = VarEnum.VT_CLSID)]
        private ILocaleString[] mCustomPresence = null;

        /// <summary>
        /// These start empty rather than null, so lookups made before UpdateContactInfo hand back
        /// empty arrays.
        /// </summary>
        private string[] mIMAddresses = new string[0];
        private string[] mPresenceAddresses = new string[0];
        private string[] mEmails = new string[0];
        private CynorenOfficeContactEndpoint[] mPhoneNumbers = new CynorenOfficeContactEndpoint[0];

        /// <summary>
        /// Flag set tested by the lookups that gate IM addresses and endpoints; UpdateCapabilities
        /// replaces it as a whole.
        /// </summary>
        private ContactCapabilities mPresenceCapabilities = (ContactCapabilities)125;
        /// <summary>
        /// Entries for instant messaging, audio and video, each starting free; UpdateCapabilities
        /// rewrites slots 0 to 2 by index, so the array must keep at least three slots.
        /// </summary>
        private CynorenOfficePresenceCapability[] mPresenceCapabilityDetails = new CynorenOfficePresenceCapability[3]
        {
                    new CynorenOfficePresenceCapability((int)ContactAvailability.ucAvailabilityFree, true, true,PresenceCapabilityType.ucPresenceCapabilityInstantMessaging),
                    new CynorenOfficePresenceCapability((int)ContactAvailability.ucAvailabilityFree, true, true,PresenceCapabilityType.ucPresenceCapabilityAudio),
                    new CynorenOfficePresenceCapability((int)ContactAvailability.ucAvailabilityFree, true, true,PresenceCapabilityType.ucPresenceCapabilityVideo)
        };

        /// <summary>
        /// Drops everything up to and including the first colon, so "x:y:z" becomes "y:z"; null
        /// comes back as null and a string with no colon comes back unchanged.
        /// </summary>
        public static string StripPrefix(string uri)
        {
            if (uri == null)
                return uri;
            int pos = uri.IndexOf(":");
            if (pos >= 0)
                return uri.Substring(pos + 1);
            else
                return uri;
        }

        public static string StripDomain(string uri)
        {
            if (uri == null)
                return uri;
            int pos = uri.IndexOf("@");
            if (pos > 0)
                return uri.Substring(0, pos);
            else
                return uri;
        }


        /// <summary>
        /// All other fields keep their initial values: names and phone numbers null, address lists
        /// empty, availability none.
        /// </summary>
        public CynorenOfficeContactInformationDictionary(string uri)
        {
            mUri = uri;
        }

        /// <summary>
        /// Builds a contact from fixed inputs: the URI is the email behind a sip: prefix, and the
        /// display name joins the two names with a space, so an empty or null name gives a leading
        /// or trailing space. The address and phone lists get the given email and number plus fixed
        /// extra entries.
        /// </summary>
        public CynorenOfficeContactInformationDictionary(string first, string last, string num, string email)
        {
            mUri = "sip:" + email;
            mDisplayName = first + " " + last;
            mFirstName = first;
            mLastName = last;
            mWorkPhone = num;

            mHomePhone = null;
            mMobilePhone = null;

            mPrimaryEmail = email;
            mPhotoStream = null;

            mIMAddresses = new string[2];
            mIMAddresses[0] = email;
            mIMAddresses[1] = "sip:im2@sample.example";

            mPresenceAddresses = new string[2];
            mPresenceAddresses[0] = "sip:presence2@sample.example";

            mPhoneNumbers = new CynorenOfficeContactEndpoint[2];
            // The work endpoint shows a fixed label and carries the given number; the mobile
            // endpoint carries a fixed number.
            mPhoneNumbers[0] = new CynorenOfficeContactEndpoint("Work PhNum", ContactEndpointType.ucContactEndpointTypeWorkPhone,num);
            mPhoneNumbers[1] = new CynorenOfficeContactEndpoint("Mobile PhNum", ContactEndpointType.ucContactEndpointTypeMobilePhone, "555-010-0199");

            mEmails = new string[1];
            mEmails[0] = email;
        }

        /// <summary>
        /// Folds one entity's fields into the lists the caller passes in and into the scalar name
        /// and phone fields. Every if below is tested on its own, so one field can set a name and
        /// land in several lists. Scalar fields are overwritten, so across repeated calls the last
        /// matching field wins. In the phone, IM and presence lists a field marked default goes to
        /// index 0 and others to the end: non-default A, then defaults B and C, give C, B, A.
        /// Duplicates are skipped.
        /// </summary>
        private void GetAddressInfoFromEntity(Client.contacts.Entity ent, 
            System.Collections.Generic.List<string> emails, 
            System.Collections.Generic.List<string> ims, 
            System.Collections.Generic.List<string> presences, 
            List<CynorenOfficeContactEndpoint> phones)
        {
            foreach (Client.contacts.Field fld in ent.Fields)
            {
                if (fld.name == kudu.ContactFieldNames.DisplayName)
                    mDisplayName = fld.value;

                if (fld.name == kudu.ContactFieldNames.FirstName)
                    mFirstName = fld.value;

                if (fld.name == kudu.ContactFieldNames.LastName)
                    mLastName = fld.value;

                if (fld.name == kudu.ContactFieldNames.EmailAddr)
                {
                    // The email list is empty only for the first email seen, which becomes the
                    // primary address; when no email field appears at all, mPrimaryEmail keeps its
                    // earlier value.
                    int newLocation = emails.Count;
                    if (newLocation == 0)
                    {
                        mPrimaryEmail = fld.value;
                    }
                    // cannot do "if (fld.value != null && emails.Find(fld.value) == -1)"
                    // because Find() is for a null pointer
                    // so use this clumsy thing instead:
                    // if it's not already in the list,
                    if (!emails.Exists(delegate(string x)
                    {
                        // Exact, case-sensitive match; since newLocation equals Count, the insert
                        // appends, and email fields ignore the default flag.
                        return x == fld.value;
                    }))
                    {
                        // add it just after the other entities.
                        emails.Insert(newLocation, fld.value);
                    }
                }

                // fld.type and fld.is_default are flag arrays indexed by entity type, so this
                // tests whether the field is a phone and below whether it is the default phone.
                if (fld.type[(int)Client.contacts.EntityTypes.PHONE])
                {
                    // default to first location, then places based on defaultness
                    int newLocation = phones.Count;
                    // A default phone is put first, ahead of any phones already gathered.
                    if (fld.is_default[(int)Client.contacts.EntityTypes.PHONE])
                    {
                        newLocation = 0;
                    }

                    // Fields whose name matches none of the three numbers count as other phones;
                    // softphone fields get the Lync type but set no scalar phone field.
                    ContactEndpointType thisPhoneType = ContactEndpointType.ucContactEndpointTypeOtherPhone;

                    if (fld.name == kudu.ContactFieldNames.WorkNum)
                    {
                        thisPhoneType = ContactEndpointType.ucContactEndpointTypeWorkPhone;
                        mWorkPhone = fld.value;
                    }
                    else if (fld.name == kudu.ContactFieldNames.HomeNum)
                    {
                        thisPhoneType = ContactEndpointType.ucContactEndpointTypeHomePhone;
                        mHomePhone = fld.value;
                    }
                    else if (fld.name == kudu.ContactFieldNames.MobileNum)
                    {
                        thisPhoneType = ContactEndpointType.ucContactEndpointTypeMobilePhone;
                        mMobilePhone = fld.value;
                    }
                    else if (fld.name == kudu.ContactFieldNames.Softphone)
                        thisPhoneType = ContactEndpointType.ucContactEndpointTypeLync;

                    // cannot do "if (fld.value != null && emails.Find(fld.value) == -1)"
                    // because Find() is for a null pointer
                    // so use this clumsy thing instead:

                    // if it's not already in the list,
                    if (phones.Exists(delegate(CynorenOfficeContactEndpoint x)
                    {
                        // A duplicate needs the same type and the same raw value, so one number
                        // listed as work and as mobile is kept twice.
                        return x.Type == thisPhoneType && x.Uri == fld.value;
                    }))
                    {
                    }
                    else
                    {
                        kudu.PhoneNumberDisplayHelper formatter = new kudu.PhoneNumberDisplayHelper();

                        // remove sip prefix and domain if feature turned on:
                        string displayString = StripPrefix(fld.value);

                        if (kudu.SettingsHelper.getJamBoolSetting("feature:special:do_not_show_domain"))
                        {
                            displayString = StripDomain(displayString);
                        }

                        // reformat strings for "pretty" display:
                        if (thisPhoneType != ContactEndpointType.ucContactEndpointTypeLync)
                        {
                            // Only the display text is reformatted; the endpoint still carries the
                            // raw field value as its Uri, which the duplicate test compares.
                            displayString = formatter.ConvertForDisplay(displayString);
                        }

                        // add endpoint to list
                        phones.Insert(newLocation, new CynorenOfficeContactEndpoint(displayString, thisPhoneType, fld.value));
                    }
                }

                // IM entries keep their prefix; the domain is dropped only when domains are hidden
                // and XMPP domains are not to be shown. The duplicate test compares the shortened
                // text, so "a@x" and "a@y" collapse into a single "a".
                if (fld.type[(int)Client.contacts.EntityTypes.IM])
                {
                    // default to first location, then places based on defaultness
                    int newLocation = ims.Count;
                    if (fld.is_default[(int)Client.contacts.EntityTypes.IM])
                    {
                        newLocation = 0;
                    }

                    string displayString = fld.value;
                    if (kudu.SettingsHelper.getJamBoolSetting("feature:special:do_not_show_domains") && !kudu.SettingsHelper.getJamBoolSetting("feature:special:show_xmpp_domains"))
                    {
                        // remove domain unless xmpp domains are to be shown
                        displayString = StripDomain(displayString);
                    }

                    // cannot do "if (fld.value != null && ims.Find(fld.value) == -1)" 
                    //because Find() is for a null pointer
                    // so use this clumsy thing instead:
                    if (ims.Exists(delegate(string x)
                    {
                        return x == displayString;
                    }))
                    {
                    }
                    else
                    {
                        ims.Insert(newLocation, displayString);
                    }
                }

                // Presence addresses are stored raw, default ones first, compared by exact value.
                if (fld.type[(int)Client.contacts.EntityTypes.PRESENCE])
                {
                    int newLocation = presences.Count;
                    if (fld.is_default[(int)Client.contacts.EntityTypes.PRESENCE])
                    {
                        newLocation = 0;
                    }

                    // cannot do "if (fld.value != null && presences.Find(fld.value) == -1)"
                    // because Find() is for a null pointer
                    // so use this clumsy thing instead:
                    if (presences.Exists(delegate(string x)
                    {
                        return x == fld.value;
                    }))
                    {
                    }
                    else
                    {
                        presences.Insert(newLocation, fld.value);
                    }
                }
            }
        }

        /// <summary>
        /// Rebuilds the address lists from the entity and the entities it gathers, the entity's
        /// own fields first.
        /// </summary>
        public void UpdateContactInfo(Client.contacts.Entity entity)
        {
            // Fresh lists on each call mean earlier addresses are replaced rather than merged,
            // while names and scalar phone numbers keep old values unless a field overwrites them.
            List<string> emails = new List<string>();
            List<string> ims = new List<string>();
            List<string> presences = new List<string>();
            List<CynorenOfficeContactEndpoint> phones = new List<CynorenOfficeContactEndpoint>();

            GetAddressInfoFromEntity(entity, emails, ims, presences, phones);
            // Entities may be null. Children run after the parent on the same lists, so a child's
            // default entry inserted at index 0 ends up ahead of the parent's default.
            if (entity.Entities != null)
            {
                foreach (Client.contacts.Entity child in entity.Entities)
                {
                    GetAddressInfoFromEntity(child, emails, ims, presences, phones);
                }
            }

            mEmails = emails.ToArray();
            mIMAddresses = ims.ToArray();
            mPresenceAddresses = presences.ToArray();
            mPhoneNumbers = phones.ToArray();
        }

        /// <summary>
        /// Loads the user's own presence: the custom activity text comes from the self presence
        /// service rather than an argument, the status is mapped onto an availability, and five
        /// keys with their values are stored through SetKeys and SetValues. From then on Keys,
        /// Values, Count and ContainsKey describe only those five entries, while the indexer still
        /// answers for every key it lists.
        /// </summary>
        public void UpdateSelfPresenceInfo(kudu.PresenceInfo.StatusEnum presence)
        {
            mAvailability = ContactAvailability.ucAvailabilityNone;

            mCustomActivity = kudu.StartupService.Instance.MyPhoneService.MyPresenceService.SelfPresence.Message;
            // Wraps the same text into the one-element array returned for the custom activity key.
            CynorenOfficeLocaleString locString = new CynorenOfficeLocaleString(mCustomActivity);
            mCustomPresence = new ILocaleString[1];
            mCustomPresence.SetValue(locString, 0);

            // Statuses other than these five leave the availability at none.
            switch (presence)
            {
                case kudu.PresenceInfo.StatusEnum.STATUS_PRESENCE_AVAILABLE:
                    mAvailability = ContactAvailability.ucAvailabilityFree;
                    break;
                case kudu.PresenceInfo.StatusEnum.STATUS_PRESENCE_BUSY:
                    mAvailability = ContactAvailability.ucAvailabilityBusy;
                    break;
                case kudu.PresenceInfo.StatusEnum.STATUS_PRESENCE_AWAY:
                    mAvailability = ContactAvailability.ucAvailabilityAway;
                    break;
                case kudu.PresenceInfo.StatusEnum.STATUS_PRESENCE_DND:
                    mAvailability = ContactAvailability.ucAvailabilityDoNotDisturb;
                    break;
                case kudu.PresenceInfo.StatusEnum.STATUS_PRESENCE_OFFLINE:
                    mAvailability = ContactAvailability.ucAvailabilityOffline;
                    break;
            }

            // The order here must match the value slots below; slot 4 gets mPhoneNumbers without
            // the audio capability check that the indexer applies.
            ContactInformationType[] types = new ContactInformationType[]
            {
                        ContactInformationType.ucPresenceAvailability,
                        ContactInformationType.ucPresenceActivityId,
                        ContactInformationType.ucPresenceActivity,
                        ContactInformationType.ucPresenceCustomActivity,
                        ContactInformationType.ucPresenceContactEndpoints,
            };

            // types.Count() comes from LINQ and gives 5, so each slot 0 to 4 below must be filled.
            object[] vals = new object[types.Count()];
            vals[0] = mAvailability;
            vals[1] = "";
            vals[2] = mCustomActivity;
            vals[3] = "";
            vals[4] = mPhoneNumbers;

            SetKeys(types);
            SetValues(vals);
        }
        /// <summary>
        /// Maps a contact status onto an availability and takes the custom activity from the
        /// argument, empty by default. Unlike UpdateSelfPresenceInfo it leaves the stored keys and
        /// values alone.
        /// </summary>
        public void UpdatePresenceInfo(Client.contacts.PresenceData.StatusEnum presence, string customPresence = "")
        {
            mAvailability = ContactAvailability.ucAvailabilityNone;

            mCustomActivity = customPresence;
            CynorenOfficeLocaleString locString = new CynorenOfficeLocaleString(mCustomActivity);
            mCustomPresence = new ILocaleString[1];
            mCustomPresence.SetValue(locString, 0);

            // Idle maps to free-idle; statuses not listed leave the availability at none.
            switch (presence)
            {
                case Client.contacts.PresenceData.StatusEnum.Available:
                    mAvailability = ContactAvailability.ucAvailabilityFree;
                    break;
                case Client.contacts.PresenceData.StatusEnum.Busy:
                    mAvailability = ContactAvailability.ucAvailabilityBusy;
                    break;
                case Client.contacts.PresenceData.StatusEnum.Away:
                    mAvailability = ContactAvailability.ucAvailabilityAway;
                    break;
                case Client.contacts.PresenceData.StatusEnum.Idle:
                    mAvailability = ContactAvailability.ucAvailabilityFreeIdle;
                    break;
                case Client.contacts.PresenceData.StatusEnum.DoNotDisturb:
                    mAvailability = ContactAvailability.ucAvailabilityDoNotDisturb;
                    break;
                case Client.contacts.PresenceData.StatusEnum.Offline:
                    mAvailability = ContactAvailability.ucAvailabilityOffline;
                    break;
            }

            // Re-runs UpdateCapabilities with flags read from the current set so the detail
            // entries pick up the new availability; this must come after the switch, since the
            // details copy mAvailability.
            UpdateCapabilities(
                mPresenceCapabilities.HasFlag(ContactCapabilities.ucContactCanRenderAudio),
                mPresenceCapabilities.HasFlag(ContactCapabilities.ucContactCanRenderInstantMessage),
                mPresenceCapabilities.HasFlag(ContactCapabilities.ucContactCanRenderInstantMessage));
        }

        /// <summary>
        /// Rebuilds the flag set from the three switches, with the call switch contributing the
        /// fixed value 120, and refreshes the three detail entries. An enabled entry carries the
        /// current availability and a disabled one the fixed value 18500, so mAvailability must be
        /// set first. For example, canCall and canIM false with canPresence true leave only
        /// CanShowPresence in the flags.
        /// </summary>
        public void UpdateCapabilities(bool canCall, bool canIM, bool canPresence)
        {
            mPresenceCapabilities = (canCall ? (ContactCapabilities)120 : 0);
            mPresenceCapabilities = mPresenceCapabilities | (canIM ? ContactCapabilities.ucContactCanRenderInstantMessage : 0);
            mPresenceCapabilities = mPresenceCapabilities | (canPresence ? ContactCapabilities.ucContactCanShowPresence : 0);
            mPresenceCapabilityDetails[0] = new CynorenOfficePresenceCapability(canIM ? (int)mAvailability : 18500, canIM, canIM, 
                PresenceCapabilityType.ucPresenceCapabilityInstantMessaging);

            mPresenceCapabilityDetails[1] = new CynorenOfficePresenceCapability(canCall ? (int)mAvailability : 18500, canCall, canCall,
                PresenceCapabilityType.ucPresenceCapabilityAppShare);

            mPresenceCapabilityDetails[2] = new CynorenOfficePresenceCapability(canPresence ? (int)mAvailability : 18500, canPresence, canPresence,
                PresenceCapabilityType.ucPresenceCapabilityAppShare);
        }

        // index method goes first
        public dynamic this[ContactInformationType _key]
        {
            get
            {
                switch (_key)
                {
                    case ContactInformationType.ucPresenceAvailability:
                        Log.WriteLog("CynorenOfficeContactInformationDictionary::this[] - ucPresenceAvailability for " + mPrimaryEmail);
                        return mAvailability;
                    case ContactInformationType.ucPresenceActivityId:
                        return "";
                    case ContactInformationType.ucPresenceActivity:
                        return mCustomActivity;
                    case ContactInformationType.ucPresenceDisplayName:
                        return mDisplayName;
                    case ContactInformationType.ucPresenceInstantMessageAddresses:
                        Log.WriteLog("CynorenOfficeContactInformationDictionary::this[] - mImAddresses for " + mPrimaryEmail);

                        if (!mPresenceCapabilities.HasFlag(ContactCapabilities.ucContactCanRenderInstantMessage))
                            return new string[0];

                        return mIMAddresses;
                    case ContactInformationType.ucPresencePrimaryEmailAddress:
                        return mPrimaryEmail;
                    case ContactInformationType.ucPresenceEmailAddresses:
                        return mEmails;

                    case ContactInformationType.ucPresenceCustomActivity:
                        return mCustomPresence ;
                    case ContactInformationType.ucPresenceSourceNetwork:
                        return SourceNetworkType.ucSourceNetworkEnterprise;
                    case ContactInformationType.ucPresenceContactEndpoints:
                        Log.WriteLog("CynorenOfficeContactInformationDictionary::this[] - mContactEndpoints for " + mPrimaryEmail);
            
                        // The Length check keeps the log text from indexing an empty phone array.
                        Log.WriteLog("Returning " + (mPresenceCapabilities.HasFlag(ContactCapabilities.ucContactCanRenderAudio) && mPhoneNumbers.Length > 0 ? " endpoint with uri " + mPhoneNumbers[0].Uri : " empty endpoint"));

                        if (!mPresenceCapabilities.HasFlag(ContactCapabilities.ucContactCanRenderAudio))
                            return new CynorenOfficeContactEndpoint[0];

                        return mPhoneNumbers;
                    case ContactInformationType.ucPresencePhoto:
                        return mPhotoStream;
                    case ContactInformationType.ucPresenceContactType:
                        return ContactType.ucContactPresentityPerson;
                    case ContactInformationType.ucPresenceFirstName:
                        return mFirstName;
                    case ContactInformationType.ucPresenceLastName:
                        return mLastName;
                    case ContactInformationType.ucPresenceWorkPhoneNumber:
                        return mWorkPhone;
                    case ContactInformationType.ucPresenceHomePhoneNumber:
                        return mHomePhone;
                    case ContactInformationType.ucPresenceCellPhoneNumber:
                        return mMobilePhone;
                    case ContactInformationType.ucPresenceCapabilities:
                        return mPresenceCapabilities;
                    case ContactInformationType.ucPresenceCapabilityDetails:
                        return mPresenceCapabilityDetails;
                    case ContactInformationType.ucPresenceCapabilityString:
                        return null;

                    default:
                        Log.WriteLog("CynorenOfficeContactInformationDictionary::this[] - unsupported key: " + _key.ToString());
                        throw new NotImplementedException();
                }
            }
        }

        /// <summary>
        /// Null until SetKeys or SetValues stores arrays; while null, Keys and Values build their
        /// default lists.
        /// </summary>
        private object[] values = null;
        private ContactInformationType[] keys = null;

        #region "Required implementation" 

        // count is already implemented but isn't virtual
        public int Count
        {
            get 
            {
                // Counts Keys, so 18 for the default list and 5 after UpdateSelfPresenceInfo has
                // stored its keys.
                return Keys.Count();
            }
        }


        // SetKeys and SetValues aren't supported either, so I redeclared them here:
        public void SetKeys(ContactInformationType[] _keys)
        {
            // Stored by reference without checking against the values array; passing null brings
            // back the default key list.
            keys = _keys;
        }

        public void SetValues(object[] _values)
        {
            values = _values;
        }


        // these methods also should not work with mPresenceAddresses because these
        // ones return a flat array types, one set per uri (but each presence
        // type would have multiple uris)
        public ContactInformationType[] Keys
        {
            get
            {
                if (keys != null)
                    return keys;
                // Default key list; its order must match the default Values list one for one.
                return new ContactInformationType[] 
                {
                    Microsoft.Office.Uc.ContactInformationType.ucPresenceAvailability,
                    Microsoft.Office.Uc.ContactInformationType.ucPresenceActivityId,
                    Microsoft.Office.Uc.ContactInformationType.ucPresenceDisplayName,
                    Microsoft.Office.Uc.ContactInformationType.ucPresenceInstantMessageAddresses,
                    Microsoft.Office.Uc.ContactInformationType.ucPresencePrimaryEmailAddress,
                    Microsoft.Office.Uc.ContactInformationType.ucPresenceEmailAddresses,
                    Microsoft.Office.Uc.ContactInformationType.ucPresenceCustomActivity,
                    Microsoft.Office.Uc.ContactInformationType.ucPresenceSourceNetwork,
                    Microsoft.Office.Uc.ContactInformationType.ucPresenceContactEndpoints,
                    Microsoft.Office.Uc.ContactInformationType.ucPresencePhoto,
                    Microsoft.Office.Uc.ContactInformationType.ucPresenceContactType,

                    Microsoft.Office.Uc.ContactInformationType.ucPresenceFirstName,
                    Microsoft.Office.Uc.ContactInformationType.ucPresenceLastName,
                    Microsoft.Office.Uc.ContactInformationType.ucPresenceWorkPhoneNumber,
                    Microsoft.Office.Uc.ContactInformationType.ucPresenceHomePhoneNumber,
                    Microsoft.Office.Uc.ContactInformationType.ucPresenceCellPhoneNumber,

                    Microsoft.Office.Uc.ContactInformationType.ucPresenceCapabilities,
                    Microsoft.Office.Uc.ContactInformationType.ucPresenceCapabilityDetails,
                };
            }
        }

        // Values
        // this is the one we use to pass parameters to the interface.
        public object[] Values
        {
            get
            {
                // Stored values win; otherwise a new array is built on each call, so it reflects
                // the fields as they are now.
                if (values != null)
                    return values;
                // generate our own like this:
                return new object[]
                {
                    mAvailability,
                    "", // mSipId,
                    mDisplayName,
                    mPresenceCapabilities.HasFlag(ContactCapabilities.ucContactCanRenderInstantMessage) ? mIMAddresses : new string[0], // mIMAddresses,
                    mPrimaryEmail, // used to be mIMAddresses,
                    mEmails,
                    mCustomActivity,
                    SourceNetworkType.ucSourceNetworkEnterprise, // mSourceNetwork,
                    mPresenceCapabilities.HasFlag(ContactCapabilities.ucContactCanRenderAudio) ? mPhoneNumbers : new CynorenOfficeContactEndpoint[0],
                    mPhotoStream,
                    ContactType.ucContactPresentityPerson, // mContactType

                    mFirstName,
                    mLastName,
                    mWorkPhone,
                    mHomePhone,
                    mMobilePhone,

                    mPresenceCapabilities, // mCapabilities
                    mPresenceCapabilityDetails, // mCapabilityDetails
                };
            }
        }

        // and this is the check for the capabilities test
            public bool ContainsKey(ContactInformationType _key)
        {
            // Linear scan over Keys, so after SetKeys only the stored keys are found.
            foreach (ContactInformationType key in Keys)
            {
                if (key == _key)
                {
                    return true;
                }
            }
            return false;
        }


        // GetKeyAt
        public ContactInformationType GetKeyAt(int _index)
        {
            // Casts the index to the enum, so it yields the key whose numeric value is the index,
            // not the key at that position in Keys.
            return (ContactInformationType) _index;
        }

        // GetValueAt
        public object GetValueAt(int _index)
        {
            // Answers by the enum's numeric value, from 0 to 57, rather than by position in Keys.
            // Indices backed by a field return it, many others return an empty string, null, false
            // or an unknown calendar state, and both 11 and 50 give the gated IM addresses.
            // Anything outside the table is logged and throws NotImplementedException.
            switch(_index)                        
            {
                case  0:
                    Log.WriteLog("Returning presence availability" + string.Format("{0}", mAvailability));
                    return mAvailability;
                case  1: // mSipId
                    return "";
                case  2: 
                    return "";
                case  3:
                    return "";
                case  4:
                    return "";
                case  5:
                    return "";
                case  6:
                    return "";
                case  7:
                    return mCustomActivity;
                case  8:
                    return mCustomPresence;
                case  9:
                    return null;
                case  10:
                    // Joins the names with a space; with both names null the result is " ".
                    return mFirstName + " " + mLastName;
                case  11:
                    if (!mPresenceCapabilities.HasFlag(ContactCapabilities.ucContactCanRenderInstantMessage))
                        return new string[0];

                    return mIMAddresses;
                case  12:
                    return mPrimaryEmail;
                case  13:
                    return mEmails;
                case  14:
                    return "";
                case  15:
                    return "";
                case  16:
                    return "";
                case  17:
                    return "";
                case  18:
                    return "";
                case  19:
                    return null;
                case  20:
                    return "";
                case  21:
                    return null;
                case  22:
                    return "";
                case  23:
                    return "";
                case  24:
                    return SourceNetworkType.ucSourceNetworkUnknown;
                case  25:
                    return null;
                case  26:
                    return null;
                case  27: // mContactEndpoints
                    // Empty array unless the audio capability flag is set, matching the indexer.
                    if (!mPresenceCapabilities.HasFlag(ContactCapabilities.ucContactCanRenderAudio))
                        return new CynorenOfficeContactEndpoint[0];
                    return mPhoneNumbers;
                case  28: 
                    return ContactCalendarState.ucCalendarStateUnknown;
                case  29:
                    return ContactCalendarState.ucCalendarStateUnknown;
                case  30:
                    return null;
                case  31:
                    return null;
                case  32:
                    return null;
                case  33: // mCapabilities
                    return mPresenceCapabilities;
                case  34: // mContactType
                    return ContactType.ucContactPresentityPerson;

                case  35:
                    return "";
                case  36:
                    return "";
                case  37: // first
                    return mFirstName;
                case  38: // last
                    return mLastName;
                case  39:
                    return null;
                case  40:
                    return mWorkPhone;
                case  41:
                    return mHomePhone;
                case  42:
                    return mMobilePhone;
                case  43:
                    return "";
                case  44:
                    return null;
                case  45:
                    return mPresenceCapabilityDetails;
                case  46:
                    return null;
                case  47:
                    return ContactCalendarState.ucCalendarStateUnknown;
                case  48:
                    return ContactCalendarState.ucCalendarStateUnknown;
                case  49: // mImDomain
                    return "";
                case  50: // mIMAddresses
                    if (!mPresenceCapabilities.HasFlag(ContactCapabilities.ucContactCanRenderInstantMessage))
                        return new string[0];

                    return mIMAddresses;
                case  51:
                    return false;
                case  52: // Sip Uri without prefix
                    // With mUri "sip:x" this returns "x"; a null mUri returns null.
                    return StripPrefix(mUri);
                case  53:
                    return false;
                case  54:
                    return null;
                case  55:
                    return null;
                case  56:
                    return null;
                case  57:
                    return null;
            }
            Log.WriteLog("CynorenOfficeContactInformationDictionary::GetValueAt() - unsupported index: " + _index.ToString());
            throw new NotImplementedException();
        }


        // and TryGetValue
        public bool TryGetValue(ContactInformationType _key, out object _value)
        {
            // Feeds the key's numeric value to GetValueAt, so answers follow that index table
            // rather than the indexer. Only NotImplementedException is turned into false; a null
            // or empty value still returns true.
            int id = (int) _key;

            try
            {
                _value = GetValueAt(id);
            }
            catch (NotImplementedException)
            {
                // A key that GetValueAt does not hold is absent.
                _value = null;
                return false;
            }
            return true;
        }

        #endregion        // end of required implementation
     
    }
}
