/*
 * Builds a fixed-width window, centred on the screen, that shows the referral text and a Close
 * button; it takes no input and reports no result.
 */
using System.Windows;
using System.Windows.Controls;

namespace Kudu
{
    /// <summary>
    /// Offers the service provider referral to a user who has no working account yet.
    /// </summary>
    public class ReferralProgram : GlassWindow
    {
        public ReferralProgram()
        {
            Title = Strings.Strings.referral_caption;
            Width = 360;
            SizeToContent = SizeToContent.Height;
            ResizeMode = ResizeMode.NoResize;
            WindowStartupLocation = WindowStartupLocation.CenterScreen;

            Button close = new Button();
            close.Content = Strings.Strings.btn_close;
            close.MinWidth = 75;
            // Default makes Enter close the window; with no cancel button set, Escape does nothing
            // here.
            close.IsDefault = true;
            close.HorizontalAlignment = HorizontalAlignment.Right;
            close.Margin = new Thickness(0, 16, 0, 0);
            close.Click += (sender, e) => Close();

            StackPanel content = new StackPanel();
            content.Margin = new Thickness(16);
            // The caption string serves as both the title and the body text, wrapped to the
            // 360-unit width.
            content.Children.Add(new TextBlock { Text = Strings.Strings.referral_caption, TextWrapping = TextWrapping.Wrap });
            content.Children.Add(close);
            Content = content;
        }
    }
}
