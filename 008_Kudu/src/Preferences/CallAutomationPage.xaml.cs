/*
 * A call-automation preferences page that binds its controls to nodes under
 * "preferences/callAutomation", and a converter that maps the auto-answer delay between
 * milliseconds and a selection index from 0 to 5.
 */
using System;
using System.Windows.Controls;
using System.Windows.Data;
using Kudu.Preferences;
using System.Globalization;
using System.Windows;
using kudu;

namespace Kudu.Preferences
{
    /// <summary>
    /// Interaction logic for CallAutomationPage.xaml
    /// </summary>
    public partial class CallAutomationPage : UserControl, IPreferencePage
    {
        private SettingBlock mSettings;

        public CallAutomationPage()
        {
            InitializeComponent();

            kudu.Preferences preferences = StartupService.Instance.MyPhoneService.MyPreferences;
			mSettings = preferences.Settings;

            AutoAnswerWaitTime.DataContext = mSettings["preferences"]["callAutomation"]["autoAnswerWaitTime"];
            // Both answer-mode radio buttons share the autoAnswerWithVideo node, so each one shows
            // one value of that single setting.
            AnswerWithAudio.DataContext = mSettings["preferences"]["callAutomation"]["autoAnswerWithVideo"];
            AnswerWithAudioAndVideo.DataContext = mSettings["preferences"]["callAutomation"]["autoAnswerWithVideo"];
        }

        public void DoClose()
        {
            
        }

        public bool ValidationOk()
        {
            return true;
        }

        public void UpdateSettings()
        {
           
        }

        public void ResetToDefault()
        {
            kudu.Preferences preferences = StartupService.Instance.MyPhoneService.MyPreferences;
			SettingBlock settings = preferences.Settings;
			
            // Rolls back the whole callAutomation block.
            settings["preferences"]["callAutomation"].RollbackCommand.Execute(true);
           
        }

        private void AutoAnswerWaitTime_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {

        }
    }

    public class AutoAnswerWaitTimeToSelectionConverter : IValueConverter
    {
        public Object Convert(Object value, Type targetType, Object parameter, CultureInfo culture)
        {
            // Milliseconds are divided by 1000 and truncated, so 2500 becomes 2; anything above 5
            // seconds, such as 7000, selects index 0.
            int time = (int)((uint)value / 1000);
            if (time >= 0 && time <= 5)
            {
                return time;
            }
            else
            {
                return 0;
            }
        }

        public Object ConvertBack(Object value, Type targetType, Object parameter, CultureInfo culture)
        {
            // The selected index is turned back into milliseconds; for example, 3 becomes 3000.
            return (uint)((int)value * 1000);
        }
    }
}
