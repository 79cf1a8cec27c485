/*
 * Holds a name and an email captured at construction and exposes them through read-only
 * properties; the class offers no way to change either value afterwards.
 */
using System;

namespace kudu
{
    /// <remarks />
    public class AddConnectInviteeCommandArg
    {
        /// <remarks />
        private String name;
        /// <remarks />
        private String email;
        /// <remarks />
        private String extra;

        /// <remarks />
        public AddConnectInviteeCommandArg(String name, String email)
        {
            // Both values are stored exactly as given, so a null or empty name or email passes
            // through unchecked to whoever reads Name and Email.
            this.name = name;
            this.email = email;
        }

        /// <remarks />
        public String Name
        {
            /// <remarks />
            get
            {
                return this.name;
            }
        }

        /// <remarks />
        public String Email
        {
            /// <remarks />
            get
            {
                return this.email;
            }
        }
    }
}
