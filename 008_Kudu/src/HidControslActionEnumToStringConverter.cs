using System;
using System.Windows.Data;
using kudu;

namespace Kudu
{

    /// <summary>
    /// Description of HidControlActionEnumToStringConverter.
    /// </summary>
    /// 
    public class HidControlActionEnumToStringConverter : System.Windows.Data.IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            if((bool)System.ComponentModel.DesignerProperties.IsInDesignModeProperty.GetMetadata(
            typeof(MainWindow)).DefaultValue)
            {
                return null;
            }

            string itemName = "None";
            if(value.Equals(HidControl.Action.DIAL))
            {
                itemName = "Dial";
            }
            else if(value.Equals(HidControl.Action.KEY_CLEAR))
            {
                itemName = "Enter 0";
            }
            else if(value.Equals(HidControl.Action.KEY_1))
            {
                itemName = "Enter 1";
            }
            else if(value.Equals(HidControl.Action.KEY_2))
            {
                itemName = "Enter 2";
            }
            else if(value.Equals(HidControl.Action.KEY_3))
            {
                itemName = "Enter 3";
            }
            else if(value.Equals(HidControl.Action.KEY_4))
            {
                itemName = "Enter 4";
            }
            else if(value.Equals(HidControl.Action.KEY_5))
            {
                itemName = "Enter 5";
            }
            else if(value.Equals(HidControl.Action.KEY_6))
            {
                itemName = "Enter 6";
            }
            else if(value.Equals(HidControl.Action.KEY_7))
            {
                itemName = "Enter 7";
            }
            else if(value.Equals(HidControl.Action.KEY_8))
            {
                itemName = "Enter 8";
            }
            else if(value.Equals(HidControl.Action.KEY_9))
            {
                itemName = "Enter 9";
            }
            else if(value.Equals(HidControl.Action.KEY_HASH))
            {
                itemName = "Enter #";
            }
            else if(value.Equals(HidControl.Action.KEY_ASTERIC))
            {
                itemName = "Enter *";
            }
            else if(value.Equals(HidControl.Action.HOLD))
            {
                itemName = "Holds/Resume";
            }
            else if(value.Equals(HidControl.Action.ANSWER))
            {
                itemName = "Answer";
            }
            else if(value.Equals(HidControl.Action.HANGUP))
            {
                itemName = "Hangup";
            }
            else if(value.Equals(HidControl.Action.ANSWER_HANGUP))
            {
                itemName = "Answer/Hangup";
            }
            else if(value.Equals(HidControl.Action.MUTE))
            {
                itemName = "Mute/Unmute";
            }
            else if(value.Equals(HidControl.Action.VOLUME_UP))
            {
                itemName = "Volume Up";
            }
            else if(value.Equals(HidControl.Action.VOLUME_DOWN))
            {
                itemName = "Volume Down";
            }

            return itemName;
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }

    /// <summary>
    /// Description of HidControlActionToIndexConverter.
    /// </summary>

    public class HidControlActionToIndexConverter : System.Windows.Data.IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            HidControl.Action action = (HidControl.Action)value;
            return ((int)action);
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            return (HidControl.Action)value;
        }
    }
}
