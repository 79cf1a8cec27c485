/*
 * Turns an account's failure cause into a localized message for a WPF binding. Convert starts from
 * the unknown-failure text and replaces it only when the cause's type, and for some types its
 * numeric code, matches a known case. The converter is one-way.
 */
using System;
using System.Windows.Data;
using System.Windows;
using kudu;

namespace Kudu
{
    public class AccountFailureCauseToStringConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // Any path that matches no branch below returns this text, so an unhandled type or
            // code shows as an unknown failure.
            string ret = Kudu.Strings.Strings.account_failure_unknown;

            // A null value, or one of another type, leaves cause null and keeps the unknown-failure text.
            Account.FailureCause cause = value as Account.FailureCause;
            if (cause == null)
            {
                return ret;
            }

            // For a SIP error, 401 means bad credentials, 476 means a network problem, and 500, 503
            // and 504 mean a timeout shown with the code. Other codes stay unknown.
            if (cause.mType.Equals(Account.FailureCause.Type.SipError))
            {
                if (cause.mCode == 401)
                {
                    ret = Kudu.Strings.Strings.account_failure_credentials;
                }
                else if (cause.mCode == 476)
                {
                    ret = Kudu.Strings.Strings.account_failure_network;
                }
                else if (cause.mCode == 500 || cause.mCode == 503 || cause.mCode == 504)
                {
                    ret = String.Format(Kudu.Strings.Strings.account_failure_timeout, cause.mCode);
                }
                else if (cause.mCode == 505)
                {
                    // 505 has its own message and, unlike the timeout codes, is not formatted with
                    // the code.
                    ret = Kudu.Strings.Strings.account_failure_505;
                }
            }
            else if (cause.mType.Equals(Account.FailureCause.Type.ConnectionError) ||
                     cause.mType.Equals(Account.FailureCause.Type.ServerNotAvailable) ||
                     cause.mType.Equals(Account.FailureCause.Type.TlsCert))
            {
                // Connection errors, an unavailable server and certificate problems all share the
                // network message, whatever their code.
                ret = Kudu.Strings.Strings.account_failure_network;
            }
            else if (cause.mType.Equals(Account.FailureCause.Type.InvalidSettings))
            {
                // For invalid settings, only code 404 selects the user-ID message; every other
                // code falls back to the credentials message.
                if (cause.mCode == 404)
                {
                    ret = Kudu.Strings.Strings.account_failure_userid;
                }
                else
                {
                    ret = Kudu.Strings.Strings.account_failure_credentials;
                }
            }

            return ret;
        }

        /// <summary>
        /// A binding that writes back through this converter gets NotImplementedException.
        /// </summary>
        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
