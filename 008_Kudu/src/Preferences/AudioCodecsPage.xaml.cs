/*
 * Shows audio codecs in disabled and enabled lists and moves names between them. Each move writes
 * the enabled list back to the enabledAudioCodecs setting. The codec details come from parallel
 * settings lists that are indexed by position and combined into one AudioCodec object per name.
 * The selected codec's object becomes the data context of the properties panel. The last enabled
 * codec cannot be disabled.
 */
using System;
using System.ComponentModel;
using System.Globalization;
using System.Windows.Controls;
using System.Windows.Data;
using System.Collections.Generic;
using Kudu.Preferences;
using System.Collections.ObjectModel;
using System.Collections;
using System.Windows;
using kudu;

namespace Kudu.Preferences
{   
    public partial class AudioCodecsPage : UserControl, IPreferencePage
    {
        /// <summary>
        /// Maps each codec name to its AudioCodec, for lookup from whichever list box has the
        /// selection.
        /// </summary>
        Hashtable codecs;
        /// <summary>
        /// Rebuilt on every setup call from the names that are not in the enabled list.
        /// </summary>
        ObservableCollection<String> DisabledCodecs;
        ObservableCollection<String> EnabledCodecs;
        SettingBlock settings;

        public AudioCodecsPage()
        {
            if(!DesignerProperties.GetIsInDesignMode(this))
            {
                InitializeComponent();
                setup();
            }
        }

        public void DoClose(){}

        public bool ValidationOk()
        {
            return true;
        }

        private void setup()
        {
            kudu.Preferences preferences = StartupService.Instance.MyPhoneService.MyPreferences;
			settings = preferences.Settings;

			// The six lists are parallel: index i in each describes the same codec. Each list
			// needs at least as many entries as there are names.
			ObservableCollection<String> AudioCodecNames = settings["preferences"]["audioCodecs"]["audioCodecNames"].StringListSetting;
			EnabledCodecs = settings["preferences"]["audioCodecs"]["enabledAudioCodecs"].StringListSetting;
            ObservableCollection<uint> AudioCodecSampleRates = settings["preferences"]["audioCodecs"]["audioCodecSampleRates"].LongListSetting;
            ObservableCollection<uint> AudioCodecMinBandwidths = settings["preferences"]["audioCodecs"]["audioCodecMinBandwidths"].LongListSetting;
            ObservableCollection<uint> AudioCodecMaxBandwidths = settings["preferences"]["audioCodecs"]["audioCodecMaxBandwidths"].LongListSetting;
            ObservableCollection<float> AudioCodecPESQs = settings["preferences"]["audioCodecs"]["audioCodecPESQs"].FloatListSetting;
			
            codecs = new Hashtable();
            DisabledCodecs = new ObservableCollection<String>();

			for(int i = 0 ; i < AudioCodecNames.Count ; ++i)
			{
				bool enabled = EnabledCodecs.Contains(AudioCodecNames[i]);
				// The name is passed twice, and bandwidth is shown as "min - max"; for example, 8
				// and 64 give "8 - 64".
				AudioCodec codec = new AudioCodec(AudioCodecNames[i],
					AudioCodecNames[i],
					AudioCodecMinBandwidths[i].ToString() + " - " + AudioCodecMaxBandwidths[i].ToString(),
					AudioCodecSampleRates[i].ToString(),
					AudioCodecPESQs[i],
                    enabled);

				// A duplicate name overwrites the earlier entry in the table.
				codecs[AudioCodecNames[i]] = codec;
                if (!enabled)
                {
                    DisabledCodecs.Add(AudioCodecNames[i]);
                }
			}
            disabledCodecsListBox.ItemsSource = DisabledCodecs;
            enabledCodecsListBox.ItemsSource = EnabledCodecs;

            // Clears the details panel until something is selected.
            codecPropertiesGroupBox.DataContext = null;
        }

        private void OnEnableCodecButtonClick(object sender, RoutedEventArgs e)
        {
            string codec = disabledCodecsListBox.SelectedItem as string;

            // A null or empty selection does nothing.
            if (!String.IsNullOrEmpty(codec))
            {
                DisabledCodecs.Remove(codec);
                EnabledCodecs.Add(codec);
                settings["preferences"]["audioCodecs"]["enabledAudioCodecs"].StringListSetting = EnabledCodecs;
                disabledCodecsListBox.SelectedIndex = 0;
            }
        }
        
        private void OnDisableCodecButtonClick(object sender, RoutedEventArgs e)
        {
            string codec = enabledCodecsListBox.SelectedItem as string;
            if (!String.IsNullOrEmpty(codec))
            {
                // With only one enabled codec left, a warning popup opens instead, so the enabled
                // list never becomes empty through this button.
                if (EnabledCodecs.Count == 1)
                {
                    WarningPopop.IsOpen = true;
                }
                else
                {
                    EnabledCodecs.Remove(codec);
                    DisabledCodecs.Add(codec);
                    settings["preferences"]["audioCodecs"]["enabledAudioCodecs"].StringListSetting = EnabledCodecs;
                    enabledCodecsListBox.SelectedIndex = 0;
                }
            }
        }


        /// <summary>
        /// Shared by both list boxes; e.Source tells which box changed.
        /// </summary>
        private void OnSelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            ListBox box = e.Source as ListBox;
            if (box.SelectedItem != null)
            {
                codecPropertiesGroupBox.DataContext = codecs[box.SelectedItem];
            }
            else
            {
                codecPropertiesGroupBox.DataContext = null;
            }
        }

        public void ResetToDefault()
        {
            kudu.Preferences preferences = StartupService.Instance.MyPhoneService.MyPreferences;
            SettingBlock settings = preferences.Settings;

            // Rolls back the audioCodecs block, then calls setup again so the lists and codec
            // table reflect the restored values.
            settings["preferences"]["audioCodecs"].RollbackCommand.Execute(true);
            setup();
        }

        public void UpdateSettings()
        {
            
        }
    }

    public class PesqConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // The boxed value must be a double. The score is clamped to 0–4.5 and scaled to 0–178;
            // for example, 3.6 gives 3.6/4.5*178 = 142.4.
            double pesq = (double)value;
            if (pesq > 4.5)
                pesq = 4.5;
            else if (pesq < 0)
                pesq = 0.0;

            return pesq / 4.5 * 178;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // One-way only: values from the target are ignored.
            return Binding.DoNothing;
        }

    }
}
