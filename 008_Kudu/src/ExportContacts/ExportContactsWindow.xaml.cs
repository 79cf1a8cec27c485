/*
 * Runs a wizard for exporting contacts: the user picks a format, then a target file, then the
 * export runs and the wizard ends on a success or failure page. CurrentState records which page is
 * shown. The Back and Next handlers switch on it, and each transition method changes the page
 * visibility, the buttons and the state together. The export result comes back through the contact
 * service's ContactsExported event, which is subscribed in the constructor, unsubscribed in
 * DoClose, and routed to the success or failure page. ExportFormats turns the format page's
 * selected index into a format value.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Threading;

using Kudu.Strings;

using kudu;

namespace Kudu.ExportContacts
{
    /// <summary>
    /// Interaction logic for ExportContactsWindow.xaml
    /// </summary>
    public partial class ExportContactsWindow : GlassWindow
    {
        /// <summary>
        /// Pages of the wizard in forward order; the Back and Next handlers act on SelectType and
        /// SelectFile only.
        /// </summary>
        public enum WizardState
        {
            SelectType,
            SelectFile,
            Exporting,
            Success,
            Failure
        }

        /// <summary>
        /// Must match the visible page, since the button handlers pick their action from this value
        /// alone.
        /// </summary>
        public WizardState CurrentState = WizardState.SelectType;

        public ExportContactsWindow()
        {
            InitializeComponent();
            // Paired with the removal in DoClose, so closing through DoClose leaves no handler on
            // the shared service.
            StartupService.Instance.MyPhoneService.MyContactService.ContactsExported += new ContactsContactsExportedDelegate(MyContactService_ContactsExported);
        }

        #region WizardStateMachine
        private void OnCancelButtonClick(object sender, RoutedEventArgs e)
        {
            DoCancel();
        }

        /// <summary>
        /// Runs the base cancel logic first, then DoClose, which unsubscribes the handler and
        /// closes the window.
        /// </summary>
        public override void DoCancel()
        {
            base.DoCancel();
            DoClose();
        }

        private void OnBackButtonClick(object sender, RoutedEventArgs e)
        {
            // Back does something only on the file page; any other state ignores the click.
            switch (CurrentState)
            {
                case WizardState.SelectFile:
                    TransitionBackToSelectType();
                    break;
                default:
                    break;
            }

        }

        private void OnNextButtonClick(object sender, RoutedEventArgs e)
        {
            // In Exporting, Success and Failure the Next button is already collapsed, so the
            // default branch is a plain guard.
            switch (CurrentState)
            {
                case WizardState.SelectType:
                    TransitionToSelectFile();
                    break;
                case WizardState.SelectFile:
                    TransitionToExporting();
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// The service reports the outcome here; count is the number of exported contacts shown on
        /// the success page.
        /// </summary>
        void MyContactService_ContactsExported(bool success, int count)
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

        private void TransitionBackToSelectType()
        {
            SelectFormat.Visibility = Visibility.Visible;
            SelectFile.Visibility = Visibility.Collapsed;
            CurrentState = WizardState.SelectType;
            BackButton.Visibility = Visibility.Collapsed;
        }

        private void TransitionToSelectFile()
        {
            SelectFormat.Visibility = Visibility.Collapsed;
            SelectFile.Visibility = Visibility.Visible;
            CurrentState = WizardState.SelectFile;
            BackButton.Visibility = Visibility.Visible;

            // Any index the format page does not list leaves ExportFormat unchanged.
            ExportContactsCommandArg.FormatEnum? format = ExportFormats.FormatOf( (SelectFormat.SelectedFormat) .SelectedIndex);
            // For example, index 1 gives VCard, while an index of -1 (nothing selected) gives null
            // and keeps the previous format.
            if (format.HasValue)
            {
                SelectFile.ExportFormat = format.Value;
            }
            
        }

        private void TransitionToExporting()
        {
            // An empty file name keeps the wizard on the file page, with no change to state or
            // buttons.
            if ( SelectFile .ExportFile .Equals ("") )
            {
                return;
            }

            SelectFile.Visibility = Visibility.Collapsed;
            ExportingPage.Visibility = Visibility.Visible;
            CurrentState = WizardState.Exporting;
            BackButton.Visibility = Visibility.Collapsed;
            NextButton.Visibility = Visibility.Collapsed;
            CancelButton.Visibility = Visibility.Collapsed;
            FinishButton.Visibility = Visibility.Visible;
            // Finish is shown but disabled, and the window's close button is turned off until
            // ContactsExported arrives, so the user cannot leave mid-export.
            FinishButton.IsEnabled = false;
            EnableCloseButton(false);

            {
                String extraParam = "";
                // Only the OutlookField format passes the selected field value; every other format
                // passes an empty string.
                if( SelectFile.ExportFormat .Equals (ExportContactsCommandArg.FormatEnum.OutlookField ))
                    extraParam = SelectFile.OutlookFields.SelectedValue.ToString();
                // Loaded priority is lower than rendering, so the exporting page is drawn before
                // DoExport runs on the UI thread.
                this.Dispatcher.BeginInvoke(DispatcherPriority.Loaded, new DispatcherOperationCallback(delegate(object args)
                {
                    ExportingPage.DoExport(SelectFile.ExportFormat, SelectFile.ExportFile, extraParam);
                        return null;
                }), null);
            }
        }

        private void TransitionToSuccess( int nContacts )
        {
            ExportingPage.Visibility = Visibility.Collapsed;
            SuccessPage.Visibility = Visibility.Visible;
            CurrentState = WizardState.Success;
            FinishButton.Visibility = Visibility.Visible;
            FinishButton.IsEnabled = true;
            EnableCloseButton(true);

            // The string receives the count as text and the export file path preceded by a line
            // break.
            SuccessPage.ExportLabel.Content = string.Format(Strings.Strings.export_contacts_success_label, nContacts.ToString(), Environment.NewLine + SelectFile.ExportFile);
        }
        private void TransitionToFailure()
        {
            ExportingPage.Visibility = Visibility.Collapsed;
            FailurePage.Visibility = Visibility.Visible;
            CurrentState = WizardState.Failure;
            FinishButton.Visibility = Visibility.Visible;
            FinishButton.IsEnabled = true;
            EnableCloseButton(true);

        }
        private void OnFinishButtonClick(object sender, RoutedEventArgs e)
        {
            DoClose();
        }

        public void DragWindow( System.Object sender, System.Windows.Input.MouseButtonEventArgs args )
        {
            // DragMove needs the left mouse button to be down and throws InvalidOperationException
            // otherwise.
            DragMove();
        }

        private void DoClose()
        {

            // Removal works with a fresh delegate instance because delegates compare equal by
            // target and method.
            StartupService.Instance.MyPhoneService.MyContactService.ContactsExported -= new ContactsContactsExportedDelegate(MyContactService_ContactsExported);
            Close();
        }
        #endregion
    }

    /// <summary>
    /// The export format each entry of the format page names, by the entry's index.
    /// </summary>
    internal static class ExportFormats
    {
        /// <summary>
        /// Index order must match the list on the format page; any other index has no format.
        /// </summary>
        internal static ExportContactsCommandArg.FormatEnum? FormatOf(int index)
        {
            switch (index)
            {
                case 0:
                    return ExportContactsCommandArg.FormatEnum.OutlookCSV;
                case 1:
                    return ExportContactsCommandArg.FormatEnum.VCard;
                case 2:
                    return ExportContactsCommandArg.FormatEnum.OutlookField;
            }
            return null;
        }
    }
}
