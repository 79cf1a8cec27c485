/*
 * Builds a dialog in code where the user picks a presence status from a fixed list and types a
 * message of their own. The combo box holds only display labels, one per entry of Statuses and in
 * the same order, so an item's position is what ties it to its status. Callers check Result after
 * the window closes, then read the choice and the text through PresenceStatus and PresenceMessage.
 */
using System.Windows;
using System.Windows.Controls;
using kudu;

namespace Kudu.Dialogs
{
    /// <summary>
    /// Asks for a presence status and a message of the user's own. Result is true when OK was
    /// pressed.
    /// </summary>
    public class CustomPresenceWindow : GlassWindow
    {
        /// <summary>
        /// This order is the combo box's order: item n shows the label of Statuses[n], so
        /// reordering or adding entries here changes which status each index means.
        /// </summary>
        private static readonly PresenceInfo.StatusEnum[] Statuses =
        {
            PresenceInfo.StatusEnum.STATUS_PRESENCE_AVAILABLE,
            PresenceInfo.StatusEnum.STATUS_PRESENCE_BUSY,
            PresenceInfo.StatusEnum.STATUS_PRESENCE_AWAY,
            PresenceInfo.StatusEnum.STATUS_PRESENCE_ON_THE_PHONE,
            PresenceInfo.StatusEnum.STATUS_PRESENCE_NOT_AVAILABLE,
            PresenceInfo.StatusEnum.STATUS_PRESENCE_DND,
            PresenceInfo.StatusEnum.STATUS_PRESENCE_HOST_OFFLINE,
        };

        private readonly ComboBox mPresenceStatus = new ComboBox();
        private readonly TextBox mPresenceMessage = new TextBox();
        /// <summary>
        /// Set only by the OK handler; Cancel, Escape and closing the window leave it false.
        /// </summary>
        private bool mResult;

        public CustomPresenceWindow()
        {
            Title = Strings.Strings.presence_local_customStatusCaption;
            // The width is fixed while the height follows the content, and the stacked controls
            // stretch to fill that width.
            Width = 360;
            SizeToContent = SizeToContent.Height;
            ResizeMode = ResizeMode.NoResize;
            WindowStartupLocation = WindowStartupLocation.CenterOwner;

            // Each item shows the status's label, which the caller translates back to the status.
            PresenceStatusToStringConverter converter = new PresenceStatusToStringConverter();
            foreach (PresenceInfo.StatusEnum status in Statuses)
            {
                ComboBoxItem item = new ComboBoxItem();
                item.Content = converter.Convert(status, null, null, null);
                mPresenceStatus.Items.Add(item);
            }
            // Preselects the first status, the available one, so the combo box never starts with
            // nothing chosen.
            mPresenceStatus.SelectedIndex = 0;

            Button ok = new Button();
            ok.Content = Strings.Strings.btn_ok;
            ok.MinWidth = 75;
            ok.IsDefault = true;
            ok.Margin = new Thickness(0, 0, 8, 0);
            // OK is the default button, so pressing Enter in the message box also accepts the
            // dialog.
            ok.Click += (sender, e) => { mResult = true; Close(); };

            Button cancel = new Button();
            cancel.Content = Strings.Strings.btn_cancel;
            cancel.MinWidth = 75;
            // No Click handler is attached, so this button never sets mResult.
            cancel.IsCancel = true;

            StackPanel buttons = new StackPanel();
            buttons.Orientation = Orientation.Horizontal;
            buttons.HorizontalAlignment = HorizontalAlignment.Right;
            buttons.Margin = new Thickness(0, 16, 0, 0);
            buttons.Children.Add(ok);
            buttons.Children.Add(cancel);

            StackPanel content = new StackPanel();
            content.Margin = new Thickness(16);
            content.Children.Add(new Label { Content = Strings.Strings.presence_local_customStatusSelection });
            content.Children.Add(mPresenceStatus);
            content.Children.Add(new Label { Content = Strings.Strings.presence_local_customStatusMessage });
            content.Children.Add(mPresenceMessage);
            content.Children.Add(buttons);
            Content = content;
        }

        public ComboBox PresenceStatus
        {
            get { return mPresenceStatus; }
        }

        public TextBox PresenceMessage
        {
            get { return mPresenceMessage; }
        }

        public bool Result
        {
            get { return mResult; }
        }
    }
}
