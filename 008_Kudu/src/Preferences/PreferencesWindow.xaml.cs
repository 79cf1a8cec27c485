/*
 * Hosts a settings dialog whose twelve page controls are stacked in a canvas, with a list box
 * choosing which one is visible; selection index, canvas index and Pages value are used
 * interchangeably. The data context is the shared preferences object, and the pages edit its
 * settings block. OK pushes pending bindings and page values into the settings, validates the
 * visible page, commits, and may exit the application after storing a new startup language. Cancel
 * rolls the settings back. Closing tells every page to close and may then offer setup for an
 * unconfigured HID device.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace Kudu.Preferences {
	public partial class PreferencesWindow : GlassWindow {
		/// <summary>
		/// Each value is the index of its page in the canvas, so adding or reordering a page means
		/// keeping this enum and the constructor's Add order aligned.
		/// </summary>
		public enum Pages : int {
			Application = 0,
			AlertsAndSounds = 1,
			QuickTransfer = 2,
			Devices = 3,
			Network = 4,
			AudioCodecs = 5,
			VideoCodecs = 6,
			Qos = 7,
			Directory = 8,
			CallAutomation = 9,
			ContactStorage = 10,
			Advanced = 11,
		}

		public static FeaturesLock FeaturesLock{
			get{
				return Kudu.FeaturesLock.instance;
			}
		}

		~PreferencesWindow(){
		}

		public PreferencesWindow(){
			InitializeComponent();
			kudu.Preferences preferences = kudu.StartupService.Instance.MyPhoneService.MyPreferences;
			this.DataContext = preferences;
			canvas.Children.Add( new ApplicationPage() );
			canvas.Children.Add( new AlertsAndSoundsPage() );
			canvas.Children.Add( new QuickTransferPage() );
			canvas.Children.Add( new DevicesPage() );
			canvas.Children.Add( new NetworkPage() );
			canvas.Children.Add( new AudioCodecsPage() );
			canvas.Children.Add( new VideoCodecsPage() );
			canvas.Children.Add( new QosPage() );
			canvas.Children.Add( new DirectoryPage() );
			canvas.Children.Add( new CallAutomationPage() );
			canvas.Children.Add( new ContactStoragePage() );
			canvas.Children.Add( new AdvancedPage() );
			pageSelectionListBox.SelectedIndex = 0;
			// A focus move onto a list box item means the user is switching pages; marking it
			// handled cancels the move, so the user stays on the current page until its input
			// validates.
			this.PreviewLostKeyboardFocus += ( sender, e ) => {
				if( e.NewFocus is ListBoxItem ){
					if( !ValidationOnCurrentPageOk() ){
						e.Handled = true;
					}
				}
			};
		}

		public void SetPage( Pages page ){
			pageSelectionListBox.SelectedIndex = (int)page;
		}

		private void OnCancelButtonClick( object sender, RoutedEventArgs e ){
			DoCancel();
		}

		/// <summary>
		/// Rollback discards edits made through bindings since the last commit; this relies on
		/// DataContext still holding the preferences object set in the constructor.
		/// </summary>
		public override void DoCancel(){
			base.DoCancel();
			kudu.Preferences preferences = this.DataContext as kudu.Preferences;
			kudu.SettingBlock settings = preferences.Settings;
			settings.RollbackCommand.Execute( false );
			DoClose();
		}

		/// <summary>
		/// Only the child whose index matches the selection is shown; for example, selecting index
		/// 3 makes DevicesPage visible and collapses the other eleven.
		/// </summary>
		private void OnSelectedPageChanged( object sender, SelectionChangedEventArgs e ){
			for( int i = 0; i < canvas.Children.Count; i++ ){
				if( i == pageSelectionListBox.SelectedIndex ){
					canvas.Children[i].Visibility = Visibility.Visible;
				} else {
					canvas.Children[i].Visibility = Visibility.Collapsed;
				}
			}
		}

		/// <summary>
		/// Every child added in the constructor is expected to implement IPreferencePage, since the
		/// cast result is used without a check.
		/// </summary>
		private bool ValidationOnCurrentPageOk(){
			return ( canvas.Children[pageSelectionListBox.SelectedIndex] as IPreferencePage ).ValidationOk();
		}

		/// <summary>
		/// Bindings and page values are flushed before validation so the check sees the latest
		/// input, and commit runs only if the visible page validates; other pages are not checked
		/// here.
		/// </summary>
		private void OnOkButtonClick( object sender, RoutedEventArgs e ){
			BindingUtils.UpdateAllBindings( this );
			UpdateSettings();
			if( !ValidationOnCurrentPageOk() )
				return;

			kudu.Preferences preferences = this.DataContext as kudu.Preferences;
			kudu.SettingBlock settings = preferences.Settings;
			settings.CommitCommand.Execute();

			// Index 0 is ApplicationPage, because the constructor adds it first.
			ApplicationPage applicationPage = canvas.Children[0] as ApplicationPage;
			// Ticking the login screen option clears the stored no-login choice, and the user
			// settings are saved immediately.
			if( applicationPage.EnableLoginScreenCheckBox.IsChecked.Value ){
				Kudu.Properties.Settings.Default.LoginUserSelectedNoLogin = false;
				Kudu.Properties.Settings.Default.Save();
			}

			// The chosen language is converted to a locale name and compared with the current
			// thread culture; if they match the dialog just closes, otherwise a shutdown
			// confirmation is shown.
			string selectedLanguage = (string)applicationPage.LanguageSelection.SelectedValue;
			string selectedLocale = applicationPage.stringToLocaleConverter( selectedLanguage );
			string currentLocale = System.Threading.Thread.CurrentThread.CurrentCulture.ToString();
			if( selectedLocale.Equals( currentLocale ) ){
				DoClose();
			} else {
				Console.WriteLine( selectedLocale );
				string title = Kudu.Strings.Strings.languages_shutdown_title;
				string message = Kudu.Strings.Strings.languages_shutdown_msg;
				Kudu.Dialogs.ConfirmDialogWindow dialog = new Kudu.Dialogs.ConfirmDialogWindow( title, message, Kudu.Dialogs.ConfirmDialogWindow.Type.ALERT );
				dialog.Owner = this;
				dialog.Yes.IsDefault = true;
				dialog.Yes.IsCancel = false;
				dialog.Yes.Content = Kudu.Strings.Strings.btn_shutdown;
				dialog.No.IsDefault = false;
				dialog.No.IsCancel = true;
				dialog.No.Content = Kudu.Strings.Strings.btn_cancel;
				Kudu.Utils.Windows.ShowDialog( dialog );
				// On confirm the new locale becomes the startup language and the application
				// exits; on decline only the language selector reverts, and the other settings
				// stay committed.
				if( dialog.Result ){
					Kudu.Properties.Settings.Default.StartupLanguage = selectedLocale;
					MainWindow.Self.ExitApplication();
				} else {
					applicationPage.LanguageSelection.SelectedValue = applicationPage.localeToStringConverter( currentLocale );
				}
			}
		}

		/// <summary>
		/// Resets only the visible page; a child that is not an IPreferencePage is ignored.
		/// </summary>
		private void OnResetToDefaultClick( object sender, RoutedEventArgs e ){
			IPreferencePage page = canvas.Children[pageSelectionListBox.SelectedIndex] as IPreferencePage;
			if( page != null )
				page.ResetToDefault();
		}

		public void DragWindow( object sender, MouseButtonEventArgs args ){
			DragMove();
		}

		private void minimizeButton_Click( object sender, RoutedEventArgs e ){
			WindowState = WindowState.Minimized;
		}

		/// <summary>
		/// The window closes first, then each page gets its own DoClose, and only after that is the
		/// HID device check run.
		/// </summary>
		private void DoClose(){
			Close();
			for( int i = 0; i < canvas.Children.Count; i++ ){
				( canvas.Children[i] as IPreferencePage ).DoClose();
			}
			ShowHidDeviceSetupConfirmDialogIfNeeded();
		}

		/// <summary>
		/// The prompt appears only for a named, unconfigured device; No is both default and cancel,
		/// so Enter or Esc declines, while Yes opens the USB button window without blocking.
		/// </summary>
		private void ShowHidDeviceSetupConfirmDialogIfNeeded(){
			var hidDevice = kudu.StartupService.Instance.MyPhoneService.MyHidService.HidControlsDevice;
			if( !string.IsNullOrEmpty( hidDevice.Name ) && !hidDevice.Configured ){
				Kudu.Dialogs.ConfirmDialogWindow dialog = new Kudu.Dialogs.ConfirmDialogWindow(
					Kudu.Strings.Strings.usbdevice_setupConfirmDialogCaption,
					hidDevice.Name + " " + Kudu.Strings.Strings.usbdevice_setupConfirmMsg,
					Kudu.Dialogs.ConfirmDialogWindow.Type.QUESTION );
				dialog.Yes.IsDefault = false;
				dialog.Yes.IsCancel = false;
				dialog.No.IsDefault = true;
				dialog.No.IsCancel = true;
				dialog.Owner = MainWindow.Self;
				Kudu.Utils.Windows.ShowDialog( dialog );
				if( dialog.Result ){
					Kudu.Dialogs.USBButtonWindow usbButtonWindow = new Kudu.Dialogs.USBButtonWindow();
					usbButtonWindow.Show();
				}
			}
		}

		/// <summary>
		/// Every page writes its control values into the settings, which OK needs before validation
		/// and commit.
		/// </summary>
		private void UpdateSettings(){
			for( int i = 0; i < canvas.Children.Count; i++ ){
				( canvas.Children[i] as IPreferencePage ).UpdateSettings();
			}
		}
	}
}
