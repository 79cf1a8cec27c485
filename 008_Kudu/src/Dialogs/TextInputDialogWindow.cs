/*
 * Shows a prompt with a label and one editable field, either a single-line box or a taller box
 * chosen at construction, and records whether the user confirmed. The constructor fills and
 * focuses only the visible field, and UpdateOKButtonState reads that same field whenever its text
 * changes so OK can depend on non-empty input. Callers read Result after the window closes: only
 * the OK button sets it to true, and Cancel or any other close leaves it false.
 */
using System;
using System.Windows;
using System.Windows.Input;
using System.Windows.Controls;
using Kudu.Dialogs;
using Kudu.Strings;

namespace Kudu.Dialogs
{
    public partial class TextInputDialogWindow : GlassWindow
    {        
        /// <summary>
        /// Chooses which of the two text fields is live; every later read of the text must follow
        /// this flag.
        /// </summary>
        private Boolean mUseTextBlock = false;
        /// <summary>
        /// When true, OK is enabled only while the live field holds at least one character.
        /// </summary>
        private Boolean mRequireContentToEnableOK = false;

        public Boolean Result = false;

        public TextInputDialogWindow(string title, string label, string textField, bool useTextBlock)
        {
            this.InitializeComponent();

            this.Title = title;
            this.LabelField.Text = label;

            mUseTextBlock = useTextBlock;
            if (!mUseTextBlock)
            {
                this.TextField.Text = textField;
                this.TextField.Visibility = Visibility.Visible;
                this.TextFieldBig.Visibility = Visibility.Hidden;
                this.TextField.Focus();
            }
            else
            {
                this.TextFieldBig.Text = textField;
                // The taller field needs a taller window, so the height is raised to 195 for that
                // layout.
                this.Height = 195;
                this.TextFieldBig.Visibility = Visibility.Visible;
                this.TextField.Visibility = Visibility.Hidden;
                this.TextFieldBig.Focus();
            }

            // Runs while the requirement flag is still false, so OK always starts enabled; a later
            // SetRequireContentForOK call takes effect at the next text change.
            UpdateOKButtonState();
        }

        private void OnCancelButtonClick(object sender, RoutedEventArgs e)
        {
           DoClose();
        }

        private void OnOkButtonClick(object sender, RoutedEventArgs e)
        {
           Result = true;
           DoClose();
        }

        public void DragWindow(object sender, System.Windows.Input.MouseButtonEventArgs args)
        {
            DragMove();
        }

        private void DoClose()
        {            
            Close();
        }

        private void MoreLink_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {

        }

        private void MoreLink_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {

        }


        public void SetRequireContentForOK(bool contentRequired)
        {
            // The button state is not recomputed here, so an empty field keeps OK enabled until
            // its text changes.
            mRequireContentToEnableOK = contentRequired;
        }

        private void UpdateOKButtonState()
        {
            if (mRequireContentToEnableOK)
            {
                if (mUseTextBlock)
                {
                    OK.IsEnabled = TextFieldBig.Text.Length > 0;
                }
                else
                {
                    OK.IsEnabled = TextField.Text.Length > 0;
                }
            }
            else
            {
                OK.IsEnabled = true;
            }
        }

        private void TextField_TextChanged(object sender, System.Windows.Controls.TextChangedEventArgs e)
        {
           UpdateOKButtonState();
        }
    }
}
