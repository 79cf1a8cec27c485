#region using statements

using System;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Shapes;
using System.Windows.Threading;
using System.ComponentModel;

using System.Runtime.InteropServices.ComTypes;
using System.Windows.Interop;
using System.Windows.Forms;

using mshtml;

#endregion using statements

namespace Kudu {
	public partial class HtmlEditor : System.Windows.Controls.UserControl , IDisposable {

		#region Constants

		// default location on which to navigate
		private const string LOCATION_DEFAULT = "about:blank";

		// virtual keycodes of key events used during typing
		private const int VK_LEFT = 0x25;
		private const int VK_UP = 0x26;
		private const int VK_RIGHT = 0x27;
		private const int VK_DOWN = 0x28;
		private const int VK_PRIOR = 0x21;
		private const int VK_NEXT = 0x22;
		private const int VK_END = 0x23;
		private const int VK_HOME = 0x24;
		private const int VK_BACK = 0x08;
		private const int VK_TAB = 0x09;
		private const int VK_RETURN = 0x0d;
		private const int VK_DELETE = 0x2e;
		private const int VK_B = 0x42;
		private const int VK_I = 0x49;
		private const int VK_U = 0x55;

		#endregion Constants

		#region Events

		/// <summary>
		/// Editor Menu Event
		/// </summary>
		public static readonly RoutedEvent SendMessageEvent;

		/// <summary>
		/// Event fired when editor content changes
		/// </summary>
		public static readonly RoutedEvent TypingEvent;

		public event RoutedEventHandler SendMessage {
			add { AddHandler(SendMessageEvent, value); }
			remove { RemoveHandler(SendMessageEvent, value); }
		}

		public event RoutedEventHandler Typing {
			add { AddHandler(TypingEvent, value); }
			remove { RemoveHandler(TypingEvent, value); }
		}

		#endregion Events

		#region Private Data

		private bool mExecuteCommand = true;
		private int mContentHashCode;
		private object _syncRoot = new object();
		private bool _bold = false;
		private bool _italic = false;
		private bool _underline = false;
		private int _fontsize = 4;
		private string _fontfamily = "Arial";
		private int _red = 0;
		private int _green = 0;
		private int _blue = 0;
		private bool _firstClear = true;
		private bool _needsClear = false;

		private string mContentToLoad = null;

		#endregion Private Data

		#region DependencyProperties

		/// <summary>
		/// Register the "IsDocumentLoaded" dependency property which gets set to true when the
		/// "DocumentCompleted" event is fired
		/// </summary>
		public static readonly DependencyProperty IsDocumentLoadedProperty;
		public static readonly DependencyPropertyKey IsDocumentLoadedPropertyKey;

		//static constructor for static dependency properties
		static HtmlEditor() {
			SendMessageEvent = EventManager.RegisterRoutedEvent("SendMessage", RoutingStrategy.Bubble, typeof(RoutedEventHandler), typeof(HtmlEditor));
			TypingEvent = EventManager.RegisterRoutedEvent("Typing", RoutingStrategy.Bubble, typeof(RoutedEventHandler), typeof(HtmlEditor));
			IsDocumentLoadedPropertyKey = DependencyProperty.RegisterReadOnly("IsDocumentLoaded", typeof(bool), typeof(HtmlEditor), new PropertyMetadata(false));
			IsDocumentLoadedProperty = IsDocumentLoadedPropertyKey.DependencyProperty;
		}

		#endregion DependencyProperties

		#region HtmlEditor Methods

		public HtmlEditor() {
			InitializeComponent();
			if (!DesignerProperties.GetIsInDesignMode(this)) {
				Navigate();
			}
		}

		/// <summary>
		/// Gets whether or not the document has finished loading.
		/// </summary>
		public bool IsDocumentLoaded {
			get { return (bool)GetValue(IsDocumentLoadedProperty); }
			private set { SetValue(IsDocumentLoadedPropertyKey, value); }
		}

