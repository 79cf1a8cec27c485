/*
 * Lets the user browse, search and delete archived IM conversations. The contacts list binds to
 * the archive service. Selecting a contact queries its items and binds them to the message list,
 * and selecting a message renders its content in the IMDisplay browser. Deletes, from the Delete
 * key or the Delete button, store the selected index first, so the removal handlers can reselect
 * the same position or the new last entry. A search filters the current contact's items, then a
 * 100 ms timer selects the first result. The window also handles its own dragging, bottom-right
 * resizing and rounded corners.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Interop;
using Kudu;
using Kudu.Utils;
using kudu;
using System.Windows.Input;
using System.Windows.Controls.Primitives;

namespace Kudu.IMArchive
{
    /// <summary>
    /// Interaction logic for IMArchive.xaml
    /// </summary>
    public partial class IMArchive : Window
    {
        /// <summary>
        /// The contact whose items are shown. Its ArchiveItemRemoved event is subscribed while it
        /// is selected and unsubscribed when the selection moves.
        /// </summary>
        private ArchiveContact selectedContact;
        /// <summary>
        /// Set just before an item is removed, so the removal handler can restore the position. For
        /// example, removing index 4 of 5 items leaves 4 items; 4 is not less than 4, so index 3 is
        /// selected.
        /// </summary>
        private int IMListSelectedIndex = 0;
        /// <summary>
        /// Same role as IMListSelectedIndex, for the contacts list.
        /// </summary>
        private int IMContactSelectedIndex = 0;
        /// <summary>
        /// After each search, the Tick handler is attached and removes itself on its first tick.
        /// </summary>
        private System.Windows.Threading.DispatcherTimer selectTimer = new System.Windows.Threading.DispatcherTimer();

        /// <summary>
        /// Constructor
        /// </summary>
        public IMArchive()
        {
            InitializeComponent();
            // The XAML bindings resolve against the phone service, including the archive service's
            // contact list.
            this.DataContext = StartupService.Instance.MyPhoneService;
            StartupService.Instance.MyPhoneService.MyIMArchiveService.ArchiveContactRemoved += new ArchiveContactRemovedDelegate(MyIMArchiveService_ArchiveContactRemoved);

            // Queries the items of every archive contact when the window is built, not only of the
            // selected one.
            foreach (ArchiveContact contact in StartupService.Instance.MyPhoneService.MyIMArchiveService.ArchiveContacts)
            {
                contact.QueryItemsCommand.Execute();
            }

        }

        /// <summary>
        /// Move Window
        /// </summary>
        public void DragWindow(object sender, MouseButtonEventArgs args)
        {
            DragMove();
        }

        /// <summary>
        /// Event handler for the resize grip.
        /// </summary>
        private void OnResize(object sender, MouseButtonEventArgs e)
        {
            // Only a left-button press starts a resize. It sends the bottom-right size system
            // command, so Windows runs its own resize loop for this window.
            if (e.LeftButton == MouseButtonState.Pressed)
            {
                WindowInteropHelper wndHelper = new WindowInteropHelper(this);
                Win32Interop.User32.SendMessage(wndHelper.Handle,
                    Win32Interop.User32.WindowMessage.WM_SYSCOMMAND, (IntPtr)Win32Interop.User32.WindowMessageParameters.SC_SIZE_BOTTOMRIGHT, IntPtr.Zero);
            }
        }

        /// <summary>
        /// Minimize the window, but don't close it.
        /// </summary>
        private void minimizeButton_Click(object sender, RoutedEventArgs e)
        {
            WindowState = WindowState.Minimized;
        }

        /// <summary>
        /// Closes the IM Archive Window
        /// </summary>
        private void CloseWindow(object sender, RoutedEventArgs e)
        {
            // Detaches from the archive service so the closed window gets no more contact-removal
            // events, then stops and releases the selection timer.
            StartupService.Instance.MyPhoneService.MyIMArchiveService.ArchiveContactRemoved -= new ArchiveContactRemovedDelegate(MyIMArchiveService_ArchiveContactRemoved);
            selectTimer.Stop();
            selectTimer = null;
            Close();
        }

        /// <summary>
        /// Restores the saved contact index if it is still in range, otherwise selects the new last
        /// contact.
        /// </summary>
        private void MyIMArchiveService_ArchiveContactRemoved()
        {
            if (IMContactSelectedIndex < IMContacts.Items.Count)
            {
                IMContacts.SelectedIndex = IMContactSelectedIndex;
            }
            else
            {
                IMContacts.SelectedIndex = IMContacts.Items.Count - 1;
            }
        }

        /// <summary>
        /// Invoked when the window is loaded
        /// </summary>
        private void GlassWindow_Loaded(object sender, RoutedEventArgs e)
        {
            // The contact query runs on load, after the window and its lists exist.
            StartupService.Instance.MyPhoneService.MyIMArchiveService.QueryContactsCommand.Execute();
        }

        /// <summary>
        /// Event Handler for IM Contacts selection change
        /// </summary>
        private void IMContacts_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Clears the previous contact's filter and detaches from its removal event, so its
            // filter does not persist and its removals no longer move this list.
            if (selectedContact != null)
            {
                selectedContact.ClearFilterCommand.Execute(); //clear filter on previous contact
                selectedContact.ArchiveItemRemoved -= new ArchiveItemRemovedDelegate(selectedContact_ArchiveItemRemoved);
            }

            selectedContact = IMContacts.SelectedItem as ArchiveContact;

            if (selectedContact != null)
            {
                selectedContact.QueryItemsCommand.Execute();
                IMList.DataContext = selectedContact;
                // The list is rebound to the new contact's items, and the first item is selected
                // when there is one.
                IMList.ItemsSource = selectedContact.ArchiveItems;

                if (IMList.Items.Count > 0)
                {
                    IMList.SelectedIndex = 0;
                }

                selectedContact.ArchiveItemRemoved += new ArchiveItemRemovedDelegate(selectedContact_ArchiveItemRemoved);

                // Go is enabled only when the search box already holds text.
                if (String.IsNullOrEmpty(SearchQuery.Text))
                {
                    GoButton.IsEnabled = false;
                }
                else
                {
                    GoButton.IsEnabled = true;
                }
            }
        }

        private void selectedContact_ArchiveItemRemoved()
        {
            // Restores the saved item index if it is still in range, otherwise selects the new
            // last item.
            if (IMListSelectedIndex < IMList.Items.Count)
            {
                IMList.SelectedIndex = IMListSelectedIndex;
            }
            else
            {
                IMList.SelectedIndex = IMList.Items.Count - 1;
            }
        }

        /// <summary>
        /// Event Handler for IM List selection change
        /// </summary>
        private void IMList_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (IMList.SelectedItem != null)
            {
                ArchiveItem item = IMList.SelectedItem as ArchiveItem;
                // Renders the item's Content as a document in the embedded browser.
                IMDisplay.NavigateToString(item.Content);
            }
            else
            {
                clearIMDisplay();
            }
        }

        /// <summary>
        /// Delete IM Contact from keyboard
        /// </summary>
        private void IMContacts_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Delete)
            {
                if (selectedContact != null)
                {
                    IMContactSelectedIndex = IMContacts.SelectedIndex;
                    selectedContact.RemoveCommand.Execute();
                }
            }
        }

        /// <summary>
        /// Delete IM from keyboard
        /// </summary>
        private void IMList_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Delete)
            {
                if (IMList.SelectedItem != null)
                {
                    IMListSelectedIndex = IMList.SelectedIndex;
                    ArchiveItem item = IMList.SelectedItem as ArchiveItem;
                    item.RemoveCommand.Execute();
                }
            }
        }

        /// <summary>
        /// Clear IM Diplay webBrowser
        /// </summary>
        private void clearIMDisplay()
        {
            // Clears the display by navigating to a document holding a single space.
            IMDisplay.NavigateToString(" ");
        }

        /// <summary>
        /// Delete button event handler for removing selected contact
        /// </summary>
        private void Delete_Click(object sender, RoutedEventArgs e)
        {
            // Removal happens only after the user confirms in a question dialog owned by this
            // window's parent; the index is saved first for reselection.
            if (selectedContact != null)
            {
                string txt = string.Format(Strings.Strings.imarchive_delete_msg, selectedContact.NameToDisplay);
                Dialogs.ConfirmDialogWindow dlg = new Dialogs.ConfirmDialogWindow(Strings.Strings.imarchive_title, @txt, Dialogs.ConfirmDialogWindow.Type.QUESTION);
                dlg.Owner = Windows.GetParentWindow(this);
                Windows.ShowDialog(dlg);

                if (dlg.Result)
                {
                    IMContactSelectedIndex = IMContacts.SelectedIndex;
                    selectedContact.RemoveCommand.Execute();
                }
            }
        }

        /// <summary>
        /// Event handler for rounding the corners of the window
        /// </summary>
        private void Window_SizeChanged(object sender, SizeChangedEventArgs e)
        {
            // Builds a region from the new size, scaled with ScaleUI, with 16×16 corner ellipses.
            // It is rebuilt on every size change and applied with a redraw.
            IntPtr roundRegion = Win32Interop.GDI32.CreateRoundRectRgn(0, 0, (int)ScaleUI.UpScaleX(e.NewSize.Width), (int)ScaleUI.UpScaleY(e.NewSize.Height), 16, 16);
            System.Windows.Interop.WindowInteropHelper wndHelper = new System.Windows.Interop.WindowInteropHelper(this);
            Win32Interop.User32.SetWindowRgn(wndHelper.Handle, roundRegion, true);
        }

        /// <summary>
        /// Filter search start
        /// </summary>
        private void GoButton_Click(object sender, RoutedEventArgs e)
        {
            if (selectedContact != null)
            {
                selectedContact.FilterItemsCommand.Execute(SearchQuery.Text);
            }
            // The first filtered item is selected when the timer ticks 100 ms later, not here.
            selectTimer.Interval = new TimeSpan(0, 0, 0, 0, 100);
            selectTimer.Tick += new EventHandler(selectTimer_Tick);
            selectTimer.Start();
        }

        private void selectTimer_Tick(object sender, EventArgs e)
        {
            IMList.SelectedIndex = 0;
            selectTimer.Tick -= new EventHandler(selectTimer_Tick);
        }

        /// <summary>
        /// Clear our search bar
        /// </summary>
        private void Clear_Click(object sender, RoutedEventArgs e)
        {
            if (selectedContact != null)
            {
                selectedContact.ClearFilterCommand.Execute();
            }
            SearchQuery.Text = string.Empty;
            GoButton.IsEnabled = false;
        }

        /// <summary>
        /// Event handler to do filter search on Enter keypress
        /// </summary>
        private void SearchQuery_KeyUp(object sender, KeyEventArgs e)
        {
            // Go is enabled only when there is both search text and a selected contact.
            if (!string.IsNullOrEmpty(SearchQuery.Text) && selectedContact != null)
            {
                GoButton.IsEnabled = true;
            }
            else
            {
                GoButton.IsEnabled = false;
            }

            // Return runs the same filter and delayed first-item selection as the Go button.
            if (e.Key == Key.Return)
            {
                if (selectedContact != null)
                {
                    selectedContact.FilterItemsCommand.Execute(SearchQuery.Text);
                }
                selectTimer.Interval = new TimeSpan(0, 0, 0, 0, 100);
                selectTimer.Tick += new EventHandler(selectTimer_Tick);
                selectTimer.Start();
            }
        }

        /// <summary>
        /// Handle DataContexChange in the IMList. Rebind the item sources.
        /// </summary>
        private void IMList_DataContextChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            // Re-queries and rebinds the current contact's items whenever the list's data context
            // changes, then selects index 0.
            if (selectedContact != null)
            {
                selectedContact.QueryItemsCommand.Execute();
                IMList.ItemsSource = selectedContact.ArchiveItems;
                IMList.SelectedIndex = 0;
            }
        }

    }
}
