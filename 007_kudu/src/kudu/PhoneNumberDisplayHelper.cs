using System.Text;

namespace kudu
{
    /// <summary>
    /// Turns a dialable number into the form it is shown in.
    /// </summary>
    public class PhoneNumberDisplayHelper
    {
        /// <summary>
        /// A North American number (ten digits, or eleven with the leading 1) is grouped as
        /// "(555) 010-0199" or "1 (555) 010-0199", whatever separators it came with; any other
        /// text, such as an extension or an address with letters, is shown as given.
        /// </summary>
        public string ConvertForDisplay(string number)
        {
            if (string.IsNullOrEmpty(number))
            {
                return number;
            }
            StringBuilder digits = new StringBuilder();
            foreach (char c in number)
            {
                if (char.IsDigit(c))
                {
                    digits.Append(c);
                }
                else if (c != ' ' && c != '-' && c != '.' && c != '(' && c != ')' && !(c == '+' && digits.Length == 0))
                {
                    return number;
                }
            }
            string d = digits.ToString();
            if (d.Length == 11 && d[0] == '1')
            {
                return "1 " + Group(d.Substring(1));
            }
            if (d.Length == 10)
            {
                return Group(d);
            }
            return number;
        }

        private static string Group(string tenDigits)
        {
            return "(" + tenDigits.Substring(0, 3) + ") " + tenDigits.Substring(3, 3) + "-" + tenDigits.Substring(6);
        }
    }
}