		/// <summary>
		/// Loads a blank page.
		/// </summary>
		public void Navigate() {
			LoadDocument(new Uri(LOCATION_DEFAULT));
		}
		/// <summary>
		/// Navigates to the specified URL.
		/// </summary>
		public void Navigate(Uri uri) {
			if (uri == null) {
				LoadDocument(new Uri(LOCATION_DEFAULT));
			} else {
				LoadDocument(uri);
			}
		}
		/// <summary>
		/// Gets the HTML Document's InnerText.
		/// </summary>
		/// <returns>The HTML Document's InnerText or Null if the document hasn't finished loading.</returns>
		public string GetInnerText() {
			if (!IsDocumentLoaded) return null;
			if (webBrowser.Document.Body == null) return null;
			// The body can be null even after load, and callers treat null as "nothing to send".
			return webBrowser.Document.Body.InnerText;
		}

		/// <summary>
		/// Disposes of the control and removes the events from the document
		/// to allow proper garbage collection.
		/// </summary>
		public void Dispose() {
			// DisposeDocument reads webBrowser.Document, so it must run before the browser is
			// disposed and nulled.
			DisposeDocument();
			webBrowser.Dispose();
			webBrowser = null;
			windowsFormsHost.Dispose();
			windowsFormsHost = null;
		}

		/// <summary>
		/// Raises the SendMessage event.
		/// </summary>
		protected virtual void OnSendMessage() {
			RoutedEventArgs args = new RoutedEventArgs(SendMessageEvent);
			RaiseEvent(args);
		}

		/// <summary>
		/// Raises the Typing event.
		/// </summary>
		protected virtual void OnTyping() {
			RoutedEventArgs args = new RoutedEventArgs(TypingEvent);
			RaiseEvent(args);
		}

		/// <summary>
		/// Loads the specified document and sets the value of the IsDocumentLoaded
		/// dependency property to True.
		/// </summary>
		protected void LoadDocument(Uri source) {
			mContentToLoad = null;
			IsDocumentLoaded = false;
			// The handler is added on every load but removed only in DisposeDocument, so repeated
			// navigations stack duplicate subscriptions. The IsDocumentLoaded check in the handler
			// makes the extra calls return early.
			webBrowser.DocumentCompleted += webBrowser_DocumentCompleted;
			webBrowser.Navigate(source);
		}

		/// <summary>
		/// Gets the HTML Document's InnerHtml.
		/// </summary>
		/// <returns>The HTML Document's InnerHtml or Null if the document hasn't finished loading.</returns>
		public string GetInnerHtml() {
			if (!IsDocumentLoaded) return null;
			if (webBrowser.Document.Body == null) return null;
			return RemoveOuterParagraphTags(webBrowser.Document.Body.InnerHtml);
		}

		/// <summary>
		/// This method is designed to remove the outer paragraph tags when the "P" token appears
		/// at the beginning and end of the String, removing the whole token from both locations.
		/// To prevent unwanted line breaks, remove the break by moving paragraph tags to the inner
		/// most formatting as in "\n&lt;FORMAT&gt;&lt;P&gt;data&lt;/P&gt;&lt;/FORMAT&gt;"; where "data" is the text, &lt;FORMAT&gt; is
		/// the HTML text formatting tags, &lt;P&gt; the opening paragraph tag, &lt;/P&gt; the closing paragraph tag, and \n is
		/// the new line character.
		/// </summary>
		/// <param name="html"></param>
		/// <returns></returns>
		private string RemoveOuterParagraphTags(string html) {
			// look for instances of P code at the end and beginning of string
			if (html.LastIndexOf("<p>") == 0 || html.LastIndexOf("<P>") == 0) {
				// Only the first "<p>" is checked: LastIndexOf returning 0 means the sole opening
				// tag sits at the start. The closing tag is assumed to be the last four characters
				// and is cut without being checked. For "<P>hi</P>" (length 9) this yields
				// Substring(3, 2) = "hi". A string shorter than seven characters with a leading
				// tag would throw.
				return html.Substring(3, html.Length - 7);
			} else {
				return html;
			}
		}

		#endregion HtmlEditor Methods

		#region Private Methods

		/// <summary>
		/// Removes the DocumentCompleted event from the webBrowser control.
		/// </summary>
		private void DisposeDocument() {
			lock (_syncRoot) {
				webBrowser.DocumentCompleted -= webBrowser_DocumentCompleted;
				IsDocumentLoaded = false;

				// turn off designMode
				IHTMLDocument2 doc = webBrowser.Document.DomDocument as IHTMLDocument2;
				if (doc != null) {
					doc.designMode = "Off";
				}
			}
		}

