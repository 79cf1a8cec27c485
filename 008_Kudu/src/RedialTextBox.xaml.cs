/*
 * Manages a dial-number entry box that holds either typed text or a chosen address or call-history
 * item, which is kept in CallEntryItemContent.Tag and drawn over the box. GetDialNumber, and so
 * Text, returns the stored item's address in preference to the typed text. KeyDown plays DTMF
 * tones, clears a chosen item and handles Escape and Return; KeyUp stops the tones and drives the
 * autocomplete popup. PlaceCall, which both popups use, either starts an audio conversation at
 * once or puts the selection into the box for the user to confirm. A redial popup lists up to ten
 * recent call-history items.
 */
using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Text;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using System.ComponentModel;
using System.Windows;
using System.Windows.Threading;
using kudu;

namespace Kudu {
	/// <summary>
	/// Interaction logic for RedialTextBox.xaml
	/// </summary>
	public partial class RedialTextBox : UserControl, INotifyPropertyChanged {

		public event PropertyChangedEventHandler PropertyChanged;

		/// <summary>
		/// Raised with "Text" on every text change, so bindings to Text re-read GetDialNumber.
		/// </summary>
		private void NotifyPropertyChanged(String info) {
			if (PropertyChanged != null) {
				PropertyChanged(this, new PropertyChangedEventArgs(info));
			}
		}

		public bool IsDialNumberTextBoxFocused {
			get {
				return DialNumberTextBox.IsFocused;
			}
		}

		/// <summary>
		/// Attached flag, false by default; when it is true on this control, PlaceCall and the
		/// Return key never start a call directly.
		/// </summary>
		public static readonly DependencyProperty NeverCallImmediatelyProperty = DependencyProperty.RegisterAttached("NeverCallImmediately", typeof(bool), typeof(RedialTextBox), new PropertyMetadata(false));
		public static void SetNeverCallImmediately(UIElement element, Boolean value) {
			element.SetValue(NeverCallImmediatelyProperty, value);
		}
		public static Boolean GetNeverCallImmediately(UIElement element) {
			return (Boolean)element.GetValue(NeverCallImmediatelyProperty);
		}

		public string Text {
			get { return GetDialNumber(); }
			set { SetDialNumber(value); }
		}

		/// <summary>
		/// Stops RedialListOpen_Click from rebuilding the list while the popup is open; the Closed
		/// handler set in the constructor resets it.
		/// </summary>
		private bool mRedialListClosed = true;

		public RedialTextBox() {
			InitializeComponent();
			RedialListPopup.Closed += delegate { mRedialListClosed = true; };
		}

		#region Public methods
		public void FocusDialNumber() {
			DialNumberTextBox.Focus();
		}

		/// <summary>
		/// Closes autocomplete, removes any displayed item and empties the text; SetDialNumber also
		/// returns focus to the box.
		/// </summary>
		public void ClearDialNumber() {
			AutoCompletePopup.IsOpen = false;

			if (CallEntryItem.IsVisible) {
				ClearCallEntryItem();
			}

			SetDialNumber("");
		}

		/// <summary>
		/// Calls straight away only when the callImmediatelyUponSelection setting is on and
		/// NeverCallImmediately is off. Otherwise, an address with an empty display name, or a
		/// history item that isn't a contact, is shown as plain text, and every other selection is
		/// shown as a call entry item.
		/// </summary>
		public void PlaceCall(string address, string addressToDisplay, Object callEntryItem) {
			kudu.Preferences preferences = StartupService.Instance.MyPhoneService.MyPreferences;
			SettingBlock settings = preferences.Settings;
			// Place the call immediately only if we need to
			SettingBlock dialNumberAutoCall = settings["preferences"]["application"]["callImmediatelyUponSelection"];
			if (dialNumberAutoCall.BoolSetting && !RedialTextBox.GetNeverCallImmediately(this)) {
				ClearDialNumber();
				StartupService.Instance.MyPhoneService.MyConversationService.AudioConversationCommand.Execute(address);
			}
			else {
				bool shouldEditAddress = false;
				if (callEntryItem is CallableAddress) {
					if ((callEntryItem as CallableAddress).DisplayName.Equals("")) {
						shouldEditAddress = true;
					}
				}
				else if (callEntryItem is CallHistoryItem) {
					if (!(callEntryItem as CallHistoryItem).Info.IsContact) {
						shouldEditAddress = true;
					}
				}

				ClearDialNumber();
				if (shouldEditAddress) {
					// The Tag is set after the text because the TextChanged handler nulls the Tag
					// whenever no item is visible; the stored address then lasts only until the
					// user edits the text.
					SetDialNumber(addressToDisplay);
					CallEntryItemContent.Tag = callEntryItem;
				}
				else {
					SetCallEntryItem(callEntryItem);
				}
			}
		}

