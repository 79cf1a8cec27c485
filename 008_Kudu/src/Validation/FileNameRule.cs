/*
 * Checks that a text value can serve as a file name: it must have something besides blanks, must
 * not start with a dot once trimmed, and must contain none of nine listed characters.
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
    public class FileNameRule : ValidationRule
    {
        public override ValidationResult Validate(object value, CultureInfo cultureInfo)
        {
            // A null or non-string value, or one of only whitespace, gets the specify-name
            // message.
            if (String.IsNullOrEmpty(value as string) ||
                    String.IsNullOrEmpty((value as string).Trim()))
            {
                return new ValidationResult(false, Kudu.Strings.Strings.filename_validation_specifyname);
            }

            // The dot test uses the trimmed text, so "  .cfg" is rejected with the same message as
            // an empty name.
            if ((value as string).Trim().StartsWith("."))
            {
                return new ValidationResult(false, Kudu.Strings.Strings.filename_validation_specifyname);
            }

            // These tests use the untrimmed text; any one listed character, such as the slash in
            // "a/b", fails the value.
            if ((value as string).Contains("*") ||
                    (value as string).Contains("|") ||
                    (value as string).Contains("\\") ||
                    (value as string).Contains("/") ||
                    (value as string).Contains(":") ||
                    (value as string).Contains("\"") ||
                    (value as string).Contains("<") ||
                    (value as string).Contains(">") ||
                    (value as string).Contains("?"))
            {
                return new ValidationResult(false, Kudu.Strings.Strings.filename_validation_invalidcharacters);
            }

            return ValidationResult.ValidResult;
        }
    }
}
