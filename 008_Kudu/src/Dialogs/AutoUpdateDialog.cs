/*
 * Builds a small update-status window in code: a wrapped message sits above a right-aligned row
 * holding an install button and a close button. The constructor lays out the controls once and
 * then calls Update. Update can be called again later to switch the same window to another state
 * without rebuilding it. Only the Install state shows the install button. Clicking it closes the
 * window, runs the update service's install command and then exits the application.
 */
using System.Windows;
using System.Windows.Controls;
using kudu;

namespace Kudu.Dialogs
{
    /// <summary>
    /// Tells the user where the program's updates stand. An optional update can be installed at
    /// once (the program then exits for the installer) or later; a mandatory one is installed
    /// when the dialog closes.
    /// </summary>
    public class AutoUpdateDialog : GlassWindow
    {
        /// <summary>
        /// Members have no explicit values, and any value other than the first three gets the
        /// up-to-date message in Update.
        /// </summary>
        public enum Type
        {
            ToDownload,
            Install,
            MandatoryInstall,
            UpToDate
        }

        private readonly TextBlock mMessage = new TextBlock();
        private readonly Button mInstall = new Button();
        private readonly Button mClose = new Button();

        public AutoUpdateDialog(Type type)
        {
            Title = Strings.Strings.upgrade_autoupgrade_caption;
            SizeToContent = SizeToContent.WidthAndHeight;
            ResizeMode = ResizeMode.NoResize;

            mMessage.TextWrapping = TextWrapping.Wrap;
            mMessage.MaxWidth = 360;

            mInstall.Content = Strings.Strings.btn_installnow;
            mInstall.MinWidth = 75;
            mInstall.Margin = new Thickness(0, 0, 8, 0);
            mInstall.Click += OnInstallClick;

            mClose.MinWidth = 75;
            mClose.IsCancel = true;
            // Close is both the cancel and the default button, so Escape closes the window and so
            // does Enter unless another button has focus.
            mClose.IsDefault = true;
            mClose.Click += (sender, e) => Close();

            StackPanel buttons = new StackPanel();
            buttons.Orientation = Orientation.Horizontal;
            buttons.HorizontalAlignment = HorizontalAlignment.Right;
            buttons.Margin = new Thickness(0, 16, 0, 0);
            buttons.Children.Add(mInstall);
            buttons.Children.Add(mClose);

            StackPanel content = new StackPanel();
            content.Margin = new Thickness(16);
            content.Children.Add(mMessage);
            content.Children.Add(buttons);
            Content = content;

            // This must come after both buttons exist, because Update sets their visibility and
            // caption.
            Update(type);
        }

        /// <summary>
        /// Shows the message and buttons for the new state.
        /// </summary>
        public void Update(Type type)
        {
            // For example, Install shows the install button and labels close "later", while every
            // other state hides it and labels close "OK".
            mInstall.Visibility = type == Type.Install ? Visibility.Visible : Visibility.Collapsed;
            mClose.Content = type == Type.Install ? Strings.Strings.btn_later : Strings.Strings.btn_ok;

            switch (type)
            {
                case Type.ToDownload:
                    mMessage.Text = Strings.Strings.upgrade_autoupgrade_optionalDownload;
                    break;
                case Type.Install:
                    mMessage.Text = Strings.Strings.upgrade_autoupgrade_optionalInstallNow;
                    break;
                case Type.MandatoryInstall:
                    mMessage.Text = Strings.Strings.upgrade_autoupgrade_mandatoryInstallNow;
                    break;
                default:
                    mMessage.Text = Strings.Strings.upgrade_autoupgrade_upToDate;
                    break;
            }
        }

        private void OnInstallClick(object sender, RoutedEventArgs e)
        {
            // The dialog closes first, so it is gone before the install command runs and the
            // application exits.
            Close();
            StartupService.Instance.MyPhoneService.MyAutoUpdateService.InstallUpdatesCommand.Execute();
            MainWindow.Self.ExitApplication();
        }
    }
}
