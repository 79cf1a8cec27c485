/*
 * Validates a bound text field as a whole number within Min and Max, but only while up to four
 * watched settings are in the states that make the field required. Validate first checks the
 * configured conditions and returns success if any of them says the field is not needed; otherwise
 * it parses and range-checks the value. Assigning a watched setting subscribes to its
 * PropertyChanged. When a change puts the rule into its not-needed state, the handler calls
 * UpdateSource on ConditionalBinding, which reruns the binding's validation and so clears an error
 * shown earlier.
 */
using System;
using System.Globalization;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Threading;
using Kudu;
using Kudu.Strings;
using kudu;

namespace Kudu.Validation
{
    public class ConditionalRequiredLongRule : ValidationRule
    {
        /// <summary>
        /// Message returned when the text does not parse as a 64-bit integer.
        /// </summary>
        public string NotANumberErrorMessage
        {
            get { return mErrorMessage; }
            set { mErrorMessage = value; }
        }

        public string MustBeGreaterErrorMessage
        {
            get { return mMustBeGreaterErrorMessage; }
            set { mMustBeGreaterErrorMessage = value; }
        }

        public string MustBeLessErrorMessage
        {
            get { return mMustBeLessErrorMessage; }
            set { mMustBeLessErrorMessage = value; }
        }

        /// <summary>
        /// Inclusive lower bound: a value equal to Min passes, as does one equal to Max.
        /// </summary>
        public long Min
        {
            get { return mMin; }
            set { mMin = value;  }
        }

        public long Max
        {
            get { return mMax; }
            set { mMax = value;  }
        }

        /// <summary>
        /// The default range messages embed the Int64 limits, so they do not follow changes to Min
        /// or Max.
        /// </summary>
        private string mErrorMessage = "Value must be a number";
        private string mMustBeGreaterErrorMessage = "Value must be greater than " + System.Int64.MinValue;
        private string mMustBeLessErrorMessage = "Value must be less than " + System.Int64.MaxValue;
        private long mMin = System.Int64.MinValue;
        private long mMax = System.Int64.MaxValue;

        /// <summary>
        /// Must be set before any watched setting changes in a way that reaches UpdateSource, since
        /// every handler calls it.
        /// </summary>
        public BindingExpression ConditionalBinding { get; set; }

        public SettingBlock ConditionalBoolSetting
        {
            get { return mConditionalBoolSetting; }
            set
            {
                mConditionalBoolSetting = value;
                ConditionalBoolSetting.PropertyChanged += new PropertyChangedEventHandler(ConditionalBoolSetting_PropertyChanged);
            }
        }

        /// <summary>
        /// BoolSetting value under which the field is required; any other value makes Validate
        /// succeed without looking at the text.
        /// </summary>
        public bool ConditionalBoolValue { get; set; }

        public SettingBlock ConditionalBoolSetting2
        {
            get { return mConditionalBoolSetting2; }
            set
            {
                mConditionalBoolSetting2 = value;
                ConditionalBoolSetting2.PropertyChanged += new PropertyChangedEventHandler(ConditionalBoolSetting2_PropertyChanged);
            }
        }

        public bool ConditionalBoolValue2 { get; set; }


        public SettingBlock ConditionalLongSetting
        {
            get { return mConditionalLongSetting; }
            set
            {
                mConditionalLongSetting = value;
                ConditionalLongSetting.PropertyChanged += new PropertyChangedEventHandler(ConditionalLongSetting_PropertyChanged);
            }
        }

        /// <summary>
        /// Compared with ConditionalLongSetting's LongSetting on each validation and on each change
        /// of that setting.
        /// </summary>
        public uint ConditionalLongValue { get; set; }
        /// <summary>
        /// When false, the field is required only while LongSetting differs from
        /// ConditionalLongValue; when true, only while it equals it.
        /// </summary>
        public bool ConditionalLongPass { get; set; }

        public SettingBlock ConditionalLongSetting2
        {
            get { return mConditionalLongSetting2; }
            set
            {
                mConditionalLongSetting2 = value;
                ConditionalLongSetting2.PropertyChanged += new PropertyChangedEventHandler(ConditionalLongSetting2_PropertyChanged);
            }
        }

        public uint ConditionalLongValue2 { get; set; }
        public bool ConditionalLongPass2 { get; set; }


        public ConditionalRequiredLongRule()
        {
        }


