/*
 * Tracks and stacks the pop-up toast windows in the bottom-right corner of the work area. The
 * constructor subscribes ToastAdded and ToastRemoved to the phone service's toast service; these
 * turn service toasts into call, presence, media-device or alert windows held in mToasts. IM
 * toasts are added and removed through the public methods and kept separately in mIMToasts. IM
 * toasts occupy the lowest band and general toasts stack above them, so every add or remove
 * re-runs both reposition passes. Presence and media-device toasts also queue a five-second timer
 * that later removes one of them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Threading;
namespace Kudu.Toasts
{
    public class ToastManager
    {
        /// <summary>
        /// Keep a list of toasts being shown
        /// </summary>
        private List<Window> mToasts = new List<Window>();

        /// <summary>
        /// IM toasts are kept apart from mToasts because they sit beneath the other toasts, and
        /// their combined height offsets the others.
        /// </summary>
        private List<IMToast> mIMToasts = new List<IMToast>();

        /// <summary>
        /// Holds one timer per auto-removable toast, dequeued in creation order as timers fire.
        /// </summary>
        private Queue<DispatcherTimer> mAutoRemoveToastTimerQueue = new Queue<DispatcherTimer>();

        public ToastManager()
        {
            kudu.StartupService.Instance.MyPhoneService.MyToastService.ToastAdded += new kudu.ToastAddedDelegate(ToastAdded);
            kudu.StartupService.Instance.MyPhoneService.MyToastService.ToastRemoved+=new kudu.ToastRemovedDelegate(ToastRemoved);
        }

        /// <summary>
        /// Forgets the window without closing it; callers close it themselves.
        /// </summary>
        public void RemoveToast(Window toast)
        {
            mToasts.Remove(toast);
            RepositionIMToasts();
            RepositionToasts();
        }

        public void AddIMToast(IMConversation conv, string sender, string text, string senderURI)
        {
            IMToast toast = new IMToast(conv, sender, text, senderURI);
            mIMToasts.Add(toast);
            PlaceIMToast(toast);
            RepositionToasts();
            toast.Show();
        }

        public void RemoveIMToast(IMToast toast)
        {
            mIMToasts.Remove(toast);
            RepositionIMToasts();
            RepositionToasts();
        }

        /// <summary>
        /// Matches are collected first because removing them inside the first loop would modify
        /// mIMToasts while it is being enumerated.
        /// </summary>
        public void RemoveIMToasts(IMConversation conv)
        {
            List<IMToast> removeList = new List<IMToast>();
            
            foreach(IMToast toast in mIMToasts)
            {
                if(toast.MatchingConversation(conv))
                {
                    removeList.Add(toast);
                }
            }

            foreach (IMToast toast in removeList)
            {
                toast.Close();
                mIMToasts.Remove(toast);
            }
            RepositionIMToasts();
            RepositionToasts();
        }
        private void ToastAdded(kudu.IToast iToast)
        {
            // Once more than five general toasts are listed, new ones are dropped with neither a
            // window nor a sound.
            if (mToasts.Count > 5)
                return;

            /*
             * Application has just closed down (see MainWindow.ExitApplication), so
             * we don't any toasts, the fake toast used to show the 'cancel' message
             * is causing problems.
             */
            if (MainWindow.Self.SelfCloseFlag)
                return;

            HandleToastAlert(iToast);
            HandleToastSound(iToast);
        }

        private void ToastRemoved(kudu.IToast iToast)
        {
            // Only the first window whose toast type and window class fit, and whose DataContext
            // equals iToast, is closed. The loop breaks right after the removal, so the changed
            // list is not enumerated further. Alert and IM toasts are never matched here, and both
            // stacks are repositioned even when nothing matched.
            foreach (Window toast in mToasts)
            {
                bool matched = false;
                if(iToast.Type == kudu.IToast.TypeEnum.Call && toast is CallToast)
                {
                    if ((toast.DataContext as kudu.CallToast).Equals(iToast as kudu.CallToast))
                    {
                        matched = true;
                    }
                }
                else if ((iToast.Type == kudu.IToast.TypeEnum.OnlinePresence ||
                        iToast.Type == kudu.IToast.TypeEnum.OfflinePresence) &&
                        toast is PresenceToast)
                {
                    if ((toast.DataContext as kudu.PresenceToast).Equals(iToast as kudu.PresenceToast))
                    {
                        matched = true;
                    }
                }
                else if (iToast.Type == kudu.IToast.TypeEnum.MediaDevicesChanged && toast is MediaDevicesChangedToast)
                {
                    if ((toast.DataContext as kudu.MediaDevicesChangedToast).Equals(iToast as kudu.MediaDevicesChangedToast))
                    {
                        matched = true;
                    }
                }

               

                if (matched)
                {
                    toast.Close();
                    mToasts.Remove(toast);
                    break;
                }
            }
            RepositionIMToasts();
            RepositionToasts();
        }

        private void AutoRemoveToastTimer_Tick(object sender, EventArgs e)
        {
            // Takes the oldest queued timer, not necessarily the sender, and stops it so that it
            // fires only once.
            DispatcherTimer timer = mAutoRemoveToastTimerQueue.Dequeue();
            timer.Stop();

            //first toast of that type in mToasts, remove it, not the most elegant way of doing this, but it will work
            foreach (Window toast in mToasts)
            {
                if (toast is PresenceToast || toast is MediaDevicesChangedToast)
                {
                    // Removal goes through ToastRemoved so the window is closed and the stacks are
                    // repositioned. The first presence or media-device toast in list order is
                    // removed, not necessarily the one this timer was created for.
                    ToastRemoved(toast.DataContext as kudu.IToast);
                    break;
                }
            }
        }

        private void HandleToastAlert(kudu.IToast iToast)
        {
            kudu.Preferences prefs = kudu.StartupService.Instance.MyPhoneService.MyPreferences;
            kudu.SettingBlock alert = prefs.Settings;

            // The master enableAlerts switch suppresses every window here; sounds are governed
            // separately in HandleToastSound.
            if (!alert["preferences"]["alerts"]["enableAlerts"].BoolSetting)
            {
                return;
            }

            Window toast = null;

		    if (iToast.Type == kudu.IToast.TypeEnum.Call && alert["preferences"]["alerts"]["enableIncomingCallAlert"].BoolSetting)
            {
                toast = new CallToast(iToast);
            }
            else if (iToast.Type == kudu.IToast.TypeEnum.IM && alert["preferences"]["alerts"]["enableNewImAlert"].BoolSetting)
            {
                //handle this elsewhere ( see MainWindow.NotifyPropertyChanged.NotifyPropertyChanged)
                
            }
            else if (iToast.Type == kudu.IToast.TypeEnum.OnlinePresence && alert["preferences"]["alerts"]["enableOnlineAlert"].BoolSetting)
            {
                toast = new PresenceToast(iToast);
                createAutoRemoveToastTimer();
            }
            else if (iToast.Type == kudu.IToast.TypeEnum.OfflinePresence && alert["preferences"]["alerts"]["enableOfflineAlert"].BoolSetting)
            {
                toast = new PresenceToast(iToast);
                createAutoRemoveToastTimer();
            }
            else if (iToast.Type == kudu.IToast.TypeEnum.MediaDevicesChanged)
            {
                toast = new MediaDevicesChangedToast(iToast);
                createAutoRemoveToastTimer();
            }
            else if (iToast.Type == kudu.IToast.TypeEnum.AlertList)
            {
                if (!FeaturesLock.features.alertListEnabled)
                {
                    return;
                }
                // The window is built before the duplicate check. An existing alert toast for the
                // same contact is then closed and dropped, so the new one replaces it.
                toast = new AlertToast(iToast);
                
                
                //check for and remove 
                foreach (Window w in mToasts)
                {
                    if ((w.DataContext as kudu.IToast).Type == kudu.IToast.TypeEnum.AlertList)
                    {
                        if ((w.DataContext as kudu.AlertToast).MyContact.Equals(((kudu.AlertToast)iToast).MyContact))
                        {
                            //same alert from same contact, remove it
                            RemoveToast(w);
                            w.Close();
                            break;
                        }
                    }
                }
                
            } 

            if (toast != null)
            {
                mToasts.Add(toast);

                // Move it off screen until the window size has been calculated
                toast.Left = SystemParameters.WorkArea.Right;
                // Show must run before ActualWidth and ActualHeight are read below, because they
                // stay zero until the window has been laid out.
                toast.Show();

                // Despite their names, top holds the x coordinate (the right edge minus the toast
                // width) and left holds the y coordinate. The new toast is already in mToasts, so
                // its own height is subtracted too. With two earlier 100-pixel toasts, a new
                // 100-pixel one and a work-area bottom of 1000, left becomes 700, and then the IM
                // band height is taken off.
                double top = SystemParameters.WorkArea.Right - toast.ActualWidth;
                double left = SystemParameters.WorkArea.Bottom;
                foreach (Window w in mToasts)
                {
                    left -= w.ActualHeight;
                }
                toast.Left = top;
                toast.Top = left - IMToastsHeight();
            }
        }

        /// <summary>
        /// Plays alert tones only for presence changes; call, media-device and alert toasts make no
        /// sound here, and IM sounds are handled elsewhere, as the comment below notes.
        /// </summary>
        private void HandleToastSound(kudu.IToast iToast)
        {
            kudu.Preferences prefs = kudu.StartupService.Instance.MyPhoneService.MyPreferences;
            kudu.SettingBlock alert = prefs.Settings;

            //don't make any sounds if 'enableSounds' is false
            if (!alert["preferences"]["alerts"]["enableSounds"].BoolSetting)
            {
                return;
            }

            if (iToast.Type == kudu.IToast.TypeEnum.IM && !alert["preferences"]["alerts"]["disableNewImSound"].BoolSetting)
            {
                //handle this elsewhere ( see MainWindow.NotifyPropertyChanged.NotifyPropertyChanged)
            }
            
            else if (iToast.Type == kudu.IToast.TypeEnum.OnlinePresence && !alert["preferences"]["alerts"]["disableOnlineSound"].BoolSetting)
            {
                kudu.StartupService.Instance.MyPhoneService.MyTonePlayer.playAlertTone(kudu.TonePlayer.AlertToneTypeEnum.ContactOnline);
            }
            else if (iToast.Type == kudu.IToast.TypeEnum.OfflinePresence && !alert["preferences"]["alerts"]["disableOfflineSound"].BoolSetting)
            {
                kudu.StartupService.Instance.MyPhoneService.MyTonePlayer.playAlertTone(kudu.TonePlayer.AlertToneTypeEnum.ContactOffline);
            }

        }

        private void createAutoRemoveToastTimer()
        {
            DispatcherTimer timer = new DispatcherTimer();
            // Uses a five-second interval. Attaching the handler after Start still catches the
            // first tick, because ticks arrive through the dispatcher only after this method
            // returns.
            timer.Interval = new TimeSpan(0, 0, 5);
            timer.Start();
            timer.Tick += new EventHandler(AutoRemoveToastTimer_Tick);
            mAutoRemoveToastTimerQueue.Enqueue(timer);
        }

        /// <summary>
        /// Expects the toast to be in mIMToasts already, as AddIMToast arranges, so the loop
        /// subtracts its own height and it lands on top of the existing IM toasts. As in
        /// HandleToastAlert, top and left hold the x and y coordinates.
        /// </summary>
        private void PlaceIMToast(IMToast toast)
        {
            //Move it off screen until the window size has been calculated
            toast.Left = SystemParameters.WorkArea.Right;

            toast.Show();

            double top = SystemParameters.WorkArea.Right - toast.ActualWidth;
            double left = SystemParameters.WorkArea.Bottom;
            foreach (IMToast t in mIMToasts)
            {
                left -= t.ActualHeight;
            }
            toast.Left = top;
            toast.Top = left;
        }

        private void RepositionToasts()
        {
            // Toast i is lifted by the summed heights of toasts 0 to i, so the oldest sits lowest,
            // directly above the IM band. Example: a screen height of 1000, a caption height of
            // 20, no IM toasts and 100-pixel toasts give tops of 920 for the first toast and 820
            // for the second.
            for (int i = 0; i < mToasts.Count; ++i)
            {
                double height = 0;
                for (int x = 0; x < i + 1; ++x)
                {
                    height += mToasts[x].ActualHeight;
                }
                mToasts[i].Top = SystemParameters.FullPrimaryScreenHeight - IMToastsHeight() - height + SystemParameters.WindowCaptionHeight;
            }
        }

        private void RepositionIMToasts()
        {
            for(int i=0; i<mIMToasts.Count; ++i)
            {
                // Assumes equal heights: toast i is placed i+1 of its own heights above the
                // bottom, with the first in the list lowest.
                mIMToasts[i].Top = SystemParameters.FullPrimaryScreenHeight - (i+1) * mIMToasts[i].ActualHeight + SystemParameters.WindowCaptionHeight;
            }
        }

        /// <summary>
        /// Returns the total height of the IM band, taken as the count times the first IM toast's
        /// height. It is zero when there are none, so general toasts drop to the bottom.
        /// </summary>
        private double IMToastsHeight()
        {
            if (mIMToasts.Count == 0)
                return 0;
            else
                return (mIMToasts.Count * mIMToasts[0].ActualHeight);
        }
    }
}