		private void webBrowser_DocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e) {
			// DocumentCompleted can fire more than once per navigation, for example for frames.
			// Only the first call switches on design mode and hooks up the DOM events.
			if (IsDocumentLoaded) /* leave if already done */ return;
			IsDocumentLoaded = true;
			// enabledesignmode
			IHTMLDocument2 doc = webBrowser.Document.DomDocument as IHTMLDocument2;
			// Design mode must be on before Clear and the ExecCommand calls, since the formatting
			// commands act on an editable document.
			doc.designMode = "On";
			Clear();
			HookupDOMEvents();
			SetDefaultFontAndSize();
			FocusWebBrowser();
		}

		public void Clear() {
			enableSendBtn(false);
			if (webBrowser.Document.Body == null) return;

			// Set flag to true if the innerText is not null, otherwise leave it false
			bool empty = false;
			// GetInnerText is null only before load or with no body, so on a loaded document this
			// branch empties the body.
			if (GetInnerText() != null) {
				webBrowser.Document.Body.InnerHtml = "";
				empty = true;
			}
			IHTMLDocument2 htmldoc = webBrowser.Document.DomDocument as IHTMLDocument2;
			// Formatting is pushed to the document only when the body was just emptied or this is
			// the first clear. Otherwise, state read from the document is copied back into the
			// fields and the menu.
			if (empty || _firstClear) {
				_needsClear = false;
				ccMenu.SetFont(_fontfamily);
				ExecuteCommand("FontName", _fontfamily);
				ccMenu.SetFontSize(_fontsize);
				ExecuteCommand("FontSize", _fontsize);
				ccMenu.SetBold(_bold);
				if (ccMenu.IsBold()) {
					ExecuteCommand("Bold");
				}
				ccMenu.SetItalic(_italic);
				if (ccMenu.IsItalic()) {
					ExecuteCommand("Italic");
				}
				ccMenu.SetUnderline(_underline);
				if (ccMenu.IsUnderline()) {
					ExecuteCommand("Underline");
				}
				SetColor(_red, _green, _blue);
			} else {
				if (_needsClear) {
					// reset properties to user-selected settings
					_needsClear = false;
					// Setting _firstClear here means the next Clear always re-applies the stored
					// formatting.
					_firstClear = true;
					// These casts assume queryCommandValue returns a bool, int or string for each
					// command. Any other result, such as a mixed selection returning something
					// else, throws here.
					bool tbold = (bool)htmldoc.queryCommandValue("Bold");
					bool titalic = (bool)htmldoc.queryCommandValue("Italic");
					bool tunderline = (bool)htmldoc.queryCommandValue("Underline");
					int tfontsize = (int)htmldoc.queryCommandValue("FontSize");
					string tfontfamily = htmldoc.queryCommandValue("FontName").ToString();
					int tcolor = (int)htmldoc.queryCommandValue("ForeColor");
					// The value returned for ForeColor is read as blue in the high byte and red in
					// the low byte, so the bytes are taken in reverse of SetColor's RR GG BB
					// order. For example, 0x0000FF gives tr = 255 and tb = 0.
					int tb = tcolor >> 16 & 0xff;
					int tg = tcolor >> 8 & 0xff;
					int tr = tcolor & 0xff;

					ccMenu.SetFont(tfontfamily);
					ccMenu.SetFontSize(tfontsize);

					//bold
					if (_bold != tbold) {
						_bold = tbold;
						ccMenu.SetBold(_bold);
						// Bold is toggled on the document here as well, while italic and underline
						// only update the menu.
						ExecuteCommand("Bold");
					}
					//italic
					if (_italic != titalic) {
						_italic = titalic;
						ccMenu.SetItalic(_italic);
					}
					//underline
					if (_underline != tunderline) {
						_underline = tunderline;
						ccMenu.SetUnderline(_underline);
					}
					if (_red != tr || _green != tg || _blue != tb) {
						_red = tr;
						_green = tg;
						_blue = tb;
						SetColor(_red, _green, _blue);
					}
				}
			}
		}

		private void SetColor(int r, int g, int b) {
			// Convert RGB values to color code
			string htmlcolor = string.Format("{0:X2}{1:X2}{2:X2}", r, g, b);
			ExecuteCommand("ForeColor", htmlcolor);
		}

