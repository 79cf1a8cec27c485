/// <summary>
/// Base of the small classes that own one block of unmanaged memory and free it themselves
/// (UnmanagedStringHandle).
/// </summary>
internal abstract class NativeResourceBase
{
}
