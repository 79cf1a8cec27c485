/*
 * Wraps a string as a COM-visible locale string whose LocaleId is always -1; the id is marshalled
 * as a 4-byte integer and the text as a BSTR.
 */
using System.Runtime.InteropServices;

using Microsoft.Office.Uc;

namespace IMClient
{
    [ComVisibleAttribute(true), GuidAttribute("B4A16864-42FF-48ea-973B-E0BE5922719E")]
    public class CynorenOfficeLocaleString : ILocaleString
    {
        [MarshalAs(UnmanagedType.I4)]
        private int localeID = -1;

        [MarshalAs(UnmanagedType.BStr)]
        private string value = null;

        public CynorenOfficeLocaleString(string str)
        {
            this.value = str;
        }
 
        public int LocaleId
        {
            get { return localeID; }
        }

        public string Value
        {
            get { return value; }
        }
    }
}
