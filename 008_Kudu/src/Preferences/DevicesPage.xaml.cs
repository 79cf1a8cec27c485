using System;
using MeltaFen.ExternalContactFactories;
using System.Windows;
using System.Windows.Controls;
using Kudu.Dialogs;
using System.Collections.ObjectModel;

namespace Kudu.Preferences {
    public partial class DevicesPage : UserControl, IPreferencePage, System.ComponentModel.INotifyPropertyChanged {
        /// <summary>
        /// Shared by every instance and read once when the class is first used, so the startup
        /// service and its phone service must exist before any page is built.
        /// </summary>
        private static kudu.SettingBlock mSettings = kudu.StartupService.Instance.MyPhoneService.MyPreferences.Settings;
        /// <summary>
        /// Shown in the UI for "no device"; the stored setting holds an empty string instead, and
        /// setDeviceChoice maps one to the other.
        /// </summary>
        private static string mNoneDeviceString = "None";

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        private void NotifyPropertyChanged(String info) {
            if (PropertyChanged != null) {
                PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(info));
            }
        }

        /// <summary>
        /// In the designer nothing is built or subscribed, because the startup service is not
        /// there.
        /// </summary>
        public DevicesPage() {
            if (!System.ComponentModel.DesignerProperties.GetIsInDesignMode(this)) {
                this.InitializeComponent();
                kudu.StartupService.Instance.MyPhoneService.MediaDevicesChanged += PhoneService_MediaDevicesChanged;
                setup();
            }
        }

        /// <summary>
        /// Unhooks the static phone service event; without it the service keeps this page alive and
        /// keeps raising change notices on it after the page is gone.
        /// </summary>
        public void DoClose() {
            kudu.StartupService.Instance.MyPhoneService.MediaDevicesChanged -= PhoneService_MediaDevicesChanged;
        }

        public bool ValidationOk() {
            return true;
        }

        // get an observable collection of device strings
        public static ObservableCollection<string> getDeviceList(string specificDevice, bool withNone) {
            ObservableCollection<string> ret = mSettings["preferences"]["devices"][specificDevice].StringListSetting;
            if (withNone) {
                // insert the "none" device at the top of a copy, so the setting's own list never
                // gains it.
                ret = new ObservableCollection<string>(ret);
                ret.Insert(0, mNoneDeviceString);
            }
            return ret;
        }

        // get the device that should be selected to match the choice.
        public static string getDeviceChoice(string specificDevice, bool withNone) {
            // With withNone, an empty or null stored choice comes back as "None" so the combobox
            // can match its first item; without it, an empty value selects nothing.
            string ret = mSettings["preferences"]["devices"][specificDevice].StringSetting;
            if (withNone && String.IsNullOrEmpty(ret)) {
                ret = mNoneDeviceString;
            }
            return ret;
        }

        /// <summary>
        /// The reverse of getDeviceChoice: "None" from the UI is stored as "", and any other string
        /// is stored unchanged.
        /// </summary>
        public static void setDeviceChoice(string specificDevice, string choice, bool withNone) {
            // let the external world use ""
            // let the ui use "None"
            if (withNone && choice == mNoneDeviceString) {
                choice = "";
            }
            mSettings["preferences"]["devices"][specificDevice].StringSetting = choice;
        }

        /// <summary>
        /// Headset lists and choices pass withNone false, so a headset device can never be set to
        /// none from this page.
        /// </summary>
        public System.Collections.ObjectModel.ObservableCollection<string> HeadsetOutList {
            get {
                return getDeviceList("headsetModeLineOutList", false);
            }
        }

        // line out combobox gets and sets the strings
        public string HeadsetOutChoice {
            get {
                return getDeviceChoice("headsetModeLineOutChoice", false);
            }
            set {
                setDeviceChoice("headsetModeLineOutChoice", value, false);
            }
        }

        public System.Collections.ObjectModel.ObservableCollection<string> HeadsetInList {
            get {
                return getDeviceList("headsetModeLineInList", false);
            }
        }

        public string HeadsetInChoice {
            get {
                return getDeviceChoice("headsetModeLineInChoice", false);
            }
            set {
                setDeviceChoice("headsetModeLineInChoice", value, false);
            }
        }

        public System.Collections.ObjectModel.ObservableCollection<string> SpeakerOutList {
            get {
                return getDeviceList("speakerModeLineOutList", true);
            }
        }

        // line out combobox gets and sets the strings
        public string SpeakerOutChoice {
            get {
                return getDeviceChoice("speakerModeLineOutChoice", true);
            }
            set {
                setDeviceChoice("speakerModeLineOutChoice", value, true);
            }
        }

        public System.Collections.ObjectModel.ObservableCollection<string> SpeakerInList {
            get {
                return getDeviceList("speakerModeLineInList", true);
            }
        }

        public string SpeakerInChoice {
            get {
                return getDeviceChoice("speakerModeLineInChoice", true);
            }
            set {
                setDeviceChoice("speakerModeLineInChoice", value, true);
            }
        }

        /// <summary>
        /// Both HID comboboxes bind to this same list, with "None" at index 0.
        /// </summary>
        public System.Collections.ObjectModel.ObservableCollection<string> HidDeviceList {
            get {
                return getDeviceList("hidDeviceList", true);
            }
        }

        public string HeadsetHidDeviceChoice {
            get {
                return getDeviceChoice("headsetHidDeviceChoice", true);
            }
            set {
                setDeviceChoice("headsetHidDeviceChoice", value, true);
            }
        }

        public string SpeakerPhoneHidDeviceChoice {
            get {
                return getDeviceChoice("speakerPhoneHidDeviceChoice", true);
            }
            set {
                setDeviceChoice("speakerPhoneHidDeviceChoice", value, true);
            }
        }

