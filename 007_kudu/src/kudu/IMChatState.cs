/*
 * Raises RemoteChatStateUpdate with a ChatStateEnum value. A native ChatState arrives in
 * OnRemoteChatStateUpdate, ConvertState reduces it to ChatStateEnum, and
 * raise_RemoteChatStateUpdate passes the result to the handlers. Cleanup hands the single
 * registration pointer to eventCallerFinalizeHelper and nulls it. Dispose(true) then disposes the
 * helper and mNative, while the finalizer path runs Cleanup alone.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

namespace kudu
{
    public partial class IMChatState : IDisposable
    {
        /// <summary>
        /// Active is 0, so it is also default(ChatStateEnum).
        /// </summary>
        public enum ChatStateEnum
        {
            Paused = 2,
            Composing = 1,
            Active = 0
        }

        public delegate void RemoteChatStateUpdateDelegate(ChatStateEnum value);

        /// <summary>
        /// Takes the native chat state; OnRemoteChatStateUpdate converts it before the event is
        /// raised.
        /// </summary>
        internal delegate void RemoteChatStateUpdateCallback(SurIMChatState.ChatState p0);
        
        private IMChatState.RemoteChatStateUpdateDelegate eventHandler_RemoteChatStateUpdate;
        private readonly NativeIMChatState mNative;
        /// <summary>
        /// Held in a field so the callback delegate stays reachable for the object's lifetime.
        /// </summary>
        private RemoteChatStateUpdateCallback remoteChatStateUpdateCallback;
        private unsafe SurUIIMChatState* unmanagedPointer;
        private readonly FinalizeHelper eventCallerFinalizeHelper;
        

        private unsafe void Cleanup()
        {
            eventCallerFinalizeHelper.PostFinalize430(unmanagedPointer);
            unmanagedPointer = null;
        }

        public event IMChatState.RemoteChatStateUpdateDelegate RemoteChatStateUpdate
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this.eventHandler_RemoteChatStateUpdate = (IMChatState.RemoteChatStateUpdateDelegate)Delegate.Combine(this.eventHandler_RemoteChatStateUpdate, (Delegate)value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                this.eventHandler_RemoteChatStateUpdate = (IMChatState.RemoteChatStateUpdateDelegate)Delegate.Remove(this.eventHandler_RemoteChatStateUpdate, (Delegate)value);
            }
        }

        [SpecialName]
        protected void raise_RemoteChatStateUpdate(ChatStateEnum value0)
        {
            // The field is copied to a local first, so a concurrent remove cannot null it between
            // the check and Invoke.
            RemoteChatStateUpdateDelegate remoteChatStateUpdateDelegate = eventHandler_RemoteChatStateUpdate;
            if (remoteChatStateUpdateDelegate != null)
            {
                remoteChatStateUpdateDelegate.Invoke(value0);
            }
        }

        /// <summary>
        /// Only RemoteComposing becomes Composing. Every other native value becomes Active, so
        /// Paused never comes out of this conversion.
        /// </summary>
        private ChatStateEnum ConvertState(SurIMChatState.ChatState value0)
        {
            ChatStateEnum chatStateEnum;
            if (SurIMChatState.ChatState.RemoteComposing == value0)
            {
                chatStateEnum = ChatStateEnum.Composing;
            }
            else
            {
                chatStateEnum = ChatStateEnum.Active;
            }
            return chatStateEnum;
        }

        private void OnRemoteChatStateUpdate(SurIMChatState.ChatState value0)
        {
            raise_RemoteChatStateUpdate(ConvertState(value0));
        }

        /// <summary>
        /// The helper is disposed before mNative, each in a finally, so both run even if Cleanup
        /// throws.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                try
                {
                    Cleanup();
                }
                finally
                {
                    try
                    {
                        eventCallerFinalizeHelper.Dispose();
                    }
                    finally
                    {
                        mNative.Dispose();
                    }
                }
            }
            else
            {
                // Finalizer path: only the pointer hand-off runs, and the managed members are left
                // untouched.
                Cleanup();
            }
        }

        public void Dispose()
        {
            Dispose(true);
            // Stops the finalizer from running Cleanup again after a full dispose.
            GC.SuppressFinalize(this);
        }
    }
}
