namespace Kudu.Utils
{
    /// <summary>
    /// Reads the parts of a SIP or XMPP address.
    /// </summary>
    public static class Parser
    {
        /// <summary>
        /// The user part of an address: without the scheme ("sip:", "xmpp:"), the host after '@'
        /// or a resource after '/'. For example "sip:alice@example.com" gives "alice".
        /// </summary>
        public static string UserFromAddress(string address)
        {
            if (address == null)
            {
                return null;
            }

            string user = address;
            int colon = user.IndexOf(':');
            if (colon >= 0)
            {
                user = user.Substring(colon + 1);
            }
            int at = user.IndexOf('@');
            if (at >= 0)
            {
                user = user.Substring(0, at);
            }
            int slash = user.IndexOf('/');
            if (slash >= 0)
            {
                user = user.Substring(0, slash);
            }
            return user;
        }
    }
}
