using System;
using System.Runtime.InteropServices;

namespace kudu
{
    public partial class Account
    {
        /// <summary>
        /// Equal when both wrap the same native object.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public virtual bool Equals(Account other)
        {
            if (other == null)
            {
                return false;
            }
            return NativeObjectHolder.SameNative(this.accountImpl, other.accountImpl);
        }
    }

    public partial class ArchiveContact
    {
        /// <summary>
        /// Equal when both wrap the same native object.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public virtual bool Equals(ArchiveContact other)
        {
            if (other == null)
            {
                return false;
            }
            return NativeObjectHolder.SameNative(this.nativeContact, other.nativeContact);
        }
    }

    public partial class WorkgroupEndpoint
    {
        /// <summary>
        /// Equal when both wrap the same native object.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public virtual bool Equals(WorkgroupEndpoint other)
        {
            if (other == null)
            {
                return false;
            }
            return NativeObjectHolder.SameNative(this.nativeEndpoint, other.nativeEndpoint);
        }
    }

    public partial class ChatParticipant
    {
        /// <summary>
        /// Equal when both wrap the same native object.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public virtual bool Equals(ChatParticipant other)
        {
            if (other == null)
            {
                return false;
            }
            return NativeObjectHolder.SameNative(this.nativeParticipant, other.nativeParticipant);
        }
    }

    public partial class ArchiveItem
    {
        /// <summary>
        /// Equal when both wrap the same native object.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public virtual bool Equals(ArchiveItem other)
        {
            if (other == null)
            {
                return false;
            }
            return NativeObjectHolder.SameNative(this.itemImpl, other.itemImpl);
        }
    }

    public partial class CallHistoryItem
    {
        /// <summary>
        /// Equal when both wrap the same native object.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public virtual bool Equals(CallHistoryItem other)
        {
            if (other == null)
            {
                return false;
            }
            return NativeObjectHolder.SameNative(this.mNativePtr, other.mNativePtr);
        }
    }

    public partial class AccountEnabledToast
    {
        private int mToastId;

        public IToast.TypeEnum Type
        {
            get
            {
                return IToast.TypeEnum.AccountEnabled;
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
        /// Equal when both wrap the same native object.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public virtual bool Equals(AccountEnabledToast other)
        {
            if (other == null)
            {
                return false;
            }
            return NativeObjectHolder.SameNative(this.toastImpl, other.toastImpl);
        }
    }

    public partial class AccountFailedToast
    {
        private int mToastId;

        public IToast.TypeEnum Type
        {
            get
            {
                return IToast.TypeEnum.AccountFailed;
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
        /// Equal when both wrap the same native object.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public virtual bool Equals(AccountFailedToast other)
        {
            if (other == null)
            {
                return false;
            }
            return NativeObjectHolder.SameNative(this.toastImpl, other.toastImpl);
        }
    }
}
