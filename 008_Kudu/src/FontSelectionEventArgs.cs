/*
 * Carries the font name and size chosen in EditorMenu with its routed font events; both values are
 * fixed at construction and read-only, and the two-argument constructor leaves the routed event
 * null.
 */
using System.Windows;

namespace Kudu
{
	public delegate void FontSelectionEventHandler(object sender, FontSelectionEventArgs e);

	public class FontSelectionEventArgs : RoutedEventArgs
	{
		private string _font;
		private int _fontSize;

		public FontSelectionEventArgs(string font, int fontSize) : this(font, fontSize, null) { }

		public FontSelectionEventArgs(string font, int fontSize, RoutedEvent routedEvent) : base(routedEvent) {
			_font = font;
			_fontSize = fontSize;
		}

		public string Font {
			get { return _font; }
		}
		public int FontSize {
			get { return _fontSize; }
		}
	}
}
