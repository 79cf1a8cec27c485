/*
 * Code-behind for a toast window that alerts about a contact. Its DataContext is the toast model,
 * and its buttons call or message the contact. Every action ends in ActionTaken, which removes the
 * toast from the manager and closes it and any open contact flyout. It then makes the contact's
 * alert-list flags match the Keep on alert checkbox, and saves only if they changed.
 */
using System;
using System.Windows.Controls;
using System.Windows;
using System.Windows.Input;
using System.Windows.Media.Animation;
using Kudu.Dialogs;
using Kudu.Utils;
using kudu;
 


namespace Kudu.Toasts
{
    /// <summary>
    /// Interaction logic for AlertToast.xaml
    /// </summary>
    public partial class AlertToast : Window
    {
        #region Fields (2) 

        /// <summary>
        /// The DataContext cast to the model type; every handler reads the contact from it.
        /// </summary>
        kudu.AlertToast mAlertToast;
        /// <summary>
        /// The hover flyout, which stays null until the mouse first moves over the name.
        /// </summary>
        private ContactFlyoutWindow mFlyout = null;
		public string ProductName
		{
			get { return Kudu.Properties.Resources_branded.ProgramName; }
		}


        #endregion Fields 

        #region Constructors (1) 

        public AlertToast(IToast iToast)
        {
            this.InitializeComponent();

			this.DataContext = iToast;
			this.mAlertToast = this.DataContext as kudu.AlertToast;

			// For diagnostics
			Title += " - " + DateTime.Now.ToShortTimeString();
			TitleCaption.Text += " - " + DateTime.Now.ToShortTimeString();
			
			// Disable the call button if this contact has no callable address
            if (this.mAlertToast.MyContact.CallableAddresses.Count < 1)
            {
                // With no callable address there is nothing for CallButton_Click to dial.
                this.CallButton.IsEnabled = false;
            }
        }

        #endregion Constructors 

        #region Methods (8) 

        // Event Handlers (7) 

    	private void OnOKButtonClick(object sender, RoutedEventArgs e)
		{
			// cancel the toast from the parent
			this.ActionTaken();
		}
		
		private void NameLabel_MouseMove(object sender, MouseEventArgs e)
        {
			// Opens a flyout only when none is open, so repeated mouse-move events don't stack
			// windows.
			if (null == this.mFlyout || this.mFlyout.IsClosed)
			{
            	this.mFlyout = new ContactFlyoutWindow(this.mAlertToast.MyContact);
            	// An action taken in the flyout also ends this toast.
            	mFlyout.ActionTaken += this.ActionTaken;
				mFlyout.Show();
				Window window = Windows.GetParentWindow(this);
				UI.PositionFlyout(this.mFlyout, window, new Point());
			}
		}

		private void CallButton_Click(object sender, RoutedEventArgs e)
        {
			Contact contact = this.mAlertToast.MyContact;
			ContactAddress address = contact.DefaultAddress;
			// A phone-type default address is dialled directly. Otherwise the first callable
			// address is used, and the loop breaks after one call.
			if (address.CommunicationType == CommunicationTypeEnum.Phone)
			{
				contact.AudioCallCommand.Execute(address.Address);
			}
			else
			{
				foreach (ContactAddress item in contact.CallableAddresses)
				{
					contact.AudioCallCommand.Execute(item.Address);
					break;
				}
			}

			this.ActionTaken();
        }
		
		private void IMButton_Click(object sender, RoutedEventArgs e)
        {
			Contact contact = this.mAlertToast.MyContact;
			
		    // With XMPP presence the first JID address is used; otherwise the first URI address.
		    // If none matches, no session starts, but the toast still closes.
		    bool xmppChat = MainWindow.XmppPresenceEnabled;
			foreach (ContactAddress item in contact.IMAddresses)
			{
			    if (xmppChat && item.AddressType == kudu.AddressTypeEnum.JidAddress)
				{
				    contact.MessageCommand.Execute(new kudu.NewImSessionCommandArg(item.Address, xmppChat));
					break;
				}
			    if ((!xmppChat) && (item.AddressType == kudu.AddressTypeEnum.UriAddress))
			    {
			        contact.MessageCommand.Execute(new kudu.NewImSessionCommandArg(item.Address, xmppChat));
			        break;
			    }
			}
			this.ActionTaken();
		}

		private void ActionTaken()
		{
			MainWindow.Self.ToastManager.RemoveToast(this);

			if (mFlyout != null && !mFlyout.IsClosed)
			{
				mFlyout.Close();
			}
			this.Close();
			
			// Unchecked clears both flags, checked sets both. The save runs only when a flag
			// differs, so an unchecked box on a contact already off the list does no save.
			if (!this.KeepOnAlert.IsChecked.Value)
			{
				ContactModifier cm = mAlertToast.MyContact.MyContactModifier;
				if (cm.IsOnAlertList || cm.KeepOnAlertList)
				{
					cm.IsOnAlertList = false;
					cm.KeepOnAlertList = false;
					cm.SaveCommand.Execute(false);
				}
			}
			else
			{
				ContactModifier cm = mAlertToast.MyContact.MyContactModifier;
				if (!cm.IsOnAlertList || !cm.KeepOnAlertList)
				{
					cm.IsOnAlertList = true;
					cm.KeepOnAlertList = true;
					cm.SaveCommand.Execute(false);
				}
			}
		}

        private void ToastWindow_Loaded(object sender, RoutedEventArgs e)
        {
            // Scales the XAML size by the zoom setting; a 1.25 factor turns a width of 300 into
            // 375.
            this.Width *= Properties.Settings.Default.ZoomFactor;
            this.Height *= Properties.Settings.Default.ZoomFactor;
        }
        #endregion Methods 
    }
}
