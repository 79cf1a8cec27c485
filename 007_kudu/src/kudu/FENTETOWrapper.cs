/*
 * Wraps native engine services in managed classes and turns their native notifications into .NET
 * events and property-change notices. Most wrappers with a constructor build their native object
 * through Module1.CreateService and keep it in a holder. The event-bearing ones then register one
 * managed delegate per notification with Module1.ListenService, keeping both the delegate and the
 * adapter pointer it returns in fields. Native calls land in the private On… handlers, which
 * convert arguments (strings through ReadNativeString, transfers into FileTransferRequest) and
 * raise events. Dispose(bool) tears down in a fixed order: adapters go to FinalizeHelper first,
 * then the base class, native holder and helper are disposed. The finalizer path hands over only
 * the adapters.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using System.Security;
using System.Windows;

namespace kudu
{
    public partial class AccountService : PropertyImplementation
    {
        internal delegate void NewVoiceMailCountChangedCallback();
        /// <summary>
        /// This public backing field is what the AccountStatusChanged accessors combine into and
        /// remove from, so code that can reach it can also assign or call it directly.
        /// </summary>
        public AccountStatusChangedDelegate _AccountStatusChanged;
        public AccountChangedDelegate _AccountChanged;
        /// <summary>
        /// Each callback delegate sits in a field beside the adapter pointer ListenService returned
        /// for it, so the delegate stays reachable for as long as this service object does.
        /// </summary>
        private AccountService.NewVoiceMailCountChangedCallback newVoiceMailCountChangedCallback;
        /// <summary>
        /// Status callbacks get the native account pointer and its new status; the plain account
        /// callbacks below get only the pointer.
        /// </summary>
        internal unsafe delegate void AccountStatusCallback(blq* p0, byw.d p1);
        private unsafe cn7* newVoiceMailCountChangedAdapter;
        private AccountService.DNDActiveChangedCallback dndActiveChangedCallback;
        internal unsafe delegate void AccountCallback(blq* p0);
        private unsafe e1p* dndActiveChangedAdapter;
        /// <summary>
        /// The two account callbacks are separate delegate instances of one type, each with its own
        /// asm adapter, and both route to OnAccountReported.
        /// </summary>
        private AccountService.AccountCallback accountCallbackA;
        private AccountService.AccountCallback accountCallbackB;
        private unsafe asm* accountAdapterA;
        private unsafe asm* accountAdapterB;
        private AccountService.AccountStatusCallback accountStatusCallback;
        private unsafe eyo* accountStatusAdapter;
        internal delegate void AccountsCollectionChangedCallback();
        private AccountService.AccountsCollectionChangedCallback accountsCollectionChangedCallback;
        private unsafe bk8* accountsCollectionChangedAdapter;
        /// <summary>
        /// Takes every adapter pointer in FirstPhaseDestruct and, on the disposing path, is itself
        /// disposed after the native holder.
        /// </summary>
        private readonly FinalizeHelper finalizeHelper;
        internal delegate void DNDActiveChangedCallback();
        /// <summary>
        /// The native service object that every adapter in the constructor listens on.
        /// </summary>
        private readonly AccountServiceNativeHolder nativeAccounts;
        /// <summary>
        /// Backing lists for the Accounts and AccountsWithNewVoiceMails views; nothing in this
        /// class assigns them.
        /// </summary>
        private ObservableCollection<Account> accounts;
        private ObservableCollection<Account> accountsWithNewVoiceMails;

        /// <summary>
        /// The account lists are made by Init, once the phone has started.
        /// </summary>
        internal unsafe AccountService()
        {
            // The helper is made before any adapter exists, so FirstPhaseDestruct always has
            // somewhere to hand adapters.
            finalizeHelper = new FinalizeHelper();
            // The native service has to exist before the ListenService calls below, since each of
            // them reads nativeAccounts.Native.
            nativeAccounts = NativeObjectHolder.Hold<AccountServiceNativeHolder>(Module1.CreateService());
            newVoiceMailCountChangedCallback = new NewVoiceMailCountChangedCallback(OnNewVoiceMailCountChanged);
            // Each ListenService call pairs the native service with one delegate and returns the
            // adapter pointer that FirstPhaseDestruct later hands back.
            newVoiceMailCountChangedAdapter = Module1.ListenService<cn7>(nativeAccounts.Native, newVoiceMailCountChangedCallback);
            dndActiveChangedCallback = new DNDActiveChangedCallback(OnDNDActiveChanged);
            dndActiveChangedAdapter = Module1.ListenService<e1p>(nativeAccounts.Native, dndActiveChangedCallback);
            accountCallbackA = new AccountCallback(OnAccountReported);
            // The first account adapter; the second below is registered the same way with its own
            // delegate instance.
            accountAdapterA = Module1.ListenService<asm>(nativeAccounts.Native, accountCallbackA);
            accountCallbackB = new AccountCallback(OnAccountReported);
            accountAdapterB = Module1.ListenService<asm>(nativeAccounts.Native, accountCallbackB);
            accountStatusCallback = new AccountStatusCallback(OnAccountStatusChanged);
            accountStatusAdapter = Module1.ListenService<eyo>(nativeAccounts.Native, accountStatusCallback);
            accountsCollectionChangedCallback = new AccountsCollectionChangedCallback(OnAccountsCollectionChanged);
            accountsCollectionChangedAdapter = Module1.ListenService<bk8>(nativeAccounts.Native, accountsCollectionChangedCallback);
        }

        /// <summary>
        /// The engine added or dropped an account: the lists built from the account set are
        /// announced again.
        /// </summary>
        private unsafe void OnAccountReported(blq* account)
        {
            // The account pointer is not read: a report from either account adapter leads to the
            // same six property notices and AccountChanged.
            OnAccountsCollectionChanged();
        }

        private void SecondPhaseDestruct()
        {
            // On the disposing path the adapters are handed over exactly as on the finalizer path;
            // nothing extra happens here.
            FirstPhaseDestruct();
        }

        private unsafe void FirstPhaseDestruct()
        {
            // Adapters are handed over in the order the constructor registered them, each field
            // cleared right after so this object keeps no pointer it no longer owns.
            finalizeHelper.PostFinalize336(newVoiceMailCountChangedAdapter);
            newVoiceMailCountChangedAdapter = null;
            finalizeHelper.PostFinalize337(dndActiveChangedAdapter);
            dndActiveChangedAdapter = null;
            // Both account adapters share type asm and go to the same PostFinalize338.
            finalizeHelper.PostFinalize338(accountAdapterA);
            accountAdapterA = null;
            finalizeHelper.PostFinalize338(accountAdapterB);
            accountAdapterB = null;
            finalizeHelper.PostFinalize339(accountStatusAdapter);
            accountStatusAdapter = null;
            finalizeHelper.PostFinalize340(accountsCollectionChangedAdapter);
            accountsCollectionChangedAdapter = null;
        }

        public event AccountStatusChangedDelegate AccountStatusChanged
        {
            // Unlike the other services' events, these accessors carry no Synchronized attribute,
            // so concurrent add and remove calls are not serialized here.
            add { _AccountStatusChanged = (AccountStatusChangedDelegate)Delegate.Combine(_AccountStatusChanged, value); }
            remove { _AccountStatusChanged = (AccountStatusChangedDelegate)Delegate.Remove(_AccountStatusChanged, value); }
        }
        public event AccountChangedDelegate AccountChanged
        {
            add { _AccountChanged = (AccountChangedDelegate)Delegate.Combine(_AccountChanged, value); }
            remove { _AccountChanged = (AccountChangedDelegate)Delegate.Remove(_AccountChanged, value); }
        }

        /// <summary>
        /// Each read builds a new read-only view over the live list, so later changes to accounts
        /// show through it. ReadOnlyObservableCollection throws ArgumentNullException on a null
        /// list, so this must not be read before the list is made.
        /// </summary>
        public ReadOnlyObservableCollection<Account> Accounts
        {
            get
            {
                return new ReadOnlyObservableCollection<Account>(accounts);
            }
        }

        /// <summary>
        /// Same pattern as Accounts: a fresh read-only view per read over
        /// accountsWithNewVoiceMails, which must already be set.
        /// </summary>
        public ReadOnlyObservableCollection<Account> AccountsWithNewVoiceMails
        {
            get
            {
                return new ReadOnlyObservableCollection<Account>(accountsWithNewVoiceMails);
            }
        }
        /// <summary>
        /// UpdateAccountsWithNewVoiceMails() runs before the notification, so whatever it updates is already in place when
        /// listeners read NewVoiceMailCount again.
        /// </summary>
        private void OnNewVoiceMailCountChanged()
        {
            UpdateAccountsWithNewVoiceMails();
            NotifyPropertyChanged("NewVoiceMailCount");
        }
        private void OnDNDActiveChanged()
        {
            // No state is cached here; listeners re-read DNDActive when the notice arrives.
            NotifyPropertyChanged("DNDActive");
        }
        private unsafe void OnAccountStatusChanged(blq* account, byw.d status)
        {
            // The status argument is not read, and AccountStatusChanged is not raised here; only
            // the account pointer is passed to Module1.b.
            Module1.b(account);
        }
        private void OnAccountsCollectionChanged()
        {
            // These names are plain strings: renaming any of the six properties needs the matching
            // string changed here, or listeners keyed on that name stop refreshing.
            NotifyPropertyChanged("AccountsForCall");
            NotifyPropertyChanged("AccountsForIM");
            NotifyPropertyChanged("AccountsForSMS");
            NotifyPropertyChanged("AccountsForWorkgroup");
            NotifyPropertyChanged("DefaultCallAccount");
            NotifyPropertyChanged("DefaultWorkgroupAccount");
            // AccountChanged fires only after all six property notices, and only when at least one
            // handler is attached.
            if (_AccountChanged != null)
            {
                _AccountChanged();
            }
        }

        /// <summary>
        /// The attribute lets this method's exception handling see corrupted-state exceptions,
        /// which on .NET Framework otherwise bypass managed handlers.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            // Disposing order: adapters, then base.Dispose(true), then the native holder, then the
            // helper. Each later step sits in a finally, so one throwing does not stop those after
            // it.
            if (disposing)
            {
                try
                {
                    SecondPhaseDestruct();
                }
                finally
                {
                    try
                    {
                        base.Dispose(true);
                    }
                    finally
                    {
                        try
                        {
                            ((IDisposable)nativeAccounts).Dispose();
                        }
                        finally
                        {
                            ((IDisposable)finalizeHelper).Dispose();
                        }
                    }
                }
            }
            else
            {
                try
                {
                    // The finalizer path touches only the adapter pointers and the base class. The
                    // holder and helper are managed objects that may already have been finalized.
                    FirstPhaseDestruct();
                }
                finally
                {
                    base.Dispose(false);
                }
            }
        }
    }

    public partial class AutoUpdateService : IDisposable
    {
        /// <summary>
        /// The public update events carry only the display version string; the native update list
        /// is not passed on.
        /// </summary>
        public delegate void UpdatesAvailableToDownloadDelegate(string displayVersion);
        private UpdatesAvailableToDownloadDelegate _UpdatesAvailableToDownload;
        public delegate void MandatoryUpdatesAvailableToDownloadDelegate(string displayVersion);
        private MandatoryUpdatesAvailableToDownloadDelegate _MandatoryUpdatesAvailableToDownload;
        public delegate void DownloadingUpdatesDelegate();
        private DownloadingUpdatesDelegate _DownloadingUpdates;
        public delegate void MandatoryUpdatesDownloadedDelegate(string displayVersion);
        private MandatoryUpdatesDownloadedDelegate _MandatoryUpdatesDownloaded;
        public delegate void UpdatesDownloadedDelegate(string displayVersion);
        private UpdatesDownloadedDelegate _UpdatesDownloaded;
        public delegate void UpdatesDownloadFailedDelegate();
        private UpdatesDownloadFailedDelegate _UpdatesDownloadFailed;
        public delegate void NoUpdatesDelegate();
        private NoUpdatesDelegate _NoUpdates;
        private readonly AutoUpdateServiceNativeHolder nativeService;
        /// <summary>
        /// Native callbacks for offers and downloads take the version string pointer and the update
        /// list pointer.
        /// </summary>
        internal unsafe delegate void MandatoryUpdatesAvailableToDownloadCallback(cza* p0, btz.a* p1);
        private AutoUpdateService.UpdatesAvailableToDownloadCallback updatesAvailableToDownloadCallback;
        private unsafe u8* updatesAvailableToDownloadAdapter;
        internal delegate void UpdatesDownloadFailedCallback();
        private AutoUpdateService.MandatoryUpdatesAvailableToDownloadCallback mandatoryUpdatesAvailableToDownloadCallback;
        private unsafe bg8* mandatoryUpdatesAvailableToDownloadAdapter;
        internal delegate void DownloadingUpdatesCallback();
        private AutoUpdateService.DownloadingUpdatesCallback downloadingUpdatesCallback;
        private unsafe dps* downloadingUpdatesAdapter;
        internal unsafe delegate void UpdatesAvailableToDownloadCallback(cza* p0, btz.a* p1);
        private AutoUpdateService.UpdatesDownloadFailedCallback updatesDownloadFailedCallback;
        private unsafe aq3* updatesDownloadFailedAdapter;
        internal delegate void NoUpdatesCallback();
        private AutoUpdateService.NoUpdatesCallback noUpdatesCallback;
        private unsafe a4p* noUpdatesAdapter;
        internal unsafe delegate void MandatoryUpdatesDownloadedCallback(cza* p0, btz.a* p1);
        private AutoUpdateService.MandatoryUpdatesDownloadedCallback mandatoryUpdatesDownloadedCallback;
        private unsafe bje* mandatoryUpdatesDownloadedAdapter;
        internal unsafe delegate void UpdatesDownloadedCallback(cza* p0, btz.a* p1);
        private AutoUpdateService.UpdatesDownloadedCallback updatesDownloadedCallback;
        private unsafe dfn* updatesDownloadedAdapter;
        /// <summary>
        /// Receives all seven adapters in FirstPhaseDestruct.
        /// </summary>
        private readonly FinalizeHelper finalizeHelper;

        /// <summary>
        /// Makes the native service and hands it the seven callbacks: updates on offer (optional,
        /// mandatory), downloading, download failed, none, and updates downloaded (mandatory,
        /// optional).
        /// </summary>
        internal unsafe AutoUpdateService()
        {
            finalizeHelper = new FinalizeHelper();
            // Created before the seven ListenService calls, which all read nativeService.Native.
            nativeService = NativeObjectHolder.Hold<AutoUpdateServiceNativeHolder>(Module1.CreateService());
            // Seven callback and adapter pairs follow, one per notification; the order here is the
            // order FirstPhaseDestruct hands them back.
            updatesAvailableToDownloadCallback = new UpdatesAvailableToDownloadCallback(OnUpdatesAvailableToDownload);
            updatesAvailableToDownloadAdapter = Module1.ListenService<u8>(nativeService.Native, updatesAvailableToDownloadCallback);
            mandatoryUpdatesAvailableToDownloadCallback = new MandatoryUpdatesAvailableToDownloadCallback(OnMandatoryUpdatesAvailableToDownload);
            mandatoryUpdatesAvailableToDownloadAdapter = Module1.ListenService<bg8>(nativeService.Native, mandatoryUpdatesAvailableToDownloadCallback);
            downloadingUpdatesCallback = new DownloadingUpdatesCallback(OnDownloadingUpdates);
            downloadingUpdatesAdapter = Module1.ListenService<dps>(nativeService.Native, downloadingUpdatesCallback);
            updatesDownloadFailedCallback = new UpdatesDownloadFailedCallback(OnUpdatesDownloadFailed);
            updatesDownloadFailedAdapter = Module1.ListenService<aq3>(nativeService.Native, updatesDownloadFailedCallback);
            noUpdatesCallback = new NoUpdatesCallback(OnNoUpdates);
            noUpdatesAdapter = Module1.ListenService<a4p>(nativeService.Native, noUpdatesCallback);
            mandatoryUpdatesDownloadedCallback = new MandatoryUpdatesDownloadedCallback(OnMandatoryUpdatesDownloaded);
            mandatoryUpdatesDownloadedAdapter = Module1.ListenService<bje>(nativeService.Native, mandatoryUpdatesDownloadedCallback);
            updatesDownloadedCallback = new UpdatesDownloadedCallback(OnUpdatesDownloaded);
            updatesDownloadedAdapter = Module1.ListenService<dfn>(nativeService.Native, updatesDownloadedCallback);
        }

        private void SecondPhaseDestruct()
        {
            FirstPhaseDestruct();
        }
        private unsafe void FirstPhaseDestruct()
        {
            // Adapters are handed back in constructor order, each to its own PostFinalize method,
            // and each field is cleared afterwards.
            finalizeHelper.PostFinalize341(updatesAvailableToDownloadAdapter);
            updatesAvailableToDownloadAdapter = null;
            finalizeHelper.PostFinalize342(mandatoryUpdatesAvailableToDownloadAdapter);
            mandatoryUpdatesAvailableToDownloadAdapter = null;
            finalizeHelper.PostFinalize343(downloadingUpdatesAdapter);
            downloadingUpdatesAdapter = null;
            finalizeHelper.PostFinalize344(updatesDownloadFailedAdapter);
            updatesDownloadFailedAdapter = null;
            finalizeHelper.PostFinalize345(noUpdatesAdapter);
            noUpdatesAdapter = null;
            finalizeHelper.PostFinalize346(mandatoryUpdatesDownloadedAdapter);
            mandatoryUpdatesDownloadedAdapter = null;
            finalizeHelper.PostFinalize347(updatesDownloadedAdapter);
            updatesDownloadedAdapter = null;
        }

        public event UpdatesAvailableToDownloadDelegate UpdatesAvailableToDownload
        {
            // Synchronized on an instance accessor locks on this object, so two threads adding or
            // removing handlers at once cannot lose one another's change.
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { _UpdatesAvailableToDownload = (UpdatesAvailableToDownloadDelegate)Delegate.Combine(_UpdatesAvailableToDownload, value); }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { _UpdatesAvailableToDownload = (UpdatesAvailableToDownloadDelegate)Delegate.Remove(_UpdatesAvailableToDownload, value); }
        }

        [SpecialName]
        protected void raise_UpdatesAvailableToDownload(string value0)
        {
            // The handler is copied to a local first, so a remove on another thread between the
            // null check and the call cannot leave it null mid-call.
            UpdatesAvailableToDownloadDelegate handler = _UpdatesAvailableToDownload;
            if (handler != null) { handler(value0); }
        }

        public event MandatoryUpdatesAvailableToDownloadDelegate MandatoryUpdatesAvailableToDownload
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { _MandatoryUpdatesAvailableToDownload = (MandatoryUpdatesAvailableToDownloadDelegate)Delegate.Combine(_MandatoryUpdatesAvailableToDownload, value); }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { _MandatoryUpdatesAvailableToDownload = (MandatoryUpdatesAvailableToDownloadDelegate)Delegate.Remove(_MandatoryUpdatesAvailableToDownload, value); }
        }

        [SpecialName]
        protected void raise_MandatoryUpdatesAvailableToDownload(string value0)
        {
            MandatoryUpdatesAvailableToDownloadDelegate handler = _MandatoryUpdatesAvailableToDownload;
            if (handler != null) { handler(value0); }
        }

        public event DownloadingUpdatesDelegate DownloadingUpdates
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { _DownloadingUpdates = (DownloadingUpdatesDelegate)Delegate.Combine(_DownloadingUpdates, value); }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { _DownloadingUpdates = (DownloadingUpdatesDelegate)Delegate.Remove(_DownloadingUpdates, value); }
        }

        [SpecialName]
        protected void raise_DownloadingUpdates()
        {
            DownloadingUpdatesDelegate handler = _DownloadingUpdates;
            if (handler != null) { handler(); }
        }

        public event MandatoryUpdatesDownloadedDelegate MandatoryUpdatesDownloaded
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { _MandatoryUpdatesDownloaded = (MandatoryUpdatesDownloadedDelegate)Delegate.Combine(_MandatoryUpdatesDownloaded, value); }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { _MandatoryUpdatesDownloaded = (MandatoryUpdatesDownloadedDelegate)Delegate.Remove(_MandatoryUpdatesDownloaded, value); }
        }

        [SpecialName]
        protected void raise_MandatoryUpdatesDownloaded(string value0)
        {
            MandatoryUpdatesDownloadedDelegate handler = _MandatoryUpdatesDownloaded;
            if (handler != null) { handler(value0); }
        }

        public event UpdatesDownloadedDelegate UpdatesDownloaded
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { _UpdatesDownloaded = (UpdatesDownloadedDelegate)Delegate.Combine(_UpdatesDownloaded, value); }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { _UpdatesDownloaded = (UpdatesDownloadedDelegate)Delegate.Remove(_UpdatesDownloaded, value); }
        }

        [SpecialName]
        protected void raise_UpdatesDownloaded(string value0)
        {
            UpdatesDownloadedDelegate handler = _UpdatesDownloaded;
            if (handler != null) { handler(value0); }
        }

        public event UpdatesDownloadFailedDelegate UpdatesDownloadFailed
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { _UpdatesDownloadFailed = (UpdatesDownloadFailedDelegate)Delegate.Combine(_UpdatesDownloadFailed, value); }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { _UpdatesDownloadFailed = (UpdatesDownloadFailedDelegate)Delegate.Remove(_UpdatesDownloadFailed, value); }
        }

        [SpecialName]
        protected void raise_UpdatesDownloadFailed()
        {
            UpdatesDownloadFailedDelegate handler = _UpdatesDownloadFailed;
            if (handler != null) { handler(); }
        }

        public event NoUpdatesDelegate NoUpdates
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { _NoUpdates = (NoUpdatesDelegate)Delegate.Combine(_NoUpdates, value); }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { _NoUpdates = (NoUpdatesDelegate)Delegate.Remove(_NoUpdates, value); }
        }

        [SpecialName]
        protected void raise_NoUpdates()
        {
            NoUpdatesDelegate handler = _NoUpdates;
            if (handler != null) { handler(); }
        }

        /// <summary>
        /// The engine names the version offered or downloaded; the list of updates it passes with
        /// it is not read.
        /// </summary>
        private unsafe void OnUpdatesAvailableToDownload(cza* displayVersion, btz.a* updates)
        {
            raise_UpdatesAvailableToDownload(Module1.ReadNativeString((NativeString*)displayVersion));
        }

        private unsafe void OnMandatoryUpdatesAvailableToDownload(cza* displayVersion, btz.a* updates)
        {
            // A mandatory offer goes to its own event, so listeners for optional offers never see
            // it; the version is converted the same way.
            raise_MandatoryUpdatesAvailableToDownload(Module1.ReadNativeString((NativeString*)displayVersion));
        }

        private unsafe void OnMandatoryUpdatesDownloaded(cza* displayVersion, btz.a* updates)
        {
            // Mandatory downloads get their own event too, so a mandatory download does not raise
            // UpdatesDownloaded.
            raise_MandatoryUpdatesDownloaded(Module1.ReadNativeString((NativeString*)displayVersion));
        }

        private unsafe void OnUpdatesDownloaded(cza* displayVersion, btz.a* updates)
        {
            raise_UpdatesDownloaded(Module1.ReadNativeString((NativeString*)displayVersion));
        }

        private void OnDownloadingUpdates()
        {
            // Handlers without arguments pass straight through to their events.
            raise_DownloadingUpdates();
        }

        private void OnUpdatesDownloadFailed()
        {
            raise_UpdatesDownloadFailed();
        }

        private void OnNoUpdates()
        {
            raise_NoUpdates();
        }

        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            // Disposing order here: adapters, then the helper, then the native service. That is
            // the reverse of the helper and holder order in AccountService and
            // FileTransferService.
            if (disposing)
            {
                try
                {
                    SecondPhaseDestruct();
                }
                finally
                {
                    try
                    {
                        ((IDisposable)finalizeHelper).Dispose();
                    }
                    finally
                    {
                        ((IDisposable)nativeService).Dispose();
                    }
                }
            }
            else
            {
                // There is no base class to call, so the finalizer path only hands over the
                // adapters.
                FirstPhaseDestruct();
            }
        }

        public void Dispose()
        {
            // Runs the full teardown first; SuppressFinalize then tells the runtime not to
            // finalize this object, so the disposing false path does not run for it later.
            Dispose(true);
            GC.SuppressFinalize(this);
        }
    }

    /// <summary>
    /// A plain recipient record. AddressType is typed as System.Enum, so any enum value fits;
    /// ToNativeAddressType decides what the engine gets.
    /// </summary>
    public class BroadcastRecipient
    {
        [SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
        public BroadcastRecipient() {}
        public string Address;
        public System.Enum AddressType;
        public string Display;
    }

    public class BroadcastMessenger : IDisposable
    {
        private readonly BroadcastMessengerNativeHolder nativeMessenger;

        private void SecondPhaseDestruct()
        {
            FirstPhaseDestruct();
        }

        /// <summary>
        /// Empty because the messenger registers no adapters.
        /// </summary>
        private void FirstPhaseDestruct()
        {
        }
        [SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
        private cay ToNativeAddressType(System.Enum addressType)
        {
            // Enum.Equals matches only a value of the same enum type and value, so a value of
            // another enum type with the same number falls through to 9. A null addressType throws
            // NullReferenceException at the first Equals.
            cay result;
            if (addressType.Equals(AddressTypeEnum.UriAddress))
            {
                // Example: UriAddress gives 0, MobileNumber gives 4 and EmailAddress gives 7. No
                // branch yields 6.
                result = (cay)0;
            }
            else
            {
                if (addressType.Equals(AddressTypeEnum.JidAddress))
                {
                    result = (cay)1;
                }
                else
                {
                    if (addressType.Equals(AddressTypeEnum.HomeNumber))
                    {
                        result = (cay)2;
                    }
                    else
                    {
                        if (addressType.Equals(AddressTypeEnum.BusinessNumber))
                        {
                            result = (cay)3;
                        }
                        else
                        {
                            if (addressType.Equals(AddressTypeEnum.MobileNumber))
                            {
                                result = (cay)4;
                            }
                            else
                            {
                                if (addressType.Equals(AddressTypeEnum.FaxNumber))
                                {
                                    result = (cay)5;
                                }
                                else
                                {
                                    if (addressType.Equals(AddressTypeEnum.EmailAddress))
                                    {
                                        result = (cay)7;
                                    }
                                    else
                                    {
                                        if (addressType.Equals(AddressTypeEnum.WebAddress))
                                        {
                                            result = (cay)8;
                                        }
                                        else
                                        {
                                            // Every value not named above, including any from
                                            // another enum type, ends here as 9.
                                            result = (cay)9;
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            return result;
        }

        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            // Disposing runs the empty first phase, then disposes the native holder in a finally
            // so it is released even if that phase throws.
            if (disposing)
            {
                try
                {
                    SecondPhaseDestruct();
                }
                finally
                {
                    ((IDisposable)nativeMessenger).Dispose();
                }
            }
            else
            {
                FirstPhaseDestruct();
            }
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
    }

    public partial class CallStatistics : PropertyImplementation
    {
        /// <summary>
        /// This is the only field torn down; the statistics class registers no adapters.
        /// </summary>
        private readonly CallStatisticsNativeHolder nativeStatistics;

        private void SecondPhaseDestruct()
        {
            FirstPhaseDestruct();
        }

        private void FirstPhaseDestruct()
        {
        }

        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            // Same shape as AccountService without adapters: phases, then base.Dispose(true), then
            // the native holder, each step guarded by the one before it.
            if (disposing)
            {
                try
                {
                    SecondPhaseDestruct();
                }
                finally
                {
                    try
                    {
                        base.Dispose(true);
                    }
                    finally
                    {
                        ((IDisposable)nativeStatistics).Dispose();
                    }
                }
            }
            else
            {
                try
                {
                    FirstPhaseDestruct();
                }
                finally
                {
                    base.Dispose(false);
                }
            }
        }
    }

    public class ChatInvitation : IDisposable
    {
        private readonly ChatInvitationNativeHolder nativeInvitation;

        internal ChatInvitation()
        {
            // Unlike the other wrappers, the holder here is made with new rather than through Hold
            // and CreateService.
            nativeInvitation = new ChatInvitationNativeHolder();
        }

        private void SecondPhaseDestruct()
        {
            FirstPhaseDestruct();
        }

        private void FirstPhaseDestruct()
        {
        }

        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                try
                {
                    SecondPhaseDestruct();
                }
                finally
                {
                    ((IDisposable)nativeInvitation).Dispose();
                }
            }
            else
            {
                FirstPhaseDestruct();
            }
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
    }

    public partial class ChatParticipant : IEquatable<ChatParticipant>, IDisposable
    {
        private readonly ChatParticipantNativeHolder nativeParticipant;

        /// <summary>
        /// A participant of a group chat, as the engine tells of one; each stands for an object
        /// of its own.
        /// </summary>
        internal unsafe ChatParticipant()
        {
            // The participant's native object is made through CreateService and held, with no
            // callbacks registered.
            nativeParticipant = NativeObjectHolder.Hold<ChatParticipantNativeHolder>(Module1.CreateService());
        }

        private void SecondPhaseDestruct()
        {
            FirstPhaseDestruct();
        }

        private void FirstPhaseDestruct()
        {
        }

        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            // Disposing releases the held native object after the empty first phase; the finalizer
            // path does nothing further.
            if (disposing)
            {
                try
                {
                    SecondPhaseDestruct();
                }
                finally
                {
                    ((IDisposable)nativeParticipant).Dispose();
                }
            }
            else
            {
                FirstPhaseDestruct();
            }
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
    }

    public class ServiceAvailability : PropertyImplementation
    {
        /// <summary>
        /// Values run from 0 for Unknown to 5 for DeskphoneRelated in declared order, so inserting
        /// a member shifts every later number.
        /// </summary>
        public enum ReasonEnum
        {
            Unknown,
            StartingUp,
            ResourceRelated,
            AccountNotReady,
            NetworkProblem,
            DeskphoneRelated,
        }
        public delegate void AvailabilityChangedDelegate();
        private AvailabilityChangedDelegate _AvailabilityChanged;
        internal delegate void AvailabilityCallback();
        private ServiceAvailability.AvailabilityCallback availabilityCallback;
        /// <summary>
        /// The single adapter, handed over through PostFinalize370.
        /// </summary>
        private unsafe hj* availabilityAdapter;
        private readonly FinalizeHelper finalizeHelper;
        private readonly ServiceAvailabilityNativeHolder nativeAvailability;

        private void SecondPhaseDestruct()
        {
            FirstPhaseDestruct();
        }

        private unsafe void FirstPhaseDestruct()
        {
            finalizeHelper.PostFinalize370(availabilityAdapter);
            availabilityAdapter = null;
        }

        public event AvailabilityChangedDelegate AvailabilityChanged
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { _AvailabilityChanged = (AvailabilityChangedDelegate)Delegate.Combine(_AvailabilityChanged, value); }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { _AvailabilityChanged = (AvailabilityChangedDelegate)Delegate.Remove(_AvailabilityChanged, value); }
        }

        [SpecialName]
        protected void raise_AvailabilityChanged()
        {
            AvailabilityChangedDelegate handler = _AvailabilityChanged;
            if (handler != null) { handler(); }
        }

        /// <summary>
        /// The event fires before the IsAvailable notice, so event handlers run before property
        /// listeners refresh.
        /// </summary>
        private void ActAvailabilityChanged()
        {
            raise_AvailabilityChanged();
            NotifyPropertyChanged("IsAvailable");
        }

        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            // Disposing order: adapter, base.Dispose(true), native holder, helper, each in the
            // finally of the step before.
            if (disposing)
            {
                try
                {
                    SecondPhaseDestruct();
                }
                finally
                {
                    try
                    {
                        base.Dispose(true);
                    }
                    finally
                    {
                        try
                        {
                            ((IDisposable)nativeAvailability).Dispose();
                        }
                        finally
                        {
                            ((IDisposable)finalizeHelper).Dispose();
                        }
                    }
                }
            }
            else
            {
                try
                {
                    FirstPhaseDestruct();
                }
                finally
                {
                    base.Dispose(false);
                }
            }
        }
    }

    /// <summary>
    /// An argument carrier whose values are fixed at construction and exposed only through getters.
    /// </summary>
    public class FileTransferCommandArg
    {
        private string targetAddress;
        private string instanceAddress;
        private string displayName;
        private Collection<string> files;

		[SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
        public FileTransferCommandArg(string targetAddress, string instanceAddress, string displayName, Collection<string> files) { this.targetAddress = targetAddress; this.instanceAddress = instanceAddress; this.displayName = displayName; this.files = files; }

		public string TargetAddress { [SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]get { string result = targetAddress; return result; } }

		public string InstanceAddress { [SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]get { string result = instanceAddress; return result; } }

        public string DisplayName { [SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]get { string result = displayName; return result; } }

		/// <summary>
		/// Returns the same collection the constructor got, so changes made through either
		/// reference show in both.
		/// </summary>
		public Collection<string> Files { [SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")] get { Collection<string> result = files; return result; } }
	}

    public partial class FileTransferService : IDisposable
    {
        private FileTransferDelegate _IncomingFileTransfer;
        private FileTransferDelegate _OutgoingFileTransfer;
        /// <summary>
        /// Both native transfer callbacks take one transfer pointer; the direction comes from which
        /// adapter calls.
        /// </summary>
        internal unsafe delegate void IncomingTransferCallback(e52* p0);
        private FileTransferService.IncomingTransferCallback incomingTransferCallback;
        private unsafe ap4* incomingTransferAdapter;
        internal unsafe delegate void OutgoingTransferCallback(e52* p0);
        private FileTransferService.OutgoingTransferCallback outgoingTransferCallback;
        private unsafe axo* outgoingTransferAdapter;
        private readonly FinalizeHelper finalizeHelper;
        private readonly FileTransferServiceNativeHolder nativeService;

        /// <summary>
        /// Makes the native file transfer service and hands it the service's callbacks: offered
        /// transfers come through the first, those the user starts through the second.
        /// </summary>
        internal unsafe FileTransferService()
        {
            finalizeHelper = new FinalizeHelper();
            nativeService = NativeObjectHolder.Hold<FileTransferServiceNativeHolder>(Module1.CreateService());
            // Each lambda fixes the direction flag, so a single OnTransfer serves both adapters.
            incomingTransferCallback = new IncomingTransferCallback(transfer => OnTransfer(transfer, true));
            incomingTransferAdapter = Module1.ListenService<ap4>(nativeService.Native, incomingTransferCallback);
            outgoingTransferCallback = new OutgoingTransferCallback(transfer => OnTransfer(transfer, false));
            outgoingTransferAdapter = Module1.ListenService<axo>(nativeService.Native, outgoingTransferCallback);
        }

        /// <summary>
        /// Builds a FileTransferRequest from the native transfer and hands it to listeners of the
        /// matching direction.
        /// </summary>
        private unsafe void OnTransfer(e52* native, [MarshalAs(UnmanagedType.U1)] bool incoming)
        {
            string name;
            System.Collections.Generic.List<string> files;
            // FileTransferOf returns the transfer handle and fills the name and file list through
            // out parameters.
            int transfer = Module1.FileTransferOf(native, out name, out files);
            // Collection<string> built on an IList wraps that list rather than copying it, and
            // throws ArgumentNullException if files is null.
            FileTransferRequest request = new FileTransferRequest(transfer, name, new Collection<string>(files), incoming);
            // The order differs by direction. An incoming request is already Accepting when its
            // handlers run. An outgoing one is still in its initial state during its handlers and
            // moves to Negotiating only after they return.
            if (incoming)
            {
                request.SetState(FileTransferRequest.StateEnum.Accepting);
                raise_IncomingFileTransfer(request);
            }
            else
            {
                raise_OutgoingFileTransfer(request);
                request.SetState(FileTransferRequest.StateEnum.Negotiating);
            }
        }

        public event FileTransferDelegate IncomingFileTransfer
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { _IncomingFileTransfer = (FileTransferDelegate)Delegate.Combine(_IncomingFileTransfer, value); }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { _IncomingFileTransfer = (FileTransferDelegate)Delegate.Remove(_IncomingFileTransfer, value); }
        }

        [SpecialName]
        protected void raise_IncomingFileTransfer(FileTransferRequest value0)
        {
            FileTransferDelegate handler = _IncomingFileTransfer;
            if (handler != null) { handler(value0); }
        }

        public event FileTransferDelegate OutgoingFileTransfer
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { _OutgoingFileTransfer = (FileTransferDelegate)Delegate.Combine(_OutgoingFileTransfer, value); }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { _OutgoingFileTransfer = (FileTransferDelegate)Delegate.Remove(_OutgoingFileTransfer, value); }
        }

        [SpecialName]
        protected void raise_OutgoingFileTransfer(FileTransferRequest value0)
        {
            FileTransferDelegate handler = _OutgoingFileTransfer;
            if (handler != null) { handler(value0); }
        }

        /// <summary>
        /// Both transfer events use this delegate, one request per notification.
        /// </summary>
        public delegate void FileTransferDelegate(FileTransferRequest transferInfo);
        private void SecondPhaseDestruct()
        {
            FirstPhaseDestruct();
        }
        private unsafe void FirstPhaseDestruct()
        {
            // Incoming adapter first, then outgoing, matching the constructor; each field is
            // cleared after it is handed over.
            finalizeHelper.PostFinalize348(incomingTransferAdapter);
            incomingTransferAdapter = null;
            finalizeHelper.PostFinalize349(outgoingTransferAdapter);
            outgoingTransferAdapter = null;
        }

        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            // Disposing order: adapters, then the native service, then the helper; there is no
            // base class here.
            if (disposing)
            {
                try
                {
                    SecondPhaseDestruct();
                }
                finally
                {
                    try
                    {
                        ((IDisposable)nativeService).Dispose();
                    }
                    finally
                    {
                        ((IDisposable)finalizeHelper).Dispose();
                    }
                }
            }
            else
            {
                FirstPhaseDestruct();
            }
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
    }

    /// <summary>
    /// Carries an archive query kind and a text filter.
    /// </summary>
    public class ArchiveFilterCommandArg
    {
        public enum QueryType
        {
            /// <summary>
            /// All is first, so it is also the default value of the enum.
            /// </summary>
            All,

            Call,

            IM,

            ChatRoom,

            SMS
        }

        private QueryType queryType;
        private string contentSubstring;

        /// <summary>
        /// Initializes a new instance of the <see cref="ArchiveFilterCommandArg"/> class.
        /// </summary>
        /// <param name = "queryType">Type of the query.</param>
        /// <param name = "contentSubstring">The content substring.</param>
        [SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
        public ArchiveFilterCommandArg(QueryType queryType, string contentSubstring)
        {
            this.queryType = queryType;
            this.contentSubstring = contentSubstring;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ArchiveFilterCommandArg"/> class.
        /// Sets <see cref="QueryType"/> property value to .All.
        /// </summary>
        /// <param name = "contentSubstring">The content substring.</param>
        [SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
        public ArchiveFilterCommandArg(string contentSubstring)
        {
            // The one-argument form always queries All.
            this.queryType = QueryType.All;
            this.contentSubstring = contentSubstring;
        }
        /// <summary>
        /// Gets the type of the query.
        /// </summary>
        public QueryType Querytype
        {
            [SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
            get { QueryType result = queryType; return result; }
        }
        /// <summary>
        /// Gets the content substring.
        /// </summary>
        public string ContentSubstring
        {
            [SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
            get { string result = contentSubstring; return result; }
        }
    }

    public partial class ArchiveContact : PropertyImplementation, IEquatable<ArchiveContact>
    {
        private ArchiveItemAddedDelegate _ArchiveItemAdded;
        private ArchiveItemRemovedDelegate _ArchiveItemRemoved;
        internal delegate void ContactCallback();
        private ArchiveContact.ContactCallback contactCallback;
        internal unsafe delegate void ArchiveItemCallback(dsd* p0);
        /// <summary>
        /// Two item callbacks share one delegate type, each with its own doe adapter; both are
        /// handed back through PostFinalize373.
        /// </summary>
        private ArchiveContact.ArchiveItemCallback itemCallbackA;
        private ArchiveContact.ArchiveItemCallback itemCallbackB;
        /// <summary>
        /// The contact adapter is handed back last, after both item adapters.
        /// </summary>
        private unsafe ot* contactAdapter;
        private unsafe doe* itemAdapterA;
        private unsafe doe* itemAdapterB;
        private readonly FinalizeHelper finalizeHelper;
        private readonly ArchiveContactNativeHolder nativeContact;
        /// <summary>
        /// Backing list for the ArchiveItems view; nothing in this class assigns it.
        /// </summary>
        private ObservableCollection<ArchiveItem> archiveItems;

        public event ArchiveItemAddedDelegate ArchiveItemAdded
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { _ArchiveItemAdded = (ArchiveItemAddedDelegate)Delegate.Combine(_ArchiveItemAdded, value); }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { _ArchiveItemAdded = (ArchiveItemAddedDelegate)Delegate.Remove(_ArchiveItemAdded, value); }
        }

        [SpecialName]
        protected void raise_ArchiveItemAdded() { ArchiveItemAddedDelegate handler = null; handler = _ArchiveItemAdded; if (handler != null) { handler(); } }

        public event ArchiveItemRemovedDelegate ArchiveItemRemoved
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { _ArchiveItemRemoved = (ArchiveItemRemovedDelegate)Delegate.Combine(_ArchiveItemRemoved, value); }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { _ArchiveItemRemoved = (ArchiveItemRemovedDelegate)Delegate.Remove(_ArchiveItemRemoved, value); }
        }

        [SpecialName]
        protected void raise_ArchiveItemRemoved() { ArchiveItemRemovedDelegate handler = null; handler = _ArchiveItemRemoved; if (handler != null) { handler(); } }

        public ReadOnlyObservableCollection<ArchiveItem> ArchiveItems
        {
            // A fresh read-only view over the live list on each read; a null archiveItems makes
            // the constructor throw ArgumentNullException.
            get { ReadOnlyObservableCollection<ArchiveItem> itemsView = new ReadOnlyObservableCollection<ArchiveItem>(archiveItems); return itemsView; }
        }

        private void SecondPhaseDestruct()
        {
            FirstPhaseDestruct();
        }
        private unsafe void FirstPhaseDestruct()
        {
            // Both item adapters go through PostFinalize373 before the contact adapter, and each
            // field is cleared once handed over.
            finalizeHelper.PostFinalize373(itemAdapterA);
            itemAdapterA = null;
            finalizeHelper.PostFinalize373(itemAdapterB);
            itemAdapterB = null;
            finalizeHelper.PostFinalize374(contactAdapter);
            contactAdapter = null;
        }

        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            // Disposing order: adapters, base.Dispose(true), native holder, helper. The finalizer
            // path hands over only the adapters and then calls base.Dispose(false).
            if (disposing)
            {
                try
                {
                    SecondPhaseDestruct();
                }
                finally
                {
                    try
                    {
                        base.Dispose(true);
                    }
                    finally
                    {
                        try
                        {
                            ((IDisposable)nativeContact).Dispose();
                        }
                        finally
                        {
                            ((IDisposable)finalizeHelper).Dispose();
                        }
                    }
                }
            }
            else
            {
                try
                {
                    FirstPhaseDestruct();
                }
                finally
                {
                    base.Dispose(false);
                }
            }
        }
    }
}
