/*
 * Declares FieldEntityHelper, a public class in kudu with no members.
 */
using NativeInterop;

namespace kudu
{
    public class FieldEntityHelper
    {

    }



}