		private void HookupDOMEvents() {
			// access the document and hookup event handlers
			DispHTMLDocument doc = webBrowser.Document.DomDocument as DispHTMLDocument;
			// Each DOMHtmlEventHandler replaces the document's previous handler for that event, so
			// there is one handler per event.
			DOMHtmlEventHandler handler = new DOMHtmlEventHandler(doc);
			handler.Handler += new DOMHtmlEvent(OnSelectionChange);
			doc.onselectionchange = handler;

			DOMHtmlEventHandler keyHandler = new DOMHtmlEventHandler(doc);
			keyHandler.Handler += new DOMHtmlEvent(OnKeyDown);
			doc.onkeydown = keyHandler;

			DOMHtmlEventHandler keyUpHandler = new DOMHtmlEventHandler(doc);
			keyUpHandler.Handler += new DOMHtmlEvent(OnKeyUp);
			doc.onkeyup = keyUpHandler;
		}

		private void UpdateEditorMenuOnUserInputEvents() {
			// update states
			ccMenu.SetBold(_bold);
			ccMenu.SetItalic(_italic);
			ccMenu.SetUnderline(_underline);
			ccMenu.SetFontSize(_fontsize);
			ccMenu.SetFont(_fontfamily);
		}
		/// <summary>
		/// 	Save various user selections.
		///  	Sends the message or raises the <see cref="Typing" /> event.
		/// </summary>
		private void OnKeyUp(IHTMLEventObj e) {
			bool bSend = false;
			bool bLineBreak = false;

			// Logic to determine whether enterAction is set to Send or Line Break
			if (e.keyCode == VK_RETURN) {
				if (e.ctrlKey == true) {
					// The enterAction preference set to true means plain Enter sends and
					// Ctrl+Enter inserts a line break. Set to false, the roles swap. OnKeyDown
					// must use the same mapping so that the default newline is suppressed when
					// sending and when plain Enter inserts a line break.
					if (kudu.StartupService.Instance.MyPhoneService.MyPreferences.Settings["preferences"]["application"]["enterAction"].BoolSetting == true) {
						bLineBreak = true;
					} else {
						bSend = true;
					}
				} else {
					if (kudu.StartupService.Instance.MyPhoneService.MyPreferences.Settings["preferences"]["application"]["enterAction"].BoolSetting == true) {
						bSend = true;
					} else {
						bLineBreak = true;
					}
				}
			}
			
			// Logic to record keyboard event and update ccMenu
			if (e.keyCode == VK_B) {
				if (e.ctrlKey == true) {
					_bold = !_bold;
					ccMenu.SetBold(_bold);
				}
			}
			if (e.keyCode == VK_I) {
				if (e.ctrlKey == true) {
					_italic = !_italic;
					ccMenu.SetItalic(_italic);
				}
			}
			if (e.keyCode == VK_U) {
				if (e.ctrlKey == true) {
					_underline = !_underline;
					ccMenu.SetUnderline(_underline);
				}
			}
						
			// Logic to execute what happens in the case of Send Message, Line break, or Typing
			if (bSend == true && GetInnerText() != null) {
				OnSendMessage();
			} else {
				if (bLineBreak) {
					InsertLineBreak();
				}
				// Typing is raised on every key-up that does not send, including modifier and
				// navigation keys.
				OnTyping();
				if (GetInnerText() != null) {
					enableSendBtn(true);
				}
			}
		}

		private void InsertLineBreak() {
			IHTMLDocument2 htmlDoc = webBrowser.Document.DomDocument as IHTMLDocument2;
			IHTMLSelectionObject currentSelection = htmlDoc.selection as IHTMLSelectionObject;
			if (currentSelection != null) {
				IHTMLTxtRange range = currentSelection.createRange() as IHTMLTxtRange;
				// The caret is moved past the inserted markup so that typing continues after it.
				range.pasteHTML("<br />");
				range.select();
				range.collapse(false);
			}
		}

		private void InsertEmoticon(string emoticon) {
			IHTMLDocument2 htmlDoc = webBrowser.Document.DomDocument as IHTMLDocument2;
			IHTMLSelectionObject currentSelection = htmlDoc.selection as IHTMLSelectionObject;
			if (currentSelection != null) {
				IHTMLTxtRange range = currentSelection.createRange() as IHTMLTxtRange;
				range.pasteHTML(emoticon);
				range.select();
				range.collapse(false);
			}
			FocusWebBrowser();
		}

