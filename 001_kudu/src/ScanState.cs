/// <summary>
/// A struct with a single Assign that forwards both pointers to Module1.a.
/// </summary>
internal struct ScanState
{
    public static unsafe void Assign(ScanState* target, ScanState* source)
    {
        Module1.a(target, source);
    }
}
