/*
 * Builds a yes/no question window in code: a stock system icon chosen by Type sits beside a
 * wrapped message, with a right-aligned Yes and No pair below. Callers reach the two buttons
 * through Yes and No to change them, and read Result after the window closes to learn whether Yes
 * closed it. Yes is the default button and No the cancel button, so Enter answers Yes and Escape
 * answers No.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Interop;
using System.Windows.Media.Imaging;

namespace Kudu.Dialogs
{
    /// <summary>
    /// A message with Yes and No buttons. Result is true only when Yes was pressed; callers
    /// relabel, hide or re-role the two buttons as they need.
    /// </summary>
    public class ConfirmDialogWindow : GlassWindow
    {
        /// <summary>
        /// Picks the icon shown beside the message.
        /// </summary>
        public enum Type
        {
            ALERT,
            QUESTION,
            STOP
        }

        private readonly Button mYes = new Button();
        private readonly Button mNo = new Button();
        /// <summary>
        /// Stays false unless OnYesClick runs, so closing through the title bar or Alt+F4 reads the
        /// same as No.
        /// </summary>
        private bool mResult;

        public ConfirmDialogWindow(string title, string message, Type type)
        {
            Title = title;
            SizeToContent = SizeToContent.WidthAndHeight;
            ResizeMode = ResizeMode.NoResize;
            WindowStartupLocation = WindowStartupLocation.CenterOwner;
            ShowInTaskbar = false;

            Image icon = new Image();
            // Turns the System.Drawing icon's handle into a WPF bitmap; Int32Rect.Empty takes the
            // whole icon rather than a part of it.
            icon.Source = Imaging.CreateBitmapSourceFromHIcon(IconOf(type).Handle, Int32Rect.Empty, BitmapSizeOptions.FromEmptyOptions());
            icon.Width = 32;
            icon.Height = 32;
            icon.Margin = new Thickness(0, 0, 12, 0);
            icon.VerticalAlignment = VerticalAlignment.Top;

            TextBlock text = new TextBlock();
            text.Text = message;
            text.TextWrapping = TextWrapping.Wrap;
            // Caps the message at 360 units so a long message wraps onto more lines instead of
            // widening the window, which sizes itself to its content.
            text.MaxWidth = 360;

            DockPanel body = new DockPanel();
            // The icon takes the DockPanel's default left dock, and the text, as the last child,
            // fills the remaining space.
            body.Children.Add(icon);
            body.Children.Add(text);

            mYes.Content = Strings.Strings.btn_yes;
            mYes.MinWidth = 75;
            mYes.Margin = new Thickness(0, 0, 8, 0);
            mYes.IsDefault = true;
            mYes.Click += OnYesClick;

            mNo.Content = Strings.Strings.btn_no;
            mNo.MinWidth = 75;
            // IsCancel lets Escape click No, which runs OnNoClick and so also leaves the result
            // false before closing.
            mNo.IsCancel = true;
            mNo.Click += OnNoClick;

            StackPanel buttons = new StackPanel();
            buttons.Orientation = Orientation.Horizontal;
            buttons.HorizontalAlignment = HorizontalAlignment.Right;
            buttons.Margin = new Thickness(0, 16, 0, 0);
            buttons.Children.Add(mYes);
            buttons.Children.Add(mNo);

            StackPanel content = new StackPanel();
            content.Margin = new Thickness(16);
            content.Children.Add(body);
            content.Children.Add(buttons);
            Content = content;
        }

        public Button Yes
        {
            get { return mYes; }
        }

        public Button No
        {
            get { return mNo; }
        }

        /// <summary>
        /// True once Yes is pressed; false for No and for any other way of closing.
        /// </summary>
        public bool Result
        {
            get { return mResult; }
        }

        private void OnYesClick(object sender, RoutedEventArgs e)
        {
            mResult = true;
            Close();
        }

        private void OnNoClick(object sender, RoutedEventArgs e)
        {
            mResult = false;
            Close();
        }

        /// <summary>
        /// Any Type other than QUESTION and STOP, ALERT included, falls to the default case and
        /// gets the warning icon.
        /// </summary>
        private static System.Drawing.Icon IconOf(Type type)
        {
            switch (type)
            {
                case Type.QUESTION:
                    return System.Drawing.SystemIcons.Question;
                case Type.STOP:
                    return System.Drawing.SystemIcons.Error;
                default:
                    return System.Drawing.SystemIcons.Warning;
            }
        }
    }
}