		/// <summary>
		/// Suppresses the default Enter key behaviour when Enter sends the message or inserts a line break on key-up.
		/// </summary>
		private void OnKeyDown(IHTMLEventObj e) {
			// Logic to determine whether enterAction is set to Send or Line Break and set the return value
			if (e.keyCode == VK_RETURN) {
				if (e.ctrlKey == true) {
					// The "!" applies to BoolSetting before the comparison, so this is true when
					// enterAction is false, meaning Ctrl+Enter sends.
					if (!kudu.StartupService.Instance.MyPhoneService.MyPreferences.Settings["preferences"]["application"]["enterAction"].BoolSetting == true) {
						e.returnValue = false;
					}
				} else {
					// Plain Enter either sends or, with enterAction false, gets its line break on
					// key-up.
					e.returnValue = false;
				}
			}
		}
		
		private void enableSendBtn(bool enable) {
			SendBtn.IsEnabled = enable;
		}

		/// <summary>
		/// Handler for the HTMLDocument.onSelectionChange event.
		/// </summary>
		/// <param name="e"></param>
		private void OnSelectionChange(IHTMLEventObj e) {
			// A null result means the document has no body or is not loaded, and the editor resets
			// to the stored formatting.
			if (GetInnerText() == null) {
				Clear();
			} else {
				_firstClear = false;
				_needsClear = true;
				IHTMLDocument2 doc = webBrowser.Document.DomDocument as IHTMLDocument2;
				_bold = (bool)doc.queryCommandValue("Bold");
				_italic = (bool)doc.queryCommandValue("Italic");
				_underline = (bool)doc.queryCommandValue("Underline");
				object size = doc.queryCommandValue("FontSize");
				if (size is int) {
					_fontsize = (int)size;
				}
				string temp = doc.queryCommandValue("FontName").ToString();
				// An empty font name, which can occur when the selection spans several fonts,
				// keeps the previous family.
				if (temp != "") {
					_fontfamily = temp;
				}
				// Clearing mExecuteCommand makes ExecuteCommand a no-op while the menu is synced
				// to the document's current state. If the menu's setters raise change handlers,
				// those would otherwise re-toggle formatting on the document. The flag must be set
				// back afterwards, or every later command is skipped.
				mExecuteCommand = false;
				UpdateEditorMenuOnUserInputEvents();
				mExecuteCommand = true;
			}
			// Setting returnValue to false cancels the browser's default handling of the event.
			e.returnValue = false;
		}

		/// <summary>
		/// Suppresses the HTMLDocument context menu.
		/// </summary>
		private void OnContextMenu(IHTMLEventObj e) {
			e.returnValue = false;
		}

		/// <summary>
		/// Sets the default font and size.
		/// </summary>
		private void SetDefaultFontAndSize() {
			ccMenu.SetFont(_fontfamily);
			ccMenu.SetFontSize(_fontsize);
		}

		/// <summary>
		/// Execute a MSHTML command.
		/// </summary>
		/// <param name="command">The name of the command to execute.</param>
		/// <remarks>
		/// Use the ExecCommand this way.
		/// HTMLDocument.ExecCommand("FontName", Arial);
		///</remarks>
		private void ExecuteCommand(string command) {
			ExecuteCommand(command, null);
		}

		/// <summary>
		/// Execute a MSHTML command with a passed-in value for that command.
		/// </summary>
		/// <param name="command">The name of the command to execute.</param>
		/// <param name="value">The value of the command to execute.</param>
		/// <remarks>
		/// Use the ExecCommand this way.
		/// HTMLDocument.ExecCommand("FontName", Arial);
		///</remarks>
		private void ExecuteCommand(string command, object value) {
			// Commands issued before DocumentCompleted are dropped, not queued.
			if (!IsDocumentLoaded) return;
			if (mExecuteCommand == false) {
				return;
			}
			// The second argument, false, asks MSHTML to run the command without showing its own
			// UI.
			webBrowser.Document.ExecCommand(command, false, value);
		}

		#endregion Private Methods

		#region Event Handlers

		/// <summary>
		/// Handler for the EditorMenu.FontCombo.SelectionChanged event.
		/// </summary>
		private void menu_FontChanged(object sender, FontSelectionEventArgs e) {
			if (e.Font != null) {
				_fontfamily = e.Font.ToString();
				ExecuteCommand("FontName", e.Font.ToString());
			}
		}

