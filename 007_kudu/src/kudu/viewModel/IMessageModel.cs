/*
 * Describes a message view model: the message list, the outgoing text in two forms, the unread
 * state and count, and the selection. Every member is settable, and unlike the call models it
 * declares no change notification.
 */
using System;
using System.Windows;

namespace kudu.viewModel
{
    public interface IMessageModel
    {
        BasicCommand SendMessageCommand { get; set; }
        System.Collections.ObjectModel.ObservableCollection<MessageItemModel> Messages { get; set; }
        Boolean IsEnabled { get; set; }
        String OutgoingMessage { get; set; }
        String PlainTextOutgoingMessage { get; set; }
        Boolean HasUnreadMessages { get; set; }
        Int32 UnreadMessageCount { get; set; }
        MessageItemModel SelectedMessage { get; set; }
    }
}
