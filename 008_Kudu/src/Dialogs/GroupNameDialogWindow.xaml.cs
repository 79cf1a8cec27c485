/*
 * Dialog that asks for a group name, both for a new group and for renaming one. The caller passes
 * the title, label text and starting text, and reads Result after the dialog closes. Only OK sets
 * Result; Cancel and close leave it false.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;
using System.Windows.Input;
namespace Kudu.Dialogs
{
    /// <summary>
    /// Interaction logic for GroupNameDialogWindow.xaml
    /// </summary>
    public partial class GroupNameDialogWindow : GlassWindow
    {
        public string GroupName
        {
            get
            {
                return mGroupName;
            }
            set
            {
                mGroupName = value;
            }
        }

        private string mGroupName;
        public bool Result = false;

        public GroupNameDialogWindow(string title, string label, string textField, bool isRename)
        {
            InitializeComponent();
            Title = title;
            this.LabelField.Text = label;
            this.TextField.Text = textField;
            this.TextField.Focus();

            if (isRename)
            {
                // On rename the current name is handed to the validation rule as IgnorableName;
                // for a new group it is set to null.
                this.GroupNameValRule.IgnorableName = textField;
            }
            else
            {
                this.GroupNameValRule.IgnorableName = null;
            }
        }

        private void OnCancelButtonClick(object sender, RoutedEventArgs e)
        {
            this.DoCancel();
        }

        public override void DoCancel()
        {
            // Runs the base cancel behaviour before closing, so Result stays false.
            base.DoCancel();
            this.DoClose();
        }

        private void OnOkButtonClick(object sender, RoutedEventArgs e)
        {
            // Set before closing so the caller sees true once the dialog returns.
            Result = true;
            this.DoClose();
        }

        public void DragWindow(object sender, MouseButtonEventArgs args)
        {
            this.DragMove();
        }

        private void DoClose()
        {
            Close();
        }

        private void NewGroupDialog_Loaded(object sender, RoutedEventArgs e)
        {
            // Pushing the initial text to the binding source right away also runs the binding's
            // validation on the starting value, before the user types anything.
            TextField.GetBindingExpression(TextBox.TextProperty).UpdateSource();
        }
    }
}
