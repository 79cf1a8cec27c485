/*
 * Passes a bool through a binding and inverts it when the ConverterParameter reads "true", while
 * showing a null source as false.
 */
using System;
using System.Windows.Data;

namespace Kudu
{
    public class NullableBooleanReversableConverter : IValueConverter
    {
        #region IValueConverter Members

        public object Convert(object value, Type targetType, object parameter,
           System.Globalization.CultureInfo culture)
        {
            // bool.Parse needs a parameter whose text is "True" or "False", in any case. For
            // example, value true with parameter "True" gives true ^ true = false.
            bool reverse = bool.Parse(parameter.ToString());

            if(value == null) return false;
            
            return (bool)value ^ reverse;

        }

        public object ConvertBack(object value, Type targetType, object parameter,
            System.Globalization.CultureInfo culture)
        {
            bool reverse = bool.Parse(parameter.ToString());

            return (bool)value ^ reverse;

        }

        #endregion
    }


}
