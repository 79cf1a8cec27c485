/*
 * Builds a fixed-width contact editing window in code, bound to a ContactModifier. The name fields
 * write each keystroke straight into the modifier, the address list shows the modifier's
 * Addresses, and Save runs the modifier's SaveCommand and closes. Cancel only closes the window.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using kudu;

namespace Kudu
{
    /// <summary>
    /// Edits a contact through its modifier: the names are bound to it, the addresses and groups
    /// set on it beforehand are shown, and Save stores it.
    /// </summary>
    public class ContactEditor : GlassWindow
    {
        private readonly ContactModifier mModifier;

        /// <summary>
        /// Private; instances come from Create.
        /// </summary>
        private ContactEditor(ContactModifier modifier)
        {
            mModifier = modifier;
            // Every binding below has a path only, so all of them resolve against the modifier.
            DataContext = modifier;
            Title = Strings.Strings.contact_editProfile;
            Width = 360;
            // The width is fixed at 360 and the height follows the fields, and resizing is off.
            SizeToContent = SizeToContent.Height;
            ResizeMode = ResizeMode.NoResize;
            WindowStartupLocation = WindowStartupLocation.CenterScreen;

            StackPanel content = new StackPanel();
            content.Margin = new Thickness(16);
            AddField(content, Strings.Strings.sipacctcreds_displayName, "DisplayName");
            AddField(content, Strings.Strings.contact_profile_firstName, "FirstName");
            AddField(content, Strings.Strings.contact_profile_lastName, "LastName");

            ListBox addresses = new ListBox();
            addresses.DisplayMemberPath = "AddressToDisplay";
            // Uses the default binding mode, so the list shows the addresses and does not edit
            // them.
            addresses.SetBinding(ItemsControl.ItemsSourceProperty, new Binding("Addresses"));
            addresses.Margin = new Thickness(0, 8, 0, 0);
            addresses.MinHeight = 60;
            content.Children.Add(addresses);

            Button save = new Button();
            save.Content = Strings.Strings.btn_saveandclose;
            save.MinWidth = 75;
            // IsDefault makes Enter in a field trigger the save.
            save.IsDefault = true;
            save.Margin = new Thickness(0, 0, 8, 0);
            save.Click += OnSaveClick;

            Button cancel = new Button();
            cancel.Content = Strings.Strings.btn_cancel;
            cancel.MinWidth = 75;
            cancel.Click += (sender, e) => Close();

            StackPanel buttons = new StackPanel();
            buttons.Orientation = Orientation.Horizontal;
            buttons.HorizontalAlignment = HorizontalAlignment.Right;
            buttons.Margin = new Thickness(0, 16, 0, 0);
            buttons.Children.Add(save);
            buttons.Children.Add(cancel);
            content.Children.Add(buttons);

            Content = content;
        }

        public static ContactEditor Create(ContactModifier modifier)
        {
            return new ContactEditor(modifier);
        }

        private static void AddField(Panel panel, string label, string path)
        {
            panel.Children.Add(new Label { Content = label });
            TextBox box = new TextBox();
            // The binding is two-way with PropertyChanged, so the modifier holds every edit at
            // once, and Cancel leaves those values in it without saving.
            box.SetBinding(TextBox.TextProperty, new Binding(path) { Mode = BindingMode.TwoWay, UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged });
            panel.Children.Add(box);
        }

        private void OnSaveClick(object sender, RoutedEventArgs e)
        {
            // The save runs before Close, so a SaveCommand that throws leaves the window open.
            mModifier.SaveCommand.Execute(false);
            Close();
        }
    }
}
