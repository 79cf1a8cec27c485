/*
 * Declares three parameterless delegate types that return nothing, usable as event or callback
 * signatures.
 */
namespace kudu
{
    public delegate void TreeUpdatedDelegate();
    public delegate void ContactUpdatedDelegate();
    public delegate void HidResumeEventDelegate();
}
