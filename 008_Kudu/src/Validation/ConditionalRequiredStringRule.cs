/*
 * Marks a text field as required only while up to two watched boolean settings hold their
 * configured values. Validate accepts anything when a configured setting differs from its expected
 * value, and otherwise rejects an empty string. The change handlers call UpdateSource on
 * ConditionalBinding when a setting leaves its expected value, so the binding's validation reruns
 * and the field's state follows the setting.
 */
using System;
using System.ComponentModel;
using System.Globalization;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Threading;
using Kudu;
using Kudu.Strings;
using kudu;

namespace Kudu.Validation
{
    public class ConditionalRequiredStringRule : ValidationRule
    {
        public string ErrorMessage
        {
            get { return mErrorMessage; }
            set { mErrorMessage = value; }
        }

        /// <summary>
        /// Must be set before a watched setting changes, since both handlers call UpdateSource on
        /// it.
        /// </summary>
        public BindingExpression ConditionalBinding { get; set; }

        public SettingBlock ConditionalBoolSetting
        {
            get { return mConditionalBoolSetting; }
            // Each assignment adds another PropertyChanged handler, and the handler is never
            // removed.
            set
            {
                mConditionalBoolSetting = value;
                ConditionalBoolSetting.PropertyChanged += new PropertyChangedEventHandler(ConditionalBoolSetting_PropertyChanged);
            }
        }
        private string mErrorMessage = "Field required";

        /// <summary>
        /// BoolSetting value under which the field is required.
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


        public ConditionalRequiredStringRule()
        {
        }

        public override ValidationResult Validate(object value, CultureInfo cultureInfo)
        {
            // A flag ends true only for a configured setting whose value differs from its expected
            // one; with neither setting assigned, both stay false and the empty check always runs.
            bool ConditionalValue = (ConditionalBoolSetting != null);
            bool ConditionalValue2 = (ConditionalBoolSetting2 != null);

            if (ConditionalBoolSetting != null && ConditionalBoolSetting.BoolSetting.Equals(ConditionalBoolValue))
            {
                ConditionalValue = false;
            }
            if (ConditionalBoolSetting2 != null && ConditionalBoolSetting2.BoolSetting.Equals(ConditionalBoolValue2))
            {
                ConditionalValue2 = false;
            }
            // Example: ConditionalBoolValue true and BoolSetting false leave ConditionalValue
            // true, so even an empty field is accepted.
            if (ConditionalValue || ConditionalValue2)
            {
                return new ValidationResult(true, null);
            }


            // The value is cast, not converted, so it must be a string; text of only whitespace
            // has a nonzero length and passes.
            string val = (string)value;

            if (val.Length.Equals(0))
            {
                return new ValidationResult(false, ErrorMessage);
            }

            return new ValidationResult(true, null);
        }

        /// <summary>
        /// Refreshes only when the setting differs from its expected value, the case in which
        /// Validate accepts anything, so an error left from the required state goes away.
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

        private SettingBlock mConditionalBoolSetting;
        private SettingBlock mConditionalBoolSetting2;
    }
}
