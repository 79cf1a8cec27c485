using System.Runtime.InteropServices;

namespace Client.contacts
{
    public partial class Field
    {
        public partial class IsDefaultBoolIndexer
        {
            /// <summary>
            /// Whether the field is the contact's default address of the kind (an EntityTypes bit).
            /// </summary>
            public unsafe bool this[int type]
            {
                [return: MarshalAs(UnmanagedType.U1)]
                get
                {
                    return Module1.IsFieldDefault(mNative, type);
                }
            }
        }

        public partial class TypeBoolIndexer
        {
            /// <summary>
            /// Whether the field is an address of the kind (an EntityTypes bit).
            /// </summary>
            public unsafe bool this[int type]
            {
                [return: MarshalAs(UnmanagedType.U1)]
                get
                {
                    return Module1.IsFieldOfType(mNative, type);
                }
            }
        }
    }
}