		/// <summary>
		/// Handler for the EditorMenu.SizeCombo.ValueChanged event.
		/// </summary>
		private void menu_FontSizeChanged(object sender, FontSelectionEventArgs e) {
			if (e.FontSize > 0) {
				_fontsize = e.FontSize;
				ExecuteCommand("FontSize", e.FontSize);
			}
		}

		/// <summary>
		/// Handler for the EditorMenu.ColorPicker.SelectedColorChanged event.
		/// </summary>
		private void menu_FontColourSelected(object sender, RoutedEventArgs e) {
			_red = ccMenu.FontColour.R;
			_green = ccMenu.FontColour.G;
			_blue = ccMenu.FontColour.B;
			// Convert RGB values to color code
			string htmlcolor = string.Format("{0:X2}{1:X2}{2:X2}", ccMenu.FontColour.R, ccMenu.FontColour.G, ccMenu.FontColour.B);
			ExecuteCommand("ForeColor", htmlcolor);
			FocusWebBrowser();
		}

		/// <summary>
		/// Handler for the EditorMenu.EmoticonPicker.SelectedValueChanged event.
		/// </summary>
		private void menu_EmoticonSelected(object sender, RoutedEventArgs e) {
			InsertEmoticon(ccMenu.Emoticon);
		}

		/// <summary>
		/// Handler for the EditorMenu.FontWeightBoldChanged event.
		/// </summary>
		private void boldCommand_Executed(object sender, ExecutedRoutedEventArgs e) {
			ExecuteCommand("Bold");
		}

		/// <summary>
		/// Handler for the EditorMenu.FontStyleItalicChanged event.
		/// </summary>
		private void italicCommand_Executed(object sender, ExecutedRoutedEventArgs e) {
			if (_italic != ccMenu.IsItalic()) {
				_italic = ccMenu.IsItalic();
			}
			ExecuteCommand("Italic");
		}

		/// <summary>
		/// Handler for the EditorMenu.TextDecorationsUnderlineChanged event.
		/// </summary>
		private void underlineCommand_Executed(object sender, ExecutedRoutedEventArgs e) {
			if (_underline != ccMenu.IsUnderline()) {
				_underline = ccMenu.IsUnderline();
			}
			ExecuteCommand("Underline");
		}

		/// <summary>
		/// Handler for the HtmlEditor CanExecute event.  The command
		/// can execute only if the control is enabled and the document
		/// has finished loading.
		/// </summary>
		private void cmd_CanExecute(object sender, CanExecuteRoutedEventArgs e) {
			e.CanExecute = IsEnabled && IsDocumentLoaded;
		}

		/// <summary>
		/// Handler for the UserControl Loaded event.
		/// </summary>
		private void UserControl_Loaded(object sender, RoutedEventArgs e) {
			if (!DesignerProperties.GetIsInDesignMode(this)) {
			}
		}

		/// <summary>
		/// Handler for the editor menu's FontWeightBold property changing
		/// </summary>
		private void ccMenu_FontWeightBoldChanged(object sender, RoutedEventArgs e) {
			if (_bold != ccMenu.IsBold()) {
				_bold = ccMenu.IsBold();
			}
			ExecuteCommand("Bold");
		}

		/// <summary>
		/// Handler for the editor menu's FontStyleItalic property changing
		/// </summary>
		private void ccMenu_FontStyleItalicChanged(object sender, RoutedEventArgs e) {
			if (_italic != ccMenu.IsItalic()) {
				_italic = ccMenu.IsItalic();
			}
			ExecuteCommand("Italic");
		}

		/// <summary>
		/// Handler for the editor menu's TextDecorationsUnderline property changing
		/// </summary>
		private void ccMenu_TextDecorationsUnderlineChanged(object sender, RoutedEventArgs e) {
			if (_underline != ccMenu.IsUnderline()) {
				_underline = ccMenu.IsUnderline();
			}
			ExecuteCommand("Underline");
		}

		private void FocusWebBrowser() {
			windowsFormsHost.Focus();
			webBrowser.Focus();
			// ActiveElement is assumed non-null. Focus goes host, then control, then element so
			// that the caret ends up inside the document.
			webBrowser.Document.ActiveElement.Focus();
		}

		private void OnSendClicked(object sender, RoutedEventArgs e) {
			if (GetInnerText() == null) {
				return;
			} else
				OnSendMessage();
		}

		#endregion Event Handlers

	}
}
