/*
 * Declares a callback type with no parameters and no return value.
 */
namespace kudu
{
    public delegate void ToneCompletedDelegate();
}
