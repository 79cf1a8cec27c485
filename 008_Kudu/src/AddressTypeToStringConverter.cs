/*
 * Two WPF value converters turn an address kind into a display label. The first takes the
 * address-type enum directly. The second takes a ContactAddress and reads both its AddressType and
 * its CommunicationType. Both walk the same chain of equality checks that return strings from
 * Strings.Strings, fall back to the literals "Other" and "?", and throw on ConvertBack, so they
 * only work in one-way bindings.
 */
using System;


using System.Windows;
using System.Windows.Data;
using kudu;

namespace Kudu {
    /// <summary>
    /// The value must be a non-null boxed AddressTypeEnum. value.Equals throws on null, and a value
    /// of another type, such as a plain int, matches no branch and yields "?".
    /// </summary>
    public class AddressTypeToStringConverter : IValueConverter {
        #region IValueConverter Members

        public object Convert(object value, Type targetType, object parameter,
            System.Globalization.CultureInfo culture) {

            if (value.Equals(AddressTypeEnum.UriAddress)) {
                return Strings.Strings.contact_softphone;

            } else if (value.Equals(AddressTypeEnum.JidAddress)) {
                return Strings.Strings.im_caption;

            } else if (value.Equals(AddressTypeEnum.HomeNumber)) {
                return Strings.Strings.contact_home;

            } else if (value.Equals(AddressTypeEnum.BusinessNumber)) {
                return Strings.Strings.contact_work;

            } else if (value.Equals(AddressTypeEnum.MobileNumber)) {
                return Strings.Strings.contact_mobile;

            } else if (value.Equals(AddressTypeEnum.FaxNumber)) {
                return Strings.Strings.fax_contact_sharedCmFax;

            } else if (value.Equals(AddressTypeEnum.EmailAddress)) {
                return Strings.Strings.email_sharedcm_email;

            } else if (value.Equals(AddressTypeEnum.WebAddress)) {
                return Strings.Strings.contact_website;

            } else if (value.Equals(AddressTypeEnum.OtherAddress)) {
                // Unlike every other branch, this label is a literal rather than a Strings.Strings
                // entry.
                return "Other";
            }
            // This is reached by enum members not listed above and by values of any other type.
            return "?";
        }

        public object ConvertBack(object value, Type targetType, object parameter,
            System.Globalization.CultureInfo culture) {
            // A TwoWay binding that writes back through this converter throws here.
            throw new NotSupportedException();
        }

        #endregion
    }

    /// <summary>
    /// This gives the same labels as AddressTypeToStringConverter, but it starts from a whole
    /// ContactAddress so that the communication type can tell two kinds of URI address apart.
    /// </summary>
    public class ContactAddressToAddressTypeStringConverter : IValueConverter {
        #region IValueConverter Members

        public object Convert(object value, Type targetType, object parameter,
            System.Globalization.CultureInfo culture) {

            // A null or non-ContactAddress value makes ca null and shows as "?".
            ContactAddress ca = value as ContactAddress;
            if (ca == null) {
                return "?";
            }
            AddressTypeEnum addressType = ca.AddressType;
            CommunicationTypeEnum communicationType = ca.CommunicationType;

            // This test must stay ahead of the plain UriAddress branch, or IM addresses would be
            // labelled as softphone. For example, UriAddress with IM gives im_caption, while
            // UriAddress with any other CommunicationType falls to contact_softphone.
            if (addressType.Equals(AddressTypeEnum.UriAddress) && communicationType.Equals(CommunicationTypeEnum.IM)) {
                return Strings.Strings.im_caption;
            } else if (addressType.Equals(AddressTypeEnum.UriAddress)) {
                return Strings.Strings.contact_softphone;

            } else if (addressType.Equals(AddressTypeEnum.JidAddress)) {
                return Strings.Strings.im_caption;

            } else if (addressType.Equals(AddressTypeEnum.HomeNumber)) {
                return Strings.Strings.contact_home;

            } else if (addressType.Equals(AddressTypeEnum.BusinessNumber)) {
                return Strings.Strings.contact_work;

            } else if (addressType.Equals(AddressTypeEnum.MobileNumber)) {
                return Strings.Strings.contact_mobile;

            } else if (addressType.Equals(AddressTypeEnum.FaxNumber)) {
                return Strings.Strings.fax_contact_sharedCmFax;

            } else if (addressType.Equals(AddressTypeEnum.EmailAddress)) {
                return Strings.Strings.email_sharedcm_email;

            } else if (addressType.Equals(AddressTypeEnum.WebAddress)) {
                return Strings.Strings.contact_website;

            } else if (addressType.Equals(AddressTypeEnum.OtherAddress)) {
                return "Other";
            }
            return "?";
        }

        public object ConvertBack(object value, Type targetType, object parameter,
            System.Globalization.CultureInfo culture) {
            throw new NotSupportedException();
        }

        #endregion
    }
}
