/*
 * Keeps the archive's contacts in an observable list that callers see only through a read-only
 * wrapper, and offers a command that runs QueryContacts. Listeners of ArchiveContactRemoved learn
 * only that a removal happened. Dispose releases the command, if it was ever created, before the
 * base class disposes.
 */
using System;
using System.Collections.ObjectModel;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

namespace kudu
{
    /// <summary>
    /// Takes no arguments, so a handler must read ArchiveContacts again to see which contact went.
    /// </summary>
    public delegate void ArchiveContactRemovedDelegate();

    /// <summary>
    /// The archive of instant-message conversations, listed by the contacts they were held with.
    /// </summary>
    public partial class IMArchiveService : PropertyImplementation
    {
        private ArchiveContactRemovedDelegate mArchiveContactRemoved;
        private readonly ObservableCollection<ArchiveContact> mArchiveContacts = new ObservableCollection<ArchiveContact>();
        /// <summary>
        /// The wrapper forwards changes and change notifications from mArchiveContacts, so bindings
        /// follow the list but cannot add to it or remove from it.
        /// </summary>
        private readonly ReadOnlyObservableCollection<ArchiveContact> mReadOnlyArchiveContacts;
        private BasicCommand mQueryContactsCommand;

        public IMArchiveService()
        {
            mReadOnlyArchiveContacts = new ReadOnlyObservableCollection<ArchiveContact>(mArchiveContacts);
        }

        public event ArchiveContactRemovedDelegate ArchiveContactRemoved
        {
            // Synchronized add and remove lock on the instance, so two concurrent subscriptions
            // cannot both read the old delegate and lose one of the combined results.
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                mArchiveContactRemoved = (ArchiveContactRemovedDelegate)Delegate.Combine(mArchiveContactRemoved, value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                mArchiveContactRemoved = (ArchiveContactRemovedDelegate)Delegate.Remove(mArchiveContactRemoved, value);
            }
        }

        [SpecialName]
        protected void raise_ArchiveContactRemoved()
        {
            // Copying to a local first means an unsubscribe between the null check and the call
            // cannot leave a null handler to invoke.
            ArchiveContactRemovedDelegate handler = mArchiveContactRemoved;
            if (handler != null)
            {
                handler();
            }
        }

        public ReadOnlyObservableCollection<ArchiveContact> ArchiveContacts
        {
            get
            {
                return mReadOnlyArchiveContacts;
            }
        }

        /// <summary>
        /// Asks the archive for the contacts it holds; the answer fills ArchiveContacts.
        /// </summary>
        public BasicCommand QueryContactsCommand
        {
            get
            {
                // Created on first read and then reused, so every binding shares one command and
                // Dispose has at most one to release.
                if (mQueryContactsCommand == null)
                {
                    mQueryContactsCommand = new kudu.viewModel.ActionCommand(new Action(QueryContacts));
                }
                return mQueryContactsCommand;
            }
        }

        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            // Only the disposing path touches the managed command; the finalizer path (false) goes
            // straight to the base class.
            if (disposing)
            {
                // The finally block makes base.Dispose(true) run even if disposing the command
                // throws.
                try
                {
                    if (mQueryContactsCommand != null)
                    {
                        mQueryContactsCommand.Dispose();
                    }
                }
                finally
                {
                    base.Dispose(true);
                }
            }
            else
            {
                base.Dispose(false);
            }
        }
    }
}
