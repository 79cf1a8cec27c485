using System;


using System.Windows.Data;

namespace Kudu {
    /// <summary>
    /// A presence message is kept as the name of its string when it is one of the program's own
    /// (for example a status label), so it can be shown in the current language; any other
    /// message is the user's own text and is shown as it is.
    /// </summary>
    public class PresenceStatusMessageTranslationConverter : IValueConverter {

        #region IValueConverter Members

        public object Convert(object value, Type targetType, object parameter,
            System.Globalization.CultureInfo culture) {

            string message = value as string;
            if (string.IsNullOrEmpty(message)) {
                return "";
            }

            string translated = Strings.Strings.ResourceManager.GetString(message, Strings.Strings.Culture);
            return translated ?? message;
        }

        /// <summary>
        /// A message shown as one of the program's own texts goes back to the name of that text;
        /// any other message is returned as it is.
        /// </summary>
        public object ConvertBack(object value, Type targetType, object parameter,
            System.Globalization.CultureInfo culture) {

            string message = value as string;
            if (string.IsNullOrEmpty(message)) {
                return "";
            }

            System.Resources.ResourceSet texts = Strings.Strings.ResourceManager.GetResourceSet(Strings.Strings.Culture ?? System.Globalization.CultureInfo.CurrentUICulture, true, true);
            foreach (System.Collections.DictionaryEntry text in texts) {
                if (message.Equals(text.Value as string)) {
                    return text.Key;
                }
            }
            return message;
        }

        #endregion
    }
}