		/// <summary>
		/// A displayed item is cleared first, so a keypad digit starts new text and isn't appended
		/// to the item's address.
		/// </summary>
		public void AppendToDialNumber(char c) {
			if (CallEntryItem.IsVisible) {
				ClearDialNumber();
			}

			SetDialNumber(GetDialNumber() + c);
		}
		#endregion

		#region Event Handlers
		private void DialNumberTextBox_TextChanged(object sender, TextChangedEventArgs e) {
			// Once the user edits plain text, the stored item is dropped so that GetDialNumber
			// returns what was typed.
			if (!CallEntryItem.IsVisible && CallEntryItemContent.Tag != null) {
				CallEntryItemContent.Tag = null;
			}

			// The redial button shows only while the box is empty; otherwise the clear button
			// replaces it.
			if (DialNumberTextBox.Text == "") {
				RedialListOpen.Visibility = Visibility.Visible;
				RedialBorder.Visibility = Visibility.Visible;
				ClearDialText.Visibility = Visibility.Collapsed;
				ClearBorder.Visibility = Visibility.Collapsed;
			}
			else {
				RedialListOpen.Visibility = Visibility.Collapsed;
				RedialBorder.Visibility = Visibility.Collapsed;
				ClearDialText.Visibility = Visibility.Visible;
				ClearBorder.Visibility = Visibility.Visible;
			}

			NotifyPropertyChanged("Text");
		}

		/// <summary>
		/// Clear dial number if a navigational (left, right) keys is pressed with no text entry on the content control
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void DialNumberTextBox_PreviewKeyDown(object sender, KeyEventArgs e) {
			// While an item is displayed, the box holds only padding spaces, so these editing keys
			// clear the item and are marked handled before the TextBox can act on the spaces.
			if (CallEntryItem.IsVisible
				&& (e.Key.Equals(Key.Left)
				|| e.Key.Equals(Key.Right)
				|| e.Key.Equals(Key.Up)
				|| e.Key.Equals(Key.Down)
				|| e.Key.Equals(Key.Back)
				|| e.Key.Equals(Key.Home)
				|| e.Key.Equals(Key.End)
				|| e.Key.Equals(Key.PageUp)
				|| e.Key.Equals(Key.PageDown)
				|| e.Key.Equals(Key.Delete))) {
				ClearDialNumber();				
				e.Handled = true;
			}
		}

		private void DialNumberTextBox_KeyDown(object sender, KeyEventArgs e) {
			// Tones are started before any clearing, so a key that clears an item still plays its
			// tone.
			checkToPlayDTMFTones(e);

			// Clear out the pre-populated number if a different key was pressed
			if (CallEntryItem.IsVisible && !e.Key.Equals(Key.Return)) {
				ClearDialNumber();
			}

			// Clear the field if escape was pressed
			if (e.Key == Key.Escape) {
				ClearDialNumber();
			}

			// Place a call if enter was pressed and preferences dictate we should immediately place the call
			else if (e.Key.Equals(Key.Return) && !AutoCompletePopup.IsOpen && !RedialTextBox.GetNeverCallImmediately(this)) {
				string dialNumber = GetDialNumber();
				if (dialNumber.Length != 0) {
					StartupService.Instance.MyPhoneService.MyConversationService.AudioConversationCommand.Execute(dialNumber);

					ClearDialNumber();
				} 
					/*
				 * If the dial number box is empty, and a ringing conversation exists then answer the call
				 * Try and answer the call if there is no dial number and a ringing call
				 */ 
				else {
					// Only the first ringing conversation found is answered.
					foreach (Conversation conversation in StartupService.Instance.MyPhoneService.MyConversationService.AllConversations) {
						if (conversation.ConnectionStatus.Equals(Conversation.ConnectionStatusEnum.RINGING)) {
							conversation.AnswerCommand.Execute();
							break;
						}
					}
				}
			}
		}

