using System;
using System.Runtime.InteropServices;

namespace kudu
{
    public partial class ContactGroup
    {
        private string name;

        /// <summary>
        /// The group's name as the contact store holds it; contacts added to the group take it as
        /// their ParentGroup.
        /// </summary>
        public virtual string Name
        {
            get
            {
                return this.name;
            }
        }

        /// <summary>
        /// Two groups are equal when they have the same name.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public virtual bool Equals(ContactGroup other)
        {
            if (other == null)
            {
                return false;
            }
            return string.Equals(this.name, other.name, StringComparison.Ordinal);
        }
    }
}
