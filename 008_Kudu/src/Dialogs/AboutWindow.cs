using System.Windows;
using System.Windows.Controls;
using Kudu.Properties;

namespace Kudu.Dialogs
{
    /// <summary>
    /// The program's name, build and copyright.
    /// </summary>
    public class AboutWindow : GlassWindow
    {
        public AboutWindow()
        {
            Title = Strings.Strings.menuhelp_app_about;
            SizeToContent = SizeToContent.WidthAndHeight;
            ResizeMode = ResizeMode.NoResize;

            Button close = new Button();
            close.Content = Strings.Strings.btn_close;
            close.MinWidth = 75;
            // Being both default and cancel, the button answers Enter and Escape alike, and either
            // way it only closes the window.
            close.IsDefault = true;
            close.IsCancel = true;
            close.HorizontalAlignment = HorizontalAlignment.Right;
            close.Margin = new Thickness(0, 16, 0, 0);
            close.Click += (sender, e) => Close();

            StackPanel content = new StackPanel();
            content.Margin = new Thickness(16);
            content.Children.Add(new TextBlock { Text = Resources_branded.ProgramName, FontWeight = FontWeights.Bold });
            content.Children.Add(new TextBlock { Text = Resources_branded.BuildNumber });
            content.Children.Add(new TextBlock { Text = Resources_branded.Copyright });
            content.Children.Add(new TextBlock { Text = Strings.Strings.about_allRightsReserved });
            content.Children.Add(close);
            Content = content;
        }
    }
}
