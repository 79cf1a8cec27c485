/*
 * Runs a wizard that takes the user from choosing a contact format, through choosing a file and
 * options, to an import and its result. CurrentState records which page is showing. The Back and
 * Next handlers switch on it and call one transition method, which hides one page, shows the next,
 * updates the buttons and sets the new state. The constructor subscribes to the contact service's
 * ContactsImported event, and its success flag picks the success or failure page; DoClose, reached
 * from Cancel or Finish, unsubscribes before closing. ImportFormats turns the format page's
 * selected index into a format value.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using System.Windows.Media.Animation;
using System.Net.Cache;
using System.Windows.Forms;
using Microsoft.Win32;
using kudu;

using Kudu.Strings;


namespace Kudu.ImportContacts
{
    /// <summary>
    /// Interaction logic for ImportContactsWindow.xaml
    /// </summary>
    public partial class ImportContactsWindow : GlassWindow
    {
        /// <summary>
        /// Pages in wizard order; Success and Failure are end states, reached from Importing only
        /// through the ContactsImported event.
        /// </summary>
        public enum WizardState
        {
            SelectType,
            SelectFile,
            SelectOptions,
            Importing,
            Success,
            Failure
        }

        /// <summary>
        /// Every transition method sets this, and the Back and Next handlers read it to decide
        /// which transition to run.
        /// </summary>
        public WizardState CurrentState = WizardState.SelectType;

        ~ImportContactsWindow()
        {
        }

        public ImportContactsWindow()
        {
            InitializeComponent();

            // Removed only in DoClose, so the window keeps receiving import results until it is
            // closed through Cancel or Finish.
            StartupService.Instance.MyPhoneService.MyContactService.ContactsImported +=
            new ContactsContactsImportedDelegate(MyContactService_ContactsImported);
        }

        private void OnCancelButtonClick(object sender, RoutedEventArgs e)
        {
            DoCancel();
        }

        /// <summary>
        /// The base cancel runs first, then DoClose detaches the event handler and closes the
        /// window.
        /// </summary>
        public override void DoCancel()
        {
            base.DoCancel();
            DoClose();
        }

        private void OnBackButtonClick(object sender, RoutedEventArgs e)
        {
            // Importing, Success and Failure have no case, so Back does nothing there;
            // TransitionToImporting hides the button, and no later step shows it again.
            switch (this.CurrentState)
            {
                case WizardState.SelectType:
                    // Nothing to do
                    break;
                case WizardState.SelectFile:
                    TransitionBackToSelectType();
                    break;
                case WizardState.SelectOptions:
                    TransitionBackToSelectFile();
                    break;
            }
        }

        private void OnNextButtonClick(object sender, RoutedEventArgs e)
        {
            // Next only moves forward from the three input pages; from SelectOptions it starts the
            // import.
            switch (this.CurrentState)
            {
                case WizardState.SelectType:
                    TransitionToSelectFile();
                    break;
                case WizardState.SelectFile:
                    TransitionToOptions();
                    break;
                case WizardState.SelectOptions:
                    TransitionToImporting();
                    break;
            }
        }

        /// <summary>
        /// The service reports the outcome here; the count is used only on success, so success true
        /// with count 12 leads to a success page that reports 12.
        /// </summary>
        private void MyContactService_ContactsImported(bool success, int count)
        {
            if (success)
            {
                TransitionToSuccess(count);
            }
            else
            {
                TransitionToFailure();
            }
        }

        /// <summary>
        /// The Back button is hidden because SelectType is the first page.
        /// </summary>
        private void TransitionBackToSelectType()
        {
            this.SelectFormat.Visibility = Visibility.Visible;
            this.SelectFile.Visibility = Visibility.Collapsed;
            this.CurrentState = WizardState.SelectType;
            this.BackButton.Visibility = Visibility.Collapsed;
        }

        /// <summary>
        /// The Back button stays visible, since SelectFile can still go back to SelectType.
        /// </summary>
        private void TransitionBackToSelectFile()
        {
            this.SelectFile.Visibility = Visibility.Visible;
            this.SelectOptions.Visibility = Visibility.Collapsed;
            this.CurrentState = WizardState.SelectFile;
        }

        /// <summary>
        /// Back is shown here because this is the first page that has an earlier one.
        /// </summary>
        private void TransitionToSelectFile()
        {
            this.SelectFormat.Visibility = Visibility.Collapsed;
            this.SelectFile.Visibility = Visibility.Visible;
            this.CurrentState = WizardState.SelectFile;
            this.BackButton.Visibility = Visibility.Visible;

            // An index the format page does not list, including -1, leaves ImportFormat as it was.
            ImportContactsCommandArg.FormatEnum? format = ImportFormats.FormatOf(this.SelectFormat.SelectedFormat.SelectedIndex);
            if (format.HasValue)
            {
                this.SelectFile.ImportFormat = format.Value;
            }
        }

        private void TransitionToOptions()
        {
            // An empty ImportKey means no file has been chosen, so the page, state and buttons
            // stay as they are and Next can be pressed again.
            if (this.SelectFile.ImportKey.Equals(""))
            {
                // User needs to select a file...
            }
            else
            {
                this.SelectFile.Visibility = Visibility.Collapsed;
                this.SelectOptions.Visibility = Visibility.Visible;
                this.CurrentState = WizardState.SelectOptions;
            }
        }

        /// <summary>
        /// All navigation is hidden, and Finish and the close button are disabled, so the user
        /// cannot leave until ContactsImported arrives and re-enables them.
        /// </summary>
        private void TransitionToImporting()
        {
            this.SelectOptions.Visibility = Visibility.Collapsed;
            this.ImportingPage.Visibility = Visibility.Visible;
            this.CurrentState = WizardState.Importing;
            this.BackButton.Visibility = Visibility.Collapsed;
            this.NextButton.Visibility = Visibility.Collapsed;
            this.CancelButton.Visibility = Visibility.Collapsed;
            this.FinishButton.Visibility = Visibility.Visible;
            this.FinishButton.IsEnabled = false;
            EnableCloseButton(false);

            // The extra parameter stays empty for every format except the Outlook
            // one.
            String extraParam = "";
            if (this.SelectFile.ImportFormat.Equals(kudu.ImportContactsCommandArg.FormatEnum.OUTLOOK))
            {
                extraParam = this.SelectFile.OutlookFields.SelectedValue.ToString();
            }

            // The three option checkboxes are read now, before the import is queued, so the queued
            // call uses the values as they were when Next was pressed.
            bool forcePresenceSubscription = this.SelectOptions.SubscribeToAll.IsChecked.Value;
            bool forceNoPresenceSubscription = this.SelectOptions.SubscribeToNone.IsChecked.Value;
            bool eraseExistingContacts = this.SelectOptions.EraseContacts.IsChecked.Value;

            // DoImport is queued at Loaded priority, which is below Render, so the dispatcher can
            // draw the visibility changes above and show the importing page before the import
            // runs.
            this.Dispatcher.BeginInvoke(System.Windows.Threading.DispatcherPriority.Loaded,
                                        new System.Windows.Threading.DispatcherOperationCallback(delegate
                                        {
                                            this.ImportingPage.DoImport(
                                                this.SelectFile.ImportFormat,
                                                this.SelectFile.ImportKey,
                                                extraParam,
                                                forcePresenceSubscription,
                                                forceNoPresenceSubscription,
                                                eraseExistingContacts);
                                            return null;
                                        }),
                                        null);
        }

        /// <summary>
        /// Finish and the window's close button become usable again so the user can dismiss the
        /// wizard.
        /// </summary>
        private void TransitionToSuccess(int nContacts)
        {
            this.ImportingPage.Visibility = Visibility.Collapsed;
            this.SuccessPage.Visibility = Visibility.Visible;
            this.CurrentState = WizardState.Success;
            this.FinishButton.Visibility = Visibility.Visible;
            this.FinishButton.IsEnabled = true;
            EnableCloseButton(true);
            // The localized label receives the count as text and the file description on a new
            // line, so an import of 12 contacts passes "12" as the first argument.
            this.SuccessPage.ImportLabel.Content = System.String.Format(Kudu.Strings.Strings.import_contacts_success_label, nContacts.ToString(), System.Environment.NewLine + SelectFile.ImportFileDesc);
        }

        /// <summary>
        /// Same button handling as the success page, but no count or file description is shown.
        /// </summary>
        private void TransitionToFailure()
        {
            this.ImportingPage.Visibility = Visibility.Collapsed;
            this.FailurePage.Visibility = Visibility.Visible;
            this.CurrentState = WizardState.Failure;
            this.FinishButton.Visibility = Visibility.Visible;
            this.FinishButton.IsEnabled = true;
            EnableCloseButton(true);
        }

        private void OnFinishButtonClick(object sender, RoutedEventArgs e)
        {
            DoClose();
        }

        public void DragWindow(object sender, MouseButtonEventArgs args)
        {
            // Lets the user move the window by dragging from the element this handler is attached
            // to.
            DragMove();
        }

        private void DoClose()
        {
           // Delegates compare by target and method, so this new delegate removes the one added in
           // the constructor.
           StartupService.Instance.MyPhoneService.MyContactService.ContactsImported -=
               new ContactsContactsImportedDelegate(MyContactService_ContactsImported);
           this.Close();
        }
    }

    /// <summary>
    /// The import format each entry of the format page names, by the entry's index.
    /// </summary>
    internal static class ImportFormats
    {
        /// <summary>
        /// The list order in SelectFormat must match these cases; any other index has no format.
        /// </summary>
        internal static ImportContactsCommandArg.FormatEnum? FormatOf(int index)
        {
            // With the three cases in list order, index 1 gives VCARD, while -1 (nothing selected)
            // or 3 gives null.
            switch (index)
            {
                case 0:
                    return ImportContactsCommandArg.FormatEnum.CSV;
                case 1:
                    return ImportContactsCommandArg.FormatEnum.VCARD;
                case 2:
                    return ImportContactsCommandArg.FormatEnum.OUTLOOK;
            }
            return null;
        }
    }
}
