// Stands in for the native half of the bridge: the native contact store (lists, entries and records the contact collections wrap).
// The bridge names this namespace cpsi in some files; both names stand for the one native namespace.
// Each type is opaque to managed code, which only passes pointers to it; the size is set where the bridge states it.
global using cpsi = draretix;
using System.Runtime.InteropServices;

namespace draretix
{
    internal struct Command { }

    internal struct emd
    {
        internal struct eme { }
    }

    internal struct eng
    {
        [StructLayout(LayoutKind.Sequential, Size = 12)]
        internal struct enh { }
    }

    internal struct ffz
    {
        [StructLayout(LayoutKind.Sequential, Size = 12)]
        internal struct fga { }
    }

    public struct Field { }

    internal struct fkd
    {
        [StructLayout(LayoutKind.Sequential, Size = 12)]
        internal struct fke { }
    }

    internal struct fkh
    {
        [StructLayout(LayoutKind.Sequential, Size = 12)]
        internal struct fki { }
    }

    internal struct fry
    {
        [StructLayout(LayoutKind.Sequential, Size = 12)]
        internal struct frz { }
    }

    internal struct fsb
    {
        [StructLayout(LayoutKind.Sequential, Size = 12)]
        internal struct fsc { }
    }

    internal struct fxv
    {
        [StructLayout(LayoutKind.Sequential, Size = 12)]
        internal struct fxw { }
    }

    internal struct gbr
    {
        [StructLayout(LayoutKind.Sequential, Size = 12)]
        internal struct gbs { }
    }

    internal struct ggs
    {
        [StructLayout(LayoutKind.Sequential, Size = 12)]
        internal struct ggt { }
    }

    internal struct goj
    {
        [StructLayout(LayoutKind.Sequential, Size = 12)]
        internal struct gok { }
    }

    internal struct LicenseKeyList
    {
        [StructLayout(LayoutKind.Sequential, Size = 12)]
        internal struct Entry { }
    }

    internal struct MessageConversationList
    {
        [StructLayout(LayoutKind.Sequential, Size = 12)]
        internal struct Entry { }
    }

    internal struct MessageItemList
    {
        [StructLayout(LayoutKind.Sequential, Size = 12)]
        internal struct Entry { }
    }

    internal struct MessageRecipientList
    {
        [StructLayout(LayoutKind.Sequential, Size = 12)]
        internal struct Entry { }
    }

    internal struct StorageProvider { }
    internal struct Tag { }
    internal struct Transaction { }
}
