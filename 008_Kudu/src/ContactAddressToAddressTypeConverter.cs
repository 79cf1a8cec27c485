/*
 * Two converters pick an icon ControlTemplate for an address kind by looking up named resources
 * through MainWindow.Self.FindResource. The first takes the address-type enum. The second takes a
 * ContactAddress and also checks its CommunicationType. The lookups run on every Convert call, so
 * MainWindow.Self must be set and hold these resource keys before any bound element is rendered.
 * FindResource throws when a key is missing. Unmatched values get the string "?" instead of a
 * template, and the ContactAddress variant returns null when the design-mode check reports true.
 */
using System;


using System.Windows;
using System.Windows.Data;
using System.ComponentModel;
using kudu;

namespace Kudu {
    /// <summary>
    /// Each enum member maps to one resource key. The cast throws InvalidCastException if the
    /// resource under that key is not a ControlTemplate.
    /// </summary>
    public class AddressTypeToIconConverter : IValueConverter {
        #region IValueConverter Members

        public object Convert(object value, Type targetType, object parameter,
            System.Globalization.CultureInfo culture) {

            if (value.Equals(AddressTypeEnum.UriAddress)) {
                return (System.Windows.Controls.ControlTemplate)MainWindow.Self.FindResource("IconSimple_FlyoutSoftphone");

            } else if (value.Equals(AddressTypeEnum.JidAddress)) {
                return (System.Windows.Controls.ControlTemplate)MainWindow.Self.FindResource("IconSimple_FlyoutIM");

            } else if (value.Equals(AddressTypeEnum.HomeNumber)) {
                return (System.Windows.Controls.ControlTemplate)MainWindow.Self.FindResource("IconSimple_FlyoutHome");

            } else if (value.Equals(AddressTypeEnum.BusinessNumber)) {
                return (System.Windows.Controls.ControlTemplate)MainWindow.Self.FindResource("IconSimple_FlyoutBusiness");

            } else if (value.Equals(AddressTypeEnum.MobileNumber)) {
                return (System.Windows.Controls.ControlTemplate)MainWindow.Self.FindResource("IconSimple_FlyoutMobile");

            } else if (value.Equals(AddressTypeEnum.FaxNumber)) {
                return (System.Windows.Controls.ControlTemplate)MainWindow.Self.FindResource("IconSimple_FlyoutFax");

            } else if (value.Equals(AddressTypeEnum.EmailAddress)) {
                return (System.Windows.Controls.ControlTemplate)MainWindow.Self.FindResource("IconSimple_FlyoutEmail");

            } else if (value.Equals(AddressTypeEnum.WebAddress)) {
                return (System.Windows.Controls.ControlTemplate)MainWindow.Self.FindResource("IconSimple_FlyoutWWW");

            } else if (value.Equals(AddressTypeEnum.OtherAddress)) {
                return (System.Windows.Controls.ControlTemplate)MainWindow.Self.FindResource("IconSimple_FlyoutOther");
            }
            // The fallback is a string, not a ControlTemplate, so the target receives a
            // differently typed object for unknown values.
            return "?";
        }

        public object ConvertBack(object value, Type targetType, object parameter,
            System.Globalization.CultureInfo culture) {
            throw new NotSupportedException();
        }

        #endregion
    }

    /// <summary>
    /// This mirrors AddressTypeToIconConverter for a whole ContactAddress. The design-mode check
    /// keeps MainWindow.Self from being touched when the test is true.
    /// </summary>
    public class ContactAddressToAddressTypeIconConverter : IValueConverter {
        #region IValueConverter Members

        public object Convert(object value, Type targetType, object parameter,
            System.Globalization.CultureInfo culture) {
                        
            // The test reads the default value of IsInDesignModeProperty from the metadata
            // registered for MainWindow. Resources are looked up only when that value is false.
            if(!(bool)DesignerProperties.IsInDesignModeProperty.GetMetadata(typeof(MainWindow)).DefaultValue) {
                // A null value, meaning no address, shows the softphone icon rather than "?".
                if (value == null) {
                    return (System.Windows.Controls.ControlTemplate)MainWindow.Self.FindResource("IconSimple_FlyoutSoftphone");
                } else {
                    // A non-null value must be a ContactAddress, because ca is read on the next
                    // line without a null check.
                    ContactAddress ca = (value as ContactAddress);
                    AddressTypeEnum addressType = ca.AddressType;
                    CommunicationTypeEnum communicationType = ca.CommunicationType;
                    // The IM-over-URI test comes first for the same reason as in the string
                    // converter: UriAddress with IM gets the IM icon, and any other UriAddress
                    // gets the softphone icon.
                    if (addressType.Equals(AddressTypeEnum.UriAddress) && communicationType.Equals(CommunicationTypeEnum.IM)) {
                        return (System.Windows.Controls.ControlTemplate)MainWindow.Self.FindResource("IconSimple_FlyoutIM");
                    } else if (addressType.Equals(AddressTypeEnum.UriAddress)) {
                        return (System.Windows.Controls.ControlTemplate)MainWindow.Self.FindResource("IconSimple_FlyoutSoftphone");

                    } else if (addressType.Equals(AddressTypeEnum.JidAddress)) {
                        return (System.Windows.Controls.ControlTemplate)MainWindow.Self.FindResource("IconSimple_FlyoutIM");

                    } else if (addressType.Equals(AddressTypeEnum.HomeNumber)) {
                        return (System.Windows.Controls.ControlTemplate)MainWindow.Self.FindResource("IconSimple_FlyoutHome");

                    } else if (addressType.Equals(AddressTypeEnum.BusinessNumber)) {
                        return (System.Windows.Controls.ControlTemplate)MainWindow.Self.FindResource("IconSimple_FlyoutBusiness");

                    } else if (addressType.Equals(AddressTypeEnum.MobileNumber)) {
                        return (System.Windows.Controls.ControlTemplate)MainWindow.Self.FindResource("IconSimple_FlyoutMobile");

                    } else if (addressType.Equals(AddressTypeEnum.FaxNumber)) {
                        return (System.Windows.Controls.ControlTemplate)MainWindow.Self.FindResource("IconSimple_FlyoutFax");

                    } else if (addressType.Equals(AddressTypeEnum.EmailAddress)) {
                        return (System.Windows.Controls.ControlTemplate)MainWindow.Self.FindResource("IconSimple_FlyoutEmail");

                    } else if (addressType.Equals(AddressTypeEnum.WebAddress)) {
                        return (System.Windows.Controls.ControlTemplate)MainWindow.Self.FindResource("IconSimple_FlyoutWWW");

                    } else if (addressType.Equals(AddressTypeEnum.OtherAddress)) {
                        return (System.Windows.Controls.ControlTemplate)MainWindow.Self.FindResource("IconSimple_FlyoutOther");
                    }
                }
                // This is reached when AddressType matches none of the branches above.
                return "?";
            } else {
                // In design mode, null is returned so that no resource lookup happens.
                return null;
            }
        }

        public object ConvertBack(object value, Type targetType, object parameter,
            System.Globalization.CultureInfo culture) {
            throw new NotSupportedException();
        }

        #endregion
    }


}
