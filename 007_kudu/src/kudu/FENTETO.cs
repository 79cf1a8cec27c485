/*
 * Wraps native engine services for conversations, features, toasts, a provider, settings and video
 * as managed objects that turn native callbacks into .NET events and property-change
 * notifications. Each service builds or holds a native object, creates one managed delegate per
 * callback, stores it in a field so it stays reachable as long as the service does, and registers
 * it through Module1.ListenService, keeping the returned connection pointer. Teardown always
 * starts with ReleaseNative, which hands each connection or native pointer to its own
 * FinalizeHelper method and nulls the field. The disposing path then disposes the handle, helper
 * and base in a per-class order, while the finalizer path runs only ReleaseNative.
 */
using System;
using System.Runtime.InteropServices;
using System.Security.Permissions;
namespace kudu
{
    public partial class ConversationService : PropertyImplementation
    {
        public event NewConversationDelegate NewConversation;
        /// <summary>
        /// Only the conversation and the incoming flag reach handlers; sendMessageFirst and isShown
        /// are accepted but not forwarded.
        /// </summary>
        protected void raise_NewConversation(Conversation conversation, [MarshalAs(UnmanagedType.U1)] bool incoming, [MarshalAs(UnmanagedType.U1)] bool sendMessageFirst, [MarshalAs(UnmanagedType.U1)] bool isShown)
        {
            // Copying the event to a local first means a handler removed on another thread between
            // the null check and the call cannot make the invocation hit null; every raise_ method
            // in these classes uses the same pattern.
            var handler = NewConversation;
            if (handler != null)
                handler(conversation, incoming);
        }
        public event NewConferenceFocusConversationDelegate NewConferenceFocusConversation;
        /// <summary>
        /// Passes both arguments through unchanged; nothing in these classes calls it, so whatever
        /// calls it decides when a conference focus conversation is announced.
        /// </summary>
        protected void raise_NewConferenceFocusConversation(Conversation newConversationModel, [MarshalAs(UnmanagedType.U1)] bool isUserConversationRequest)
        {
            var handler = NewConferenceFocusConversation;
            if (handler != null)
                handler(newConversationModel, isUserConversationRequest);
        }
        public event RemovedConversationDelegate RemovedConversation;
        protected void raise_RemovedConversation(Conversation conversation)
        {
            var handler = RemovedConversation;
            if (handler != null)
                handler(conversation);
        }
        public event AllIncomingConversationsStatusChangedDelegate AllIncomingConversationsStatusChanged;
        protected void raise_AllIncomingConversationsStatusChanged()
        {
            var handler = AllIncomingConversationsStatusChanged;
            if (handler != null)
                handler();
        }
        public event kudu.NewConversationAllowedDelegate NewConversationAllowedUpdate;
        protected void raise_NewConversationAllowedUpdate([MarshalAs(UnmanagedType.U1)] bool newConversationAllowed)
        {
            var handler = NewConversationAllowedUpdate;
            if (handler != null)
                handler(newConversationAllowed);
        }
        public event kudu.IncomingReferDelegate IncomingRefer;
        protected void raise_IncomingRefer(string alertURI)
        {
            var handler = IncomingRefer;
            if (handler != null)
                handler(alertURI);
        }
        /// <summary>
        /// Parameterless callback shape used for the lines-in-use signal, which carries no value of
        /// its own.
        /// </summary>
        internal delegate void PropertyChangeDelegate();
        /// <summary>
        /// Held in a field so the delegate handed to ListenService is not collected while this
        /// service is alive.
        /// </summary>
        private PropertyChangeDelegate mLinesInUseChangeDelegate;
        private unsafe LinesInUseConnection* mLinesInUseConn;
        /// <summary>
        /// Disposing-path entry point; today it only releases the native connections, the same work
        /// the finalizer path does.
        /// </summary>
        private void Destroy()
        {
            ReleaseNative();
        }
        /// <summary>
        /// Releases the six listener connections in the order they were registered; each goes to a
        /// distinct FinalizeHelper method, and the field is nulled straight after so this object no
        /// longer holds the pointer once it has been handed off.
        /// </summary>
        private unsafe void ReleaseNative()
        {
            mFinalizeHelper.PostFinalize307(mLinesInUseConn);
            mLinesInUseConn = null;
            mFinalizeHelper.PostFinalize308(mNewConversationAllowedConn);
            mNewConversationAllowedConn = null;
            mFinalizeHelper.PostFinalize309(mConversationAddedConn);
            mConversationAddedConn = null;
            mFinalizeHelper.PostFinalize310(mConversationRemovedConn);
            mConversationRemovedConn = null;
            mFinalizeHelper.PostFinalize311(mAllIncomingConveStatusChangedConn);
            mAllIncomingConveStatusChangedConn = null;
            mFinalizeHelper.PostFinalize312(mIncomingReferConn);
            mIncomingReferConn = null;
        }
        /// <summary>
        /// The native signal carries no value, so bindings are told LinesInUse changed and must
        /// read the property again.
        /// </summary>
        private void onLinesInUseChange()
        {
            NotifyPropertyChanged("LinesInUse");
        }
        internal delegate void NewConversationAllowedDelegate([MarshalAs(UnmanagedType.U1)] bool A_0);
        private NewConversationAllowedDelegate mNewConversationAllowedDelegate;
        private unsafe NewConversationAllowedConnection* mNewConversationAllowedConn;
        /// <summary>
        /// Does two things for one native signal: bindings are told NewConversationAllowed changed,
        /// and event subscribers receive the new value directly.
        /// </summary>
        private void onNewConversationAllowed([MarshalAs(UnmanagedType.U1)] bool A_0)
        {
            NotifyPropertyChanged("NewConversationAllowed");
            raise_NewConversationAllowedUpdate(A_0);
        }
        /// <summary>
        /// Native conversation pointer plus four flags, matching the callback registered in the
        /// constructor for conversation additions.
        /// </summary>
        internal unsafe delegate void ConversationAddedDelegate(std.NativeConversation* A_0, [MarshalAs(UnmanagedType.U1)] bool A_1, [MarshalAs(UnmanagedType.U1)] bool A_2, [MarshalAs(UnmanagedType.U1)] bool A_3, [MarshalAs(UnmanagedType.U1)] bool A_4);
        private ConversationAddedDelegate mConversationAddedDelegate;
        /// <summary>
        /// Native conversation pointer plus one flag, used for the conversation removal callback.
        /// </summary>
        internal unsafe delegate void ConversationRemovedDelegate(std.NativeConversation* A_0, [MarshalAs(UnmanagedType.U1)] bool A_1);
        private ConversationRemovedDelegate mConversationRemovedDelegate;
        private unsafe ConversationAddedConnection* mConversationAddedConn;
        private unsafe ConversationRemovedConnection* mConversationRemovedConn;
        internal delegate void AllIncomingConvStatusChangedDelegate();
        private AllIncomingConvStatusChangedDelegate mAllIncomingConvStatusChangedDelegate;
        private unsafe AllIncomingConvStatusConnection* mAllIncomingConveStatusChangedConn;
        /// <summary>
        /// Pure pass-through: the native signal has no payload and no property is notified.
        /// </summary>
        private void onAllIncomingConversationsStatusChanged()
        {
            raise_AllIncomingConversationsStatusChanged();
        }
        internal unsafe delegate void IncomingReferDelegate(std.NativeString* A_0);
        private IncomingReferDelegate mIncomingReferDelegate;
        private unsafe IncomingReferConnection* mIncomingReferConn;
        /// <summary>
        /// The native string is converted to a managed string before the event is raised, so
        /// handlers never see the native pointer.
        /// </summary>
        private unsafe void onIncomingRefer(std.NativeString* A_0)
        {
            var referTarget = Module1.ReadNativeString(A_0);
            raise_IncomingRefer(referTarget);
            // Keeps this service reachable until the event has been raised, so it cannot be
            // finalized (and its connections released) while this callback is still running.
            GC.KeepAlive(this);
        }
        /// <summary>
        /// With disposing true, the connections go first, then the base class, then the native
        /// service handle, then the helper; each later step sits in a finally so it still runs if
        /// an earlier one throws. With disposing false, only the native connections and the base
        /// are touched, because the managed handle and helper may already have been finalized.
        /// </summary>
        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                try
                {
                    Destroy();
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
                            mNativePtr.Dispose();
                        }
                        finally
                        {
                            try
                            {
                                mFinalizeHelper.Dispose();
                            }
                            finally
                            {
                            }
                        }
                    }
                }
            }
            else
            {
                try
                {
                    ReleaseNative();
                }
                finally
                {
                    base.Dispose(false);
                }
            }
        }
        private readonly FinalizeHelper mFinalizeHelper;
        private readonly ConversationServiceHandle mNativePtr;
        /// <summary>
        /// Makes the native conversation service and its lists (so views can bind to them from
        /// the start) and connects its callbacks.
        /// </summary>
        internal unsafe ConversationService()
        {
            // Made first because ReleaseNative relies on it, so it must exist before any
            // connection is stored.
            mFinalizeHelper = new FinalizeHelper();
            // The native service is wrapped in a handle; its Native pointer is what every listener
            // below attaches to.
            mNativePtr = NativeObjectHolder.Hold<ConversationServiceHandle>(Module1.CreateService());
            Conversations();
            // The conference focus list and its read-only wrapper are made here, before any
            // listener is registered, so callbacks that arrive later find them in place.
            mConferenceFocusConversations = new System.Collections.ObjectModel.ObservableCollection<Conversation>();
            // The wrapper is a view over the same collection, so additions and removals on
            // mConferenceFocusConversations show through AllConferenceFocusConversations and raise
            // its change notifications.
            mReadOnlyConfFocusConvCollection = new System.Collections.ObjectModel.ReadOnlyObservableCollection<Conversation>(mConferenceFocusConversations);
            // The timer and conversation queues are filled in step, one entry each per pending
            // removal; onRemoveConversationTimerTick depends on that pairing.
            mTimerQueue = new System.Collections.Queue();
            mConversationToRemoveQueue = new System.Collections.Queue();
            // Every callback follows the same two steps: store the delegate in a field, then
            // register it and keep the returned connection so ReleaseNative can give it back.
            mLinesInUseChangeDelegate = new PropertyChangeDelegate(onLinesInUseChange);
            mLinesInUseConn = Module1.ListenService<LinesInUseConnection>(mNativePtr.Native, mLinesInUseChangeDelegate);
            mNewConversationAllowedDelegate = new NewConversationAllowedDelegate(onNewConversationAllowed);
            mNewConversationAllowedConn = Module1.ListenService<NewConversationAllowedConnection>(mNativePtr.Native, mNewConversationAllowedDelegate);
            mConversationAddedDelegate = new ConversationAddedDelegate(onConversationAdded);
            mConversationAddedConn = Module1.ListenService<ConversationAddedConnection>(mNativePtr.Native, mConversationAddedDelegate);
            mConversationRemovedDelegate = new ConversationRemovedDelegate(onConversationRemoved);
            mConversationRemovedConn = Module1.ListenService<ConversationRemovedConnection>(mNativePtr.Native, mConversationRemovedDelegate);
            mAllIncomingConvStatusChangedDelegate = new AllIncomingConvStatusChangedDelegate(onAllIncomingConversationsStatusChanged);
            mAllIncomingConveStatusChangedConn = Module1.ListenService<AllIncomingConvStatusConnection>(mNativePtr.Native, mAllIncomingConvStatusChangedDelegate);
            mIncomingReferDelegate = new IncomingReferDelegate(onIncomingRefer);
            mIncomingReferConn = Module1.ListenService<IncomingReferConnection>(mNativePtr.Native, mIncomingReferDelegate);
        }
        /// <summary>
        /// Writable collections stay private; outside code only sees the read-only wrappers below,
        /// so all changes to the lists go through this class.
        /// </summary>
        private System.Collections.ObjectModel.ObservableCollection<Conversation> mConversationCollection;
        private System.Collections.ObjectModel.ObservableCollection<Conversation> mHiddenConversationCollection;
        private System.Collections.ObjectModel.ObservableCollection<Conversation> mConferenceFocusConversations;
        private System.Collections.ObjectModel.ReadOnlyObservableCollection<Conversation> mReadOnlyConversationCollection;
        private System.Collections.ObjectModel.ReadOnlyObservableCollection<Conversation> mReadOnlyHiddenConversationCollection;
        private System.Collections.ObjectModel.ReadOnlyObservableCollection<Conversation> mReadOnlyConfFocusConvCollection;
        /// <summary>
        /// Callers can observe additions and removals through the collection-changed events but
        /// cannot change the list.
        /// </summary>
        public System.Collections.ObjectModel.ReadOnlyObservableCollection<Conversation> AllConversations
        {
            get
            {
                return mReadOnlyConversationCollection;
            }
        }
        public System.Collections.ObjectModel.ReadOnlyObservableCollection<Conversation> AllConferenceFocusConversations
        {
            get
            {
                return mReadOnlyConfFocusConvCollection;
            }
        }
        /// <summary>
        /// Convenience overload that passes false for the fourth argument of the five-argument
        /// version and forwards the rest unchanged.
        /// </summary>
        public CallableAddress CreateCallableAddress(string displayName, string address, kudu.AddressTypeEnum addressType, int contactId)
        {
            return CreateCallableAddress(displayName, address, addressType, false, contactId);
        }
        /// <summary>
        /// Takes the oldest queued conversation and the oldest queued timer, not the timer that
        /// ticked, so the queues must be filled in the same order. Example: A is queued with timer
        /// tA, then B with tB; the first tick from either timer removes A and stops tA, the next
        /// removes B and stops tB. On an empty queue Dequeue throws InvalidOperationException.
        /// </summary>
        private void onRemoveConversationTimerTick(object sender, EventArgs e)
        {
            Conversation conversation = (Conversation)mConversationToRemoveQueue.Dequeue();
            // The conversation is removed from the list before the event is raised, so
            // RemovedConversation handlers already see it gone from AllConversations.
            mConversationCollection.Remove(conversation);
            ((System.Windows.Threading.DispatcherTimer)mTimerQueue.Dequeue()).Stop();
            raise_RemovedConversation(conversation);
        }
        /// <summary>
        /// Non-generic queues; items are cast back to DispatcherTimer and Conversation when
        /// dequeued.
        /// </summary>
        System.Collections.Queue mTimerQueue;
        System.Collections.Queue mConversationToRemoveQueue;
    }
    public partial class FeaturesService : IDisposable
    {
        /// <summary>
        /// Parameterless: subscribers learn that features changed and must query again for the new
        /// state.
        /// </summary>
        public delegate void FeaturesChangedDelegate();
        public event FeaturesChangedDelegate FeaturesChanged;
        protected void raise_FeaturesChanged()
        {
            var handler = FeaturesChanged;
            if (handler != null)
                handler();
        }
        internal delegate void OnFeaturesChangedDelegate();
        private OnFeaturesChangedDelegate mOnFeaturesChangedDelegate;
        private unsafe FeaturesChangedConnection* mFeaturesChangedConn;
        private void onFeaturesChanged()
        {
            raise_FeaturesChanged();
        }
        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                try
                {
                    Destroy();
                }
                finally
                {
                    mFinalizeHelper.Dispose();
                }
            }
            else
            {
                ReleaseNative();
            }
        }
        private readonly FinalizeHelper mFinalizeHelper;
        /// <summary>
        /// Raw pointer to the native features interface, obtained in the constructor and used only
        /// to attach the listener.
        /// </summary>
        private unsafe NativeInterop.IFeaturesService* mNativePtr;
        /// <summary>
        /// The helper is created before the listener so ReleaseNative can always hand the
        /// connection back.
        /// </summary>
        internal unsafe FeaturesService()
        {
            mFinalizeHelper = new FinalizeHelper();
            mNativePtr = Module1.CreateService<NativeInterop.IFeaturesService>();
            mOnFeaturesChangedDelegate = new OnFeaturesChangedDelegate(onFeaturesChanged);
            mFeaturesChangedConn = Module1.ListenService<FeaturesChangedConnection>(mNativePtr, mOnFeaturesChangedDelegate);
        }
        /// <summary>
        /// After a full dispose, SuppressFinalize stops the runtime from running a finalizer for
        /// this object later.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
        private void Destroy()
        {
            ReleaseNative();
        }
        /// <summary>
        /// Hands the single listener connection to the helper and nulls the field.
        /// </summary>
        private unsafe void ReleaseNative()
        {
            mFinalizeHelper.PostFinalize313(mFeaturesChangedConn);
            mFeaturesChangedConn = null;
        }
    }
    /// <summary>
    /// Owns one native toast service object, whose pointer ToastService uses to attach its
    /// listeners.
    /// </summary>
    internal class ToastHandle : IDisposable
    {
        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                try
                {
                    Destroy();
                }
                finally
                {
                    mFinalizeHelper.Dispose();
                }
            }
            else
            {
                ReleaseNative();
            }
        }
        unsafe std.NativeToastObject* mSharedPtr;
        private readonly FinalizeHelper mFinalizeHelper;
        /// <summary>
        /// A share of a new native toast service object.
        /// </summary>
        internal unsafe ToastHandle()
        {
            mFinalizeHelper = new FinalizeHelper();
            mSharedPtr = Module1.CreateService<std.NativeToastObject>();
        }
        /// <summary>
        /// Exposes the pointer untyped because ListenService takes the native object as void*.
        /// </summary>
        internal unsafe void* Native
        {
            get
            {
                return mSharedPtr;
            }
        }
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
        private void Destroy()
        {
            ReleaseNative();
        }
        /// <summary>
        /// Hands the native object to the helper and nulls the field, so Native returns null
        /// afterwards.
        /// </summary>
        private unsafe void ReleaseNative()
        {
            mFinalizeHelper.PostFinalize284(mSharedPtr);
            mSharedPtr = null;
        }
    }
    public class ToastService : IDisposable
    {
        public event ToastAddedDelegate ToastAdded;
        protected void raise_ToastAdded(IToast toast)
        {
            var handler = ToastAdded;
            if (handler != null)
                handler(toast);
        }
        public event ToastRemovedDelegate ToastRemoved;
        protected void raise_ToastRemoved(IToast toast)
        {
            var handler = ToastRemoved;
            if (handler != null)
                handler(toast);
        }
        /// <summary>
        /// Both native toast callbacks pass only the native toast pointer; the managed toast is
        /// found or built from it.
        /// </summary>
        internal unsafe delegate void OnToastAddedDelegate(std.NativeToast* A_0);
        private OnToastAddedDelegate mOnToastAddedDelegate;
        private unsafe ToastAddedConnection* mToastAddedConn;
        internal unsafe delegate void OnToastRemovedDelegate(std.NativeToast* A_0);
        private OnToastRemovedDelegate mOnToastRemovedDelegate;
        private unsafe ToastRemovedConnection* mToastRemovedConn;
        /// <summary>
        /// The toasts shown, by the native toast they stand for.
        /// </summary>
        private readonly System.Collections.Generic.Dictionary<IntPtr, IToast> mToasts = new System.Collections.Generic.Dictionary<IntPtr, IToast>();
        /// <summary>
        /// Makes the native toast service and connects to its toast added and removed signals.
        /// </summary>
        internal unsafe ToastService()
        {
            mFinalizeHelper = new FinalizeHelper();
            // The toast handle is created before the listeners because both connections attach to
            // its Native pointer.
            mNativePtr = new ToastHandle();
            mOnToastAddedDelegate = new OnToastAddedDelegate(OnToastAdded);
            mToastAddedConn = Module1.ListenService<ToastAddedConnection>(mNativePtr.Native, mOnToastAddedDelegate);
            mOnToastRemovedDelegate = new OnToastRemovedDelegate(OnToastRemoved);
            mToastRemovedConn = Module1.ListenService<ToastRemovedConnection>(mNativePtr.Native, mOnToastRemovedDelegate);
        }
        /// <summary>
        /// The engine shows a toast: an incoming call, an alert-list toast of the contact with the
        /// address, a contact coming online or going offline, or the media devices changed.
        /// </summary>
        private unsafe void OnToastAdded(std.NativeToast* toast)
        {
            string address;
            // Returns the toast kind and fills address; the address is used only for the
            // alert-list case.
            IToast.TypeEnum type = Module1.ToastKind(toast, out address);
            IToast added = null;
            if (type == IToast.TypeEnum.Call)
            {
                PhoneService phone = StartupService.Instance.MyPhoneService;
                // When there is no phone service the loop runs over an empty list, so no call
                // toast is created.
                foreach (Conversation conversation in phone == null ? new System.Collections.Generic.List<Conversation>() : (System.Collections.Generic.IEnumerable<Conversation>)phone.MyConversationService.AllConversations)
                {
                    // The loop does not stop at a match, so if more than one conversation matched,
                    // the last match would be the one used.
                    if (conversation.NativeConversation == Module1.ToastCall(toast))
                    {
                        added = new CallToast(conversation);
                    }
                }
            }
            else if (type == IToast.TypeEnum.AlertList)
            {
                PhoneService phone = StartupService.Instance.MyPhoneService;
                // No phone service or no contact found for the address means no toast is created.
                Contact contact = phone == null ? null : phone.MyContactService.lookup(address, false);
                if (contact != null)
                {
                    added = new AlertToast(contact);
                }
            }
            else if (type == IToast.TypeEnum.OnlinePresence || type == IToast.TypeEnum.OfflinePresence)
            {
                // A new native presence toast is made from only the online flag; the native toast
                // passed in is not handed to PresenceToast.
                added = new PresenceToast(new PresenceNativeHandle(Module1.NewPresenceToast(type == IToast.TypeEnum.OnlinePresence)));
            }
            else if (type == IToast.TypeEnum.MediaDevicesChanged)
            {
                // Expects at least six device strings; a shorter array throws
                // IndexOutOfRangeException before any toast is stored.
                string[] devices = Module1.ToastDevices(toast);
                added = new MediaDevicesChangedToast(devices[0], devices[1], devices[2], devices[3], devices[4], devices[5]);
            }
            // Kinds not handled above, or cases with no match, create nothing, store nothing and
            // raise nothing, so a later removal for that pointer is ignored.
            if (added != null)
            {
                // The add and remove callbacks take the same lock, so changes to the map do not
                // interleave.
                lock (mToasts)
                {
                    // Uses the indexer, so a second add for the same native pointer replaces the
                    // earlier managed toast instead of throwing as Add would.
                    mToasts[(IntPtr)toast] = added;
                }
                // Raised outside the lock so handlers never run while the map is locked.
                raise_ToastAdded(added);
            }
        }
        /// <summary>
        /// Only toasts recorded by OnToastAdded are reported; an unknown pointer returns with no
        /// event.
        /// </summary>
        private unsafe void OnToastRemoved(std.NativeToast* toast)
        {
            IToast removed;
            lock (mToasts)
            {
                if (!mToasts.TryGetValue((IntPtr)toast, out removed))
                {
                    return;
                }
                // The entry is taken out inside the lock and the event is raised after it is
                // released, so each recorded toast is reported removed once.
                mToasts.Remove((IntPtr)toast);
            }
            raise_ToastRemoved(removed);
        }
        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                try
                {
                    Destroy();
                }
                finally
                {
                    try
                    {
                        mNativePtr.Dispose();
                    }
                    finally
                    {
                        try
                        {
                            mFinalizeHelper.Dispose();
                        }
                        finally
                        {
                        }
                    }
                }
            }
            else
            {
                ReleaseNative();
            }
        }
        private readonly FinalizeHelper mFinalizeHelper;
        private readonly ToastHandle mNativePtr;
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
        private void Destroy()
        {
            ReleaseNative();
        }
        /// <summary>
        /// Releases the added and removed connections in registration order, nulling each field
        /// after hand-off.
        /// </summary>
        private unsafe void ReleaseNative()
        {
            mFinalizeHelper.PostFinalize320(mToastAddedConn);
            mToastAddedConn = null;
            mFinalizeHelper.PostFinalize321(mToastRemovedConn);
            mToastRemovedConn = null;
        }
    }
    /// <summary>
    /// Owns the native provider object and gives access to its wrapper.
    /// </summary>
    internal class OutlookProviderHandle : IDisposable
    {
        unsafe std.NativeOutlookProviderObject* mSharedPtr;
        private readonly FinalizeHelper mFinalizeHelper;
        private void Destroy()
        {
            ReleaseNative();
        }
        private unsafe void ReleaseNative()
        {
            mFinalizeHelper.PostFinalize283(mSharedPtr);
            mSharedPtr = null;
        }
        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                try
                {
                    Destroy();
                }
                finally
                {
                    mFinalizeHelper.Dispose();
                }
            }
            else
            {
                ReleaseNative();
            }
        }
        /// <summary>
        /// Static accessor that casts the held pointer to the native provider type and asks Module1
        /// for its wrapper; it reads the field directly, so it gives no wrapper once the handle has
        /// been released.
        /// </summary>
        public static unsafe OutlookProvider.OutlookProviderWrapper* op_MemberSelection(OutlookProviderHandle e)
        {
            return Module1.GetOutlookProviderWrapper((std.NativeOutlookProvider*)e.mSharedPtr);
        }
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
    }
    /// <summary>
    /// Forwards the native provider's start and stop signals as managed Start and Stop events.
    /// </summary>
    public class OutlookProviderWrapper : IDisposable
    {
        public delegate void StartProviderDelegate();
        public event StartProviderDelegate Start;
        protected void raise_Start()
        {
            var handler = Start;
            if (handler != null)
                handler();
        }
        public delegate void StopProviderDelegate();
        /// <summary>
        /// Declared with the start delegate type; both delegate types take no arguments, so
        /// handlers have the same shape.
        /// </summary>
        public event StartProviderDelegate Stop;
        protected void raise_Stop()
        {
            var handler = Stop;
            if (handler != null)
                handler();
        }
        internal delegate void OnStartProviderDelegate();
        private OnStartProviderDelegate mOnStartProviderDelegate;
        private unsafe jru* mStartProviderConn;
        internal delegate void OnStopProviderDelegate();
        private OnStopProviderDelegate mOnStopProviderDelegate;
        private unsafe jrv* mStopProviderConn;
        /// <summary>
        /// Pure pass-through from the native start signal to the Start event.
        /// </summary>
        private void onStartProvider()
        {
            raise_Start();
        }
        /// <summary>
        /// Pure pass-through from the native stop signal to the Stop event.
        /// </summary>
        private void onStopProvider()
        {
            raise_Stop();
        }
        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                try
                {
                    Destroy();
                }
                finally
                {
                    try
                    {
                        mNativePtr.Dispose();
                    }
                    finally
                    {
                        try
                        {
                            mFinalizeHelper.Dispose();
                        }
                        finally
                        {
                        }
                    }
                }
            }
            else
            {
                ReleaseNative();
            }
        }
        private readonly FinalizeHelper mFinalizeHelper;
        private readonly OutlookProviderHandle mNativePtr;
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
        private void Destroy()
        {
            ReleaseNative();
        }
        /// <summary>
        /// Releases the start connection, then the stop connection, nulling each field after
        /// hand-off.
        /// </summary>
        private unsafe void ReleaseNative()
        {
            mFinalizeHelper.PostFinalize278(mStartProviderConn);
            mStartProviderConn = null;
            mFinalizeHelper.PostFinalize279(mStopProviderConn);
            mStopProviderConn = null;
        }
    }
    /// <summary>
    /// Turns one settings-change notification, tagged with its source, into one of three
    /// source-specific events.
    /// </summary>
    public class SettingsService : IDisposable
    {
        public delegate void SettingsChangedDelegate();
        public event SettingsChangedDelegate SdkSettingsChanged;
        protected void raise_SdkSettingsChanged()
        {
            var handler = SdkSettingsChanged;
            if (handler != null)
                handler();
        }
        public event SettingsChangedDelegate JamSettingsChanged;
        protected void raise_JamSettingsChanged()
        {
            var handler = JamSettingsChanged;
            if (handler != null)
                handler();
        }
        public event SettingsChangedDelegate UiSettingsChanged;
        protected void raise_UiSettingsChanged()
        {
            var handler = UiSettingsChanged;
            if (handler != null)
                handler();
        }
        /// <summary>
        /// Exactly one event is raised per matching source; a source other than the three listed
        /// raises nothing.
        /// </summary>
        internal void onSettingsChanged(NativeInterop.SettingSourceEnum source)
        {
            NativeInterop.SettingSourceEnum settingSource = source;
            if (settingSource == NativeInterop.SettingSourceEnum.SSE_Sdk)
            {
                raise_SdkSettingsChanged();
            }
            else if (settingSource == NativeInterop.SettingSourceEnum.SSE_Jam)
            {
                raise_JamSettingsChanged();
            }
            else if (settingSource == NativeInterop.SettingSourceEnum.SSE_Ui)
            {
                raise_UiSettingsChanged();
            }
        }
        private readonly SettingsHandle mNativePtr;
        /// <summary>
        /// A native event handler object rather than a connection, released through the helper like
        /// the connections elsewhere.
        /// </summary>
        private unsafe std.NativeSettingsEventHandler* mNativeSettingsEventHandler;
        private void Destroy()
        {
            ReleaseNative();
        }
        private unsafe void ReleaseNative()
        {
            mFinalizeHelper.PostFinalize295(mNativeSettingsEventHandler);
            mNativeSettingsEventHandler = null;
        }
        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                try
                {
                    Destroy();
                }
                finally
                {
                    try
                    {
                        mFinalizeHelper.Dispose();
                    }
                    finally
                    {
                        try
                        {
                            mNativePtr.Dispose();
                        }
                        finally
                        {
                        }
                    }
                }
            }
            else
            {
                ReleaseNative();
            }
        }
        private readonly FinalizeHelper mFinalizeHelper;
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
    }
    /// <summary>
    /// Owns the native settings object; its pointer is released through the helper and the field is
    /// nulled.
    /// </summary>
    internal class SettingsHandle : IDisposable
    {
        unsafe std.NativeSettingsObject* mSharedPtr;
        private readonly FinalizeHelper mFinalizeHelper;
        private void Destroy()
        {
            ReleaseNative();
        }
        private unsafe void ReleaseNative()
        {
            mFinalizeHelper.PostFinalize282(mSharedPtr);
            mSharedPtr = null;
        }
        /// <summary>
        /// Disposing path releases the native object, then disposes the helper; the finalizer path
        /// only releases the native object.
        /// </summary>
        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                try
                {
                    Destroy();
                }
                finally
                {
                    mFinalizeHelper.Dispose();
                }
            }
            else
            {
                ReleaseNative();
            }
        }
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
    }
    /// <summary>
    /// Exposes video state to bindings and holds a native video event handler that is released on
    /// dispose.
    /// </summary>
    public class VideoService : PropertyImplementation
    {
        private readonly VideoServiceHandle mNativePtr;
        private unsafe std.NativeVideoServiceEventHandler* mNativeVideoServiceHandler;
        private readonly FinalizeHelper mFinalizeHelper;
        private void Destroy()
        {
            ReleaseNative();
        }
        private unsafe void ReleaseNative()
        {
            mFinalizeHelper.PostFinalize322(mNativeVideoServiceHandler);
            mNativeVideoServiceHandler = null;
        }
        /// <summary>
        /// Only raises a HasDevices change notification; bindings then read the property again for
        /// the current value.
        /// </summary>
        public void UpdateHasDevices()
        {
            NotifyPropertyChanged("HasDevices");
        }
        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                try
                {
                    Destroy();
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
                            mFinalizeHelper.Dispose();
                        }
                        finally
                        {
                            try
                            {
                                mNativePtr.Dispose();
                            }
                            finally
                            {
                            }
                        }
                    }
                }
            }
            else
            {
                try
                {
                    ReleaseNative();
                }
                finally
                {
                    base.Dispose(false);
                }
            }
        }
    }
    /// <summary>
    /// Owns the native video service object and gives typed access to its interface.
    /// </summary>
    internal class VideoServiceHandle : IDisposable
    {
        unsafe std.NativeVideoServiceObject* mSharedPtr;
        private readonly FinalizeHelper mFinalizeHelper;
        private void Destroy()
        {
            ReleaseNative();
        }
        private unsafe void ReleaseNative()
        {
            mFinalizeHelper.PostFinalize281(mSharedPtr);
            mSharedPtr = null;
        }
        /// <summary>
        /// Static accessor that casts the held pointer to the native video service and returns its
        /// interface through Module1; after release the field is null.
        /// </summary>
        public static unsafe NativeInterop.IVideoService* op_MemberSelection(VideoServiceHandle e)
        {
            return Module1.GetVideoService((std.NativeVideoService*)e.mSharedPtr);
        }
        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                try
                {
                    Destroy();
                }
                finally
                {
                    mFinalizeHelper.Dispose();
                }
            }
            else
            {
                ReleaseNative();
            }
        }
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
    }
}
