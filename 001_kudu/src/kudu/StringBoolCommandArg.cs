using System.Windows;
using System.Windows.Input;

/// <summary> 
/// A generic class for commands with 2 args --> a string and a bool
/// </summary> 
/// <remarks>
///   This class supports any command defined by an ICommand interface 
///   Neither string or bool is optional.
///</remarks>
///
namespace kudu
{
    /// <summary>
    /// Immutable pair passed as a command parameter. Neither value may be left out; the string is
    /// stored as given, including null.
    /// </summary>
    public class StringBoolCommandArg
    {
        public StringBoolCommandArg(string @string, bool b)
        {
            _string = @string;
            _bool = b;
        }

        public string MyString
        {
            get { return _string; }
        }

        public bool MyBool
        {
            get { return _bool; }
        }

        private string _string;
        private bool _bool;
    }
}
