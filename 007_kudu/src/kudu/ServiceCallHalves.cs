using System;
using System.Collections.ObjectModel;
using System.Runtime.InteropServices;
using Client.contacts;

namespace kudu
{
    public partial class AccountService
    {
        /// <summary>
        /// Runs once the phone has started: the account lists start empty and fill as the engine
        /// reports its accounts.
        /// </summary>
        internal void Init()
        {
            this.accounts = new ObservableCollection<Account>();
            this.accountsWithNewVoiceMails = new ObservableCollection<Account>();
        }

        /// <summary>
        /// Brings AccountsWithNewVoiceMails in step with the engine: the accounts, in account order,
        /// that have new voice mail.
        /// </summary>
        private unsafe void UpdateAccountsWithNewVoiceMails()
        {
            this.accountsWithNewVoiceMails.Clear();
            foreach (Account account in this.accounts)
            {
                if (Module1.HasNewVoiceMails(account.NativeAccount))
                {
                    this.accountsWithNewVoiceMails.Add(account);
                }
            }
        }
    }

    public partial class Account
    {
        internal unsafe void* NativeAccount
        {
            get
            {
                return this.accountImpl.Native;
            }
        }
    }

    public partial class WorkgroupEndpoint
    {
        private SubscriptionStatusEnum subscriptionStatus;

        public virtual SubscriptionStatusEnum SubscriptionStatus
        {
            get
            {
                return this.subscriptionStatus;
            }
        }

        /// <summary>
        /// Reads the endpoint's subscription state from the engine.
        /// </summary>
        private unsafe void ReadSubscriptionStatus()
        {
            this.subscriptionStatus = (SubscriptionStatusEnum)Module1.GetSubscriptionStatus(this.nativeEndpoint.Native);
        }
    }

    public partial class PhoneService
    {
        /// <summary>
        /// Hooks the contact entities' view state up to this service; Cleanup unhooks it.
        /// </summary>
        private void HookEntityViewState()
        {
            Client.contacts.Entity.SetViewState(new SetViewStateDelegate(this.GetViewState));
        }
    }

    public partial class ContactService
    {
        /// <summary>
        /// The names of the contact groups, in tree order, each once.
        /// </summary>
        private ObservableCollection<string> GroupNames()
        {
            ObservableCollection<string> names = new ObservableCollection<string>();
            foreach (ContactGroup group in this.MyContactTree.Groups)
            {
                if (!names.Contains(group.Name))
                {
                    names.Add(group.Name);
                }
            }
            return names;
        }
    }

    public partial class ConversationService
    {
        /// <summary>
        /// A callable address the engine places calls to: the name to show, the address, its
        /// kind and the contact it belongs to.
        /// </summary>
        public unsafe CallableAddress CreateCallableAddress(string displayName, string address, kudu.AddressTypeEnum addressType, [MarshalAs(UnmanagedType.U1)] bool p3, int contactId)
        {
            std.NativeCallableBase* sharedPtr = Module1.CreateCallableAddress(displayName, address, (int)addressType, p3, contactId);
            return new CallableAddress(sharedPtr);
        }
    }

    public partial class ToastManager
    {
        /// <summary>
        /// Removes the toasts still shown.
        /// </summary>
        public virtual unsafe void Cleanup()
        {
            Module1.ClearToasts(this.mToastManager);
        }
    }

    public partial class PresenceToast
    {
        private int mToastId;

        /// <summary>
        /// A contact coming online or going offline, as the native toast tells.
        /// </summary>
        public unsafe IToast.TypeEnum Type
        {
            get
            {
                if (Module1.IsOnlinePresenceToast(PresenceNativeHandle.op_MemberSelection(this.mNativePtr)))
                {
                    return IToast.TypeEnum.OnlinePresence;
                }
                return IToast.TypeEnum.OfflinePresence;
            }
        }

        /// <summary>
        /// The number the toast manager gives the toast when it shows it.
        /// </summary>
        public int ToastId
        {
            get
            {
                return mToastId;
            }
            set
            {
                mToastId = value;
            }
        }

        /// <summary>
        /// Equal when both stand for the same native toast.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public virtual unsafe bool Equals(PresenceToast other)
        {
            if (other == null)
            {
                return false;
            }
            return PresenceNativeHandle.op_MemberSelection(this.mNativePtr) == PresenceNativeHandle.op_MemberSelection(other.mNativePtr);
        }
    }

    /// <summary>
    /// Holds the native result of a refer that succeeded.
    /// </summary>
    internal sealed class ReferSuccessNativeHolder : NativeObjectHolder
    {
        internal static unsafe e2y* NativeOf(ReferSuccessNativeHolder holder)
        {
            return (e2y*)holder.Native;
        }
    }

    /// <summary>
    /// Holds the native result of a refer that failed.
    /// </summary>
    internal sealed class ReferFailureNativeHolder : NativeObjectHolder
    {
        internal static unsafe beb* NativeOf(ReferFailureNativeHolder holder)
        {
            return (beb*)holder.Native;
        }
    }
}
