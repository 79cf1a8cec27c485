/*
 * Six classes, each with only an empty public constructor and no fields or methods, so an instance
 * carries only its type.
 */
namespace kudu.viewModel
{
    /// <summary>
    /// Constructing any of these classes has no side effects.
    /// </summary>
    public class SipAccountOptionsModel
    {
        public SipAccountOptionsModel()
        {
        }
    }
    public class SipAccountStatusModel
    {
        public SipAccountStatusModel()
        {
        }
    }
    public class SipAccountLoginModel
    {
        public SipAccountLoginModel()
        {
        }
    }
    public class SipAccountRegistrationModel
    {
        public SipAccountRegistrationModel()
        {
        }
    }
    public class SipAccountSettingsModel
    {
        public SipAccountSettingsModel()
        {
        }
    }
    public class SipAccountCredentialModel
    {
        public SipAccountCredentialModel()
        {
        }
    }
}
