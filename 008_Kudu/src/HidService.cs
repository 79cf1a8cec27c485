using System;
using System.Windows.Threading;
using kudu;

namespace Kudu
{
    /// <summary>
    /// Controls the handling of OnHook/OffHook/Resume/Dial events and
    /// key strokes coming from a connected HID device.
    /// </summary>
    public class HidService
    {
        /// <summary>
        /// A key counts as released 250 ms after the most recent key press.
        /// </summary>
        private int mStopDtmfTimerInterval = 250; //Milli seconds
        private DispatcherTimer mStopDtmfTimer;
        private char mLastKeyPressed;

        public HidService()
        {
            mStopDtmfTimer = new DispatcherTimer();
            mStopDtmfTimer.Interval = new TimeSpan(0, 0, 0, 0, mStopDtmfTimerInterval);
            mStopDtmfTimer.Tick += new EventHandler(StopDtmfTimerTick);

            StartupService.Instance.MyPhoneService.MyHidService.HidOffHookEvent += new HidOffHookEventDelegate(OnHidOffHook);
            StartupService.Instance.MyPhoneService.MyHidService.HidOnHookEvent += new HidOnHookEventDelegate(OnHidOnHook);
            StartupService.Instance.MyPhoneService.MyHidService.HidResumeEvent += new HidResumeEventDelegate(OnHidResume);
            StartupService.Instance.MyPhoneService.MyHidService.HidKeyEnteredEvent += new HidKeyEnteredEventDelegate(OnHidKeyEntered);
            StartupService.Instance.MyPhoneService.MyHidService.HidDialEvent += new HidDialEventDelegate(OnHidDial);
        }

        /// <summary>
        /// This handles the handset event on the GUI.
        /// </summary>
        private void OnHidOffHook()
        {
            // Place a call when handset comes off hook (and phone number is dialed)
            if (MainWindow.Self.CallPanel.IsDialNumberEmpty())
            {
                MainWindow.Self.CallPanel.PopulateDialNumber();
            }
            else
            {
                MainWindow.Self.CallPanel.Dial();
            }
        }

        /// <summary>
        /// This handles the handset event on the GUI.
        /// </summary>
        private void OnHidOnHook()
        {
            MainWindow.Self.CallPanel.ClearDialNumber();
        }

        private void OnHidResume()
        {
        }
        private void OnHidDial()
        {
            // If the dial line is empty, do nothing. Else, dial.
            if (!MainWindow.Self.CallPanel.IsDialNumberEmpty())
            {
                MainWindow.Self.CallPanel.Dial();
            }
        }
        private void OnHidKeyEntered(char c)
        {
            //Give the key a nice timed release
            mStopDtmfTimer.Stop();
            mStopDtmfTimer.Start();
            mLastKeyPressed = c;

            //Also display the key press in the diagnostics key presses (and add to the dial number)
            MainWindow.Self.DTMFKeyPressed(c, false, true);

        }

        private void StopDtmfTimerTick(object sender, EventArgs e)
        {
            // The timer is stopped on its first tick, so each key burst gives one release.
            mStopDtmfTimer.Stop();

            //Let go of the key
            MainWindow.Self.DTMFKeyReleased(mLastKeyPressed);
        }


    }
}
