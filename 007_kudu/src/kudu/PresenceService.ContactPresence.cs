using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace kudu
{
    public partial class PresenceService
    {
        public delegate void PresenceUpdatedDelegate(string address, Account.AccountProtocolEnum protocol, PresenceInfo.StatusEnum status, string message, [MarshalAs(UnmanagedType.U1)] bool forceUpdate);

        private PresenceInitializedDelegate mPresenceInitialized;
        private PresenceUpdatedDelegate mPresenceUpdated;
        private bool mContactPresencesInitialized;
        private readonly FinalizeHelper mFinalizeHelper;
        private readonly UnmanagedHandle mNative;
        private SelfPresenceCallback mSelfPresenceCallback;
        private PresenceInitializedCallback mPresenceInitializedCallback;
        private ContactPresenceCallback mContactPresenceCallback;
        private PresenceRequestCallback mPresenceRequestCallback;

        internal delegate void SelfPresenceCallback();
        internal delegate void PresenceInitializedCallback([MarshalAs(UnmanagedType.U1)] bool initialized);
        internal unsafe delegate void ContactPresenceCallback(std.NativeString* address, int protocol, int from, int to, std.NativeString* note, [MarshalAs(UnmanagedType.U1)] bool force);
        internal unsafe delegate void PresenceRequestCallback(blq* account, std.NativeString* address, std.NativeString* name);

        /// <summary>
        /// Makes the native presence service, the user's own presence that publishes through it,
        /// and hands it the service's callbacks.
        /// </summary>
        internal unsafe PresenceService()
        {
            mFinalizeHelper = new FinalizeHelper();
            mNative = NativeObjectHolder.Hold<UnmanagedHandle>(Module1.CreateService());
            mSelfPresence = new PresenceInfoModifier(mNative.Native);
            mSelfPresenceCallback = new SelfPresenceCallback(() => NotifyPropertyChanged("SelfPresence"));
            Module1.HandService(mNative.Native, mSelfPresenceCallback);
            mPresenceInitializedCallback = new PresenceInitializedCallback(onPresenceInitialized);
            Module1.HandService(mNative.Native, mPresenceInitializedCallback);
            mContactPresenceCallback = new ContactPresenceCallback(OnContactPresence);
            Module1.HandService(mNative.Native, mContactPresenceCallback);
            mPresenceRequestCallback = new PresenceRequestCallback(OnPresenceRequest);
            Module1.HandService(mNative.Native, mPresenceRequestCallback);
        }

        /// <summary>
        /// The engine's presence flags as the one status the program shows: offline before
        /// anything, then do not disturb, on the phone, not available for calls, busy, away, and
        /// available last; no flag at all is offline.
        /// </summary>
        internal static PresenceInfo.StatusEnum ToStatus(Client.contacts.PresenceData.StatusEnum flags)
        {
            if ((flags & (Client.contacts.PresenceData.StatusEnum.Offline | Client.contacts.PresenceData.StatusEnum.None)) != 0)
                return PresenceInfo.StatusEnum.STATUS_PRESENCE_OFFLINE;
            if ((flags & Client.contacts.PresenceData.StatusEnum.DoNotDisturb) != 0)
                return PresenceInfo.StatusEnum.STATUS_PRESENCE_DND;
            if ((flags & (Client.contacts.PresenceData.StatusEnum.OnThePhone | Client.contacts.PresenceData.StatusEnum.InConferenceCall)) != 0)
                return PresenceInfo.StatusEnum.STATUS_PRESENCE_ON_THE_PHONE;
            if ((flags & Client.contacts.PresenceData.StatusEnum.NotAvailableForCalls) != 0)
                return PresenceInfo.StatusEnum.STATUS_PRESENCE_NOT_AVAILABLE;
            if ((flags & (Client.contacts.PresenceData.StatusEnum.Busy | Client.contacts.PresenceData.StatusEnum.InMeeting)) != 0)
                return PresenceInfo.StatusEnum.STATUS_PRESENCE_BUSY;
            if ((flags & (Client.contacts.PresenceData.StatusEnum.Away | Client.contacts.PresenceData.StatusEnum.Idle | Client.contacts.PresenceData.StatusEnum.Lunch
                | Client.contacts.PresenceData.StatusEnum.Vacation | Client.contacts.PresenceData.StatusEnum.BeRightBack | Client.contacts.PresenceData.StatusEnum.OffWork)) != 0)
                return PresenceInfo.StatusEnum.STATUS_PRESENCE_AWAY;
            if ((flags & Client.contacts.PresenceData.StatusEnum.Available) != 0)
                return PresenceInfo.StatusEnum.STATUS_PRESENCE_AVAILABLE;
            return PresenceInfo.StatusEnum.STATUS_PRESENCE_OFFLINE;
        }

        /// <summary>
        /// A contact's presence changed: the contacts with the address show it, then
        /// PresenceUpdated and, for the contact entity with the address, EntityPresenceUpdated
        /// tell of it.
        /// </summary>
        private unsafe void OnContactPresence(std.NativeString* addressText, int protocol, int from, int to, std.NativeString* noteText, [MarshalAs(UnmanagedType.U1)] bool force)
        {
            string address = Module1.ReadNativeString(addressText);
            PresenceInfo.StatusEnum status = ToStatus((Client.contacts.PresenceData.StatusEnum)to);
            PhoneService phone = StartupService.Instance.MyPhoneService;
            if (phone != null)
            {
                foreach (Contact contact in phone.MyContactService.lookupMultiple(address, false))
                {
                    contact.Presence.Status = status;
                }
            }
            onPresenceUpdated(address, (Account.AccountProtocolEnum)protocol, status, Module1.ReadNativeString(noteText), force);
            Client.contacts.Entity entity = phone == null ? null : phone.MySpaceContactManager.lookupBestMatch(address);
            if (entity != null)
            {
                Client.contacts.ProviderId source = new Client.contacts.ProviderId();
                source.id = address;
                raise_EntityPresenceUpdated(source, entity, (Client.contacts.PresenceData.StatusEnum)from, (Client.contacts.PresenceData.StatusEnum)to, force);
            }
        }

        /// <summary>
        /// Someone asks to see the user's presence through one of the user's accounts.
        /// </summary>
        private unsafe void OnPresenceRequest(blq* nativeAccount, std.NativeString* address, std.NativeString* name)
        {
            PhoneService phone = StartupService.Instance.MyPhoneService;
            if (phone == null)
            {
                return;
            }
            foreach (Account account in phone.MyAccountService.Accounts)
            {
                if (account.NativeAccount == nativeAccount)
                {
                    raise_NewPresenceRequest(new PresenceRequest(account, Module1.ReadNativeString(address), Module1.ReadNativeString(name)));
                    return;
                }
            }
        }

        /// <summary>
        /// Tells when the presences of the contacts have been received, or lost again.
        /// </summary>
        public event PresenceInitializedDelegate PresenceInitialized
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                mPresenceInitialized = (PresenceInitializedDelegate)Delegate.Combine(mPresenceInitialized, value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                mPresenceInitialized = (PresenceInitializedDelegate)Delegate.Remove(mPresenceInitialized, value);
            }
        }

        /// <summary>
        /// Tells of a new presence for an address of the protocol given.
        /// </summary>
        public event PresenceUpdatedDelegate PresenceUpdated
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                mPresenceUpdated = (PresenceUpdatedDelegate)Delegate.Combine(mPresenceUpdated, value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                mPresenceUpdated = (PresenceUpdatedDelegate)Delegate.Remove(mPresenceUpdated, value);
            }
        }

        /// <summary>
        /// True once the presences of the contacts have been received.
        /// </summary>
        public bool ContactPresencesInitialized
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                return mContactPresencesInitialized;
            }
        }

        /// <summary>
        /// The presence last heard for the address, as the engine's flags; None when none was.
        /// </summary>
        public Client.contacts.PresenceData.StatusEnum PresenceOf(string address)
        {
            return Module1.KnownContactPresence(address);
        }

        /// <summary>
        /// The note published with the presence while the user is idle.
        /// </summary>
        public string GetIdleAsString()
        {
            return Module1.GetIdlePresenceNote();
        }

        /// <summary>
        /// The note published with a standard presence status.
        /// </summary>
        public string GetStatusAsString(PresenceInfo.StatusEnum status)
        {
            return Module1.GetPresenceStatusNote((int)status);
        }

        /// <summary>
        /// The flag is recorded before the event, so handlers reading ContactPresencesInitialized
        /// see the new value.
        /// </summary>
        private void onPresenceInitialized([MarshalAs(UnmanagedType.U1)] bool initialized)
        {
            mContactPresencesInitialized = initialized;
            NotifyPropertyChanged("ContactPresencesInitialized");
            PresenceInitializedDelegate handler = mPresenceInitialized;
            if (handler != null)
            {
                handler(initialized);
            }
        }

        private void onPresenceUpdated(string address, Account.AccountProtocolEnum protocol, PresenceInfo.StatusEnum status, string message, [MarshalAs(UnmanagedType.U1)] bool forceUpdate)
        {
            PresenceUpdatedDelegate handler = mPresenceUpdated;
            if (handler != null)
            {
                handler(address, protocol, status, message, forceUpdate);
            }
        }
    }
}
