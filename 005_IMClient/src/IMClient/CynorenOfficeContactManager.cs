/*
 * Presents the program's contacts to Office through the Microsoft.Office.Uc contact-manager COM
 * interface, turning addresses into CynorenOfficeContact wrappers backed by directory entities.
 * GetContactByUri and Lookup both ask the phone service's contact manager for a best match on the
 * UI thread, and they share one cache in two parts. mContacts maps an entity Id to its wrapper,
 * while mEmptyContacts maps a prefix-stripped, lowercased URI to a wrapper that has no entity yet.
 * SetSelfContact must run before Lookup, because Lookup reads the logged-in user's URI.
 * UpdateCapabilities stores the call, IM and presence flags and passes them to the cached
 * entity-backed contacts.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

using Microsoft.Office.Uc;

namespace IMClient
{
    /// <summary>
    /// ClassInterfaceType.None exposes only the implemented interfaces to COM, and
    /// ComSourceInterfaces makes _IContactManagerEvents the outgoing event interface.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    [ComSourceInterfaces(typeof(_IContactManagerEvents))]
    [ComVisibleAttribute(true)]
    public class CynorenOfficeContactManager : ContactManager, IContactManager, _IContactManagerEvents_Event, _IContactManagerEvents
    {
        /// <summary>
        /// Set only by SetSelfContact and null until then, so before that call GetSelfContact
        /// returns null and Lookup fails when it reads Uri.
        /// </summary>
        private CynorenOfficeContact mLoggedInUser;
        /// <summary>
        /// Created once in the constructor and returned by every CreateSubscription call, so all
        /// callers share this one subscription.
        /// </summary>
        private CynorenOfficeSubscription mSubscription;
        private CynorenOfficeGroupCollection mGroups;

        public GroupCollection Groups
        {
            get { return mGroups; }
        }

        /// <summary>
        /// Keyed by directory entity Id, with wrappers that carry an entity as values;
        /// GetContactByUri scans it in full, and UpdateCapabilities walks it.
        /// </summary>
        private Hashtable mContacts = new Hashtable();
        /// <summary>
        /// Keyed by the prefix-stripped, lowercased URI, with wrappers created without an entity as
        /// values; a wrapper moves to mContacts once a search finds its entity, and the self
        /// contact is also stored here.
        /// </summary>
        private Hashtable mEmptyContacts = new Hashtable();
        /// <summary>
        /// These three flags are true until UpdateCapabilities first runs.
        /// </summary>
        private bool mCanCall = true;
        private bool mCanIM = true;
        private bool mCanPresence = true;

        public CynorenOfficeContactManager()
        {
            mSubscription = new CynorenOfficeSubscription();
            mGroups = new CynorenOfficeGroupCollection(this);
        }

        /// <summary>
        /// Handlers for this event and the next two are accepted but not stored, so a subscriber is
        /// never called.
        /// </summary>
        public event _IContactManagerEvents_OnGroupAddedEventHandler OnGroupAdded
        {
            add { }
            remove { }
        }

        public event _IContactManagerEvents_OnGroupRemovedEventHandler OnGroupRemoved
        {
            add { }
            remove { }
        }

        public event _IContactManagerEvents_OnSearchProviderStateChangedEventHandler OnSearchProviderStateChanged
        {
            add { }
            remove { }
        }

        public AsynchronousOperation AddCustomGroup(string _customGroupName, [IUnknownConstant] object _contactsAndGroupsCallback, object _state)
        {
            throw new NotImplementedException();
        }

        public AsynchronousOperation AddDistributionGroup(DistributionGroup _distributionGroup, [IUnknownConstant] object _contactsAndGroupsCallback, object _state)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// Hands back the shared instance rather than creating a new subscription.
        /// </summary>
        public ContactSubscription CreateSubscription()
        {
            return mSubscription;
        }

        public Contact GetContactByTel(string _telUri)
        {
            Log.WriteLog("CynorenOfficeContactManager::GetContactByTel(" + _telUri + ") - not supported!");
            throw new NotImplementedException();
        }

        public Contact GetContactByUri(string _contactUri)
        {
            // Any URI without an @ is treated as a phone number and gets null instead of a
            // contact, so a tel: URI never creates a wrapper or starts a search.
            if (!_contactUri.Contains("@"))
            {
                Log.WriteLog("CynorenOfficeContactManager::GetContactByUri(" + _contactUri + ") - ignoring phone");
                return null;
            }

            Log.WriteLog("CynorenOfficeContactManager::GetContactByUri(" + _contactUri + ")");
            string uri = CynorenOfficeContactInformationDictionary.StripPrefix(_contactUri).ToLower();

            // A cached contact matches if the URI equals its Uri, any of its presence email
            // addresses, or any prefix-stripped IM address; the first match in hashtable order is
            // returned.
            foreach (DictionaryEntry entry in mContacts)
            {
                CynorenOfficeContact contact = (CynorenOfficeContact)entry.Value;
                if (uri.Equals(contact.Uri, StringComparison.CurrentCultureIgnoreCase))
                {
                    return contact;
                }

                // The dynamic cast lets foreach enumerate whatever GetContactInformation returns;
                // a value that cannot be enumerated fails at run time, not at compile time.
                foreach (string email in (dynamic)contact.GetContactInformation(ContactInformationType.ucPresenceEmailAddresses))
                {
                    if (uri.Equals(email, StringComparison.CurrentCultureIgnoreCase))
                    {
                        Log.WriteLog("Returning cached contact matched by email address");
                        return contact;
                    }
                }

                foreach (string imAddress in (dynamic)contact.GetContactInformation(ContactInformationType.ucPresenceInstantMessageAddresses))
                {
                    if (uri.Equals(CynorenOfficeContactInformationDictionary.StripPrefix(imAddress), StringComparison.CurrentCultureIgnoreCase))
                    {
                        Log.WriteLog("Returning cached contact matched by IM address");
                        return contact;
                    }
                }
            }

            // An earlier call for this URI that found no entity left its wrapper here, so a repeat
            // request gets that same object and starts no new search.
            if (mEmptyContacts.ContainsKey(uri))
            {
                CynorenOfficeContact emptyContact = (CynorenOfficeContact)mEmptyContacts[uri];
                Log.WriteLog("Returning cached EMPTY contact");
                return emptyContact;
            }

            // The wrapper is registered before the search, so later calls reuse it even if no
            // entity is found.
            CynorenOfficeContact result = new CynorenOfficeContact(this, uri);
            mEmptyContacts.Add(uri, result);
            Log.WriteLog("Returning new EMPTY contact and initiating search");

            // The directory search runs on the program's UI thread. Invoke blocks until it
            // finishes, so by the time result is returned it may already carry an entity.
            IMClient.OnUiThread(new Action(() =>
            {
                // The search uses the caller's original string, not the normalised uri.
                Client.contacts.Entity entity = kudu.StartupService.Instance.MyPhoneService.MySpaceContactManager.lookupBestMatch(_contactUri);
                if (entity != null)
                {
                    // If another wrapper already holds this entity Id, result stays without an
                    // entity and remains in mEmptyContacts, so later calls keep getting it unless
                    // the cache scan above matches the existing wrapper first.
                    if (!mContacts.ContainsKey(entity.Id))
                    {
                        Log.WriteLog("CynorenOfficeContactManager::GetContactByUri(" + _contactUri + ") - found a match!");
                        // Moves the wrapper from the URI cache to the entity cache, then attaches
                        // the entity to it.
                        mContacts.Add(entity.Id, result);
                        mEmptyContacts.Remove(uri);
                        result.SetEntity(entity);
                        return;
                    }

                    Log.WriteLog("CynorenOfficeContactManager::GetContactByUri(" + _contactUri + ") - found a match but already have a wrapper for this object!");
                    return;
                }

                Log.WriteLog("CynorenOfficeContactManager::GetContactByUri(" + _contactUri + ") - no contact matched!");
            }));

            // Without an entity if the search found nothing or the entity was already wrapped.
            return result;
        }

        public string GetExpertSearchQueryString(string _searchString)
        {
            throw new NotImplementedException();
        }

        public SearchFields GetSearchFields()
        {
            throw new NotImplementedException();
        }

        public string GetSearchProviderID(SearchProviders _provider)
        {
            throw new NotImplementedException();
        }

        public SearchProviderStatusType GetSearchProviderStatus(SearchProviders _provider)
        {
            throw new NotImplementedException();
        }

        public Contact GetSelfContact()
        {
            // Returns the contact wrapper itself, not a Self object.
            return mLoggedInUser;
        }

        public void SetSelfContact(CynorenOfficeContact contact)
        {
            mLoggedInUser = contact;
            // Registering the self contact under its normalised URI makes GetContactByUri return
            // it rather than a new wrapper; Hashtable.Add throws ArgumentException on a duplicate
            // key, so a second call with the same URI fails after mLoggedInUser has already been
            // replaced.
            mEmptyContacts.Add(CynorenOfficeContactInformationDictionary.StripPrefix(mLoggedInUser.Uri).ToLower(), mLoggedInUser);
        }

        public AsynchronousOperation Lookup(string _lookupString, object _contactsAndGroupsCallback, object _state)
        {
            Log.WriteLog("CynorenOfficeContactManager::Lookup(" + _lookupString + ")");
            // The same op object is filled in and passed to the callback inside the UI-thread
            // action, and then returned to the caller.
            CynorenOfficeAsyncOp op = new CynorenOfficeAsyncOp();

            IMClient.OnUiThread(new Action(() =>
            {
                CynorenOfficeContact found = null;
                // The lookup string is checked against both the full self URI and its
                // prefix-stripped form, ordinal and case-insensitive; a match leaves found null,
                // so the callback gets a null contact and IsSucceeded false for the user's own
                // address.
                if (mLoggedInUser.Uri.Equals(_lookupString, StringComparison.OrdinalIgnoreCase) ||
                    CynorenOfficeContactInformationDictionary.StripPrefix(mLoggedInUser.Uri).Equals(_lookupString, StringComparison.OrdinalIgnoreCase))
                {
                    Log.WriteLog("CynorenOfficeContactManager::Lookup(" + _lookupString + ") - matched on SELF");
                    found = null;
                }
                else
                {
                    // Unlike GetContactByUri, this path builds wrappers directly from the entity
                    // and neither reads nor updates mEmptyContacts.
                    Client.contacts.Entity entity = kudu.StartupService.Instance.MyPhoneService.MySpaceContactManager.lookupBestMatch(_lookupString);
                    if (entity != null)
                    {
                        // Reusing the cached wrapper keeps one wrapper per entity Id across Lookup
                        // and GetContactByUri.
                        if (mContacts.ContainsKey(entity.Id))
                        {
                            found = (CynorenOfficeContact)mContacts[entity.Id];
                            Log.WriteLog("CynorenOfficeContactManager::Lookup(" + _lookupString + ") - found a cached match!");
                        }
                        else
                        {
                            found = new CynorenOfficeContact(this, entity);
                            mContacts.Add(entity.Id, found);
                            Log.WriteLog("CynorenOfficeContactManager::Lookup(" + _lookupString + ") - found a match, adding to cache!");
                        }
                    }
                    else
                    {
                        Log.WriteLog("CynorenOfficeContactManager::Lookup(" + _lookupString + ") - no contact matched!");
                    }
                }

                // Both flags are set before the callback runs, so the callback sees a completed op
                // that reports success only when a contact was found.
                op.IsSucceeded = found != null;
                op.IsCompleted = true;
                ((_IContactsAndGroupsCallback)_contactsAndGroupsCallback).OnLookup(this, found, op);
            }));

            return op;
        }

        public AsynchronousOperation RemoveContactFromAllGroups(Contact _contact, [IUnknownConstant] object _contactsAndGroupsCallback, object _state)
        {
            throw new NotImplementedException();
        }

        public AsynchronousOperation RemoveGroup(Group _group, [IUnknownConstant] object _contactsAndGroupsCallback, object _state)
        {
            throw new NotImplementedException();
        }

        public void ResumeSubscriptions()
        {
            throw new NotImplementedException();
        }

        public AsynchronousOperation Search(string _searchString, SearchProviders _providers = SearchProviders.ucSearchProviderDefault, SearchFields _searchFields = SearchFields.ucSearchAllFields, SearchOptions _searchOptions = SearchOptions.ucSearchDefault, uint _maxResults = 30, [IUnknownConstant] object _contactsAndGroupsCallback = null, object _state = null)
        {
            Log.WriteLog("CynorenOfficeContactManager::Search(" + _searchString + ") - not supported!");
            throw new NotImplementedException();
        }

        public void SuspendSubscriptions()
        {
            throw new NotImplementedException();
        }

        void _IContactManagerEvents.OnGroupAdded(ContactManager _eventSource, GroupCollectionChangedEventData _eventData)
        {
            throw new NotImplementedException();
        }

        void _IContactManagerEvents.OnGroupRemoved(ContactManager _eventSource, GroupCollectionChangedEventData _eventData)
        {
            throw new NotImplementedException();
        }

        void _IContactManagerEvents.OnSearchProviderStateChanged(ContactManager _eventSource, SearchProviderStateChangedEventData _eventData)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// The flags are kept for CanCall, CanIM and CanPresence and passed on only to the
        /// entity-backed wrappers in mContacts; wrappers still in mEmptyContacts are not updated
        /// here.
        /// </summary>
        public void UpdateCapabilities(bool canCall, bool canIM, bool canPresence)
        {
            mCanCall = canCall;
            mCanIM = canIM;
            mCanPresence = canPresence;
            foreach (DictionaryEntry entry in mContacts)
            {
                ((CynorenOfficeContact)entry.Value).UpdateCapabilities(canCall, canIM, canPresence);
            }
        }

        public bool CanCall()
        {
            return mCanCall;
        }

        public bool CanIM()
        {
            return mCanIM;
        }

        public bool CanPresence()
        {
            return mCanPresence;
        }
    }
}
