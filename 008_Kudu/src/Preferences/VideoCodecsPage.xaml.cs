/*
 * Lists video codecs in two list boxes, enabled and disabled, and shows the properties of the one
 * selected. setup reads four parallel setting lists into a name-keyed table of VideoCodec objects
 * and into the two lists. The enable and disable buttons move names between the lists and write
 * the enabled list straight back to the setting. ResetToDefault rolls the codec block back and
 * runs setup again, and PercentageConverter scales a uint for display.
 */
using System;
using System.Collections;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using kudu;

namespace Kudu.Preferences
{
    public class PercentageConverter : System.Windows.Data.IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // One-way conversion that scales a boxed uint by 180/100 with integer arithmetic: 50
            // gives 90, and 33 gives 59 because 5940 / 100 truncates. Any other boxed type makes
            // the cast throw.
            return ((uint)value * 180) / 100;
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }

    /// <summary>
    /// Interaction logic for VideoCodecsPage.xaml
    /// </summary>
    public partial class VideoCodecsPage : System.Windows.Controls.UserControl, IPreferencePage
    {
        /// <summary>
        /// Maps each codec name to its VideoCodec, so OnSelectionChanged can find the properties to
        /// show.
        /// </summary>
        Hashtable codecs;
        ObservableCollection<string> DisabledCodecs;
        /// <summary>
        /// Taken from the setting; the click handlers change it and then assign it back to the
        /// setting.
        /// </summary>
        ObservableCollection<string> EnabledCodecs;
        SettingBlock settings;

        public VideoCodecsPage()
        {
            if (!DesignerProperties.GetIsInDesignMode(this))
            {
                InitializeComponent();

                setup();
            }
        }

        #region IPreferencePage Members

        public void DoClose()
        {
            // nothing
        }

        public bool ValidationOk()
        {
            return true;
        }

        private void setup()
        {
            kudu.Preferences pref = StartupService.Instance.MyPhoneService.MyPreferences;

            settings = pref.Settings;
            ObservableCollection<string> names = settings["preferences"]["videoCodecs"]["videoCodecNames"].StringListSetting;
            EnabledCodecs = settings["preferences"]["videoCodecs"]["enabledVideoCodecs"].StringListSetting;
            ObservableCollection<uint> cpus = settings["preferences"]["videoCodecs"]["videoCodecCpuUsages"].LongListSetting;
            ObservableCollection<uint> qualities = settings["preferences"]["videoCodecs"]["videoCodecPictureQualities"].LongListSetting;

            codecs = new Hashtable();
            DisabledCodecs = new System.Collections.ObjectModel.ObservableCollection<string>();

            // names, cpus and qualities are read as parallel lists by index, so cpus and qualities
            // must hold at least as many entries as names. The enabled list keeps its stored
            // order, while disabled names follow the order of names.
            for (int i = 0; i < names.Count; i++)
            {
                bool enabled = EnabledCodecs.Contains(names[i]);
                VideoCodec codec = new VideoCodec(names[i], names[i], cpus[i], qualities[i], enabled);

                codecs[names[i]] = codec;

                if (!enabled)
                    DisabledCodecs.Add(names[i]);
            }

            disabledCodecsListBox.ItemsSource = DisabledCodecs;
            enabledCodecsListBox.ItemsSource = EnabledCodecs;

            codecPropertiesGroupBox.DataContext = null;
        }

        private void OnEnableCodecButtonClick(object sender, RoutedEventArgs e)
        {
            string SelectedCodec = disabledCodecsListBox.SelectedItem as string;

            if (!string.IsNullOrEmpty(SelectedCodec))
            {
                DisabledCodecs.Remove(SelectedCodec);
                EnabledCodecs.Add(SelectedCodec);
                settings["preferences"]["videoCodecs"]["enabledVideoCodecs"].StringListSetting = EnabledCodecs;
                disabledCodecsListBox.SelectedIndex = 0;
            }
        }

        private void OnDisableCodecButtonClick(object sender, RoutedEventArgs e)
        {
            string SelectedCodec = enabledCodecsListBox.SelectedItem as string;

            if (!string.IsNullOrEmpty(SelectedCodec))
            {
                // Refuses to disable the last enabled codec and opens the warning popup instead,
                // so at least one codec stays enabled.
                if (EnabledCodecs.Count == 1)
                {
                    WarningPopop.IsOpen = true;
                }
                else
                {
                    EnabledCodecs.Remove(SelectedCodec);
                    DisabledCodecs.Add(SelectedCodec);
                    settings["preferences"]["videoCodecs"]["enabledVideoCodecs"].StringListSetting = EnabledCodecs;
                    enabledCodecsListBox.SelectedIndex = 0;
                }
            }
        }

        /// <summary>
        /// Shared by both list boxes: the source list's selected name picks the codec shown in the
        /// properties group, and a cleared selection empties that group.
        /// </summary>
        private void OnSelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            ListBox lb = e.Source as ListBox;

            if (lb.SelectedItem != null)
            {
                codecPropertiesGroupBox.DataContext = codecs[lb.SelectedItem];
            }
            else
            {
                codecPropertiesGroupBox.DataContext = null;
            }
        }

       

        #region IPreferencePage Members

        public void ResetToDefault()
        {
            kudu.Preferences pref = StartupService.Instance.MyPhoneService.MyPreferences;
            SettingBlock rootBlock = pref.Settings;

            rootBlock["preferences"]["videoCodecs"].RollbackCommand.Execute(true);
            // setup rebuilds the table and both lists from the rolled-back settings and rebinds
            // the list boxes.
            setup();
        }

        #endregion



        #endregion

        #region IPreferencePage Members

        /// <summary>
        /// Nothing to write here: the click handlers store the enabled list as each change is made.
        /// </summary>
        public void UpdateSettings()
        {
            
        }

        #endregion
    }
}
