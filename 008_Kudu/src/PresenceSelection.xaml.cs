using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.ComponentModel;
using System.Windows.Controls.Primitives;

using kudu;

/// <summary>
/// Represents the class that displays the presence selections. There is a PresenceStatus combo box item 
/// on the main Communicator window.
/// </summary>
namespace Kudu
{
    public partial class PresenceSelection : UserControl
    {
        /// <summary>
        /// True while the drop-down menu is shut. A click opens the menu only in this state, and
        /// the menu's Closed handler sets it back to true.
        /// </summary>
        private bool mClosed = true;
        /// <summary>
        /// These fields are static, so they always refer to the menu built by the most recently
        /// constructed instance.
        /// </summary>
        private static ContextMenu mDropDownMenu;
        private static MenuItem mAvailableMenu;
        private static MenuItem mBusyMenu;
        private static MenuItem mAwayMenu;
        private static MenuItem mOnThePhoneMenu;
        private static MenuItem mNotAvailableForCallsMenu;
        private static MenuItem mDoNotDisturbMenu;
        private static MenuItem mOfflineMenu;
        private static MenuItem mCustomMenu;

        /// <summary>
        /// In the designer this returns before InitializeComponent, so no named element is set.
        /// ChangePresenceStatus checks IsInitialized for that reason.
        /// </summary>
        public PresenceSelection()
        {
            // bail out from this class when this code runs in the designer
            // running code in the designer can break the view
            if (DesignerProperties.GetIsInDesignMode(this))
                return;

            InitializeComponent();

            //set initial context menu
            CreateDropDownMenu();
            // Subscribed only after CreateDropDownMenu, because the handler ends in UpdateMenu,
            // which reads the menu item fields.
            kudu.StartupService.Instance.MyPhoneService.MyPresenceService.PropertyChanged += SelfPresence_PropertyChanged;

        }

        /// <summary>
        /// setSDK publishes and saves the choice. checkDnd asks the user to confirm do-not-disturb.
        /// Changes coming from the presence service pass false for both.
        /// </summary>
        new public void ChangePresenceStatus(PresenceInfo.StatusEnum status, string message, bool setSDK, bool checkDnd)
        {
            if (this.IsInitialized == false)
                return;
            // The warning is only shown for do-not-disturb when checkDnd is set, so a
            // do-not-disturb state received from the service applies without a prompt.
            if (checkDnd && status.Equals(PresenceInfo.StatusEnum.STATUS_PRESENCE_DND))
            {
                string name = Kudu.Properties.Resources_branded.ProgramName;
                string statusMessage = Kudu.Strings.Strings.presence_local_dndWarning;

                Kudu.Dialogs.ConfirmDialogWindow window = new Kudu.Dialogs.ConfirmDialogWindow(name, statusMessage, Kudu.Dialogs.ConfirmDialogWindow.Type.ALERT);
                window.Owner = Kudu.Utils.Windows.GetParentWindow(this);

                // No is both default and cancel, so Enter or Esc declines do-not-disturb.
                window.Yes.IsDefault = false;
                window.Yes.IsCancel = false;
                window.No.IsDefault = true;
                window.No.IsCancel = true;

                Kudu.Utils.Windows.ShowDialog(window);

                // Declining leaves the icon, text, menu and published state unchanged.
                if (window.Result == false)
                    return;
            }

            //update the visual status
            PresenceStatusToIconConverter converter = new PresenceStatusToIconConverter();
            PresenceIcon.Fill = (Brush)(DrawingBrush)converter.Convert(status, null, null, null);

            //@@ That there is ONLY ONE menu item here, yet it is used as a collection (only addressing 0th index)
            ComboBoxItem comboBoxItem = new ComboBoxItem();
            comboBoxItem.Content = message;
            if (status.Equals(PresenceInfo.StatusEnum.STATUS_PRESENCE_DND))
            {
                PresenceStatus.Foreground = Brushes.Red;
            }
            else
            {
                PresenceStatus.Foreground = this.FindResource("DefaultFontColor") as Brush;
            }
            // The combo box always holds a single item carrying the current message. Selecting
            // index 0 makes that message the shown text.
            PresenceStatus.Items.Clear();
            PresenceStatus.Items.Add(comboBoxItem);
            PresenceStatus.SelectedIndex = 0;

            // Without setSDK only the display changes. Service-driven updates come through here
            // with false, so they are not published back again.
            if (setSDK)
            {
                //update the real status
                PresenceInfoModifier selfPresence = kudu.StartupService.Instance.MyPhoneService.MyPresenceService.SelfPresence;
                PublishPresence(status, message, selfPresence);
            }

            // UpdateMenu compares the message against the status's display string to choose which
            // item gets the check mark.
            UpdateMenu(status, message);
        }

