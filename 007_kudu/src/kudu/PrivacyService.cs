namespace kudu
{
    /// <summary>
    /// Keeps the privacy relationships (who may see the user's presence); PhoneService owns and
    /// disposes it.
    /// </summary>
    public class PrivacyService : PropertyImplementation
    {
    }
}