		private void DialNumberTextBox_KeyUp(object sender, KeyEventArgs e) {
			checkToStopDTMFTones(e);

			handleAutoCompleteKeyEvent(e);
		}

		private void AutoCompleteList_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e) {
			// The selection used here is the one set by AutoCompleteListItem_MouseEnter as the
			// pointer moves over the list.
			if (!AutoCompleteList.SelectedIndex.Equals(-1)) {

				// Ignore if we are over scrollbar
				if (Utils.Mouse.IsMouseOverScrollbar(AutoCompleteList)) {
					return;
				}

				CallableAddress callableAddress = AutoCompleteList.Items[AutoCompleteList.SelectedIndex] as CallableAddress;
				PlaceCall(callableAddress.Address, callableAddress.AddressToDisplay, callableAddress);

				AutoCompletePopup.IsOpen = false;
			}
		}

		private void AutoCompleteListItem_MouseEnter(object sender, MouseEventArgs e) {
			CallableAddress callableAddress = (sender as Grid).DataContext as CallableAddress;

			int index = AutoCompleteList.Items.IndexOf(callableAddress);
			if (!index.Equals(-1)) {
				AutoCompleteList.SelectedIndex = index;
			}
		}

		private void RedialListOpen_Click(object sender, RoutedEventArgs e) {
			if (mRedialListClosed) {
				mRedialListClosed = false;
				ReadOnlyObservableCollection<CallHistoryItem> redialOrigin = StartupService.Instance.MyPhoneService.MyCallHistoryService.RedialList;
				Collection<CallHistoryItem> redialList = new Collection<CallHistoryItem>();

				// The loop stops after the tenth item because the check follows the Add, so 25
				// history entries show 10. An empty history leaves the popup closed.
				foreach (CallHistoryItem item in redialOrigin) {
					redialList.Add(item);
					if (redialList.Count > 9) {
						break;
					}
				}

				if (redialList.Count > 0) {
					RedialList.ItemsSource = redialList;
					RedialListPopup.IsOpen = true;
					RedialList.Focus();
				}
			}
		}

