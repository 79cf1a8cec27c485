/*
 * Plays a DTMF tone while a dial pad button is held: pressing starts the tone for the button's
 * one-character tag, and releasing stops it.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using kudu;

namespace Kudu
{
    public partial class DialPad : UserControl
    {
        public DialPad()
        {
            InitializeComponent();
        }

        private void DialPadButtonDown(object sender, MouseButtonEventArgs e)
        {
            Button button = sender as Button;

            if (button != null)
            {
                // The digit comes from the button's Tag; a missing, non-string or multi-character
                // tag plays nothing.
                string c = button.Tag as string;                         
                if (c != null && c.Length == 1)
                {
                    StartupService.Instance.MyPhoneService.MyDTMFService.StartTone(c[0]);
                }
            }
        }
 
        private void DialPadButtonUp(object sender, MouseButtonEventArgs e)
        {
            // Stops the tone even when the press started none.
            StartupService.Instance.MyPhoneService.MyDTMFService.StopTone();
        }
    }
}