        public void HandleCustomStatusSelect()
        {
            Kudu.Dialogs.CustomPresenceWindow customWindow = new Kudu.Dialogs.CustomPresenceWindow();
            customWindow.Owner = Kudu.MainWindow.Self;
            Kudu.Utils.Windows.ShowDialog(customWindow);

            if (customWindow.Result)
            {
                // The status comes from the display text of the item picked in the custom window,
                // translated back to the enum.
                string statusString = (customWindow.PresenceStatus.SelectedItem as ComboBoxItem).Content as string;
                PresenceInfo.StatusEnum status = convertPresenceStatus(statusString);

                // An empty or whitespace-only message falls back to the status text. UpdateMenu
                // then treats it as a plain status rather than a custom one.
                string message = customWindow.PresenceMessage.Text;
                //if no custom message input, use this standard one as a custom message
                if (message.Trim().Equals(""))
                    message = statusString;

                ChangePresenceStatus(status, message, true, true);
                return;
            }

        }

        private void SelfPresence_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Only a change of SelfPresence as a whole is handled. Other property names are
            // ignored.
            if (e.PropertyName.Equals("SelfPresence"))
            {
                PresenceInfo.StatusEnum statusEnum = kudu.StartupService.Instance.MyPhoneService.MyPresenceService.SelfPresence.Status;
                string message = kudu.StartupService.Instance.MyPhoneService.MyPresenceService.SelfPresence.Message;
                PresenceStatusMessageTranslationConverter converter = new PresenceStatusMessageTranslationConverter();
                // The stored message is translated to display text before use. This matches the
                // display strings that the menu headers and UpdateMenu compare against.
                string statusMessage = converter.Convert(message, null, null, null) as string;
                ChangePresenceStatus(statusEnum, statusMessage, false, false);
            }
        }

        private void PresenceStatus_PreviewMouseLeftButtonDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            // The menu opens only when it is not already open, anchored below the combo box.
            if (mClosed)
            {
                mClosed = false;
                mDropDownMenu.PlacementTarget = sender as UIElement;
                mDropDownMenu.Placement = PlacementMode.Bottom;
                mDropDownMenu.IsOpen = true;
            }

