/*
 * A WPF dial pad control that turns mouse presses and releases on its buttons into bubbling routed
 * events. Each event carries the first character of the button's string tag. The two mouse
 * handlers validate the sender and raise the events, and the public CLR events wrap AddHandler and
 * RemoveHandler for them.
 */
using System.Windows.Controls;
using System.Windows;
using System.Windows.Input;

namespace Kudu
{

	public partial class BigDialPad : UserControl
	{
		/// <summary>
		/// Bubble routing lets ancestor elements handle key presses without subscribing to this
		/// control directly.
		/// </summary>
		public static readonly RoutedEvent DialPadButtonPressedEvent =
			EventManager.RegisterRoutedEvent("DialPadButtonPressed", RoutingStrategy.Bubble, typeof(DialPadButtonPressedEventHandler), typeof(BigDialPad));
		public static readonly RoutedEvent DialPadButtonReleasedEvent =
			EventManager.RegisterRoutedEvent("DialPadButtonReleased", RoutingStrategy.Bubble, typeof(DialPadButtonReleasedEventHandler), typeof(BigDialPad));

		public BigDialPad()
		{
			this.InitializeComponent();
		}
		
		private void DialPadButtonDown(object sender, MouseButtonEventArgs e)
		{
			Button button = sender as Button;
			if (button != null)
			{
				string buttonTag = button.Tag as string;
				// Tags that are null, not strings, or not exactly one character long are ignored,
				// and no event is raised.
				if (buttonTag != null && buttonTag.Length == 1)
				{
					char buttonTagChar = buttonTag[0];
					DTMFKeyPressedEventArgs eventArgs = new DTMFKeyPressedEventArgs(DialPadButtonPressedEvent, buttonTagChar);
					this.RaiseEvent(eventArgs);
				}
			}
		}
		
		/// <summary>
		/// Mirrors DialPadButtonDown but raises the released event, so listeners can pair each
		/// press with its release.
		/// </summary>
		private void DialPadButtonUp(object sender, MouseButtonEventArgs e)
		{
			Button button = sender as Button;
			if (button != null)
			{
				string buttonTag = button.Tag as string;
				if (buttonTag != null && buttonTag.Length == 1)
				{
					char buttonTagChar = buttonTag[0];
					DTMFKeyReleasedEventArgs eventArgs = new DTMFKeyReleasedEventArgs(DialPadButtonReleasedEvent, buttonTagChar);
					this.RaiseEvent(eventArgs);
				}
			}
		}
		
		public delegate void DialPadButtonPressedEventHandler(object sender, DTMFKeyPressedEventArgs e);
		public delegate void DialPadButtonReleasedEventHandler(object sender, DTMFKeyReleasedEventArgs e);
		
		/// <summary>
		/// Handlers are stored by the routed event system rather than a delegate field.
		/// </summary>
		public event DialPadButtonPressedEventHandler DialPadButtonPressed
		{
			add 
			{
				this.AddHandler(DialPadButtonPressedEvent, value);
			}
			remove
			{
				this.RemoveHandler(DialPadButtonPressedEvent, value); 
			}
		}

		public event DialPadButtonReleasedEventHandler DialPadButtonReleased
		{
			add
			{
				this.AddHandler(DialPadButtonReleasedEvent, value);
			}
			remove
			{
				this.RemoveHandler(DialPadButtonReleasedEvent, value);
			}
		}
	}
}
