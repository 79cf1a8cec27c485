/*
 * Turns an integer into a boolean that is true only when the value is 4; converting back is not
 * supported.
 */
using System;
using System.Windows.Data;

namespace Kudu.Preferences {
    public class ConnectionSpeedConverter : System.Windows.Data.IValueConverter {
        public object Convert(object value,
                              System.Type targetType,
                              object parameter,
                              System.Globalization.CultureInfo culture) {
            // Unboxing means a null or non-int value throws; for example, 4 gives true and 3 gives
            // false.
            return (int)value == 4;
        }

        public object ConvertBack(object value,
                                  System.Type targetType,
                                  object parameter,
                                  System.Globalization.CultureInfo culture) {
            throw new System.NotSupportedException();
        }
    }
}
