/*
 * Code-behind for a speaker volume popup: slider changes and mouse release both pass the slider
 * value, cast to int, to the phone service's speaker volume command, while opening the popup
 * focuses the slider and Return closes it.
 */
using System;
using System.Windows;
using System.Windows.Controls.Primitives;
using System.Windows.Input;

namespace Kudu
{
    /// <summary>
    /// Interaction logic for OutputVolume.xaml
    /// </summary>
    public partial class OutputVolume
    {
        public OutputVolume()
        {
            InitializeComponent();
        }

        void SpeakerVolumeSlider_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            kudu.StartupService.Instance.MyPhoneService.SpeakerVolumeCommand.Execute((int)SpeakerVolumeSlider.Value);
        }

        void SpeakerVolumeSlider_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            // The cast truncates, so 42.9 is sent as 42.
            kudu.StartupService.Instance.MyPhoneService.SpeakerVolumeCommand.Execute((int)SpeakerVolumeSlider.Value);
        }

        void SpeakerVolumePopup_Opened(object sender, EventArgs e)
        {
            // Focus lets arrow keys move the slider as soon as the popup shows.
            SpeakerVolumeSlider.Focus();
        }

        void BarLimit_KeyDown(object sender, KeyEventArgs e)
        {
            // Other keys are left unhandled.
            if (e.Key == Key.Return)
            {
                SpeakerVolumePopup.IsOpen = false;
            }
        }
    }
}
