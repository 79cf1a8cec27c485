/*
 * Converts kudu.ContactFieldTypes to NativeInterop.ContactFieldTypes by numeric cast, so matching
 * members need equal underlying values.
 */
using NativeInterop;

namespace kudu
{
    public class ContactEntityHelper
    {       
        #region convert
        private static NativeInterop.ContactFieldTypes convert(kudu.ContactFieldTypes e)
        {
            return (NativeInterop.ContactFieldTypes)e;
        }
       
        #endregion

    }



}
