/*
 * Adapts a native command, reached through kudu.CommandHandle, to the ICommand interface. The
 * explicit ICommand members ignore their parameter and forward to the public CanExecute and
 * Execute. Those pass the native command pointer, obtained from CommandHandle's member-selection
 * operator, to Module1. Disposal disposes the handle; the finalize path does nothing.
 */
using System.Runtime.InteropServices;
using System.Windows.Input;
using msclr;
using System;

namespace Client.contacts
{
    public partial class WrapperCommand : System.Windows.Input.ICommand, System.IDisposable
    {
        /// <summary>
        /// Owned command handle; disposed only on the explicit dispose path.
        /// </summary>
        private readonly kudu.CommandHandle mNativePtr;

        private void OnDispose()
        {
        }

        private void OnFinalize()
        {
        }

        [return: MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        bool System.Windows.Input.ICommand.CanExecute(object obj)
        {
            // The argument is dropped; the answer comes from the native command alone.
            var _return_value = CanExecute();
            return _return_value;
        }

        /// <summary>
        /// Whether the native command can run now.
        /// </summary>
        [return: MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        public virtual unsafe bool CanExecute()
        {
            // op_MemberSelection resolves the handle to a native command pointer through
            // Module1.cxqc, and Module1.CanExecuteCommand then answers for that command.
            var _return_value = Module1.CanExecuteCommand(kudu.CommandHandle.op_MemberSelection(mNativePtr));
            return _return_value;
        }

        /// <summary>
        /// The parameter is ignored: the native command carries what it acts on.
        /// </summary>
        void System.Windows.Input.ICommand.Execute(object obj)
        {
            Execute();
        }

        public virtual unsafe void Execute()
        {
            // Resolves the native command the same way as CanExecute and hands it to
            // Module1.ExecuteCommand.
            Module1.ExecuteCommand(kudu.CommandHandle.op_MemberSelection(mNativePtr));
        }

        public virtual event System.EventHandler CanExecuteChanged
        {
            add
            {

            }
            remove
            {

            }
        }

        public virtual bool CanExecuteAsProperty
        {
            [return: MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
            get
            {
                var _return_value = false;
                return _return_value;
            }
        }

        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                try
                {
                    OnDispose();
                }
                finally
                {
                    // The handle is disposed in finally, so it is released even if OnDispose
                    // throws.
                    mNativePtr.Dispose();
                }
            }
            else
            {
                OnFinalize();
            }
        }

        public void Dispose()
        {
            Dispose(true);
            System.GC.SuppressFinalize(this);
        }
    }
}
