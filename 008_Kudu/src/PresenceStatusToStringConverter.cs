/*
 * Converts a PresenceInfo.StatusEnum to a label from Strings.Strings and back again, so it can
 * serve a two-way binding. Convert and ConvertBack hold mirrored tables, and a change to one must
 * be made in the other, or a label will not round-trip. Unknown statuses show "?", and unknown
 * strings convert back to STATUS_PRESENCE_OFFLINE.
 */
using System;


using System.Windows;
using System.Windows.Data;
using kudu;

namespace Kudu {
    public class PresenceStatusToStringConverter : IValueConverter {

        #region IValueConverter Members

        public object Convert(object value, Type targetType, object parameter,
            System.Globalization.CultureInfo culture) {

            // Local offline is shown with the deviceconfigman_none string, while
            // presence_local_offline is used only for STATUS_PRESENCE_HOST_OFFLINE. ConvertBack
            // mirrors the same split.
            if (value.Equals(PresenceInfo.StatusEnum.STATUS_PRESENCE_OFFLINE)) {
                return Strings.Strings.deviceconfigman_none;

            } else if (value.Equals(PresenceInfo.StatusEnum.STATUS_PRESENCE_AVAILABLE)) {
                return Strings.Strings.presence_local_available;

            } else if (value.Equals(PresenceInfo.StatusEnum.STATUS_PRESENCE_BUSY)) {
                return Strings.Strings.presence_local_busy;

            } else if (value.Equals(PresenceInfo.StatusEnum.STATUS_PRESENCE_AWAY)) {
                return Strings.Strings.presence_local_away;

            } else if (value.Equals(PresenceInfo.StatusEnum.STATUS_PRESENCE_ON_THE_PHONE)) {
                return Strings.Strings.presence_local_onThePhone;

            } else if (value.Equals(PresenceInfo.StatusEnum.STATUS_PRESENCE_NOT_AVAILABLE)) {
                return Strings.Strings.presence_local_notAvailableForCalls;

            } else if (value.Equals(PresenceInfo.StatusEnum.STATUS_PRESENCE_DND)) {
                return Strings.Strings.presence_local_doNotDisturb;

            } else if (value.Equals(PresenceInfo.StatusEnum.STATUS_PRESENCE_HOST_OFFLINE)) {
                return Strings.Strings.presence_local_offline;
            }
            // This is reached by enum members not covered above and by values of another type.
            return "?";
        }

        public object ConvertBack(object value, Type targetType, object parameter,
            System.Globalization.CultureInfo culture) {

            // Matching is by string content, in this order. If two Strings.Strings entries hold
            // the same text, the earlier branch wins, and the later status can no longer be
            // reached through ConvertBack.
            if (value.Equals(Strings.Strings.deviceconfigman_none)) {
                return PresenceInfo.StatusEnum.STATUS_PRESENCE_OFFLINE;

            } else if (value.Equals(Strings.Strings.presence_local_available)) {
                return PresenceInfo.StatusEnum.STATUS_PRESENCE_AVAILABLE;

            } else if (value.Equals(Strings.Strings.presence_local_busy)) {
                return PresenceInfo.StatusEnum.STATUS_PRESENCE_BUSY;

            } else if (value.Equals(Strings.Strings.presence_local_away)) {
                return PresenceInfo.StatusEnum.STATUS_PRESENCE_AWAY;

            } else if (value.Equals(Strings.Strings.presence_local_onThePhone)) {
                return PresenceInfo.StatusEnum.STATUS_PRESENCE_ON_THE_PHONE;

            } else if (value.Equals(Strings.Strings.presence_local_notAvailableForCalls)) {
                return PresenceInfo.StatusEnum.STATUS_PRESENCE_NOT_AVAILABLE;

            } else if (value.Equals(Strings.Strings.presence_local_doNotDisturb)) {
                return PresenceInfo.StatusEnum.STATUS_PRESENCE_DND;

            } else if (value.Equals(Strings.Strings.presence_local_offline)) {
                return PresenceInfo.StatusEnum.STATUS_PRESENCE_HOST_OFFLINE;
            }
            // Any string that matches no entry converts back to STATUS_PRESENCE_OFFLINE. This
            // includes the "?" that Convert produces for unknown statuses.
            return PresenceInfo.StatusEnum.STATUS_PRESENCE_OFFLINE;
        }
        #endregion
    }
}
