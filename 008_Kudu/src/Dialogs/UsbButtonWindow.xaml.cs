using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Runtime.InteropServices.ComTypes;
using System.Windows.Interop;

namespace Kudu.Dialogs
{
    /// <summary>
    /// Provides a class to interact with the USB button window. The UsbButtonWindow class has all the properties 
    /// and methods defined that are needed to interact with the user interface. 
    /// </summary>
    public partial class USBButtonWindow : GlassWindow
    {
        /// <summary>
        /// Initializes a new instance of the USBButtonWindow class.
        /// </summary>
        public USBButtonWindow()
        {
            // this call is required, initializes all components defined in the XAML
            InitializeComponent();
            // The device is the data context so that the button list binds to its Controls
            // collection.
            DataContext = kudu.StartupService.Instance.MyPhoneService.MyHidService.HidControlsDevice;
            // Each press on the device while this dialog is open arrives here as a control id and
            // becomes a mapping.
            kudu.StartupService.Instance.MyPhoneService.MyHidService.HidControlSelectedEvent += new kudu.HidControlSelectedDelegate(OnHidControlSelected);
            Closed += delegate { kudu.StartupService.Instance.MyPhoneService.MyHidService.HidControlSelectedEvent -= new kudu.HidControlSelectedDelegate(OnHidControlSelected); };
            // The configuring flag stays set for the whole life of the dialog and is cleared by
            // both OK and Cancel.
            EnableConfigure();
        }
        /// <summary>
        /// Gets the name of the HID control device.
        /// </summary>
        /// <value>A string that specifies the device name.</value> 
        public string DeviceName
        {
            get { return kudu.StartupService.Instance.MyPhoneService.MyHidService.HidControlsDevice.Name; }
        }
        /// <summary>
        /// Mouse button event handler for the main Grid. Fires when the user presses the left mouse button 
        /// on the window. 
        /// </summary>
        /// <param name="sender">The sender object.</param>
        /// <param name="args">A MouseButtonEventArgs object containing information relative the event.</param> 
        public void DragWindow(object sender, MouseButtonEventArgs args)
        {
            // Drag the window to a new location with the mouse.
            DragMove();
        }

        ///  <summary>
        ///  Click event handler for the OK button. Fires when the user clicks on the OK button.
        ///  </summary>
        ///  <param name="sender">The sender object.</param>
        ///  <param name="e">A RoutedEventArgs object containing information relative the event.</param> 
        private void OnOKButtonClick(object sender, RoutedEventArgs e)
        {
            // Changes are saved before the configuring flag is cleared and the window closes.
            kudu.StartupService.Instance.MyPhoneService.MyHidService.HidControlsDevice.SaveCommand.Execute();
            DisableConfigure();
            Close();
        }
        /// <summary>
        /// Click event handler for the CANCEL button. Fires when the user clicks on the CANCEL button.
        /// Resets the HID Controls device, stops configuring controls, closes the UI and cancels the dialog.
        /// </summary>
        /// <param name="sender">The sender object.</param>
        /// <param name="e">A RoutedEventArgs object containing information relative the event.</param> 
        private void OnCancelButtonClick(object sender, RoutedEventArgs e)
        {
            // Reset throws away the mappings added or removed since the dialog opened.
            kudu.StartupService.Instance.MyPhoneService.MyHidService.HidControlsDevice.ResetCommand.Execute();
            DisableConfigure();
            Close();
            DoCancel();
        }
        /// <summary>
        /// Click event handler for the REMOVE button. Fires when the user clicks on the REMOVE button.
        /// To remove a HID control, a control has to be selected from the list of configured buttons. 
        /// </summary>
        /// <param name="sender">The sender object.</param>
        /// <param name="e">A RoutedEventArgs object containing information relative the event.</param> 
        private void OnRemoveButtonClick(object sender, RoutedEventArgs e)
        {
            kudu.HidControl control = ButtonList.SelectedItem as kudu.HidControl;
            // With no row selected there is nothing to remove, so the click does nothing.
            if (control == null)
            {
                return;
            }
            // The mapping is removed by the control id, not by the list row.
            kudu.StartupService.Instance.MyPhoneService.MyHidService.HidControlsDevice.remove(control.Id);
        }
        /// <summary>
        /// Sets the IsConfiguringControls as true identifying that the HID control UI is visible and configuring a control.   
        /// </summary>
        private void EnableConfigure()
        {
            kudu.StartupService.Instance.MyPhoneService.MyHidService.IsConfiguringControls = true;
        }
        /// <summary>
        /// Sets the IsConfiguringControls as false identifying that the HID control UI is not visible and is not ready to configure a control. 
        /// </summary>
        private void DisableConfigure()
        {
            kudu.StartupService.Instance.MyPhoneService.MyHidService.IsConfiguringControls = false;
        }
        /// <summary>
        /// Event handler for when a HID control has been selected. Calls the Add function on the HID controls device
        /// to assign the chosen description and action to the control.
        /// </summary>
        /// <param name="id">The ID of the HID control</param>
        private void OnHidControlSelected(uint id, uint usage)
        {
            // The description and action are read when the device button is pressed, not when they
            // are entered, so the mapping uses whatever is in the fields at that moment, even an
            // empty text.
            string description = ButtonDescription.Text;
            // The cast relies on the combo box listing the Action values from Enum.GetValues,
            // which sorts them by value, so index N maps to value N only while the enum values run
            // 0, 1, 2 and so on without gaps. SelectedIndex starts at 0 from the XAML; -1 would
            // mean nothing is chosen.
            kudu.HidControl.Action action = (kudu.HidControl.Action)DeviceAction.SelectedIndex;
            kudu.StartupService.Instance.MyPhoneService.MyHidService.HidControlsDevice.add(id, description, action);
        }
    }
}