		private void RedialList_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e) {
			if (RedialList.SelectedIndex.Equals(-1)) return;

			RedialItemSelected();
		}

		private void RedialList_PreviewKeyDown(object sender, KeyEventArgs e) {
			if (e.Key.Equals(Key.Return)) {
				RedialItemSelected();
			}
		}

		private void RedialListItem_MouseEnter(object sender, MouseEventArgs e) {
			CallHistoryItem redialListItem = (sender as Grid).DataContext as CallHistoryItem;

			int index = RedialList.Items.IndexOf(redialListItem);
			if (!index.Equals(-1)) {
				RedialList.SelectedIndex = index;
			}
		}

		private void DialNumberTextBox_Loaded(object sender, RoutedEventArgs e) {
			DialNumberTextBox.Focus();
		}

		private void CallEntryItemClear_Click(object sender, RoutedEventArgs e) {
			ClearDialNumber();
		}
		#endregion Event Handers

		#region Private methods

		private void DialNumberTextBox_SizeChanged(object sender, SizeChangedEventArgs e) {
			AdjustCallEntryItemSize();
		}

		/// <summary>
		/// Set up to display an instance of either CallableAddress or RelatedConversation
		/// </summary>
		/// <param name="content"></param>
		public void SetCallEntryItem(Object content) {

			ClearDialNumber();
			CallEntryItemContent.Tag = content;

			if (content is CallableAddress) {
				CallableAddress callableAddress = content as CallableAddress;
				string typeString = new AddressTypeToStringConverter().Convert(callableAddress.AddressType, null, null, null) as string;
				CallEntryItemContent.Text = callableAddress.DisplayName + " [" + typeString + ": " + callableAddress.AddressToDisplay + "]";
			}
			else if (content is CallHistoryItem) {
				CallInfo callInfo = (content as CallHistoryItem).Info;
				string typeString = new AddressTypeToStringConverter().Convert(callInfo.AddressType, null, null, null) as string;
				CallEntryItemContent.Text = callInfo.Display + " [" + typeString + ": " + callInfo.AddressToDisplay + "]";
			}

			CallEntryItem.Visibility = Visibility.Visible;
			AdjustCallEntryItemSize();
		}

		/// <summary>
		/// Widths are read on a dispatcher tick instead of immediately. The loop adds one space at
		/// a time and measures it in the item's font until the spaces are at least as wide as
		/// CallEntryItem; the box then holds these spaces so the caret sits past the overlay. Three
		/// more spaces are added when the item's MaxWidth exceeds the box width. A zero-width item
		/// gives an empty string.
		/// </summary>
		private void SetCursorForCallEntryItem() {
			DispatcherTimer timer = new DispatcherTimer();
			timer.Tick +=
				delegate {
					timer.Stop();
					double maxSpace = CallEntryItem.ActualWidth;
					double space = 0;
					String padding = "";
					while (space < maxSpace) {
						TextBlock tb = new TextBlock();
						tb.FontFamily = CallEntryItemContent.FontFamily;
						tb.FontSize = CallEntryItemContent.FontSize;
						tb.FontStyle = CallEntryItemContent.FontStyle;
						tb.FontStretch = CallEntryItemContent.FontStretch;
						padding += " ";
						tb.Text = padding;
						tb.Measure(new Size(Double.PositiveInfinity, Double.PositiveInfinity));
						tb.Arrange(new Rect(tb.DesiredSize));
						space = tb.ActualWidth;
					}
					if(CallEntryItemContent.MaxWidth > DialNumberTextBox.ActualWidth){
						padding += "   ";
					}
					SetDialNumber(padding);
				};
			timer.Start();
		}

		private void ClearCallEntryItem() {
			CallEntryItemContent.Text = "";
			CallEntryItemContent.Tag = null;
			CallEntryItem.Visibility = Visibility.Collapsed;
		}

		private void AdjustCallEntryItemSize() {
			// 63 units of the box are kept free of the item; a 300-wide box gives the item a
			// MaxWidth of 237. Nothing changes when the result isn't positive or no item is shown.
			double availableSpace = DialNumberTextBox.ActualWidth - 63;
			if (availableSpace > 0 && CallEntryItem.IsVisible) {
				CallEntryItemContent.MaxWidth = availableSpace;
				SetCursorForCallEntryItem();
			}
		}

		private void SetDialNumber(String val) {
			DialNumberTextBox.Text = val;
			// The caret goes to the end, so appended digits follow the existing text.
			DialNumberTextBox.SelectionStart = val.Length;
			DialNumberTextBox.Focus();
		}

		/// <summary>
		/// A stored item wins over the box text, which may hold only padding spaces; a Tag of
		/// another type yields "", and typed text is trimmed.
		/// </summary>
		public String GetDialNumber() {
			if (CallEntryItemContent.Tag != null) {
				Object content = CallEntryItemContent.Tag;
				if (content is CallableAddress) {
					return (content as CallableAddress).Address;
				}
				else if (content is CallHistoryItem) {
					return (content as CallHistoryItem).Info.Address;
				}
				else {
					return "";
				}
			}
			else {
				return DialNumberTextBox.Text.Trim();
			}
		}

		/// <summary>
		/// Check to see if we should play DTMF tones
		/// If there is no call, do nothing
		/// If there is a call, but it's on hold, do nothing
		/// </summary>
		/// <param name="e"></param>
		private void checkToPlayDTMFTones(KeyEventArgs e) {
			// Both flags start true and are passed by reference; a tone is played only if both are
			// still true after CheckForLiveConversation.
			bool retryLater = true;
			bool shouldPlayDTMFTones = true;

			Conversation conversation = null;
			RelatedConversation relatedConversation = null;
			MainWindow.Self.CheckForLiveConversation(ref retryLater, ref shouldPlayDTMFTones, ref conversation, ref relatedConversation);

			if (!retryLater || !shouldPlayDTMFTones) return;

			Utils.DTMF.KeyPressed(Utils.DTMF.GetCharFromKey(e.Key), true);
		}

		private void checkToStopDTMFTones(KeyEventArgs e) {
			// Release is sent for every key without the live-conversation check, so no tone
			// started in KeyDown is left playing.
			Utils.DTMF.KeyReleased(Utils.DTMF.GetCharFromKey(e.Key));
		}

		private void handleAutoCompleteKeyEvent(KeyEventArgs e) {
			Popup popup = this.AutoCompletePopup;
			ListView autoCompleteList = this.AutoCompleteList;
			
			// With the popup open, Return places the selected match, and Down and Up move the
			// selection within the list's bounds.
			if (popup.IsOpen && e.Key.Equals(Key.Return)) {
				if (!autoCompleteList.SelectedIndex.Equals(-1)) {
					CallableAddress callableAddress = autoCompleteList.Items[autoCompleteList.SelectedIndex] as CallableAddress;
					PlaceCall(callableAddress.Address, callableAddress.AddressToDisplay, callableAddress);
				}

				popup.IsOpen = false;
			}
			else if (popup.IsOpen && e.Key.Equals(Key.Down)) {
				if (autoCompleteList.SelectedIndex + 1 < autoCompleteList.Items.Count) {
					autoCompleteList.SelectedIndex += 1;
					autoCompleteList.ScrollIntoView(autoCompleteList.SelectedItem);
				}
			}
			else if (popup.IsOpen && e.Key.Equals(Key.Up)) {
				if (autoCompleteList.SelectedIndex > 0) {
					autoCompleteList.SelectedIndex -= 1;
					autoCompleteList.ScrollIntoView(autoCompleteList.SelectedItem);
				}
			}
			else {
				// Otherwise the popup closes for an empty number or a displayed item; any other
				// key except Return re-queries matches for the current number and opens the popup
				// only when there is at least one.
				if (GetDialNumber().Equals("") || CallEntryItem.IsVisible) {
					popup.IsOpen = false;
				}
				else if (!e.Key.Equals(Key.Return)) { // Ignore Return Key - interferes with live conversations
					ReadOnlyCollection<CallableAddress> addresses = StartupService.Instance.MyPhoneService.MyConversationService.GetMatchingAddresses(GetDialNumber());

					autoCompleteList.ItemsSource = addresses;
					popup.IsOpen = addresses.Count > 0;
					if (addresses.Count > 0) {
						AutoCompleteList.ScrollIntoView(AutoCompleteList.Items[0]);
						
					}
				}
			}
		}

		/// <summary>
		/// Shared by mouse and Return selection; does nothing when no row is selected.
		/// </summary>
		private void RedialItemSelected() {
			if (RedialList.SelectedIndex.Equals(-1)) return;

			CallHistoryItem redialListItem = RedialList.Items[RedialList.SelectedIndex] as CallHistoryItem;

			PlaceCall(redialListItem.Info.Address, redialListItem.Info.AddressToDisplay, redialListItem);

			RedialListPopup.IsOpen = false;
		}
		#endregion
		/// <summary>
		/// When redial text box is focused select the whole text
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void DialNumberTextBox_GotFocus(object sender, RoutedEventArgs e) {
			(sender as TextBox).Select((sender as TextBox).Text.Length, 0);
		}
	}
}
