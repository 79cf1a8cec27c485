// Stands in for the native half of the bridge: the native contact store's answers on a field's
// kinds (phone, IM, presence address) and on whether it is the default of a kind. The stand-in's
// field (draretix.Field) is an opaque empty struct that records no kinds, so a field is of no kind
// and the default of none.

internal partial class Module1
{
    internal static unsafe bool IsFieldOfType(draretix.Field* field, int type)
    {
        return false;
    }

    internal static unsafe bool IsFieldDefault(draretix.Field* field, int type)
    {
        return false;
    }
}
