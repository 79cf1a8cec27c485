/*
 * Preferences page for USB HID call-control devices that binds its view to the HID service's
 * current controls device and saves that device's settings on Save. While the page is visible it
 * sets the service's IsConfiguringControls flag, and it clears the flag when hidden or when closed
 * through DoClose. The device name appears in one of two lists, depending on whether the service
 * is in speaker-phone mode, and the other list stays empty. A subscription to the phone service's
 * MediaDevicesChanged event re-raises change notifications for both lists, and DoClose removes
 * that subscription.
 */
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using Kudu.Strings;
using kudu;

namespace Kudu.Preferences
{
    public partial class USBButtonPage : System.Windows.Controls.UserControl,
                                          IPreferencePage, 
                                          INotifyPropertyChanged
    {
        /// <summary>
        /// Public constructor
        /// </summary>
        public USBButtonPage()
        {
            InitializeComponent();
            StartupService.Instance.MyPhoneService.MediaDevicesChanged += new PhoneService.MediaDevicesChangedDelegate(OnMediaDevicesChanged);
            // DataContext is the device object rather than this page, so bindings resolve against
            // HidControls members unless they name another source.
            this.DataContext = StartupService.Instance.MyPhoneService.MyHidService.HidControlsDevice;
        }

        public void DoClose()
        {
            DisableConfigure();
            // A new delegate wrapping the same instance method compares equal to the one added in
            // the constructor, so this removal detaches it.
            StartupService.Instance.MyPhoneService.MediaDevicesChanged -= new PhoneService.MediaDevicesChangedDelegate(OnMediaDevicesChanged);
        }

        public void UpdateSettings()
        {
        }

        public bool ValidationOk()
        {
            return true;
        }

        public void ResetToDefault()
        {
        }

        public void Save()
        {
            StartupService.Instance.MyPhoneService.MyHidService.HidControlsDevice.SaveCommand.Execute();
        }

        /// <summary>
        /// Each get builds a fresh collection, so a binding picks up new contents only after
        /// PropertyChanged is raised for this name.
        /// </summary>
        public ObservableCollection<String> HeadsetHids
        {
            get { return getHeadsetHids(); }
        }

        public bool EnableHeadsetHids
        {
            // This is true only outside speaker-phone mode and only when a device exists, because
            // HeadsetHids is empty in every other case.
            get { return !StartupService.Instance.MyPhoneService.MyHidService.IsInSpeakerPhoneMode && HeadsetHids.Count > 0; }
        }

        public ObservableCollection<String> SpeakerPhoneHids
        {
            get { return getSpeakerPhoneHids(); }
        }

        public bool EnableSpeakerPhoneHids
        {
            get { return StartupService.Instance.MyPhoneService.MyHidService.IsInSpeakerPhoneMode && SpeakerPhoneHids.Count > 0; }
        }

        private ObservableCollection <String> getHeadsetHids()
        {
            ObservableCollection<String> retVal = new ObservableCollection<String>();
            if (!StartupService.Instance.MyPhoneService.MyHidService.IsInSpeakerPhoneMode)
            {
                retVal = getHids();
            }

            return retVal;
        }

        private ObservableCollection<String> getSpeakerPhoneHids()
        {
            ObservableCollection<String> retVal = new ObservableCollection<String>();
            if (StartupService.Instance.MyPhoneService.MyHidService.IsInSpeakerPhoneMode)
            {
                retVal = getHids();
            }

            return retVal;
        }

        /// <summary>
        /// Returns a list with zero or one entry: the current device's name, or nothing when no
        /// device is set.
        /// </summary>
        private ObservableCollection<String> getHids()
        {
            ObservableCollection<String> retVal = new ObservableCollection<String>();
            HidControls device = StartupService.Instance.MyPhoneService.MyHidService.HidControlsDevice;
            if (device != null)
            {
                retVal.Insert(0, device.Name);
            }
            return retVal;
        }

        private void OnMediaDevicesChanged()
        {
            NotifyPropertyChanged("HeadsetHids");
            NotifyPropertyChanged("SpeakerPhoneHids");
        }

        private void OnHeadsetHidsSelectionChanged(object sender, SelectionChangedEventArgs e)
        {
        }

        private void OnSpeakerPhoneHidsSelectionChanged(object sender, SelectionChangedEventArgs e)
        {
        }



        private void NotifyPropertyChanged(String info)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(info));
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        private void USBSetup_IsVisibleChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            // Reads the Visibility property rather than the event's new value; Visible turns
            // configuring on, while Hidden or Collapsed turns it off.
            if (this.Visibility == Visibility.Visible)
            {
                EnableConfigure();
            }
            else
            {
                DisableConfigure();
            }
        }

        private void EnableConfigure()
        {
            StartupService.Instance.MyPhoneService.MyHidService.IsConfiguringControls = true;
        }

        private void DisableConfigure()
        {
            StartupService.Instance.MyPhoneService.MyHidService.IsConfiguringControls = false;
        }
    }
}
