/*
 * Provides two WPF value converters for HidControl.Action values. The first turns each listed
 * action into a fixed English label, falls back to "None", returns null when the design-mode
 * default is true, and does not support converting back. The second turns an action into its
 * integer value and back by casting.
 */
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
            // Reads the default value of the design-mode property from MainWindow's metadata; when
            // that default is true, no label is produced.
            if((bool)System.ComponentModel.DesignerProperties.IsInDesignModeProperty.GetMetadata(
            typeof(MainWindow)).DefaultValue)
            {
                return null;
            }

            // This label is returned for any value that matches none of the branches below.
            string itemName = "None";
            // Equals compares boxed values, so only a boxed HidControl.Action can match; a boxed
            // int with the same number is not equal to the enum value.
            if(value.Equals(HidControl.Action.Dial))
            {
                itemName = "Dial";
            }
            else if(value.Equals(HidControl.Action.Backspace))
            {
                // The Backspace action is shown with the label "Enter 0".
                itemName = "Enter 0";
            }
            else if(value.Equals(HidControl.Action.EnterKey1))
            {
                itemName = "Enter 1";
            }
            else if(value.Equals(HidControl.Action.EnterKey2))
            {
                itemName = "Enter 2";
            }
            else if(value.Equals(HidControl.Action.EnterKey3))
            {
                itemName = "Enter 3";
            }
            else if(value.Equals(HidControl.Action.EnterKey4))
            {
                itemName = "Enter 4";
            }
            else if(value.Equals(HidControl.Action.EnterKey5))
            {
                itemName = "Enter 5";
            }
            else if(value.Equals(HidControl.Action.EnterKey6))
            {
                itemName = "Enter 6";
            }
            else if(value.Equals(HidControl.Action.EnterKey7))
            {
                itemName = "Enter 7";
            }
            else if(value.Equals(HidControl.Action.EnterKey8))
            {
                itemName = "Enter 8";
            }
            else if(value.Equals(HidControl.Action.EnterKey9))
            {
                itemName = "Enter 9";
            }
            else if(value.Equals(HidControl.Action.EnterKeyPound))
            {
                itemName = "Enter #";
            }
            else if(value.Equals(HidControl.Action.EnterKeyStar))
            {
                itemName = "Enter *";
            }
            else if(value.Equals(HidControl.Action.Hold))
            {
                itemName = "Holds/Resume";
            }
            else if(value.Equals(HidControl.Action.Answer))
            {
                itemName = "Answer";
            }
            else if(value.Equals(HidControl.Action.Hangup))
            {
                itemName = "Hangup";
            }
            else if(value.Equals(HidControl.Action.AnswerHangupToggle))
            {
                itemName = "Answer/Hangup";
            }
            else if(value.Equals(HidControl.Action.MuteUnmuteToggle))
            {
                itemName = "Mute/Unmute";
            }
            else if(value.Equals(HidControl.Action.VolumeUp))
            {
                itemName = "Volume Up";
            }
            else if(value.Equals(HidControl.Action.VolumeDown))
            {
                itemName = "Volume Down";
            }

            return itemName;
        }

        /// <summary>
        /// The label conversion is one-way; binding a label back to an action throws
        /// NotSupportedException.
        /// </summary>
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
        /// <summary>
        /// Unboxes value as HidControl.Action and returns its underlying integer, for example a
        /// member whose value is 3 becomes 3.
        /// </summary>
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            HidControl.Action action = (HidControl.Action)value;
            return ((int)action);
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // Casts the incoming object back to HidControl.Action. A boxed int unboxes into the
            // enum directly, and the result is returned boxed.
            return (HidControl.Action)value;
        }
    }
}
