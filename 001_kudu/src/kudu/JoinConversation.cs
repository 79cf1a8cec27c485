/*
 * NativeSessionHandle wraps one NativeSession6 pointer. ToSessionInfo passes that pointer to
 * Module1.b, and Dispose hands it to Module1.a before clearing it. kudu.JoinConversation overrides
 * its base class's Dispose(bool). Its own cleanup step runs first, and the base version then runs
 * with the same flag inside a finally block.
 */
using System;
using System.Runtime.InteropServices;

class NativeSessionHandle: IDisposable
{
    unsafe NativeSession6* session;


    void CleanUp()
    {
        this.ReleaseNative();
    }

    /// <summary>
    /// The field is cleared after release, so repeated Dispose calls skip the native call.
    /// </summary>
    unsafe void ReleaseNative()
    {
        NativeSession6* tempPtr = session;
        if (tempPtr != null)
            Module1.a(tempPtr, 1u);
        session = null;
    }

    /// <summary>
    /// Reads the field as it stands at the moment of the call. After Dispose the field is null, and
    /// that null is what reaches Module1.b.
    /// </summary>
    public static unsafe NativeSessionInfo* ToSessionInfo(NativeSessionHandle handle)
    {
        NativeSessionInfo* info = Module1.b(handle.session);
        return info;
    }

    protected virtual void Dispose17([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
        if (disposing)
            CleanUp();
        else
            ReleaseNative();
    }

    public void Dispose()
    {
        Dispose17(true);
        GC.SuppressFinalize(this);
    }
}

namespace kudu
{
    public class JoinConversation: JoinConversationBase
    {
        void CleanUp()
        {
            this.ReleaseResources();
        }

        void ReleaseResources()
        {
        }

        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                // The finally keeps base.Dispose(true) running even when CleanUp throws, so the
                // base class's dispose logic is still reached.
                try
                {
                    CleanUp();
                }
                finally
                {
                    base.Dispose(true);
                }
            }
            else
            {
                // On the false path, ReleaseResources is called directly instead of through
                // CleanUp. base.Dispose(false) still runs in the finally block.
                try
                {
                    ReleaseResources();
                }
                finally
                {
                    base.Dispose(false);
                }
            }
        }
    }
}
