/*
 * Presents the logged-in user to Office as the self object by wrapping the CynorenOfficeContact
 * passed to the constructor and returning it from Contact. IsInResiliencyMode and PhotoDisplayed
 * always report true, and the two events accept handlers and drop them. Every phone, permission,
 * publishing and internal-setting member throws NotImplementedException, so a caller can read who
 * the user is but cannot change or publish anything.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Microsoft.Office.Uc;

namespace IMClient
{
    [ComVisibleAttribute(true)]
    public class CynorenOfficeSelfContact : ISelf, Self, _ISelfEvents_Event
    {
        /// <summary>
        /// Stored as given, so a null argument makes Contact return null.
        /// </summary>
        CynorenOfficeContact _contactData;

        public CynorenOfficeSelfContact(CynorenOfficeContact loggedInUser)
        {
            this._contactData = loggedInUser;
        }
        public Contact Contact
        {
            get { return this._contactData; }
        }
        /// <summary>
        /// A constant true with no setter, and OnResiliencyModeChanged drops its handlers, so no
        /// caller is ever told that this value changed.
        /// </summary>
        public bool IsInResiliencyMode
        {
            get { return true; }
        }
        public AccessPermission[] Permissions
        {
            get { throw new NotImplementedException(); }
        }
        public Phone[] Phones
        {
            get { throw new NotImplementedException(); }
        }
        /// <summary>
        /// Always true, and there is no setter.
        /// </summary>
        public bool PhotoDisplayed
        {
            get { return true; }
        }
        public ContactEndpoint TestCallEndpoint
        {
            get { throw new NotImplementedException(); }
        }

        public event _ISelfEvents_OnPhonesChangedEventHandler OnPhonesChanged
        {
            /*not currently supported*/
            add { }
            // Removing a handler does nothing, which matches add never storing one.
            remove { }
        }

        public event _ISelfEvents_OnResiliencyModeChangedEventHandler OnResiliencyModeChanged
        {
            /*not currently supported*/
            add { }
            // As with OnPhonesChanged, nothing is stored, so this event never fires.
            remove { }
        }

        public bool CanSetPhone(ContactEndpointType _phoneType)
        {
            throw new NotImplementedException();
        }
        public Phone CreatePhone(ContactEndpointType _phoneType, string _phoneUri, bool _toBePublished = true)
        {
            throw new NotImplementedException();
        }
        public Phone GetPhone(ContactEndpointType _phoneType)
        {
            throw new NotImplementedException();
        }
        public CustomAvailabilityState[] GetPublishableCustomAvailabilityStates(int _localeId = 0)
        {
            throw new NotImplementedException();
        }
        public object GetSettingInternal(SettingItemTypeInternal _settingItem)
        {
            throw new NotImplementedException();
        }
        public AsynchronousOperation PublishContactInformation(PublishableContactInformationType[] _publishablePresenceItemTypes, object[] _publishablePresenceItemValues, [IUnknownConstant] object _selfCallback, object _state)
        {
            throw new NotImplementedException();
        }
        public AsynchronousOperation RemovePhone(ContactEndpointType _phoneType, [IUnknownConstant] object _selfCallback, object _state)
        {
            throw new NotImplementedException();
        }
        public AsynchronousOperation SetPhone(ContactEndpointType _phoneType, string _phoneUri, bool _toBePublished = true, [IUnknownConstant] object _selfCallback = null, object _state = null)
        {
            throw new NotImplementedException();
        }
        public AsynchronousOperation SetPhones(Phone[] _phones, [IUnknownConstant] object _selfCallback, object _state)
        {
            throw new NotImplementedException();
        }
    }
}
