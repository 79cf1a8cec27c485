/*
 * Shows the workgroup endpoint list in a resizable, draggable window whose DataContext is the
 * phone service's workgroup service. Loading the window starts that service, and cancelling stops
 * it and closes the window, so start and stop are tied to the window's lifetime. A left click on a
 * single selected endpoint toggles a contact flyout, and a right click builds a context menu for
 * it. Both resolve the endpoint's address through the contact service. RetryPossible mirrors
 * whether the workgroup service's retry command can run, and a converter in the file turns an
 * endpoint's subscription status into a bool.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace Kudu.Dialogs
{
	/// <summary>
	/// Interaction logic for WorkgroupWindow.xaml
	/// </summary>
	public partial class WorkgroupWindow : GlassWindow, System.ComponentModel.INotifyPropertyChanged
	{
		private System.ComponentModel.PropertyChangedEventHandler mPropertyChanged;
		/// <summary>
		/// The flyout this window last opened and the address it was opened for. Both are cleared
		/// together, to null and empty, when a flyout is closed by toggling.
		/// </summary>
		private ContactFlyoutWindow mFlyout;
		private string mFlyoutAddress;

		public new event System.ComponentModel.PropertyChangedEventHandler PropertyChanged
		{
			add
			{
				this.mPropertyChanged = (System.ComponentModel.PropertyChangedEventHandler)System.Delegate.Combine(this.mPropertyChanged, value);
			}
			remove
			{
				this.mPropertyChanged = (System.ComponentModel.PropertyChangedEventHandler)System.Delegate.Remove(this.mPropertyChanged, value);
			}
		}

		private void NotifyPropertyChanged(string info)
        {
			if (this.mPropertyChanged != null)
			{
				this.mPropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(info));
			}
		}

		/// <summary>
		/// Kept in step with the retry command's CanExecute by
		/// RetrySubscriptionCommand_CanExecuteChanged, and false until that event first fires.
		/// </summary>
		private bool mRetryPossible = false;

		public WorkgroupWindow()
		{
			this.InitializeComponent();

			WindowResizer winResizer = new WindowResizer(this);
			// The resizer's setup waits for SourceInitialized, when the window's native source
			// exists, but the four edge elements are registered right away.
			this.SourceInitialized += new EventHandler(winResizer.InitializeWindowSource);

			winResizer.addResizerDown(this.WindowResizeBottom);
			winResizer.addResizerLeft(this.WindowResizeLeft);
			winResizer.addResizerUp(this.WindowResizeTop);
			winResizer.addResizerRight(this.WindowResizeRight);

			kudu.StartupService.Instance.MyPhoneService.MyWorkgroupService.RetrySubscriptionCommand.CanExecuteChanged += new EventHandler(RetrySubscriptionCommand_CanExecuteChanged);

			this.WorkgroupListView.MouseLeftButtonUp += new MouseButtonEventHandler(WorkgroupListView_MouseLeftButtonUp);
			this.WorkgroupListView.PreviewMouseRightButtonUp += new MouseButtonEventHandler(WorkgroupListView_PreviewMouseRightButtonUp);
		}

		void WorkgroupListView_PreviewMouseRightButtonUp(object sender, MouseButtonEventArgs e)
		{
			System.Collections.IList selection = this.WorkgroupListView.SelectedItems;

			if (selection.Count != 1)
				return;

			kudu.WorkgroupEndpoint endpoint = selection[0] as kudu.WorkgroupEndpoint;
			if (endpoint == null)
				return;

			kudu.Contact contact = kudu.StartupService.Instance.MyPhoneService.MyContactService.lookup(endpoint.Addr.Address, false);
			System.Collections.Generic.List<Control> controls = null;
			if (contact != null)
			{
				controls = Kudu.Utils.ContactContextMenu.GetItems(contact, this);
			}
			else
			{
				controls = Kudu.Utils.ContactContextMenu.GetItems(endpoint.Addr.Address, this);
			}

			// With no menu items, marking the preview event handled stops the list's ContextMenu
			// from opening, since it may still hold an earlier endpoint's menu.
			if (controls.Count > 0)
			{
				this.WorkgroupListView.ContextMenu = Kudu.Utils.GenericContextMenu.Create(controls, this);
				this.WorkgroupListView.ContextMenu.IsOpen = true;
			}
			else
				e.Handled = true;
		}

		void WorkgroupListView_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
		{
			this.toggleFlyout(true);
		}

		public bool RetryPossible
		{
			get
			{
				return this.mRetryPossible;
			}
			set
			{
				this.mRetryPossible = value;
				// Raises PropertyChanged on every assignment, even when the value is unchanged.
				this.NotifyPropertyChanged("RetryPossible");
			}
		}

		void RetrySubscriptionCommand_CanExecuteChanged(object sender, EventArgs e)
		{
			if (kudu.StartupService.Instance.MyPhoneService.MyWorkgroupService.RetrySubscriptionCommand.CanExecute())
			{
				RetryPossible = true;
			}
			else 
			{
				RetryPossible = false;
			}
		}

		private void OnCancelButtonClick(object sender, RoutedEventArgs e)
		{
			this.DoCancel();
		}

		public override void DoCancel()
		{
			// Stopping the service here pairs with the start in Window_Loaded.
			base.DoCancel();

            kudu.WorkgroupService workgroupSvc = kudu.StartupService.Instance.MyPhoneService.MyWorkgroupService;
            if (workgroupSvc != null)
			{
                workgroupSvc.stop();
			}

			this.Close();
		}

		private void minimizeButton_Click(object sender, RoutedEventArgs e)
		{
			WindowState = WindowState.Minimized;
		}

		public void DragWindow(object sender, MouseButtonEventArgs args)
		{
			// Presses on a Rectangle inside WindowResize are left to the resize grips, and a press
			// anywhere else drags the window.
			if (Mouse.DirectlyOver is System.Windows.Shapes.Rectangle)
			   if((Mouse.DirectlyOver as System.Windows.Shapes.Rectangle).IsDescendantOf(this.WindowResize))
					return;

			DragMove();
		}

		private void Window_Loaded(object sender, RoutedEventArgs e)
		{
            kudu.WorkgroupService workgroupSvc = kudu.StartupService.Instance.MyPhoneService.MyWorkgroupService;
            if (workgroupSvc != null)
			{
                // The service becomes the DataContext only when it is present; with none, the
                // window shows no data and nothing is started.
                this.DataContext = workgroupSvc;
                workgroupSvc.start();
			}
		}

		/// <summary>
		/// Clicking the same endpoint twice opens its flyout and then closes it. Clicking endpoint
		/// A and then B closes A's flyout and opens one for B. If the earlier flyout is no longer
		/// visible, it is replaced without DoClose, so a click on the same address opens it again.
		/// An endpoint with no matching contact closes any flyout and opens none.
		/// </summary>
		private void toggleFlyout(bool explicitFromMouse)
		{
			System.Collections.IList selection = this.WorkgroupListView.SelectedItems;

			if (selection.Count != 1)
				return;

			kudu.WorkgroupEndpoint endpoint = selection[0] as kudu.WorkgroupEndpoint;
			if (endpoint == null)
				return;

			kudu.Contact contact = kudu.StartupService.Instance.MyPhoneService.MyContactService.lookup(endpoint.Addr.Address, false);
			if (contact == null)
			{
				if (this.mFlyout != null)
				{
					this.mFlyout.DoClose();
					this.mFlyout = null;
					this.mFlyoutAddress = "";
				}
			}
			else
			{
				if ((this.mFlyout != null) && (this.mFlyout.IsVisible))
				{
					this.mFlyout.DoClose();

					if (this.mFlyoutAddress == endpoint.Addr.Address)
					{
						this.mFlyout = null;
						this.mFlyoutAddress = "";
						return;
					}
				}

				this.mFlyoutAddress = endpoint.Addr.Address;
				this.mFlyout = new Dialogs.ContactFlyoutWindow(contact);
				this.mFlyout.Show();

				Point pos = Mouse.GetPosition(this);
				// Only the mouse's vertical position within this window is kept, and X is set to 0
				// before PositionFlyout places the flyout.
				pos.X = 0;

				Utils.UI.PositionFlyout(this.mFlyout, this, pos);
			}
		}
	}

	public class EndpointSubscriptionStateActiveToBoolConverter : System.Windows.Data.IValueConverter
	{
		/// <summary>
		/// Returns true only for Active. A null or non-enum value throws on the cast, and
		/// ConvertBack always throws, so bindings must be one-way.
		/// </summary>
		public object Convert(object value, System.Type targetType, object parameter, System.Globalization.CultureInfo culture)
		{
			return ((kudu.WorkgroupEndpoint.SubscriptionStatusEnum)value) == kudu.WorkgroupEndpoint.SubscriptionStatusEnum.Active;
		}

		public object ConvertBack(object value, System.Type targetType, object parameter, System.Globalization.CultureInfo culture)
		{
			throw new NotSupportedException();
		}
	}
}
