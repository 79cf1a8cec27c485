/*
 * Code-behind for a small window that announces an incoming instant message. It shows the sender,
 * text and, when found, the contact's avatar. A five-second DispatcherTimer closes it
 * automatically, and clicking the message opens the conversation. Every closing path also removes
 * the toast from the toast manager.
 */
using System;
using System.Windows.Controls;
using System.Windows;


using System.Windows.Input;
using System.Windows.Media.Imaging;
using System.Windows.Media.Animation;
using System.Windows.Threading;
using System.IO;

namespace Kudu.Toasts
{
    /// <summary>
    /// Interaction logic for IMToast.xaml
    /// </summary>
    public partial class IMToast : GlassWindow
    {
		private IMConversation mConversation;
		private DispatcherTimer mTimer;
		 
        public IMToast(IMConversation conv, string sender, string text, string senderURI)
        {
            this.InitializeComponent();
			this.mConversation = conv;
			
			this.Sender.Text = sender;
			this.Message.Text = text;

			// The avatar is set only when the sender's URI resolves to a contact whose avatar file
			// exists on disk.
			kudu.Contact contact = kudu.StartupService.Instance.MyPhoneService.MyContactService.lookup(senderURI, false);
			if (null != contact)
			{
				if (File.Exists(contact.Avatar))
				{
					this.Avatar.Source = new BitmapImage(new Uri(contact.Avatar));
				}
			}
			
			this.StartTimer();
        }

		/// <summary>
		/// Lets a caller test whether this toast belongs to a given conversation, using ==.
		/// </summary>
		public bool MatchingConversation(IMConversation conv)
		{
			return (mConversation == conv);
		}

        public void DragWindow(object sender, MouseButtonEventArgs args)
        {
            DragMove();
        }

		private void OnOKButtonClick(object sender, RoutedEventArgs e)
		{
			// cancel the toast from the parent
			this.Close();
			this.RemoveFromToastManager();
		}

		private void Message_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
		{
			// Marks the press handled so it stops bubbling to parent elements; the action happens
			// on button up.
			e.Handled = true;
		}
		
		private void Message_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
		{
			// cancel the toast from the parent
			this.Close();
			this.RemoveFromToastManager();
			this.mConversation.BringToFront();
		}
		
		private void StartTimer()
		{
			this.mTimer = new DispatcherTimer();
			// Five seconds, after which OnTimer closes the toast.
			this.mTimer.Interval = new TimeSpan(0, 0, 5);
			this.mTimer.Tick += this.OnTimer;
			this.mTimer.Start();
		}
		
		private void StopTimer()
		{
			// Checks IsEnabled so a second call, such as from Window_Closed after OnTimer, does
			// nothing.
			if (this.mTimer.IsEnabled)
			{
				this.mTimer.Stop();
				this.mTimer.Tick -= this.OnTimer;
			}
		}

		private void OnTimer(object sender, EventArgs e)
		{
			// Stops first so the tick runs only once.
			this.StopTimer();
			this.Close();
			this.RemoveFromToastManager();
		}
		
		private void RemoveFromToastManager()
		{
			MainWindow.Self.ToastManager.RemoveIMToast(this);
		}

		private void Window_Closed(object sender, EventArgs e)
		{
			// Stops the timer on any close, so a manually closed toast doesn't tick again later.
			StopTimer();
		}
	}
}