            // Always marked handled, so the combo box never opens its own list. The context menu
            // stands in for it.
            e.Handled = true;
        }

        private void PresenceStatusItem_Click(object sender, RoutedEventArgs e)
        {
            MenuItem selected = sender as MenuItem;
            // The header serves as both status text and message. The custom entry is checked first
            // because its header is not a status name and cannot be converted to one.
            string statusString = selected.Header as string;
            string messageString = selected.Header as string;
            if (messageString.Equals(Kudu.Strings.Strings.presence_local_customStatusSelection))
            {
                HandleCustomStatusSelect();
            }
            else
            {
                ChangePresenceStatus(convertPresenceStatus(statusString), messageString, true, true);
            }
        }

        private void CreateDropDownMenu()
        {
            ContextMenu contextMenu = Kudu.Utils.Controls.CreateStylizedContextMenu(this);

            mAvailableMenu = createPresenceMenuItem(contextMenu, convertPresenceStatus(PresenceInfo.StatusEnum.STATUS_PRESENCE_AVAILABLE));
            mBusyMenu = createPresenceMenuItem(contextMenu, convertPresenceStatus(PresenceInfo.StatusEnum.STATUS_PRESENCE_BUSY));
            mAwayMenu = createPresenceMenuItem(contextMenu, convertPresenceStatus(PresenceInfo.StatusEnum.STATUS_PRESENCE_AWAY));
            mOnThePhoneMenu = createPresenceMenuItem(contextMenu, convertPresenceStatus(PresenceInfo.StatusEnum.STATUS_PRESENCE_ON_THE_PHONE));

            // Optional statuses get a menu item only when their feature is enabled. Otherwise the
            // field stays null, which is why UpdateMenu tests it.
            if (FeaturesLock.features.notAvailableForCallsPresenceEnabled)
                mNotAvailableForCallsMenu = createPresenceMenuItem(contextMenu, convertPresenceStatus(PresenceInfo.StatusEnum.STATUS_PRESENCE_NOT_AVAILABLE));

            if (FeaturesLock.features.doNotDisturbPresenceEnabled)
                mDoNotDisturbMenu = createPresenceMenuItem(contextMenu, convertPresenceStatus(PresenceInfo.StatusEnum.STATUS_PRESENCE_DND));

            mOfflineMenu = createPresenceMenuItem(contextMenu, convertPresenceStatus(PresenceInfo.StatusEnum.STATUS_PRESENCE_HOST_OFFLINE));

            // The separator sets the custom entry apart from the fixed statuses.
            contextMenu.Items.Add(Kudu.Utils.Controls.CreateStylizedSeparator(this));
            mCustomMenu = createPresenceMenuItem(contextMenu, Kudu.Strings.Strings.presence_local_customStatusSelection);

            this.PresenceStatus.ContextMenu = contextMenu;

            mDropDownMenu = contextMenu;
            // Resets the flag on every close, including a close without a selection, so the next
            // click can open the menu again.
            mDropDownMenu.Closed += (sender, e) =>
            {
                mClosed = true;
            };

        }

        /// <summary>
        /// With a null selfPresence nothing is published or saved.
        /// </summary>
        static void PublishPresence(PresenceInfo.StatusEnum status, string message, PresenceInfoModifier selfPresence)
        {
            if (selfPresence != null)
            {
                PresenceStatusMessageTranslationConverter converter = new PresenceStatusMessageTranslationConverter();
                // The published message is the translated-back form. The settings keep the display
                // message as passed in.
                string statusMessage = converter.ConvertBack(message, null, null, null) as string;
                selfPresence.Status = status;
                selfPresence.Message = statusMessage;
                selfPresence.Publish();

                //must publish before settings as STATUS method within selfPresence converts the enum
                Kudu.Properties.Settings.Default.AvailabilityStatus = (int)status;
                Kudu.Properties.Settings.Default.AvailabilityMessage = message;
                // Saved immediately after publishing so the stored values match what was just
                // published.
                Kudu.Properties.Settings.Default.Save(); //forcing save makes sure bad values for eg. availablility aren't stored
            }
        }

        private MenuItem createPresenceMenuItem(ContextMenu menu, string text)
        {
            MenuItem item = Kudu.Utils.Controls.CreateStylizedMenuItem(this);
            item.Header = text;
            item.Click += this.PresenceStatusItem_Click;
            menu.Items.Add(item);
            return item;
        }

        /// <summary>
        /// The display value is different from actual value.
        /// This function translates the display to actual PresenceInfo.StatusEnum value.
        /// </summary>
        /// <param name="status"></param>
        /// <returns></returns>
        private PresenceInfo.StatusEnum convertPresenceStatus(string status)
        {
            // Maps a display string such as a menu header to its status enum.
            PresenceStatusToStringConverter converter = new PresenceStatusToStringConverter();
            return (PresenceInfo.StatusEnum)converter.ConvertBack(status, null, null, null);
        }

        private string convertPresenceStatus(PresenceInfo.StatusEnum status)
        {
            PresenceStatusToStringConverter converter = new PresenceStatusToStringConverter();
            return ((string)converter.Convert(status, null, null, null));
        }

        /// <summary>
        /// Some status can revert back to the same status. For exmaple, when the status is 'custom' it
        /// can go back to one of Avaialble, Busy, Away, etc. and some status always stays the same. For
        /// example, if the status is 'available' it will stay 'available' regardless (unless user changes his/her status)
        /// So we need two branches. The first one is for items that do not always stay same, and the other ensures that the 
        /// item will always have checkmark that it always stays the same.
        /// </summary>
        /// <param name="status"></param>
        /// <param name="message"></param>
        public void UpdateMenu(PresenceInfo.StatusEnum status, string message)
        {
            // Every item is cleared first so at most one check mark remains. Optional items may be
            // null.
            mAvailableMenu.IsChecked = false;
            mBusyMenu.IsChecked = false;
            mAwayMenu.IsChecked = false;
            mOnThePhoneMenu.IsChecked = false;
            if (null != mNotAvailableForCallsMenu) mNotAvailableForCallsMenu.IsChecked = false;
            if (null != mDoNotDisturbMenu) mDoNotDisturbMenu.IsChecked = false;
            mOfflineMenu.IsChecked = false;
            mCustomMenu.IsChecked = false;
            PresenceStatusToStringConverter converter = new PresenceStatusToStringConverter();
            string statusString = (string)converter.Convert(status, null, null, null);

            // Example: status busy with the message equal to the busy display text checks Busy.
            // Status busy with the message "In a meeting" checks the custom entry instead.
            if (message.Equals(statusString)) //then this is a 'stable' presence state
            {
                if (status.Equals(PresenceInfo.StatusEnum.STATUS_PRESENCE_AVAILABLE))
                    mAvailableMenu.IsChecked = true;
                else if (status.Equals(PresenceInfo.StatusEnum.STATUS_PRESENCE_BUSY))
                    mBusyMenu.IsChecked = true;
                else if (status.Equals(PresenceInfo.StatusEnum.STATUS_PRESENCE_AWAY))
                    mAwayMenu.IsChecked = true;
                else if (status.Equals(PresenceInfo.StatusEnum.STATUS_PRESENCE_ON_THE_PHONE))
                    mOnThePhoneMenu.IsChecked = true;
                else if (status.Equals(PresenceInfo.StatusEnum.STATUS_PRESENCE_NOT_AVAILABLE))
                {
                    if (null != mNotAvailableForCallsMenu) mNotAvailableForCallsMenu.IsChecked = true;
                }
                else if (status.Equals(PresenceInfo.StatusEnum.STATUS_PRESENCE_DND))
                {
                    if (null != mDoNotDisturbMenu) mDoNotDisturbMenu.IsChecked = true;
                }
                else if (status.Equals(PresenceInfo.StatusEnum.STATUS_PRESENCE_HOST_OFFLINE))
                    mOfflineMenu.IsChecked = true;
                else // don't think this scenario can happen logically, but adding to cover cracks in dikes
                    mCustomMenu.IsChecked = true;
            }
            else // else the presence is a customized value
            {
                mCustomMenu.IsChecked = true;
            }
        }
    }
}
