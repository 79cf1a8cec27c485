/*
 * NativeQueueHandle wraps one NativeQueue3 pointer. ToQueueInfo passes the pointer to Module1.b,
 * and Dispose hands it to Module1.a once and then sets it to null. kudu.RelatedConversation, a
 * partial class, overrides Dispose(bool) from ConversationBase. Its own cleanup step runs before
 * base.Dispose, which receives the same flag inside a finally block.
 */
using System;
using System.Runtime.InteropServices;

class NativeQueueHandle: IDisposable
{
    unsafe NativeQueue3* queue;


    void CleanUp()
    {
        this.ReleaseNative();
    }

    /// <summary>
    /// The pointer is cleared here, so a second call does not reach the native release again with
    /// the same pointer.
    /// </summary>
    unsafe void ReleaseNative()
    {
        NativeQueue3* tempPtr = queue;
        if (tempPtr != null)
            Module1.a(tempPtr, 1u);
        queue = null;
    }

    public static unsafe NativeQueueInfo* ToQueueInfo(NativeQueueHandle handle)
    {
        // The pointer is read without a null check here. After Dispose, Module1.b receives null.
        NativeQueueInfo* info = Module1.b(handle.queue);
        return info;
    }

    protected virtual void Dispose72([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
        if (disposing)
            CleanUp();
        else
            ReleaseNative();
    }

    public void Dispose()
    {
        // GC.SuppressFinalize comes after Dispose72. If Dispose72 throws, the object stays
        // registered for finalization.
        Dispose72(true);
        GC.SuppressFinalize(this);
    }
}

namespace kudu
{
    public partial class RelatedConversation: ConversationBase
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
                // The finally lets base.Dispose(true) run even if CleanUp throws.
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
                // The false path calls ReleaseResources directly and still reaches
                // base.Dispose(false) through the finally block.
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
