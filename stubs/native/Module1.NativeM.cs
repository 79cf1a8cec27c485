// Stands in for the native half of the bridge: the Module1 functions (names m to z) that the
// bridge calls into native code for and that nothing in the bridge defines. Shared-pointer
// storages move through their own copy and destroy functions, so reference counts stay balanced.
using System.Runtime.InteropServices;

internal partial class Module1
{
    private static unsafe NativeLoader* loaderInstance;

    /// <summary>
    /// The one native loader; it is allocated on first use and lives as long as the process.
    /// </summary>
    internal static unsafe NativeLoader* s()
    {
        if (loaderInstance == null)
        {
            NativeLoader* created = (NativeLoader*)Marshal.AllocHGlobal(sizeof(NativeLoader));
            *created = default(NativeLoader);
            loaderInstance = created;
        }
        return loaderInstance;
    }

    internal static unsafe string MarshalChars(sbyte* chars, uint length)
    {
        if (length == 0u)
        {
            return string.Empty;
        }
        return new string(chars, 0, (int)length);
    }

    /// <summary>
    /// The stand-in's monitor owns no native memory, so copying the block copies the whole monitor.
    /// </summary>
    internal static unsafe void MonitorCopyConstruct(model.ScreenShareModel.Monitor* destination, model.ScreenShareModel.Monitor* source)
    {
        *destination = *source;
    }

    internal static unsafe void MonitorDestruct(model.ScreenShareModel.Monitor* monitor)
    {
        *monitor = default(model.ScreenShareModel.Monitor);
    }

    internal static unsafe boost.posix_time.time_duration* time_duration__op_Assign(boost.posix_time.time_duration* target, boost.posix_time.time_duration* other)
    {
        *target = *other;
        return target;
    }

    /// <summary>
    /// This stub moves by copying, so the source keeps its value and its own reference after the
    /// call. A move of a standard C++ shared pointer instead leaves the source empty, and the move
    /// functions below behave the same way as this one.
    /// </summary>
    internal static unsafe std.NativeLicenseKeyModelStorage* MoveConstructLicenseKeyModelStorage(std.NativeLicenseKeyModelStorage* target, std.NativeLicenseKeyModelStorage* source)
    {
        CopyConstructLicenseKeyModelStorage(target, source);
        return target;
    }

    internal static unsafe std.NativeLicenseKeyModelStorage* MoveAssignLicenseKeyModelStorage(std.NativeLicenseKeyModelStorage* target, std.NativeLicenseKeyModelStorage* source)
    {
        if (target != source)
        {
            DestroyLicenseKeyModelStorage(target);
            CopyConstructLicenseKeyModelStorage(target, source);
        }
        return target;
    }

    internal static unsafe std.NativeMessageConversation* MoveConstructMessageConversation(std.NativeMessageConversation* target, std.NativeMessageConversation* source)
    {
        CopyConstructMessageConversation(target, source);
        return target;
    }

    internal static unsafe std.NativeMessageConversation* MoveAssignMessageConversation(std.NativeMessageConversation* target, std.NativeMessageConversation* source)
    {
        if (target != source)
        {
            DestroyMessageConversation(target);
            CopyConstructMessageConversation(target, source);
        }
        return target;
    }

    internal static unsafe std.MessageItemPointer* MoveConstructMessageItemPointer(std.MessageItemPointer* target, std.MessageItemPointer* source)
    {
        CopyConstructMessageItemPointer(target, source);
        return target;
    }

    internal static unsafe std.MessageItemPointer* MoveAssignMessageItemPointer(std.MessageItemPointer* target, std.MessageItemPointer* source)
    {
        if (target != source)
        {
            DestroyMessageItemPointer(target);
            CopyConstructMessageItemPointer(target, source);
        }
        return target;
    }

    internal static unsafe std.MessageRecipientPointer* MoveConstructMessageRecipientPointer(std.MessageRecipientPointer* target, std.MessageRecipientPointer* source)
    {
        CopyConstructMessageRecipientPointer(target, source);
        return target;
    }

    internal static unsafe std.MessageRecipientPointer* MoveAssignMessageRecipientPointer(std.MessageRecipientPointer* target, std.MessageRecipientPointer* source)
    {
        if (target != source)
        {
            DestroyMessageRecipientPointer(target);
            CopyConstructMessageRecipientPointer(target, source);
        }
        return target;
    }

    internal static unsafe std.BindStorageA* MoveConstructBindStorageA(std.BindStorageA* target, std.BindStorageA* source)
    {
        AssignBindStorageA(target, source);
        return target;
    }

    internal static unsafe std.BindStorageB* MoveConstructBindStorageB(std.BindStorageB* target, std.BindStorageB* source)
    {
        AssignBindStorageB(target, source);
        return target;
    }

    internal static unsafe std.BindStorageC* MoveConstructBindStorageC(std.BindStorageC* target, std.BindStorageC* source)
    {
        AssignBindStorageC(target, source);
        return target;
    }

    internal static unsafe std.BindStorageD* MoveConstructBindStorageD(std.BindStorageD* target, std.BindStorageD* source)
    {
        AssignBindStorageD(target, source);
        return target;
    }
}
