/*
 * Turns keyboard keys into DTMF characters and drives tone playback through the phone service's
 * DTMF service. GetCharFromKey maps a key to a character, IsValidDTMFChar filters it, and
 * KeyPressed and KeyReleased start and stop the tone. Static state records whether a tone is
 * playing and for which character, so a repeated press of the same key does not restart it and a
 * release of another key does not stop it. A 250 ms timer ends tones started with autoTimeout.
 */
using System;
using System.Windows.Input;
using System.Windows.Threading;
using kudu;

namespace Kudu.Utils
{
    public class DTMF
    {
        /// <summary>
        /// Convert key to DTMF char
        /// </summary>
        public static char GetCharFromKey(Key key)
        {
            // The space returned for Ctrl is not a DTMF character, so KeyPressed ignores it.
            char ch = ' ';

            bool isShift = (Keyboard.Modifiers & ModifierKeys.Shift) == ModifierKeys.Shift;

            // Ctrl+# is handled elsewhere, disable here.
            bool isCtrl = (Keyboard.Modifiers & ModifierKeys.Control) == ModifierKeys.Control;
            if (isCtrl)
                return ch;

            NumericKeyToStringConverter converter = new NumericKeyToStringConverter();
            string c = converter.Convert(key, null, null, null) as string;

            // Only the first character of the converter's text is kept.
            ch = c[0];

            // special case, handle key[ * ] = *
            if (key.Equals(Key.Multiply) || isShift && ch.Equals('8'))
            {
                // This applies to the keypad Multiply key with or without Shift, and to any key
                // the converter turns into '8' while Shift is held.
                ch = '*';
            }
            // special case, handle key[ shift+# ] = # // shift+3
            else if (isShift && ch.Equals('3'))
            {
                ch = '#';
            }
            else if (isShift)
            {
                return ch;
            }


            return ch;
        }

        /// <summary>
        /// Accepts exactly the twelve keypad symbols: the digits 0 to 9, '*' and '#'.
        /// </summary>
        public static bool IsValidDTMFChar(char ch)
        {
            if (ch.Equals('7') ||
                ch.Equals('8') ||
                ch.Equals('9') ||
                ch.Equals('4') ||
                ch.Equals('5') ||
                ch.Equals('6') ||
                ch.Equals('1') ||
                ch.Equals('2') ||
                ch.Equals('3') ||
                ch.Equals('*') ||
                ch.Equals('0') ||
                ch.Equals('#'))
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        public static void KeyPressed(char ch, bool autoTimeout)
        {
            //
            // Prevent re-entrant play
            //
            if (mPlayingDTMF
                && mChar == ch)
            {
                return;
            }

            // A different character pressed while a tone plays stops that tone, starts the new one
            // and becomes the playing character.
            if (IsValidDTMFChar(ch))
            {
                StartupService.Instance.MyPhoneService.MyDTMFService.StopTone();
                StartupService.Instance.MyPhoneService.MyDTMFService.StartTone(ch);
                mPlayingDTMF = true;
                mChar = ch;

                //
                // For handling re-entrant KeyPress events.
                //
                mDTMFTimeoutTimer.Stop();
                // Without autoTimeout the tone lasts until KeyReleased gets the same character;
                // with it, the timer restarted here releases it after 250 ms unless a release
                // comes first.
                if (autoTimeout)
                {
                    mDTMFTimeoutTimer.Start();
                }
            }
        }

        public static void KeyReleased(char ch)
        {
            //
            // Avoid cutting short autoTimeout
            //
            if (mPlayingDTMF
                && mChar == ch)
            {
                // Only a release of the playing character stops it: press 5, press 6, release 5,
                // and 6 keeps playing.
                StartupService.Instance.MyPhoneService.MyDTMFService.StopTone();
                mPlayingDTMF = false;
                mDTMFTimeoutTimer.Stop();
            }
        }

        //
        // For handling re-entrant KeyPress events.
        //
        private static void DTMFTimeoutTick(object sender, EventArgs args)
        {
            KeyReleased(mChar);
        }

        /// <summary>
        /// Built in the static initializer on the current WPF application's dispatcher, so the
        /// class must first be used after the Application object exists; ticks run on that
        /// dispatcher at ApplicationIdle priority.
        /// </summary>
        private static DispatcherTimer mDTMFTimeoutTimer = new DispatcherTimer(TimeSpan.FromMilliseconds(250),
                                                                        DispatcherPriority.ApplicationIdle,
                                                                        new EventHandler(DTMFTimeoutTick),
                                                                        System.Windows.Application.Current.Dispatcher);

        /// <summary>
        /// True from a started tone until KeyReleased stops it.
        /// </summary>
        private static bool mPlayingDTMF = false;
        //
        // Playing char is different from the Pressed char as some phones inject duplicate Key events
        // e.g. KeyUp[#] KeyDown[a]
        //
        private static char mChar = ' ';
    }
}
