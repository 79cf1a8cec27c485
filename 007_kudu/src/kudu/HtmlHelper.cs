using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using NativeInterop;

namespace kudu
{
    /// <summary>
    /// One URL found in a text; Index is its position in that text.
    /// </summary>
    public class UrlMatch
    {
        public int Index;       // index of the Url match in text
        public string Value;    // the Url match

        public UrlMatch(int position, string @string)
        {
            Index = position;
            Value = @string;
        }
    }

    /// <summary>
    /// Holds no members at present.
    /// </summary>
    public class HtmlHelper
    {
       
    }
}
