/*
 * Picks a DrawingBrush presence icon for a PresenceInfo.StatusEnum by looking up named resources
 * on MainWindow.Self. Several statuses share one brush. A null value, STATUS_PRESENCE_OFFLINE and
 * unknown values all use the empty icon, and busy, not-available and DND all use the same brush.
 * The offline icon is used only for STATUS_PRESENCE_HOST_OFFLINE.
 */
using System;


using System.Windows;
using System.Windows.Data;
using System.Windows.Media;
using kudu;

namespace Kudu {
    public class PresenceStatusToIconConverter : IValueConverter {

        #region IValueConverter Members

        public object Convert(object value, Type targetType, object parameter,
            System.Globalization.CultureInfo culture) {
            // Null is handled here rather than reaching value.Equals, so a missing status still
            // draws the empty icon.
            if (value == null) {
                return (DrawingBrush)MainWindow.Self.FindResource("IconPresence_Empty");
            } else if (value.Equals(PresenceInfo.StatusEnum.STATUS_PRESENCE_OFFLINE)) {
                return (DrawingBrush)MainWindow.Self.FindResource("IconPresence_Empty");

            } else if (value.Equals(PresenceInfo.StatusEnum.STATUS_PRESENCE_AVAILABLE)) {
                return (DrawingBrush)MainWindow.Self.FindResource("IconPresence_Available");

            } else if (value.Equals(PresenceInfo.StatusEnum.STATUS_PRESENCE_BUSY)) {
                // STATUS_PRESENCE_BUSY, STATUS_PRESENCE_NOT_AVAILABLE and STATUS_PRESENCE_DND all
                // resolve to this one brush, so they look the same in the view.
                return (DrawingBrush)MainWindow.Self.FindResource("IconPresence_BusyDNDNoCalls");

            } else if (value.Equals(PresenceInfo.StatusEnum.STATUS_PRESENCE_AWAY)) {
                return (DrawingBrush)MainWindow.Self.FindResource("IconPresence_Away");

            } else if (value.Equals(PresenceInfo.StatusEnum.STATUS_PRESENCE_ON_THE_PHONE)) {
                return (DrawingBrush)MainWindow.Self.FindResource("IconPresence_OnThePhone");

            } else if (value.Equals(PresenceInfo.StatusEnum.STATUS_PRESENCE_NOT_AVAILABLE)) {
                return (DrawingBrush)MainWindow.Self.FindResource("IconPresence_BusyDNDNoCalls");

            } else if (value.Equals(PresenceInfo.StatusEnum.STATUS_PRESENCE_DND)) {
                return (DrawingBrush)MainWindow.Self.FindResource("IconPresence_BusyDNDNoCalls");

            } else if (value.Equals(PresenceInfo.StatusEnum.STATUS_PRESENCE_HOST_OFFLINE)) {
                return (DrawingBrush)MainWindow.Self.FindResource("IconPresence_Offline");
            }
            // Unknown values get the empty brush rather than "?", so the target receives a
            // DrawingBrush on this path too.
            return (DrawingBrush)MainWindow.Self.FindResource("IconPresence_Empty");
        }

        public object ConvertBack(object value, Type targetType, object parameter,
            System.Globalization.CultureInfo culture) {
            throw new NotSupportedException();
        }
        #endregion
    }
}
