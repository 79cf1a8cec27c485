/*
 * Builds a presence label from two bound values: the status in values[0] and a presence note in
 * values[1]. Busy and away statuses are refined by comparing the note against texts fetched from
 * the PresenceService. A busy status whose note equals the DND or not-available text gets that
 * label, and an away status whose note equals the idle text is shown as idle. Those texts are
 * cached in static fields on the first Convert call, so every instance shares them and they are
 * not fetched again afterwards.
 */
using System;


using System.Windows.Data;
using kudu;

namespace Kudu {
    public class PresenceToStringConverter : IMultiValueConverter {
        /// <summary>
        /// This flag is static, so the first Convert on any instance fills the cache for all
        /// instances.
        /// </summary>
        private static bool mInitialized = false;
        private static string mIdle;
        private static string mNotAvailableForCalls;
        private static string mDoNotDisturb;
        /// <summary>
        /// StartupService.Instance.MyPhoneService.MyPresenceService must be available by the first
        /// conversion. mInitialized is set before the lookups run, so a call that throws here is
        /// not repeated on later conversions.
        /// </summary>
        private void Initialize() {
            mInitialized = true;
            PresenceService presenceService = StartupService.Instance.MyPhoneService.MyPresenceService;
            mIdle = presenceService.GetIdleAsString();
            mNotAvailableForCalls = presenceService.GetStatusAsString(PresenceInfo.StatusEnum.STATUS_PRESENCE_NOT_AVAILABLE);
            mDoNotDisturb = presenceService.GetStatusAsString(PresenceInfo.StatusEnum.STATUS_PRESENCE_DND);
        }

        #region IMultiValueConverter Members

        public object Convert(object[] values, Type targetType, object parameter,
            System.Globalization.CultureInfo culture) {
            if (!mInitialized) {
                Initialize();
            }

            // values must have at least two entries, and values[0] must be a boxed StatusEnum,
            // because the direct unboxing cast throws InvalidCastException for any other type.
            PresenceInfo.StatusEnum status = (PresenceInfo.StatusEnum)values[0];
            // The as-cast turns a non-string note into null. string.Equals(null, x) is true only
            // when x is also null.
            string presenceNote = values[1] as string;

            if (status.Equals(PresenceInfo.StatusEnum.STATUS_PRESENCE_OFFLINE)) {
                return Strings.Strings.deviceconfigman_none;

            } else if (status.Equals(PresenceInfo.StatusEnum.STATUS_PRESENCE_AVAILABLE)) {
                return Strings.Strings.presence_local_available;

            } else if (status.Equals(PresenceInfo.StatusEnum.STATUS_PRESENCE_BUSY)) {
                // For example, STATUS_PRESENCE_BUSY with a note equal to the cached DND text gives
                // the do-not-disturb label, and with any other note gives the busy label.
                if (string.Equals(presenceNote, mDoNotDisturb)) {
                    return Strings.Strings.presence_local_doNotDisturb;

                } else if (string.Equals(presenceNote, mNotAvailableForCalls)) {
                    return Strings.Strings.presence_local_notAvailableForCalls;

                } else {
                    return Strings.Strings.presence_local_busy;
                }

            } else if (status.Equals(PresenceInfo.StatusEnum.STATUS_PRESENCE_AWAY)) {
                // An away status whose note equals the cached idle text is shown as idle, so idle
                // is told apart from away through the note alone.
                if (string.Equals(presenceNote, mIdle)) {
                    return Strings.Strings.presence_local_idle;
                } else {
                    return Strings.Strings.presence_local_away;
                }

            } else if (status.Equals(PresenceInfo.StatusEnum.STATUS_PRESENCE_ON_THE_PHONE)) {
                return Strings.Strings.presence_local_onThePhone;

            } else if (status.Equals(PresenceInfo.StatusEnum.STATUS_PRESENCE_NOT_AVAILABLE)) {
                return Strings.Strings.presence_local_notAvailableForCalls;

            } else if (status.Equals(PresenceInfo.StatusEnum.STATUS_PRESENCE_DND)) {
                return Strings.Strings.presence_local_doNotDisturb;

            } else if (status.Equals(PresenceInfo.StatusEnum.STATUS_PRESENCE_HOST_OFFLINE)) {
                // Here STATUS_PRESENCE_HOST_OFFLINE uses presence_alert_offline, whereas
                // PresenceStatusToStringConverter uses presence_local_offline for the same status.
                return Strings.Strings.presence_alert_offline;
            }
            return "?";
        }

        public object[] ConvertBack(object value, Type[] targetTypes, object parameter,
            System.Globalization.CultureInfo culture) {
            // Writing back through this converter throws.
            throw new NotSupportedException();
        }

        #endregion
    }
}
