using System.Collections.Generic;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;

namespace Kudu
{
    /// <summary>
    /// Asks for the user's name and password and starts the login. A failed login shows the
    /// reason and lets the user try again; closing the window before the login has succeeded
    /// cancels it and ends the program.
    /// </summary>
    public class LoginWindow : GlassWindow
    {
        /// <summary>
        /// Set by startup once the program goes on without this window, so closing it then
        /// cancels nothing.
        /// </summary>
        public bool mAllowCloseWindow = false;

        /// <summary>
        /// The name the login was started with.
        /// </summary>
        public string mLoginUsername = "";

        /// <summary>
        /// The name and password last entered.
        /// </summary>
        public string mLastLoginUsername = "";
        public string mLastLoginPassword = "";

        private readonly TextBox mUsername = new TextBox();
        private readonly PasswordBox mPassword = new PasswordBox();
        private readonly TextBlock mMessage = new TextBlock();
        private readonly Button mLogin = new Button();

        public LoginWindow()
        {
            Title = Strings.Strings.login_window_caption;
            Width = 320;
            SizeToContent = SizeToContent.Height;
            ResizeMode = ResizeMode.NoResize;

            mUsername.Text = Properties.Settings.Default.LoginUsername;

            mMessage.Text = Strings.Strings.login_normalmessage_text;
            mMessage.TextWrapping = TextWrapping.Wrap;
            mMessage.Margin = new Thickness(0, 0, 0, 8);

            mLogin.Content = Strings.Strings.login_button_login;
            mLogin.MinWidth = 75;
            mLogin.IsDefault = true;
            mLogin.HorizontalAlignment = HorizontalAlignment.Right;
            mLogin.Margin = new Thickness(0, 16, 0, 0);
            mLogin.Click += OnLoginClick;

            StackPanel content = new StackPanel();
            content.Margin = new Thickness(16);
            content.Children.Add(mMessage);
            content.Children.Add(new Label { Content = Strings.Strings.login_label_usernameinput });
            content.Children.Add(mUsername);
            content.Children.Add(new Label { Content = Strings.Strings.login_label_passwordinput });
            content.Children.Add(mPassword);
            content.Children.Add(mLogin);
            Content = content;

            StartupMachine.Instance.LoginFailed += OnLoginFailed;
            Closed += (sender, e) => StartupMachine.Instance.LoginFailed -= OnLoginFailed;
        }

        /// <summary>
        /// The login went through: the window waits, unusable, until startup closes it.
        /// </summary>
        public void AdviseLoginSucceeded()
        {
            mMessage.Text = Strings.Strings.login_pleasewait_text;
            SetInputEnabled(false);
        }

        private void OnLoginClick(object sender, RoutedEventArgs e)
        {
            mLastLoginUsername = mUsername.Text;
            mLastLoginPassword = mPassword.Password;
            mLoginUsername = mUsername.Text;

            Dictionary<string, string> args = new Dictionary<string, string>();
            args["username"] = mLastLoginUsername;
            args["password"] = mLastLoginPassword;

            mMessage.Text = Strings.Strings.login_pleasewait_text;
            SetInputEnabled(false);
            StartupMachine.Instance.Login(null, args);
        }

        private void OnLoginFailed(kudu.LoginFailedReason reason, string message)
        {
            Dispatcher.BeginInvoke(new System.Action(() =>
            {
                mMessage.Text = string.IsNullOrEmpty(message) ? Strings.Strings.login_error_systemfail : message;
                SetInputEnabled(true);
            }));
        }

        private void SetInputEnabled(bool enabled)
        {
            mUsername.IsEnabled = enabled;
            mPassword.IsEnabled = enabled;
            mLogin.IsEnabled = enabled;
        }

        protected override void OnClosing(CancelEventArgs e)
        {
            base.OnClosing(e);
            if (!mAllowCloseWindow)
            {
                StartupMachine.Instance.CancelLogin();
                System.Windows.Application.Current.Shutdown();
            }
        }
    }
}
