/*
 * Lists six conversation filters; All comes first, so it is the enum's default value, zero.
 */
using System.Windows;

namespace kudu.viewModel
{
    public enum ConversationFilterType
    {
        ConversationFilterTypeAll,
        ConversationFilterTypeRooms,
        ConversationFilterTypePeople,
        ConversationFilterTypeGroupChat,
        ConversationFilterTypeBroadcast,
        ConversationFilterTypeSMS
    }
}
