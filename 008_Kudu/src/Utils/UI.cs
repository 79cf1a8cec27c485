using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Media;
using kudu;

namespace Kudu.Utils
{
    /// <summary>
    /// Helpers the panels share for flyouts, dropped items and directory entries.
    /// </summary>
    public static class UI
    {
        /// <summary>
        /// Places the flyout beside the parent window, level with the point (in the parent's
        /// coordinates): on the parent's left, or on its right when there is no room on the left,
        /// and kept inside the work area.
        /// </summary>
        public static void PositionFlyout(Window flyout, Window parent, Point point)
        {
            if (flyout == null || parent == null)
            {
                return;
            }

            Point screen = parent.PointToScreen(point);
            PresentationSource source = PresentationSource.FromVisual(parent);
            if (source != null && source.CompositionTarget != null)
            {
                Matrix fromDevice = source.CompositionTarget.TransformFromDevice;
                screen = fromDevice.Transform(screen);
            }

            Rect workArea = SystemParameters.WorkArea;
            double width = flyout.ActualWidth;
            double height = flyout.ActualHeight;

            double left = parent.Left - width;
            if (left < workArea.Left)
            {
                left = parent.Left + parent.ActualWidth;
            }
            if (left + width > workArea.Right)
            {
                left = workArea.Right - width;
            }

            double top = screen.Y;
            if (top + height > workArea.Bottom)
            {
                top = workArea.Bottom - height;
            }
            if (top < workArea.Top)
            {
                top = workArea.Top;
            }

            flyout.Left = left;
            flyout.Top = top;
        }

        /// <summary>
        /// Reads what was dropped on a dial box: a call history entry, a directory entry with a
        /// number, or the first contact of a dragged selection (its default callable address).
        /// info is the item to place the call with, null when nothing callable was dropped.
        /// </summary>
        public static void ProcessDragDroppedCallItem(object data, out string address, out string displayName, out object info)
        {
            address = null;
            displayName = null;
            info = null;

            IEnumerable<object> dragged = data as IEnumerable<object>;
            if (dragged != null)
            {
                foreach (object item in dragged)
                {
                    data = item;
                    break;
                }
            }

            if (data is CallHistoryItem)
            {
                CallHistoryItem historyItem = data as CallHistoryItem;
                address = historyItem.Info.Address;
                displayName = historyItem.Info.AddressToDisplay;
                info = historyItem;
            }
            else if (data is DirectoryItem)
            {
                DirectoryItem directoryItem = data as DirectoryItem;
                if (!string.IsNullOrEmpty(directoryItem.Phone))
                {
                    address = directoryItem.Phone;
                    displayName = directoryItem.Phone;
                    info = StartupService.Instance.MyPhoneService.MyConversationService.CreateCallableAddress(
                        directoryItem.DisplayName, directoryItem.Phone, AddressTypeEnum.BusinessNumber, 0);
                }
            }
            else if (data is Contact)
            {
                Contact contact = data as Contact;
                ContactAddress defaultAddress = contact.DefaultAddress;
                if (defaultAddress != null && defaultAddress.CommunicationType == CommunicationTypeEnum.Phone)
                {
                    address = defaultAddress.Address;
                    displayName = defaultAddress.AddressToDisplay;
                    info = StartupService.Instance.MyPhoneService.MyConversationService.CreateCallableAddress(
                        contact.DisplayName, defaultAddress.Address, defaultAddress.AddressType, 0);
                }
            }
        }

        /// <summary>
        /// Adds an address for each of the directory entry's filled-in fields.
        /// </summary>
        public static void AddItemAddressesToContact(DirectoryItem item, ObservableCollection<ContactAddress> addresses)
        {
            AddAddress(addresses, AddressTypeEnum.JidAddress, item.Jabber);
            AddAddress(addresses, AddressTypeEnum.UriAddress, item.SipUri);
            AddAddress(addresses, AddressTypeEnum.BusinessNumber, item.Phone);
            AddAddress(addresses, AddressTypeEnum.BusinessNumber, item.Work);
            AddAddress(addresses, AddressTypeEnum.MobileNumber, item.Mobile);
            AddAddress(addresses, AddressTypeEnum.FaxNumber, item.Fax);
            AddAddress(addresses, AddressTypeEnum.EmailAddress, item.Email);
        }

        private static void AddAddress(ObservableCollection<ContactAddress> addresses, AddressTypeEnum type, string address)
        {
            if (!string.IsNullOrEmpty(address))
            {
                addresses.Add(new ContactAddress(type, address));
            }
        }
    }
}
