/*
 * Maps a WPF Key for a digit to that digit's one-character string, whether it comes from the main
 * key row (D0–D9) or the numeric keypad (NumPad0–NumPad9). Any other key gives "?", and the
 * converter is one-way.
 */
using System;
using System.Windows.Data;
using System.Windows.Input;
using kudu;

namespace Kudu {
    public class NumericKeyToStringConverter : IValueConverter {
        #region IValueConverter Members

        public object Convert(object value, Type targetType, object parameter,
            System.Globalization.CultureInfo culture) {

            // Each branch tests both key codes for one digit, so Key.NumPad5 and Key.D5 both yield
            // "5". The value must not be null, because Equals is called on it.
            if (value.Equals(Key.NumPad0) || value.Equals(Key.D0)) {
                return "0";

            } else if (value.Equals(Key.NumPad1) || value.Equals(Key.D1)) {
                return "1";

            } else if (value.Equals(Key.NumPad2) || value.Equals(Key.D2)) {
                return "2";

            } else if (value.Equals(Key.NumPad3) || value.Equals(Key.D3)) {
                return "3";

            } else if (value.Equals(Key.NumPad4) || value.Equals(Key.D4)) {
                return "4";

            } else if (value.Equals(Key.NumPad5) || value.Equals(Key.D5)) {
                return "5";

            } else if (value.Equals(Key.NumPad6) || value.Equals(Key.D6)) {
                return "6";

            } else if (value.Equals(Key.NumPad7) || value.Equals(Key.D7)) {
                return "7";

            } else if (value.Equals(Key.NumPad8) || value.Equals(Key.D8)) {
                return "8";

            } else if (value.Equals(Key.NumPad9) || value.Equals(Key.D9)) {
                return "9";
            }
            // Letters, symbols, function keys and non-Key values all end here.
            return "?";
        }

        public object ConvertBack(object value, Type targetType, object parameter,
            System.Globalization.CultureInfo culture) {
            throw new NotSupportedException();
        }

        #endregion
    }
}
