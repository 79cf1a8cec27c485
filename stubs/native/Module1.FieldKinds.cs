// Stands in for the native half of the bridge: the native contact store's answers on a field's
// kinds (phone, IM, presence address) and on whether it is the default of a kind. A field is of
// the kinds the store made it with (Module1.NativeOffice.cs), and the default of none.

internal partial class Module1
{
    internal static unsafe bool IsFieldOfType(draretix.Field* field, int type)
    {
        return (KindsOf(field) & type) != 0;
    }

    internal static unsafe bool IsFieldDefault(draretix.Field* field, int type)
    {
        return false;
    }
}
