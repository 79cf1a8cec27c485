/*
 * A WPF control offering text formatting choices: bold, italic and underline toggles, font name
 * and size combo boxes, a colour picker and an emoticon popup. UI handlers turn each user action
 * into one of the bubbling routed events declared here, so a containing element can subscribe
 * through the CLR event wrappers without touching the inner controls. Values an event does not
 * carry are read back afterwards: toggle states through IsBold and its siblings, the colour
 * through FontColour and the chosen text through Emoticon. The Set methods let the host push its
 * current formatting back into the controls.
 */
#region

using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using Kudu.Utils;
using Colors = System.Windows.Media.Colors;
using Orientation = System.Windows.Controls.Orientation;
using UserControl = System.Windows.Controls.UserControl;
#endregion
namespace Kudu {
	public partial class EditorMenu : UserControl {
		#region Class attributes
		/// <summary>
		/// Every event here uses RoutingStrategy.Bubble, so it travels up from this control through
		/// its ancestors and any of them can handle it.
		/// </summary>
		public static readonly RoutedEvent FontWeightBoldChangedEvent = EventManager.RegisterRoutedEvent(
			"FontWeightBoldChanged", RoutingStrategy.Bubble, typeof(RoutedEventHandler), typeof(EditorMenu));
		public static readonly RoutedEvent FontStyleItalicChangedEvent = EventManager.RegisterRoutedEvent(
			"FontStyleItalicChanged", RoutingStrategy.Bubble, typeof(RoutedEventHandler), typeof(EditorMenu));
		public static readonly RoutedEvent TextDecorationsUnderlineChangedEvent = EventManager.RegisterRoutedEvent(
			"TextDecrationsUnderlineChanged", RoutingStrategy.Bubble, typeof(RoutedEventHandler),
			typeof(EditorMenu));
		/// <summary>
		/// The font name and size events use FontSelectionEventHandler, so handlers get both
		/// current selections, not only the one that changed.
		/// </summary>
		public static readonly RoutedEvent FontSelectionChangedEvent = EventManager.RegisterRoutedEvent(
			"FontSelectionChanged", RoutingStrategy.Bubble, typeof(FontSelectionEventHandler), typeof(EditorMenu));
		public static readonly RoutedEvent FontSizeSelectionChangedEvent = EventManager.RegisterRoutedEvent(
			"FontSizeSelectionChanged", RoutingStrategy.Bubble, typeof(FontSelectionEventHandler),
			typeof(EditorMenu));
		public static readonly RoutedEvent FontColourSelectedEvent = EventManager.RegisterRoutedEvent(
			"FontColourSelected", RoutingStrategy.Bubble, typeof(RoutedEventHandler), typeof(EditorMenu));
		public static readonly RoutedEvent EmoticonSelectedEvent = EventManager.RegisterRoutedEvent(
			"EmoticonSelected", RoutingStrategy.Bubble, typeof(RoutedEventHandler), typeof(EditorMenu));
		/// <summary>
		/// Set from the colour dialog before FontColourSelected is raised; starts as black.
		/// </summary>
		public static readonly DependencyProperty FontColourProperty = DependencyProperty.Register(
			"FontColour", typeof(Color), typeof(EditorMenu), new PropertyMetadata(Colors.Black));
		/// <summary>
		/// Holds the text of the last picked emoticon; stays empty until a face button is clicked.
		/// </summary>
		public static readonly DependencyProperty EmoticonProperty = DependencyProperty.Register(
			"Emoticon", typeof(string), typeof(EditorMenu), new PropertyMetadata(""));
		#endregion
		#region Class Constructor
		public EditorMenu() {
			InitializeComponent();
			// Fills the size box with the boxed ints 1 to 7, which SetFontSize looks up and
			// CreateFontSelectionEventArgs unboxes; this must follow InitializeComponent, which
			// creates cboFontSize.
			cboFontSize.ItemsSource = Enumerable.Range(1, 7);
		}
		#endregion
		#region Class Events
		/// <summary>
		/// Each wrapper forwards to AddHandler or RemoveHandler for its routed event, so
		/// subscribing here is the same as handling that event on this element.
		/// </summary>
		public event FontSelectionEventHandler FontSelectionChanged {
			add { AddHandler(FontSelectionChangedEvent, value); }
			remove { RemoveHandler(FontSelectionChangedEvent, value); }
		}
		public event FontSelectionEventHandler FontSizeSelectionChanged {
			add { AddHandler(FontSizeSelectionChangedEvent, value); }
			remove { RemoveHandler(FontSizeSelectionChangedEvent, value); }
		}
		public event RoutedEventHandler FontColourSelected {
			add { AddHandler(FontColourSelectedEvent, value); }
			remove { RemoveHandler(FontColourSelectedEvent, value); }
		}
		public event RoutedEventHandler FontWeightBoldChanged {
			add { AddHandler(FontWeightBoldChangedEvent, value); }
			remove { RemoveHandler(FontWeightBoldChangedEvent, value); }
		}
		public event RoutedEventHandler FontStyleItalicChanged {
			add { AddHandler(FontStyleItalicChangedEvent, value); }
			remove { RemoveHandler(FontStyleItalicChangedEvent, value); }
		}
		public event RoutedEventHandler EmoticonSelected {
			add { AddHandler(EmoticonSelectedEvent, value); }
			remove { RemoveHandler(EmoticonSelectedEvent, value); }
		}
		public event RoutedEventHandler TextDecorationsUnderlineChanged {
			add { AddHandler(TextDecorationsUnderlineChangedEvent, value); }
			remove { RemoveHandler(TextDecorationsUnderlineChangedEvent, value); }
		}
		#endregion
		#region Set Methods
		public bool IsBold() {
			// Reading Value throws InvalidOperationException when IsChecked is null (the
			// indeterminate state), so these getters assume a two-state button.
			return (btnBold.IsChecked.Value);
		}
		public void SetBold(bool bold) {
			// Comparing bool with bool? is true when IsChecked is null, so a null state is always
			// overwritten. Unlike SetItalic and SetUnderline, this also raises
			// FontWeightBoldChanged, so listeners hear of a change made from code.
			if (bold != btnBold.IsChecked) {
				btnBold.IsChecked = bold;
				OnFontWeightBoldClicked();
			}
		}
		public bool IsItalic() {
			return (btnItalic.IsChecked.Value);
		}
		public void SetItalic(bool italic) {
			if (italic != btnItalic.IsChecked) {
				btnItalic.IsChecked = italic;
			}
		}
		public bool IsUnderline() {
			return (btnUnderline.IsChecked.Value);
		}
		public void SetUnderline(bool underline) {
			if (underline != btnUnderline.IsChecked) {
				btnUnderline.IsChecked = underline;
			}
		}
		public void SetFontSize(int size) {
			// IndexOf matches the boxed int by value: SetFontSize(3) gives index 2 and selects 3.
			// A size outside 1 to 7 gives -1, which clears the selection, and the SelectionChanged
			// handler then finds SelectedItem null and raises nothing.
			int i = cboFontSize.Items.IndexOf(size);
			if (i != cboFontSize.SelectedIndex) {
				cboFontSize.SelectedIndex = i;
			}
		}
		public void SetFont(string font) {
			// A name not among the combo items gives -1 and clears the selection, as an unknown
			// size does in SetFontSize.
			int i = cboFontName.Items.IndexOf(font);
			if (i != cboFontName.SelectedIndex) {
				cboFontName.SelectedIndex = i;
			}
		}
		#endregion
		#region Get|Set Class Properties
		public string Emoticon {
			get { return (string)GetValue(EmoticonProperty); }
			set { SetValue(EmoticonProperty, value); }
		}
		public Color FontColour {
			get { return (Color)GetValue(FontColourProperty); }
			set { SetValue(FontColourProperty, value); }
		}
		#endregion
		#region Event handling methods
		/// <summary>
		/// The args are built from the current state of both combo boxes, whichever one changed.
		/// </summary>
		protected virtual void OnFontSelectionChanged() {
			FontSelectionEventArgs args = CreateFontSelectionEventArgs(FontSelectionChangedEvent);
			RaiseEvent(args);
		}
		protected virtual void OnFontSizeSelectionChanged() {
			FontSelectionEventArgs args = CreateFontSelectionEventArgs(FontSizeSelectionChangedEvent);
			RaiseEvent(args);
		}
		protected virtual void OnFontWeightBoldClicked() {
			RoutedEventArgs args = new RoutedEventArgs(FontWeightBoldChangedEvent);
			RaiseEvent(args);
		}
		protected virtual void OnFontStyleItalicClicked() {
			RoutedEventArgs args = new RoutedEventArgs(FontStyleItalicChangedEvent);
			RaiseEvent(args);
		}
		protected virtual void OnTextDecorationsUnderlineClicked() {
			RoutedEventArgs args = new RoutedEventArgs(TextDecorationsUnderlineChangedEvent);
			RaiseEvent(args);
		}
		protected virtual void OnFontColourSelected() {
			RoutedEventArgs args = new RoutedEventArgs(FontColourSelectedEvent);
			RaiseEvent(args);
		}
		protected virtual void OnEmoticonSelected() {
			RoutedEventArgs args = new RoutedEventArgs(EmoticonSelectedEvent);
			RaiseEvent(args);
		}
		#endregion
		#region Private Methods
		/// <summary>
		/// No selection maps to a null font or a size of 0, which handlers see as no choice. The
		/// casts expect strings in the name box and the ints added in the constructor in the size
		/// box.
		/// </summary>
		private FontSelectionEventArgs CreateFontSelectionEventArgs(RoutedEvent sourceEvent) {
			string font = null;
			if (cboFontName.SelectedItem != null)
				font = (string)cboFontName.SelectedItem;
			int fontSize = 0;
			if (cboFontSize.SelectedItem != null)
				fontSize = (int)cboFontSize.SelectedItem;
			return new FontSelectionEventArgs(font, fontSize, sourceEvent);
		}
		#endregion
		#region UI Event Handlers
		private void cboFontName_SelectionChanged(object sender, SelectionChangedEventArgs e) {
			// Selection changes made before the control has loaded raise no event.
			if (!IsLoaded) return;
			// A cleared selection, such as after SetFont with an unknown name, raises nothing.
			if (cboFontName.SelectedItem != null)
				OnFontSelectionChanged();
		}
		private void cboFontSize_SelectionChanged(object sender, SelectionChangedEventArgs e) {
			if (!IsLoaded) return;
			if (cboFontSize.SelectedItem != null)
				OnFontSizeSelectionChanged();
		}
		private void UserControl_Loaded(object sender, RoutedEventArgs e) {
		}
		private void btnFontColour_Click(object sender, RoutedEventArgs e) {
			// The WinForms ColorDialog yields a System.Drawing.Color, so its four channels are
			// copied one by one into a WPF Color.
			var dlg = new System.Windows.Forms.ColorDialog();
			System.Windows.Forms.DialogResult r = Utils.Windows.ShowDialog(dlg);
			if (r == System.Windows.Forms.DialogResult.OK) {
				// FontColour is set before the event so handlers read the new colour; cancelling
				// the dialog changes nothing and raises nothing.
				FontColour = Color.FromArgb(dlg.Color.A, dlg.Color.R, dlg.Color.G, dlg.Color.B);
				OnFontColourSelected();
			}
		}
		private void btnBold_Click(object sender, RoutedEventArgs e) {
			OnFontWeightBoldClicked();
		}
		private void btnItalic_Click(object sender, RoutedEventArgs e) {
			OnFontStyleItalicClicked();
		}
		private void btnUnderline_Click(object sender, RoutedEventArgs e) {
			OnTextDecorationsUnderlineClicked();
		}
		private void btnEmoticon_Click(object sender, RoutedEventArgs e) {
			OpenEmoticonPopup();
		}
		private void Happy_Click(object sender, RoutedEventArgs e) {
			// Each face button closes the popup, stores the first text form for its type (for
			// Happy that is ":-)", the form with a nose), then raises EmoticonSelected so handlers
			// can read Emoticon. The handlers below repeat this with their own type.
			CloseEmoticonPopup();
			Emoticon = Emoticons.GetText(Emoticons.Type.Happy)[0];
			OnEmoticonSelected();
		}
		private void BigGrin_Click(object sender, RoutedEventArgs e) {
			CloseEmoticonPopup();
			Emoticon = Emoticons.GetText(Emoticons.Type.BigGrin)[0];
			OnEmoticonSelected();
		}
		private void Laughing_Click(object sender, RoutedEventArgs e) {
			CloseEmoticonPopup();
			Emoticon = Emoticons.GetText(Emoticons.Type.Laughing)[0];
			OnEmoticonSelected();
		}
		private void Surprised_Click(object sender, RoutedEventArgs e) {
			CloseEmoticonPopup();
			Emoticon = Emoticons.GetText(Emoticons.Type.Surprised)[0];
			OnEmoticonSelected();
		}
		private void Sad_Click(object sender, RoutedEventArgs e) {
			CloseEmoticonPopup();
			Emoticon = Emoticons.GetText(Emoticons.Type.Sad)[0];
			OnEmoticonSelected();
		}
		private void Crying_Click(object sender, RoutedEventArgs e) {
			CloseEmoticonPopup();
			Emoticon = Emoticons.GetText(Emoticons.Type.Crying)[0];
			OnEmoticonSelected();
		}
		private void Devil_Click(object sender, RoutedEventArgs e) {
			CloseEmoticonPopup();
			Emoticon = Emoticons.GetText(Emoticons.Type.Devil)[0];
			OnEmoticonSelected();
		}
		private void Angry_Click(object sender, RoutedEventArgs e) {
			CloseEmoticonPopup();
			Emoticon = Emoticons.GetText(Emoticons.Type.Angry)[0];
			OnEmoticonSelected();
		}
		private void Winking_Click(object sender, RoutedEventArgs e) {
			CloseEmoticonPopup();
			Emoticon = Emoticons.GetText(Emoticons.Type.Winking)[0];
			OnEmoticonSelected();
		}
		private void Cool_Click(object sender, RoutedEventArgs e) {
			CloseEmoticonPopup();
			Emoticon = Emoticons.GetText(Emoticons.Type.Cool)[0];
			OnEmoticonSelected();
		}
		private void TongueOut_Click(object sender, RoutedEventArgs e) {
			CloseEmoticonPopup();
			Emoticon = Emoticons.GetText(Emoticons.Type.TongueOut)[0];
			OnEmoticonSelected();
		}
		private void Worried_Click(object sender, RoutedEventArgs e) {
			CloseEmoticonPopup();
			Emoticon = Emoticons.GetText(Emoticons.Type.Worried)[0];
			OnEmoticonSelected();
		}
		private void OpenEmoticonPopup() {
			// Within this class only the face buttons close the popup again, through
			// CloseEmoticonPopup.
			EmoticonsPopup.IsOpen = true;
		}
		private void CloseEmoticonPopup() {
			EmoticonsPopup.IsOpen = false;
		}
		#endregion
	}
}
