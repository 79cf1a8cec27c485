/*
 * Turns a PhoneStatusService.StatusEnum value into a status message from Strings.Strings for
 * one-way display. Each listed status has its own message, and a status not listed, or a value of
 * another type, shows "?".
 */
using System;


using System.Windows.Data;

using kudu;

namespace Kudu {
    public class PhoneStatusEnumToStringConverter : IValueConverter {

        #region IValueConverter Members

        public object Convert(object value, Type targetType, object parameter,
            System.Globalization.CultureInfo culture) {

            // Comparison is by boxed Equals, so the value must be a non-null StatusEnum. A null
            // value throws at value.Equals.
            if (value.Equals(kudu.PhoneStatusService.StatusEnum.AllAccountsDisabled)) {
                return Strings.Strings.phoneStatus_allAccountsDisabled;

            } else if (value.Equals(kudu.PhoneStatusService.StatusEnum.AllEnabledAccountsFailed)) {
                return Strings.Strings.phoneStatus_allEnabledAccountsFailed;

            } else if (value.Equals(kudu.PhoneStatusService.StatusEnum.AllEnabledAccountsReady)) {
                return Strings.Strings.phoneStatus_allEnabledAccountsReady;

            } else if (value.Equals(kudu.PhoneStatusService.StatusEnum.Enabling)) {
                return Strings.Strings.phoneStatus_enabling;

            } else if (value.Equals(kudu.PhoneStatusService.StatusEnum.PartialEnabledAccountsReady)) {
                return Strings.Strings.phoneStatus_partialEnabledAccountsReady;

            } else if (value.Equals(kudu.PhoneStatusService.StatusEnum.PartialEnablingFailure)) {
                return Strings.Strings.phoneStatus_partialEnablingFailure;

            } else if (value.Equals(kudu.PhoneStatusService.StatusEnum.NetworkChanged)) {
                return Strings.Strings.phoneStatus_networkChanged;

            } else if (value.Equals(kudu.PhoneStatusService.StatusEnum.NetworkDown)) {
                return Strings.Strings.phoneStatus_networkDown;

            } else if (value.Equals(kudu.PhoneStatusService.StatusEnum.NetworkRestored)) {
                return Strings.Strings.phoneStatus_networkRestored;

            } else if (value.Equals(kudu.PhoneStatusService.StatusEnum.NoSipAccountEnabled)) {
                // NoSipAccountEnabled reuses a sipacct_status_ string instead of a phoneStatus_
                // entry.
                return Strings.Strings.sipacct_status_noSipAccounts;
            }
            // This is reached by enum members not covered above and by values of any other type.
            return "?";
        }

        public object ConvertBack(object value, Type targetType, object parameter,
            System.Globalization.CultureInfo culture) {
            // Only one-way bindings are supported, because writing back throws.
            throw new NotSupportedException();
        }

        #endregion
    }
}
