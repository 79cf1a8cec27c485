/*
 * Backs the alerts-and-sounds preferences page. It binds each alert and sound checkbox to its
 * entry under preferences/alerts, and lets the user pick one event in SoundListBox to play its
 * tone, replace its sound with a .wav file, or reset it to the default. Selecting an item runs
 * UpdateSoundOptionStates, which sets mSoundSettingKey and the bound text and button flags.
 * CheckSoundSetting, ChangeSound_Click and ClearSpecifiedSoundFile then read or write the setting
 * under that key. Custom sounds are copied into a per-user Media\Sounds folder and stored by file
 * name only, and setup blanks any stored name whose file fails the tone player's test.
 */
using System;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Shapes;
using kudu;
using Kudu.Strings;
using Microsoft.Win32;
using Kudu.Utils;
using Kudu.Dialogs;
namespace Kudu.Preferences
{
    public partial class AlertsAndSoundsPage : UserControl, IPreferencePage, INotifyPropertyChanged
    {
        /// <summary>
        /// Raised through NotifyPropertyChanged, so XAML bindings pick up new values of the sound
        /// text and the three button flags.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// The null check is needed because raising an event with no subscribers would throw a
        /// NullReferenceException.
        /// </summary>
        private void NotifyPropertyChanged(String info)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(info));
            }
        }

        private string mSoundPreference;
        /// <summary>
        /// Name shown for the selected event's sound: the stored custom file name, or the
        /// "(Default)" label picked in UpdateSoundOptionStates. Only UpdateSoundOptionStates
        /// assigns it.
        /// </summary>
        public string SoundPreferenceText
        {
            get { return mSoundPreference; }
            private set
            {
               mSoundPreference = value;
               NotifyPropertyChanged("SoundPreferenceText");
            }
        }

        private bool mPlayEnabled;
        /// <summary>
        /// True exactly when SoundListBox has a selected item.
        /// </summary>
        public bool PlayEnabled
        {
            get { return mPlayEnabled; }
            private set
            {
               mPlayEnabled = value;
               NotifyPropertyChanged("PlayEnabled");
            }

        }

        private bool mChangeEnabled;
        /// <summary>
        /// Set in step with PlayEnabled: true only while an item is selected.
        /// </summary>
        public bool ChangeEnabled
        {
            get { return mChangeEnabled; }
            private set
            {
               mChangeEnabled = value;
               NotifyPropertyChanged("ChangeEnabled");
            }

        }

        private bool mResetEnabled;
        /// <summary>
        /// True only when the selected event has a non-empty custom file setting, so there is
        /// something to reset.
        /// </summary>
        public bool ResetEnabled
        {
            get { return mResetEnabled; }
            private set
            {
               mResetEnabled = value;
               NotifyPropertyChanged("ResetEnabled");
            }

        }

        /// <summary>
        /// Key under preferences/alerts of the selected event's file setting, empty until a
        /// selection is made. Methods that use it rely on UpdateSoundOptionStates having run for
        /// the current selection.
        /// </summary>
        private String mSoundSettingKey = "";

        public AlertsAndSoundsPage()
        {
            // In the designer, both InitializeComponent and setup are skipped, since setup reaches
            // into the StartupService singleton.
            if (!DesignerProperties.GetIsInDesignMode(this))
            {
                InitializeComponent();
                setup();
            }
        }
        
        public bool ValidationOk()
        {
            // The page has no input to check, so it never blocks saving.
            return true;
        }
        
        //
        // Event Handlers
        //
        
        private void SoundsList_SelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            // Recomputes the setting key, sound text and button states for the newly selected
            // item.
            UpdateSoundOptionStates();
        }

        /// <summary>
        /// An empty stored name yields the default label and leaves resetEnabled as the caller set
        /// it (false). Otherwise the stored name is shown and reset is enabled. Example:
        /// offlineSoundFile = "beep.wav" gives text "beep.wav" and Reset on.
        /// </summary>
        private void CheckSoundSetting(String defaultSoundString, SettingBlock settings, ref String soundPreference, ref Boolean resetEnabled)
        {
            if (settings["preferences"]["alerts"][mSoundSettingKey].StringSetting.Equals(""))
            {
                soundPreference = defaultSoundString;
            }
            else
            {
                soundPreference = settings["preferences"]["alerts"][mSoundSettingKey].StringSetting;
                resetEnabled = true;
            }
        }

        private void PlaySound_Click(object sender, RoutedEventArgs e)
        {
            Object selectedItem = SoundListBox.SelectedItem;

            // With nothing selected, or an item that matches none of the six named list entries,
            // no tone is played.
            if (null != selectedItem)
            {
                if (selectedItem.Equals(IncomingCall))
                {   
                    StartupService.Instance.MyPhoneService.MyTonePlayer.playAlertTone(TonePlayer.AlertToneTypeEnum.IncomingCall);
                }
                else if (selectedItem.Equals(CallWaiting))
                {
                    StartupService.Instance.MyPhoneService.MyTonePlayer.playAlertTone(TonePlayer.AlertToneTypeEnum.CallWaiting);
                }
                else if (selectedItem.Equals(CallHangup))
                {
                    StartupService.Instance.MyPhoneService.MyTonePlayer.playAlertTone(TonePlayer.AlertToneTypeEnum.HangUp);
                }
                else if (selectedItem.Equals(IncomingIM))
                {
                    StartupService.Instance.MyPhoneService.MyTonePlayer.playAlertTone(TonePlayer.AlertToneTypeEnum.NewIM);
                }
                else if (selectedItem.Equals(ContactOnline))
                {
                    StartupService.Instance.MyPhoneService.MyTonePlayer.playAlertTone(TonePlayer.AlertToneTypeEnum.ContactOnline);
                }
                else if (selectedItem.Equals(ContactOffline))
                {
                    StartupService.Instance.MyPhoneService.MyTonePlayer.playAlertTone(TonePlayer.AlertToneTypeEnum.ContactOffline);
                }
            }
        }

        private void ChangeSound_Click(object sender, RoutedEventArgs e)
        {
            // Single-file picker for .wav files, opened in the user's Documents folder.
            OpenFileDialog dlg = new OpenFileDialog();

            dlg.Multiselect = false;
            dlg.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
            dlg.Filter = "Sound files (*.wav) | *.wav"; // Filter files by extension
            dlg.Title = "Select Sound File";

            Utils.Windows.ShowDialog(dlg);

            // A cancelled dialog leaves FileName empty, so nothing changes.
            if (dlg.FileName.Length > 0)
            {
                // Only files the tone player accepts are copied and stored. A rejected file gets a
                // stop dialog whose only button is OK.
                if (TestSoundFile(dlg.FileName))
                {
                    kudu.Preferences preferences = StartupService.Instance.MyPhoneService.MyPreferences;
                    SettingBlock settings = preferences.Settings;

                    // Order: copy into the local folder, blank the old setting, then store the new
                    // name. SafeFileName has no directory, and setup later resolves it against
                    // LocalSoundLocation. Example: C:\x\ring.wav is copied to <settings
                    // folder>\Media\Sounds\ring.wav and stored as "ring.wav".
                    CopySoundFile(dlg.SafeFileName, dlg.FileName);
                    ClearSpecifiedSoundFile();

                    settings["preferences"]["alerts"][mSoundSettingKey].StringSetting = dlg.SafeFileName;

                    // Refreshes so the text shows the new file name and Reset becomes enabled.
                    UpdateSoundOptionStates();
                }
                else
                {
                    Utils.Windows.ShowDialog(new ConfirmDialogWindow(Kudu.Properties.Resources_branded.ProgramName, Strings.Strings.importsounds_config_invalidSoundFile, ConfirmDialogWindow.Type.STOP)
                    {
                        Yes = { Visibility = System.Windows.Visibility.Collapsed},
                        No = { Content = Strings.Strings.btn_ok, IsDefault = true, IsCancel = true},
                        Owner = Utils.Windows.GetParentWindow(this)
                    });
                }
            }
        }

        private void ResetSound_Click(object sender, RoutedEventArgs e)
        {
            // Blanking the setting makes CheckSoundSetting show the default label and turns Reset
            // off. The copied file stays on disk.
            ClearSpecifiedSoundFile();
            UpdateSoundOptionStates();
        }
        
        /// <summary>
        /// Runs at construction and again after ResetToDefault. It first re-checks the six file
        /// settings against the local sound folder, then attaches each checkbox to its settings
        /// entry.
        /// </summary>
        private void setup()
        {
            kudu.Preferences preferences = StartupService.Instance.MyPhoneService.MyPreferences;
            SettingBlock settings = preferences.Settings;

            // Make sure we don't have values for sound file names that are missing
            String soundFilePath = LocalSoundLocation();
            
            // A stored name is combined with the local folder and tested. If the test fails, the
            // name is blanked so the event falls back to its default. An empty name combines to
            // the folder path alone, and writing "" back keeps it empty either way.
            if (TestSoundFile(System.IO.Path.Combine(soundFilePath, settings["preferences"]["alerts"]["incomingCallSoundFile"].StringSetting)) == false)
            {
                settings["preferences"]["alerts"]["incomingCallSoundFile"].StringSetting = "";
            }
        
            if (TestSoundFile(System.IO.Path.Combine(soundFilePath, settings["preferences"]["alerts"]["hangupSoundFile"].StringSetting)) == false)
            {
                settings["preferences"]["alerts"]["hangupSoundFile"].StringSetting = "";
            }
            
            if (TestSoundFile(System.IO.Path.Combine(soundFilePath, settings["preferences"]["alerts"]["callWaitingSoundFile"].StringSetting)) == false)
            {
                settings["preferences"]["alerts"]["callWaitingSoundFile"].StringSetting = "";
            }
            
            if (TestSoundFile(System.IO.Path.Combine(soundFilePath, settings["preferences"]["alerts"]["newImSoundFile"].StringSetting)) == false)
            {
                settings["preferences"]["alerts"]["newImSoundFile"].StringSetting = "";
            }
    
            if (TestSoundFile(System.IO.Path.Combine(soundFilePath, settings["preferences"]["alerts"]["onlineSoundFile"].StringSetting)) == false)
            {
                settings["preferences"]["alerts"]["onlineSoundFile"].StringSetting = "";
            }
                
            if (TestSoundFile(System.IO.Path.Combine(soundFilePath, settings["preferences"]["alerts"]["offlineSoundFile"].StringSetting)) == false)
            {
                settings["preferences"]["alerts"]["offlineSoundFile"].StringSetting = "";
            }   
                    
            // Each control gets its own setting entry as DataContext, so its XAML bindings resolve
            // against that entry and not against this page.
            GlobalEnableAlerts.DataContext = settings["preferences"]["alerts"]["enableAlerts"];
            IncomingCallAlertEnabled.DataContext = settings["preferences"]["alerts"]["enableIncomingCallAlert"];
            IncomingIMAlertEnabled.DataContext = settings["preferences"]["alerts"]["enableNewImAlert"];
            ContactOnlineAlertEnabled.DataContext = settings["preferences"]["alerts"]["enableOnlineAlert"];
            ContactOfflineAlertEnabled.DataContext = settings["preferences"]["alerts"]["enableOfflineAlert"];
            GlobalEnableSounds.DataContext = settings["preferences"]["alerts"]["enableSounds"];
            IncomingCallSoundEnabled.DataContext = settings["preferences"]["alerts"]["disableIncomingCallSound"];
            CallWaitingSoundEnabled.DataContext = settings["preferences"]["alerts"]["disableCallWaitingSound"];
            CallHangupSoundEnabled.DataContext = settings["preferences"]["alerts"]["disableHangupSound"];
            IncomingIMSoundEnabled.DataContext = settings["preferences"]["alerts"]["disableNewImSound"];
            ContactOnlineSoundEnabled.DataContext = settings["preferences"]["alerts"]["disableOnlineSound"];
            ContactOfflineSoundEnabled.DataContext = settings["preferences"]["alerts"]["disableOfflineSound"];
        }
        
        private void ClearSpecifiedSoundFile()
        {
            kudu.Preferences preferences = StartupService.Instance.MyPhoneService.MyPreferences;
            SettingBlock settings = preferences.Settings;
            
            // Writes an empty string into the selected event's file setting, which is the "use
            // default" state checked by CheckSoundSetting.
            String soundFile = settings["preferences"]["alerts"][mSoundSettingKey].StringSetting;

            settings["preferences"]["alerts"][mSoundSettingKey].StringSetting = "";
        }
        
        private void UpdateSoundOptionStates()
        {
            kudu.Preferences preferences = StartupService.Instance.MyPhoneService.MyPreferences;
            SettingBlock settings = preferences.Settings;

            // All four values are computed locally and assigned once at the end, so each bound
            // property raises a single change notification. With no selection the text is empty
            // and all buttons are off.
            String soundPreferenceString = "";
            Boolean playEnabled = false;
            Boolean changeEnabled = false;
            Boolean resetEnabled = false;
        
            Object selectedItem = SoundListBox.SelectedItem;
        
            if (null != selectedItem)
            {
                playEnabled = true;
                changeEnabled = true;
            
                // Each branch pairs a list item with its setting key and default label. An item
                // matching none keeps Play and Change on but leaves mSoundSettingKey from the
                // previous selection and shows empty text.
                if (selectedItem.Equals(IncomingCall))
                {
                    mSoundSettingKey = "incomingCallSoundFile";
                    CheckSoundSetting("Incoming Call (Default)", settings, ref soundPreferenceString, ref resetEnabled);
                }
                else if (selectedItem.Equals(CallWaiting))
                {
                    mSoundSettingKey = "callWaitingSoundFile";
                    CheckSoundSetting("Call waiting (Default)", settings, ref soundPreferenceString, ref resetEnabled);
                }
                else if (selectedItem.Equals(CallHangup))
                {
                    mSoundSettingKey = "hangupSoundFile";
                    CheckSoundSetting("Hangup (Default)", settings, ref soundPreferenceString, ref resetEnabled);
                }
                else if (selectedItem.Equals(IncomingIM))
                {
                    mSoundSettingKey = "newImSoundFile";
                    CheckSoundSetting("New Incoming IM (Default)", settings, ref soundPreferenceString, ref resetEnabled);
                }
                else if (selectedItem.Equals(ContactOnline))
                {
                    mSoundSettingKey = "onlineSoundFile";
                    CheckSoundSetting("Contact comes online (Default)", settings, ref soundPreferenceString, ref resetEnabled);
                }
                else if (selectedItem.Equals(ContactOffline))
                {
                    mSoundSettingKey = "offlineSoundFile";
                    CheckSoundSetting("Contact comes offline (Default)", settings, ref soundPreferenceString, ref resetEnabled);
                }
            }

            SoundPreferenceText = soundPreferenceString;
            PlayEnabled = playEnabled;
            ChangeEnabled = changeEnabled;
            ResetEnabled = resetEnabled;
        }    
        
        private String LocalSoundLocation()
        {
            // Per-user sound folder under the application's user settings folder. Both stored
            // names and copies are resolved against it.
            return System.IO.Path.Combine(Utils.Application.GetUserSettingFolder(), "Media\\Sounds");
        }
    
        /// <summary>
        /// Copies the chosen file into the local sound folder under the same name, creating the
        /// folder on demand. If a file of that name is already there, it is kept and not
        /// overwritten, so a different file with the same name reuses the earlier copy.
        /// </summary>
        private void CopySoundFile(String file, String source)
        {
            String targetPath = System.IO.Path.Combine(LocalSoundLocation(), file);
            
            if (System.IO.File.Exists(targetPath) == false)
            {
                if (System.IO.Directory.Exists(LocalSoundLocation()) == false)
                {
                    System.IO.Directory.CreateDirectory(LocalSoundLocation());
                }

                try
                {
                    // An IOException during the copy is caught and ignored, and the caller still
                    // stores the file name.
                    System.IO.File.Copy(source, targetPath, true);
                }
                catch (System.IO.IOException)
                {
                }
            }
            else
            {
                // File already copied.
            }
    
        }

        /// <summary>
        /// Wraps the tone player's test. Any SystemException thrown while testing, such as from a
        /// bad path, counts as an invalid file.
        /// </summary>
        private bool TestSoundFile(String source)
        {
          bool validity = false;
          
          try
          {
             validity = StartupService.Instance.MyPhoneService.MyTonePlayer.testSoundFile(source);
          }
          catch (System.SystemException)
          {
              return false;
          }

          return validity;
        }

        /// <summary>
        /// Nothing to release; the page holds no resources of its own.
        /// </summary>
        public void DoClose()
        {

        }

        /// <summary>
        /// Empty because every choice on this page is written straight into the shared SettingBlock
        /// as the user makes it.
        /// </summary>
        public void UpdateSettings()
        {

        }

        public void ResetToDefault()
        {
            var preferences = StartupService.Instance.MyPhoneService.MyPreferences;
            var settings = preferences.Settings;
            
            // Runs the alerts block's RollbackCommand. setup is then rerun so file names are
            // re-checked and the controls are reattached to the alerts entries.
            settings["preferences"]["alerts"].RollbackCommand.Execute(true);
        
            setup();
        }
    }   
}
