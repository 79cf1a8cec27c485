/*
 * Shows live audio and network statistics for a call test. The values come from the phone
 * service's diagnostic service and its call statistics. The constructor reads both and starts a
 * five-second DispatcherTimer. Each tick reads the service again and raises PropertyChanged for
 * every formatted property so bound text refreshes. The timer is stopped when the window closes,
 * and Result tells the caller whether the window was closed with OK.
 */
using System;
using System.Windows;
using System.Windows.Input;
using System.Windows.Controls;
using System.Windows.Media.Animation;
using Kudu.Win32Interop;
using Kudu.Utils;

namespace Kudu.Dialogs
{
    public partial class AudioTestWindow : GlassWindow, System.ComponentModel.INotifyPropertyChanged
    {
        /// <summary>
        /// Raised only through NotifyPropertyChanged; timer_Tick names each statistic property here
        /// so bindings re-read it.
        /// </summary>
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// Replaced on every tick from mDiagnostics, so the getters always format the latest
        /// statistics object the service exposes.
        /// </summary>
        kudu.CallStatistics mCallStatistics;
        kudu.DiagnosticService mDiagnostics;

        public string CurrentDateTime
        {
            get
            {
                return System.DateTime.Now.ToString();
            }
        }

        public string ProductName
        {
            get
            {
                return Kudu.Properties.Resources_branded.ProgramName;
            }
        }

        public string UpstreamBandwidthSetting
        {
            get
            {
                // The setting is divided by 1000 before formatting, so 128000 becomes "128"
                // followed by a space and the localized kbps unit.
                return (mDiagnostics.UpstreamBandwidthSetting / 1000).ToString() + ' ' + Strings.Strings.testing_audio_kbps;
            }
        }

        public string DownstreamBandwidthSetting
        {
            get
            {
                return (mDiagnostics.DownstreamBandwidthSetting / 1000).ToString() + ' ' + Strings.Strings.testing_audio_kbps;
            }
        }

        public string RemoteAudioCodec
        {
            get
            {
                // Shows the codec name followed by its bandwidth in thousands and the unit in
                // parentheses, e.g. a bandwidth of 64000 shows as "(64 " plus the unit plus ")".
                return mCallStatistics.RemoteAudioCodec + " (" + mCallStatistics.RemoteAudioCodecBandwidth / 1000 + " " + Strings.Strings.testing_audio_kbps + ")";
            }
        }

        public string LocalAudioCodec
        {
            get
            {
                return mCallStatistics.LocalAudioCodec + " (" + mCallStatistics.LocalAudioCodecBandwidth / 1000 + " " + Strings.Strings.testing_audio_kbps + ")";
            }
        }

        public string LocalAudioMOSScore
        {
            get
            {
                float n = mCallStatistics.LocalAudioMOSScore;
                // Scores outside the range 1 to 5 are shown as unavailable, so 0 (no score yet)
                // shows the unavailable text while 4.2 shows "4.2".
                if (n < 1 || n > 5)
                {
                    return Kudu.Strings.Strings.audioqualitytest_config_unavailable;
                }
                else
                {
                    return n.ToString();
                }
            }
        }

        public string LocalAudioCurrentLatency
        {
            get
            {
                return mCallStatistics.LocalAudioCurrentLatency.ToString() + " " + Strings.Strings.testing_audio_ms;
            }
        }
        public string NetworkLatency
        {
            get
            {
                // Despite the property name, this reports the SpeakerAudioLatency statistic in
                // milliseconds.
                return mCallStatistics.SpeakerAudioLatency.ToString() + " " + Strings.Strings.testing_audio_ms;
            }
        }

        public string LocalAudioPacketsReceived
        {
            get
            {
                return mCallStatistics.LocalAudioPacketsReceived.ToString() + " " + Strings.Strings.testing_audio_p;
            }
        }

        public string LocalAudioPacketsLost
        {
            get
            {
                return mCallStatistics.LocalAudioPacketsLost.ToString() + " " + Strings.Strings.testing_audio_p;
            }
        }

        /// <summary>
        /// Stays false unless OK is clicked; Cancel or the close handler leave it false.
        /// </summary>
        public bool Result = false;

        System.Windows.Threading.DispatcherTimer mDispatcherTimer = new System.Windows.Threading.DispatcherTimer();
        public AudioTestWindow()
        {
            // The same diagnostic service instance is both the binding source and the field the
            // getters read.
            DataContext = kudu.StartupService.Instance.MyPhoneService.MyDiagnosticService;

            mDiagnostics = kudu.StartupService.Instance.MyPhoneService.MyDiagnosticService;
            mCallStatistics = mDiagnostics.MyCallStatistics;

            InitializeComponent();

            setupAudio();
        }
        public void DragWindow(object sender, MouseButtonEventArgs args)
        {
            DragMove();
        }

        void CloseWindow(object sender, RoutedEventArgs e)
        {
            Close();
        }

        private void OnCancelButtonClick(object sender, RoutedEventArgs e)
        {
            Close();
        }

        private void OnOkButtonClick(object sender, RoutedEventArgs e)
        {
            Result = true;
            Close();
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
        }

        private void timer_Tick(object sender, EventArgs e)
        {
            // Reads the service chain again on each tick rather than keeping the objects from
            // construction.
            DataContext = kudu.StartupService.Instance.MyPhoneService.MyDiagnosticService;

            mDiagnostics = kudu.StartupService.Instance.MyPhoneService.MyDiagnosticService;
            mCallStatistics = mDiagnostics.MyCallStatistics;

            // The strings must match the property names exactly, or the binding for that value
            // will not refresh.
            NotifyPropertyChanged("CurrentDateTime");
            NotifyPropertyChanged("UpstreamBandwidthSetting");
            NotifyPropertyChanged("DownstreamBandwidthSetting");
            NotifyPropertyChanged("RemoteAudioCodec");
            NotifyPropertyChanged("LocalAudioCodec");
            NotifyPropertyChanged("LocalAudioMOSScore");
            NotifyPropertyChanged("LocalAudioCurrentLatency");
            NotifyPropertyChanged("NetworkLatency");
            NotifyPropertyChanged("LocalAudioPacketsReceived");
            NotifyPropertyChanged("LocalAudioPacketsLost");
        }

        private void setupAudio()
        {
            // Ticks every five seconds; the first values come from the direct call below, not from
            // the timer.
            mDispatcherTimer.Interval = TimeSpan.FromSeconds(5);
            mDispatcherTimer.Tick += new EventHandler(timer_Tick);
            mDispatcherTimer.Start();

            // Stopping the timer on Closed ends the refresh loop, since a started DispatcherTimer
            // keeps firing until stopped.
            Closed += new EventHandler(AudioTestWindow_Closed);
            // The handler ignores its arguments, so nulls are fine; this fills the values at once
            // instead of after the first interval.
            timer_Tick(null, null); 

        }

        private void AudioTestWindow_Closed(object sender, EventArgs e)
        {
            mDispatcherTimer.Stop();
        }

        private void NotifyPropertyChanged(String info)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(info));
            }
        }

        private void ScrollViewer_ScrollChanged(object sender, ScrollChangedEventArgs e)
        {
            
        }
    }
}
