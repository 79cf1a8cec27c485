/*
 * Maps an account's status value to the localized phone-status text, one string per status, for a
 * one-way WPF binding.
 */
using System;
using System.Windows.Data;
using System.Windows;
using kudu;

namespace Kudu
{
    public class AccountStatusEnumToStringConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // Each test compares the boxed value with one status, so anything equal to none of the
            // six, including a value of another enum type, yields "?".
            if (value.Equals(Account.StatusEnum.Disabled))
                return Kudu.Strings.Strings.phonestatus_disabled;
            else if (value.Equals(Account.StatusEnum.Disabling))
                return Kudu.Strings.Strings.phonestatus_unregistering;
            else if (value.Equals(Account.StatusEnum.Enabled))
                return Kudu.Strings.Strings.phonestatus_ready;
            else if (value.Equals(Account.StatusEnum.Enabling))
                return Kudu.Strings.Strings.phonestatus_registering;
            else if (value.Equals(Account.StatusEnum.Failed))
                return Kudu.Strings.Strings.phonestatus_failed;
            else if (value.Equals(Account.StatusEnum.Shutdown))
                return Kudu.Strings.Strings.phonestatus_shuttingDown;
            else
                return "?";
        }

        /// <summary>
        /// Conversion is one-way; writing back throws.
        /// </summary>
        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
