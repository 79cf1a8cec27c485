/*
 * Implements the Office conversation-manager COM interface without any conversations.
 * SummarizerStates always reports the no-summarized state, event subscriptions are accepted and
 * dropped, and the other members throw NotImplementedException.
 */
using System;

using System.Runtime.InteropServices;
using Microsoft.Office.Uc;

namespace IMClient
{
    [ComVisibleAttribute(true)]
    public class CynorenOfficeConversationManager : ConversationManager, IConversationManager, _IConversationManagerEvents_Event
    {
        public ConversationCollection Conversations
        {
            get { throw new NotImplementedException(); }
        }
        public PreviousConversationsManagerDictionary PreviousConversationsManagers
        {
            get { throw new NotImplementedException(); }
        }
        /// <summary>
        /// A constant, whatever conversations take place.
        /// </summary>
        public ConversationSummarizerStates SummarizerStates
        {
            get { return ConversationSummarizerStates.ucConversationSummarizerNoSummarizedState; }
        }
        public VoiceMailsManager VoiceMailsManager
        {
            get { throw new NotImplementedException(); }
        }

        /// <summary>
        /// The empty accessors let COM clients subscribe without error, but the handler is
        /// discarded and never invoked; the same holds for the next two events.
        /// </summary>
        public event _IConversationManagerEvents_OnConversationAddedEventHandler OnConversationAdded
        {
            add { }
            remove { }
        }

        public event _IConversationManagerEvents_OnConversationRemovedEventHandler OnConversationRemoved
        {
            add { }
            remove { }
        }

        public event _IConversationManagerEvents_OnSummarizerStatesChangedEventHandler OnSummarizerStatesChanged
        {
            add { }
            remove { }
        }

        public Conversation AddConversation()
        {
            // We don't need this, don't implement.
            throw new NotImplementedException();
        }

        public Conversation JoinConference(string _conferenceUrl)
        {
            // We don't need this, don't implement.
            throw new NotImplementedException();
        }
    }
}
