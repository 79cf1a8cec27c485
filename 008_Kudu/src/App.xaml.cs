/*
 * Handles application start and exit. On start it keeps the first command-line argument, makes
 * every TextBox select its whole text when it gets focus, and restores control state from
 * settings. It then sets the thread culture from the saved StartupLanguage. If that is empty, it
 * runs Upgrade and checks again, then tries the machine registry value DefaultLanguage, and
 * otherwise uses en-US. That choice is saved. WPF elements then take the chosen language. On exit,
 * control state is written back to settings and saved.
 */
using System.Data;
using System.ServiceProcess;
using System.Windows;
using System.Windows.Controls;
using Microsoft.Win32;
using Kudu.Tomers;
using System.Globalization;
using System.Threading;
using System.Windows.Markup;
using Kudu.Properties;

namespace Kudu
{
    /// <summary>
    /// Interaction logic for App.xaml
    /// </summary>
    public partial class App : System.Windows.Application
    {
        /// <summary>
        /// Holds the first command-line argument, or stays null when the app gets none.
        /// </summary>
        public static string commandline;

        protected override void OnStartup(StartupEventArgs e)
        {
            if (e.Args.Length != 0)
            {
                App.commandline = e.Args[0];
            }

            // A class handler runs for every TextBox in the app, so no single control has to
            // subscribe.
            EventManager.RegisterClassHandler(typeof(TextBox), UIElement.GotFocusEvent, new RoutedEventHandler(TextBox_GotFocus));
            
            // Reads back the string that OnExit stores through ElementStateOperations.Save.
            ElementStateOperations.Load(Settings.Default.ControlPersistence);

            CultureInfo Culture = null;
            if (!string.IsNullOrEmpty(Settings.Default.StartupLanguage))
            {
                Culture = new CultureInfo(Settings.Default.StartupLanguage);
                Thread.CurrentThread.CurrentCulture = Culture;
                Thread.CurrentThread.CurrentUICulture = Culture;
            }
            else
            {
                // Upgrade can fill StartupLanguage, which is why the value is checked again right
                // below.
                Settings.Default.Upgrade();

                if (string.IsNullOrEmpty(Settings.Default.StartupLanguage))
                {
                    // When the key or its DefaultLanguage value is missing or empty, the culture
                    // falls back to en-US.
                    RegistryKey rk = Registry.LocalMachine.OpenSubKey(string.Format("SOFTWARE\\{0}\\{1}", Resources_branded.CompanyName, Resources_branded.ProgramName));

                    if (rk != null)
                    {
                        string lang = (string)rk.GetValue("DefaultLanguage");

                        if (!string.IsNullOrEmpty(lang))
                        {
                            Culture = new CultureInfo(lang);
                        }
                        else
                        {
                            Culture = new CultureInfo("en-US");
                        }
                    }
                    else
                    {
                        Culture = new CultureInfo("en-US");
                    }
                }
                else
                {
                    Culture = new CultureInfo(Settings.Default.StartupLanguage);
                }

                Thread.CurrentThread.CurrentCulture = Culture;
                Thread.CurrentThread.CurrentUICulture = Culture;
                // Saving Culture.Name means later starts take the first branch. For example, a
                // registry value of de-DE is stored as "de-DE".
                Settings.Default.StartupLanguage = Culture.Name;
                Settings.Default.Save();
            }

            // Without this, WPF elements keep their default language, and formatting in bindings
            // ignores the thread culture set above.
            FrameworkElement.LanguageProperty.OverrideMetadata(
                typeof(FrameworkElement),
                new FrameworkPropertyMetadata(XmlLanguage.GetLanguage(CultureInfo.CurrentCulture.IetfLanguageTag))
            );
            
            base.OnStartup(e);
        }

        private void TextBox_GotFocus(object sender, RoutedEventArgs e)
        {
            (sender as TextBox).SelectAll();
        }

        protected override void OnExit(ExitEventArgs e)
        {
            //dump all control settings to Settings.Default
            Settings.Default.ControlPersistence = ElementStateOperations.Save();

            Settings.Default.Save();
            
            base.OnExit(e);
        }
    }
}
