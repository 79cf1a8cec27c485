using System;
using System.Windows.Data;
using System.Windows;
using kudu;

namespace Kudu
{
    /// <summary>
    /// Maps each account status to its display text, and unlisted values to "?". A null value
    /// throws.
    /// </summary>
    public class AccountStatusEnumToStringConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            if (value.Equals(Account.StatusEnum.DISABLED))
                return Kudu.Strings.Strings.phonestatus_disabled;
            else if (value.Equals(Account.StatusEnum.UNREGISTERING))
                return Kudu.Strings.Strings.phonestatus_unregistering;
            else if (value.Equals(Account.StatusEnum.REGISTERED))
                return Kudu.Strings.Strings.phonestatus_ready;
            else if (value.Equals(Account.StatusEnum.REGISTERING))
                return Kudu.Strings.Strings.phonestatus_registering;
            else if (value.Equals(Account.StatusEnum.FAILED))
                return Kudu.Strings.Strings.phonestatus_failed;
            else if (value.Equals(Account.StatusEnum.SHUTTINGDOWN))
                return Kudu.Strings.Strings.phonestatus_shuttingDown;
            else
                return "?";
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
