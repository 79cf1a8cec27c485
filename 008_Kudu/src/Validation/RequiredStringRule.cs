/*
 * Rejects an empty string with ErrorMessage and accepts any other string.
 */
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Threading;
using Kudu;
using Kudu.Strings;

namespace Kudu.Validation
{
    public class RequiredStringRule : ValidationRule
    {
        public string ErrorMessage
        {
            get { return mErrorMessage; }
            set { mErrorMessage = value; }
        }
        private string mErrorMessage = "Field required";

        public RequiredStringRule()
        {
        }


        public override ValidationResult Validate(object value, CultureInfo cultureInfo)
        {
            // The value is cast to string and only its length is tested, so a single space passes.
            string val = (string)value;

            if (val.Length.Equals(0))
            {
                return new ValidationResult(false, ErrorMessage);
            }

            return new ValidationResult(true, null);
        }
    }
}
