/*
 * Turns a participant's connection status into the localized text shown for it: only CALLING,
 * CONNECTED and FAILED_TO_CONNECT have a text, and any other value becomes an empty string.
 */
using System;


using System.Windows.Data;

using kudu;

namespace Kudu {
    /// <summary>
    /// Maps a Participant.ConnectionStatusEnum value to its localized label. One-way only.
    /// </summary>
    public class ParticipantConnectionStatusEnumToStringConverter : IValueConverter {

        #region IValueConverter Members

        public object Convert(object value, Type targetType, object parameter,
            System.Globalization.CultureInfo culture) {

            // Equals compares the boxed enum value, so a null value throws here, while a value of
            // another type matches nothing and yields "".
            if (value.Equals(Participant.ConnectionStatusEnum.CALLING)) {
                return Strings.Strings.phonecall_calling;

            } else if (value.Equals(Participant.ConnectionStatusEnum.CONNECTED)) {
                return Strings.Strings.phonecall_callEstablished;

            } else if (value.Equals(Participant.ConnectionStatusEnum.FAILED_TO_CONNECT)) {
                return Strings.Strings.phonecall_failedToConnect;
            }
            return "";
        }

        public object ConvertBack(object value, Type targetType, object parameter,
            System.Globalization.CultureInfo culture) {
            throw new NotSupportedException();
        }

        #endregion
    }
}
