/*
 * Shows a toast that summarises the current media devices held in a kudu.MediaDevicesChangedToast.
 * The constructor turns the headset, speakerphone, ringer and camera values into display strings
 * and writes them straight into the named text elements. The four private string properties raise
 * PropertyChanged when set, while the toast object itself is kept as the DataContext. The
 * remaining handlers let the user drag the window, close it, or jump to the Devices page of the
 * preferences window.
 */
using System;

using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;
using System.Windows.Input;

namespace Kudu.Toasts
{
    /// <summary>
    /// Interaction logic for MediaDevicesChangedToast.xaml
    /// </summary>
    public partial class MediaDevicesChangedToast : GlassWindow, INotifyPropertyChanged
    {
        private string mHeadsetString = "";
        private string mSpeakerPhoneString = "";
        private string mRingerString = "";
        private string mCameraString = "";


        public event PropertyChangedEventHandler PropertyChanged;
        private string HeadsetString
        {
            get
            {
                return mHeadsetString;
            }
            set
            {
                mHeadsetString = value;
                NotifyPropertyChanged("HeadsetString");
            }
        }
        private string SpeakerPhoneString
        {

            get
            {
                return mSpeakerPhoneString;
            }
            set
            {
                mSpeakerPhoneString = value;
                NotifyPropertyChanged("SpeakerPhoneString");
            }
        }
        private string RingerString
        {
            get
            {
                return mRingerString;
            }
            set
            {
                mRingerString = value;
                NotifyPropertyChanged("RingerString");
            }
        }

        private  string CameraString
        {
            get
            {
                return mCameraString ;
            }
            set
            {
                mCameraString = value;
                NotifyPropertyChanged("CameraString");
            }
        }

        /// <summary>
        /// Expects iToast to be a kudu.MediaDevicesChangedToast; the as cast gives null for any
        /// other type, and the first member access then throws. The same object is kept as
        /// DataContext, which ToastManager compares against to find this window when the toast is
        /// removed.
        /// </summary>
        public MediaDevicesChangedToast(kudu.IToast iToast)
        {
            InitializeComponent();
            DataContext = iToast;
            kudu.MediaDevicesChangedToast devicesToast = iToast as kudu.MediaDevicesChangedToast;

            // When the in and out values differ, both are shown joined by a slash: HeadsetIn "A"
            // and HeadsetOut "B" give "A/B", and In "" with Out "B" gives "/B". Equal values
            // appear once, and only an empty result becomes "None".
            HeadsetString = devicesToast.HeadsetIn;
            if (!devicesToast.HeadsetIn.Equals(devicesToast.HeadsetOut))
            {
                HeadsetString = HeadsetString + "/" + devicesToast.HeadsetOut;
            }
            if (HeadsetString.Equals(""))
            {
                HeadsetString = "None";
            }

            SpeakerPhoneString = devicesToast.SpeakerPhoneIn;
            if (!devicesToast.SpeakerPhoneIn.Equals(devicesToast.SpeakerPhoneOut))
            {
                SpeakerPhoneString = SpeakerPhoneString + "/" + devicesToast.SpeakerPhoneOut;
            }
            if (SpeakerPhoneString.Equals(""))
            {
                SpeakerPhoneString = "None";
            }

            // The ringer is a single value compared with "" directly, whereas the camera below
            // goes through string.IsNullOrEmpty, so a null camera also shows "None".
            RingerString = devicesToast.Ringer;
            if (RingerString.Equals(""))
            {
                RingerString = "None";
            }

            CameraString = devicesToast.Camera;
            if (string.IsNullOrEmpty(CameraString))
            {
                CameraString = "None";
            }

            Headset.Text = HeadsetString;
            SpeakerPhone.Text = SpeakerPhoneString;
            Ringer.Text = RingerString;
            Camera.Text = CameraString;
        }


        /// <summary>
        /// Lets the user move the toast by dragging it; DragMove requires the left mouse button to
        /// be down.
        /// </summary>
        public void DragWindow(object sender, MouseButtonEventArgs args)
        {
            DragMove();
        }

        private void OnOKButtonClick(object sender, RoutedEventArgs e)
        {
            this.Close();
        }

        private void PreferencesSettingsLink_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            MainWindow.Self.SetPreferencesWindowSelection(Kudu.Preferences.PreferencesWindow.Pages.Devices);
        }

        
        private void NotifyPropertyChanged(string info)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(info));
            }
        }

    }
}
