/*
 * Builds a small tool window for one item in code: a bold name bound through a property path of
 * the item, followed by the actions ContactContextMenu returns for it. The three subclasses only
 * pick the path for their item type. Any menu item click that bubbles up raises ActionTaken and
 * then closes the window, and IsClosed with DoClose keep it from being closed twice.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;

namespace Kudu.Dialogs
{
    /// <summary>
    /// A small window shown beside the main window for one item (contact, history entry,
    /// directory entry): its name and the actions its context menu offers. Taking an action
    /// raises ActionTaken and closes the flyout.
    /// </summary>
    public class FlyoutWindow : Window
    {
        /// <summary>
        /// Set from the Closed event, so it turns true however the window closes: by DoClose, by an
        /// action or by the user.
        /// </summary>
        private bool mIsClosed;

        public event Action ActionTaken;

        protected FlyoutWindow(object item, string namePath)
        {
            DataContext = item;
            WindowStyle = WindowStyle.ToolWindow;
            ResizeMode = ResizeMode.NoResize;
            SizeToContent = SizeToContent.WidthAndHeight;
            ShowInTaskbar = false;

            TextBlock name = new TextBlock();
            name.FontWeight = FontWeights.Bold;
            name.Margin = new Thickness(0, 0, 0, 6);
            // The path is resolved against DataContext, the item, so "Info.AddressToDisplay" reads
            // item.Info.AddressToDisplay.
            name.SetBinding(TextBlock.TextProperty, new Binding(namePath));

            StackPanel actions = new StackPanel();
            foreach (Control action in Utils.ContactContextMenu.GetItems(item, this))
            {
                actions.Children.Add(action);
            }

            StackPanel content = new StackPanel();
            content.Margin = new Thickness(8);
            content.MinWidth = 200;
            content.Children.Add(name);
            content.Children.Add(actions);
            Content = content;

            // Catches MenuItem clicks from anywhere inside the window as they bubble up, so the
            // action controls need no handlers wired here.
            AddHandler(MenuItem.ClickEvent, new RoutedEventHandler(OnActionClick));
            Closed += (sender, e) => mIsClosed = true;
        }

        public bool IsClosed
        {
            get { return mIsClosed; }
        }

        public void DoClose()
        {
            if (!mIsClosed)
            {
                Close();
            }
        }

        private void OnActionClick(object sender, RoutedEventArgs e)
        {
            // Listeners run before the window closes, while it is still open.
            if (ActionTaken != null)
            {
                ActionTaken();
            }
            DoClose();
        }
    }

    public class ContactFlyoutWindow : FlyoutWindow
    {
        public ContactFlyoutWindow(kudu.Contact contact)
            : base(contact, "NameToDisplay")
        {
        }
    }

    public class HistoryFlyoutWindow : FlyoutWindow
    {
        public HistoryFlyoutWindow(kudu.CallHistoryItem item)
            : base(item, "Info.AddressToDisplay")
        {
        }
    }

    public class DirectoryItemFlyoutWindow : FlyoutWindow
    {
        public DirectoryItemFlyoutWindow(kudu.DirectoryItem item)
            : base(item, "DisplayName")
        {
        }
    }
}