        public override ValidationResult Validate(object value, CultureInfo cultureInfo)
        {
            // Each flag starts true for a configured setting and, if still true below, means the
            // field is not required; an unset setting contributes false, so with no settings
            // assigned the number check always runs.
            bool ConditionalValue = (ConditionalBoolSetting != null);
            bool ConditionalValue2 = (ConditionalBoolSetting2 != null);
            bool ConditionalLongMatch = (ConditionalLongSetting != null);
            bool ConditionalLongMatch2 = (ConditionalLongSetting2 != null);

            if (ConditionalBoolSetting != null && ConditionalBoolSetting.BoolSetting.Equals(ConditionalBoolValue))
            {
                ConditionalValue = false;
            }
            if (ConditionalBoolSetting2 != null && ConditionalBoolSetting2.BoolSetting.Equals(ConditionalBoolValue2))
            {
                ConditionalValue2 = false;
            }
            if (ConditionalLongSetting != null && ConditionalLongSetting.LongSetting.Equals(ConditionalLongValue))
            {
                ConditionalLongMatch = false;
            }
            if (ConditionalLongSetting2 != null && ConditionalLongSetting2.LongSetting.Equals(ConditionalLongValue2))
            {
                ConditionalLongMatch2 = false;
            }
            // Example: ConditionalLongValue 2 and LongSetting 2 clear the flag above. With
            // ConditionalLongPass false it flips back to true and the check is skipped; with it
            // true the flag stays false and the text is validated.
            if (ConditionalLongSetting != null && !ConditionalLongPass)
            {
                ConditionalLongMatch = !ConditionalLongMatch;
            }
            if (ConditionalLongSetting2 != null && !ConditionalLongPass2)
            {
                ConditionalLongMatch2 = !ConditionalLongMatch2;
            }
            // One not-required condition is enough to accept any input, even text that is not a
            // number.
            if (ConditionalValue || ConditionalValue2 || ConditionalLongMatch || ConditionalLongMatch2)
            {
                return new ValidationResult(true, null);
            }

            // TryParse uses current-culture integer rules, so "abc" or a value beyond the 64-bit
            // range gets NotANumberErrorMessage.
            string val = value.ToString();
            long outVal = 0;

            if (!(System.Int64.TryParse(val, out outVal)))
            {
                return new ValidationResult(false, NotANumberErrorMessage);
            }

            // Example: with Min 1 and Max 65535, "0" gets MustBeGreaterErrorMessage, "1" and
            // "65535" pass, and "65536" gets MustBeLessErrorMessage.
            if (outVal < Min)
            {
                return new ValidationResult(false, MustBeGreaterErrorMessage);
            }

            if (outVal > Max)
            {
                return new ValidationResult(false, MustBeLessErrorMessage);
            }

            return new ValidationResult(true, null);
        }

        /// <summary>
        /// Refreshes the binding only when BoolSetting now differs from ConditionalBoolValue, the
        /// state in which Validate accepts anything, so a stale error on the field is cleared.
        /// </summary>
        void ConditionalBoolSetting_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName.Equals("BoolSetting"))
            {
                if (!ConditionalBoolSetting.BoolSetting.Equals(ConditionalBoolValue))
                {
                    ConditionalBinding.UpdateSource();
                }
            }
        }

        void ConditionalBoolSetting2_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName.Equals("BoolSetting"))
            {
                if (!ConditionalBoolSetting2.BoolSetting.Equals(ConditionalBoolValue2))
                {
                    ConditionalBinding.UpdateSource();
                }
            }
        }

        /// <summary>
        /// isMatch ends true exactly where Validate skips the check: LongSetting equal to
        /// ConditionalLongValue with ConditionalLongPass false, or different with it true.
        /// </summary>
        void ConditionalLongSetting_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName.Equals("LongSetting"))
            {
                bool isMatch = ConditionalLongSetting.LongSetting.Equals(ConditionalLongValue);
                if (ConditionalLongPass)
                {
                    isMatch = !isMatch;
                }
                if (isMatch)
                {
                    ConditionalBinding.UpdateSource();
                }
            }
        }

        void ConditionalLongSetting2_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName.Equals("LongSetting"))
            {
                bool isMatch = ConditionalLongSetting2.LongSetting.Equals(ConditionalLongValue2);
                if (ConditionalLongPass2)
                {
                    isMatch = !isMatch;
                }
                if (isMatch)
                {
                    ConditionalBinding.UpdateSource();
                }
            }
        }

        private SettingBlock mConditionalBoolSetting;
        private SettingBlock mConditionalBoolSetting2;
        private SettingBlock mConditionalLongSetting;
        private SettingBlock mConditionalLongSetting2;
    }
}
