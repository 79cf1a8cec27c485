/*
 * Keeps one native node pointer; ToNativePointer returns what Module1.b yields for it, and Dispose
 * passes it to Module1.a with 1u, then clears it.
 */
using System;
using System.Runtime.InteropServices;

/// <summary>
/// Owns one native node and frees it through Module1 on Dispose.
/// </summary>
internal class NativeCursor2 : IDisposable
{
    // Fields
    private unsafe CopyableNodeValue* nativeNode;

    // Methods
    private void Destructor()
    {
        this.Disposable();
    }

    private unsafe void Disposable()
    {
        if (nativeNode != null) Module1.a(nativeNode, 1u);
        nativeNode = null;
    }

    public static unsafe NativeNodeData* ToNativePointer(NativeCursor2 cursor)
    {
        // A null cursor throws NullReferenceException here; after Dispose, Module1.b receives a
        // null node.
        return Module1.b(cursor.nativeNode);
    }

    protected virtual void Dispose34([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
        if (!disposing)
        {
            Disposable();
            return;
        }
        Destructor();
    }

    public void Dispose()
    {
        // Passing true goes through Destructor, which only calls Disposable.
        Dispose34(true);
        GC.SuppressFinalize(this);
    }
}
