// Stands in for the native half of the bridge: the shared-pointer copy constructor through which
// the bridge's classes hand their native object out (GetNativeRef) into storage the caller owns.
using System.Threading;

internal partial class Module1
{
    /// <summary>
    /// The two words of a shared pointer: the object, then the count block that owns it.
    /// </summary>
    private unsafe struct SharedPtrWords
    {
        internal void* _Ptr;
        internal std._Ref_count_base* _Rep;
    }

    /// <summary>
    /// Copy constructor of a shared pointer: storage gets the object and the count block of
    /// source, and the block counts one more strong reference, which the copy's owner drops.
    /// </summary>
    internal static unsafe T* CopySharedPtr<T>(T* storage, T* source) where T : unmanaged
    {
        SharedPtrWords* from = (SharedPtrWords*)source;
        SharedPtrWords* to = (SharedPtrWords*)storage;
        to->_Ptr = from->_Ptr;
        to->_Rep = from->_Rep;
        if (to->_Rep != null)
        {
            Interlocked.Increment(ref to->_Rep->_Uses);
        }
        return storage;
    }
}