        public System.Collections.ObjectModel.ObservableCollection<string> PhoneRingOutList {
            get {
                return getDeviceList("phoneRingLineOutList", true);
            }
        }

        // line out combobox gets and sets the strings
        public string PhoneRingOutChoice {
            get {
                return getDeviceChoice("phoneRingLineOutChoice", true);
            }
            set {
                setDeviceChoice("phoneRingLineOutChoice", value, true);
            }
        }

        public System.Collections.ObjectModel.ObservableCollection<string> CameraList {
            get {
                return getDeviceList("cameraList", true);
            }
        }

        public string CameraChoice {
            get {
                return getDeviceChoice("cameraChoice", true);
            }
            set {
                setDeviceChoice("cameraChoice", value, true);
            }
        }

        /// <summary>
        /// Binds the three simple controls to their settings; it runs again after a reset so the
        /// controls point at the restored settings.
        /// </summary>
        private void setup() {
            RingVolume.DataContext = mSettings["preferences"]["devices"]["ringVolume"];
            RingPCSpeaker.DataContext = mSettings["preferences"]["devices"]["ringPCSpeaker"];
            ZeroTouchConfig.DataContext = mSettings["preferences"]["devices"]["zeroTouchConfig"];
        }

        /// <summary>
        /// Rollback with false reloads the device block; the list and choice notices that follow
        /// make the comboboxes read the new values. The camera gets no notice here, so it keeps
        /// showing its old values.
        /// </summary>
        private void PhoneService_MediaDevicesChanged() {
            // Called when a device is plugged in or removed.
            // empty the structure to show the new devices.
            mSettings["preferences"]["devices"].RollbackCommand.Execute(false);
            NotifyPropertyChanged("HeadsetOutList");
            NotifyPropertyChanged("HeadsetOutChoice");
            NotifyPropertyChanged("HeadsetInList");
            NotifyPropertyChanged("HeadsetInChoice");
            NotifyPropertyChanged("SpeakerOutList");
            NotifyPropertyChanged("SpeakerOutChoice");
            NotifyPropertyChanged("SpeakerInList");
            NotifyPropertyChanged("SpeakerInChoice");
            NotifyPropertyChanged("PhoneRingOutList");
            NotifyPropertyChanged("PhoneRingOutChoice");
            NotifyPropertyChanged("HidDeviceList");
            NotifyPropertyChanged("HeadsetHidDeviceChoice");
            NotifyPropertyChanged("SpeakerPhoneHidDeviceChoice");
        }

        public void UpdateSettings() {
            // This method is invoked whenever someone selects the "save" button.
            // this page has no save button.
        }

        /// <summary>
        /// Rollback with true restores the defaults; setup then binds the controls again.
        /// </summary>
        public void ResetToDefault() {
            // explicitly default all entries of the devices page.
            mSettings["preferences"]["devices"].RollbackCommand.Execute(true);
            setup();
        }

        private void TestDevices_Click(object sender, System.Windows.RoutedEventArgs e) {
            MainWindow.Self.CreateTestingWindow();
        }

        private void OnHidSetupClicked(object sender, RoutedEventArgs e) {
            USBButtonWindow usbButtonWindow = new USBButtonWindow();
            usbButtonWindow.Show();
        }

        /// <summary>
        /// The combobox can raise this during InitializeComponent, before the button after it
        /// exists, so a null button means loading is still under way.
        /// </summary>
        private void HeadsetHid_SelectionChanged(object sender, SelectionChangedEventArgs e) {
            if (this.HeadsetHIDSetup == null) {
                // this is the sequence of loading. Comboboxes are set up before the controls.
                // nothing created yet
            } else {
                // adjust the enable state of the setup button
                SetHeadsetHidSetupBtn();
            }
        }

        private void SpeakerPhoneHid_SelectionChanged(object sender, SelectionChangedEventArgs e) {
            if (this.SpeakerphoneHIDSetup == null) {
                // this is the sequence of loading. Comboboxes are set up before the controls.
                // nothing created yet
            } else {
                // adjust the enable state of the setup button
                SetSpeakerphoneHidSetupBtn();
            }
        }

        /// <summary>
        /// Index 0 is "None", so setup stays off. Otherwise it is on only when the chosen device
        /// matches the device the HID service reports by name.
        /// </summary>
        private void SetHeadsetHidSetupBtn() {
            if (HeadsetHid.SelectedIndex == 0) {
                HeadsetHIDSetup.IsEnabled = false;
            } else {
                if (HeadsetHidDeviceChoice == kudu.StartupService.Instance.MyPhoneService.MyHidService.HidControlsDevice.Name) {
                    HeadsetHIDSetup.IsEnabled = true;
                } else {
                    HeadsetHIDSetup.IsEnabled = false;
                }
            }
        }

        private void SetSpeakerphoneHidSetupBtn() {
            if (SpeakerPhoneHid.SelectedIndex == 0) {
                SpeakerphoneHIDSetup.IsEnabled = false;
            } else {
                if (SpeakerPhoneHidDeviceChoice == kudu.StartupService.Instance.MyPhoneService.MyHidService.HidControlsDevice.Name) {
                    SpeakerphoneHIDSetup.IsEnabled = true;
                } else {
                    SpeakerphoneHIDSetup.IsEnabled = false;
                }
            }
        }

        /// <summary>
        /// The selection events skipped the button state during loading, so both buttons are set
        /// here once everything exists.
        /// </summary>
        private void DevicePage_Loaded(object sender, RoutedEventArgs e) {
            SetHeadsetHidSetupBtn();
            SetSpeakerphoneHidSetupBtn();
        }
    }
}
