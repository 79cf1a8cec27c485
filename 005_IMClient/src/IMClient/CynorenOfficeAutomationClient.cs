/*
 * Handles automation requests to start a conversation by logging the request, posting an analytics
 * event for the mode, and then queueing the routing work through IMClient.OnUiThread. The queued
 * work chooses between ShowCynoren, MakeCall and StartIM on mApiIntegration, based on the first
 * remote-endpoint context value, the first participant URI and a best-match contact lookup.
 * StartConversation returns a new conversation window object whichever branch the queued work
 * takes. The other automation members throw NotImplementedException.
 */
using System;
using System.Net.Mail;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Collections.Generic;

using Microsoft.Office.Uc;
using Client.contacts;
using kudu;

namespace IMClient
{
    [ComVisible(true)]
    public class CynorenOfficeAutomationClient : IAutomation, Automation
    {
        /// <summary>
        /// Receives every resulting action: ShowCynoren, MakeCall and StartIM.
        /// </summary>
        ApiIntegration mApiIntegration;

        public CynorenOfficeAutomationClient( ApiIntegration ai )
        {
            mApiIntegration = ai;
        }

        public ConversationWindow GetConversationWindow(Microsoft.Office.Uc.Conversation _conversation)
        {
            throw new System.NotImplementedException();
        }

        public ConversationWindow JoinConference(string _conferenceUrl)
        {
            throw new System.NotImplementedException();
        }

        public AsynchronousOperation JoinConferenceEx(string _conferenceUrl, [Optional] [DefaultParameterValue(0L)] long _parentHWND, [Optional] [IUnknownConstant] object _callback, [Optional] object _state)
        {
            throw new System.NotImplementedException();
        }

        public void LaunchAddContactWizard([Optional] [DefaultParameterValue("0")] string _contactEmail)
        {
            throw new System.NotImplementedException();
        }

        /// <summary>
        /// Only FormatException is caught, so input that MailAddress rejects with another exception
        /// type propagates instead of returning false.
        /// </summary>
        public bool IsValidEmail( string emailaddress )
        {
            try
            {
                new MailAddress( emailaddress );
                return true;
            } catch ( FormatException )
            {
                return false;
            }
        }

        public ConversationWindow StartConversation(AutomationModalities _conversationModes, [MarshalAs(UnmanagedType.SafeArray, SafeArraySubType = VarEnum.VT_BSTR)] string[] _participantUris, [MarshalAs(UnmanagedType.SafeArray, SafeArraySubType = VarEnum.VT_I4)] AutomationModalitySettings[] _contextTypes, [MarshalAs(UnmanagedType.SafeArray, SafeArraySubType = VarEnum.VT_VARIANT)] object[] _contextDatas)
        {
            
            // A null element in _contextDatas is logged as an empty value while this log line is
            // being built, before anything is dispatched.
            string s = "CynorenOfficeAutomation::StartConversation(" + _conversationModes.ToString() + ", [";
            {
                bool first = true;
                // Each of the three lists is joined with ", " using the first flag; for example,
                // URIs "a" and "b" log as "[a, b]".
                foreach ( var participantUri in _participantUris )
                {
                    if ( !first )
                        s += ", ";
                    first = false;
                    s += participantUri;
                }
            }
            s += "], [";
            {
                bool first = true;
                foreach ( var contextType in  _contextTypes )
                {
                    if ( !first )
                        s += ", ";
                    first = false;
                    s += contextType.ToString();
                }
            }
            s += "], [";
            {
                bool first = true;
                foreach ( var val in  _contextDatas )
                {
                    if ( !first )
                        s += ", ";
                    first = false;
                    s += Convert.ToString( val );
                }
            }
            s += "])";
            Log.WriteLog( s );

            // The IM event is posted with this list still empty; only the audio and video events
            // carry a "type" entry.
            List<Tuple<string, BIValue>> biValues = new List<Tuple<string, BIValue>>();
            // Audio and video share the "OICAL" event and differ only in the type value; modes
            // other than the three checked post nothing.
            if ( _conversationModes == AutomationModalities.uiaConversationModeAudio )
            {
                var biVal = new BIValue( "AUDIO" );
                biValues.Add( new Tuple<string, BIValue>( "type", biVal ) );
                StartupService.Instance.MyPhoneService.MyBIEventsService.postEvent( "OICAL", biValues );
            }
            else if ( _conversationModes == AutomationModalities.uiaConversationModeVideo )
            {
                var biVal = new BIValue( "VIDEO" );
                biValues.Add( new Tuple<string, BIValue>( "type", biVal ) );
                StartupService.Instance.MyPhoneService.MyBIEventsService.postEvent( "OICAL", biValues );
            }
            else if ( _conversationModes == AutomationModalities.uiaConversationModeInstantMessage )
            {
                StartupService.Instance.MyPhoneService.MyBIEventsService.postEvent( "OITXT", biValues );
            }
            // The routing below runs inside the action passed to OnUiThread and reads the
            // parameter arrays captured by the closure.
            IMClient.OnUiThread(new Action( () =>
            {          
                string contactQuery = null;
                string protocolTarget = null;
                string displayName = null;
                bool lookupContact = false;
                bool showMessageOrHist = false;

                // At the time of this writing, _participantUris[0] is a SIP URI.
                // The first supported number or uri (SIP or XMPP) in _contextDatas will be used as the target for the
                // conversation. _participantUris[0] will be used as a contact lookup.
                bool uriIsEmail = IsValidEmail( _participantUris[0] );

                // i keeps _contextDatas in step with _contextTypes, so the two arrays are read as
                // parallel by index.
                int i = 0;
                {
                    foreach ( var contextType in _contextTypes )
                    { 
                        // Only the first RemoteEndpointUri entry is taken; a null, empty or
                        // whitespace value marks the request as having no endpoint.
                        if (protocolTarget == null
                            && contextType == AutomationModalitySettings.uiaConversationContextRemoteEndpointUri)
                        {
                            protocolTarget = (string)_contextDatas[i];
                            if (string.IsNullOrWhiteSpace(protocolTarget))
                                showMessageOrHist = true;
                        }
                        i++;
                    }                    
                }


                // Video calls go through the same paths as audio except the direct dial of a
                // non-email URI below.
                bool isCallMode = _conversationModes == AutomationModalities.uiaConversationModeAudio
                                  || _conversationModes == AutomationModalities.uiaConversationModeVideo;

                if ( showMessageOrHist && isCallMode )
                {
                    // callid is blank - this is a request to show the recent call history
                    Log.WriteLog("Showing Cynoren");
                    mApiIntegration.ShowCynoren();
                    return;
                }

                // The third MakeCall argument is true for video and false for audio.
                if ( !string.IsNullOrWhiteSpace( protocolTarget ) && isCallMode )
                {
                    // callid is not blank, make the call
                    Log.WriteLog("Making call to " + protocolTarget);
                    mApiIntegration.MakeCall(protocolTarget, 
                        displayName, 
                        _conversationModes != AutomationModalities.uiaConversationModeAudio
                    );
                    return;
                }

                // Only audio dials a non-email participant URI directly; video with the same input
                // goes on to the contact lookup.
                if ( !uriIsEmail && _conversationModes == AutomationModalities.uiaConversationModeAudio )
                {
                    Log.WriteLog( "Making call to " + _participantUris[0] );
                    mApiIntegration.MakeCall( _participantUris[0], displayName, _conversationModes != AutomationModalities.uiaConversationModeAudio );
                    return;
                }

                if ( _participantUris.Length > 0 )
                    contactQuery = _participantUris[0];

                // Check if we should lookup a contact
                if ( protocolTarget == null )
                {
                    // No contact method was specified, so we need to set up IM session.
                    protocolTarget = contactQuery;
                }
                // An empty endpoint is the only case that starts with lookupContact true; a
                // whitespace-only endpoint is not equal to "" and keeps it false.
                if ( protocolTarget == "" )
                {
                    // We're being asked to make a call to an endpoint that was not specified, so we will need to find the
                    // contact's endpoint based on what they've provided us with.
                    // If the mode is IM, we check the contact for an XMPP uri even if a SIP uri is the only one supported.
                    lookupContact = true;
                }
                // protocolTarget stays null only when there is no endpoint context and no
                // participant URI, and then nothing is done.
                if ( protocolTarget != null )
                {
                    // Set up IM session.
                    Log.WriteLog( "Looking up " + contactQuery );
                    // A null result leaves contact and displayName null, so call mode dials
                    // protocolTarget unchanged.
                    Entity bestMatch = StartupService.Instance.MyPhoneService.MySpaceContactManager.lookupBestMatch( contactQuery );
                    Entity contact = null;

                    // For a physical contact with several sub-entities, the first entity with a
                    // field that matches contactQuery is chosen.
                    if ( bestMatch != null && bestMatch.Type == Entity.TypeEnum.Type_PhysicalContact )
                    {
                        Log.WriteLog("Getting physical contact");
                        // A physical contact with no sub-entities yields no contact.
                        if ( bestMatch.Entities.Count > 0 )
                        {
                            if ( bestMatch.Entities.Count == 1 )
                            {
                                contact = bestMatch.Entities[0];
                            }
                            else
                            {
                                Entity candidate = null;
                                int entityIndex = 0;
                                do
                                {
                                    candidate = bestMatch.Entities[entityIndex];
                                    for ( int fieldIndex = 0; contact == null && fieldIndex < candidate.Fields.Count; fieldIndex++ )
                                    {
                                        string str = candidate.Fields[fieldIndex].value;
                                        int colon = str.IndexOf(":");
                                        if (colon >= 0)
                                            str = str.Substring(colon + 1);
                                        if ( str.ToLower() == contactQuery.ToLower() )
                                        {
                                            contact = candidate;
                                        }
                                    }
                                    entityIndex++;
                                    // Stops at the first matching entity; if no entity matches,
                                    // contact stays null.
                                    if ( contact != null ) break;
                                } while ( entityIndex < bestMatch.Entities.Count );

                            }
                        }
                    }
                    else if ( bestMatch != null && bestMatch.Type == Entity.TypeEnum.Type_LogicalContact )
                    {
                        // A logical contact is used as returned, without field matching.
                        contact = bestMatch;
                    }

                    if ( contact != null )
                    {
                        // Grab name to show in outgoing call screen
                        displayName = contact.DisplayName;

                        // Check to see if the found contact is our XMPP contact.
                        // If so and contactQuery is not blank, we want to lookup
                        // by the contactQuery, ignoring the XMPP call.
                        if ( protocolTarget != "" )
                        {
                            string target = protocolTarget;
                            int targetColon = target.IndexOf(":");
                            if (targetColon >= 0)
                                target = target.Substring(targetColon + 1);
                            foreach ( Field field in contact.Fields )
                            {
                                string str = field.value;
                                int colon = str.IndexOf(":");
                                if (colon >= 0)
                                    str = str.Substring(colon + 1);
                                if ( str.ToLower() == target.ToLower() )
                                {
                                    lookupContact = (field.name != ContactFieldNames.Softphone);
                                }
                            }
                        }
                    }


                    if ( isCallMode )
                    {
                        // When a lookup is needed, the current target is discarded in favour of a
                        // phone field from the contact.
                        if ( lookupContact && contact != null )
                        {
                            // We're using an outdated XMPP endpoint for this call, so we need to find a Tel and/or SIP endpoint.
                            Log.WriteLog("Address is XMPP, looking for a phone instead");
                            protocolTarget = null;
                            string fallback = null;
                            foreach (Field field in contact.Fields)
                            {
                                // The last field with type flag 256 set wins; otherwise the first
                                // field flagged as PHONE is kept as the fallback.
                                if (field.type[256])
                                    protocolTarget = field.value;
                                else if (fallback == null && field.type[(int)Client.contacts.EntityTypes.PHONE])
                                    fallback = field.value;
                            }
                            if (protocolTarget == null && fallback != null)
                            {
                                protocolTarget = fallback;
                                Log.WriteLog("No default phone found, using " + protocolTarget);
                            }
                            
                        }

                        // If the contact has neither kind of field, only a log line is written and
                        // no call is made.
                        if ( protocolTarget != null )
                        {
                            Log.WriteLog( "Making call to " + displayName + " using " + protocolTarget );
                            mApiIntegration.MakeCall( protocolTarget, displayName, _conversationModes != AutomationModalities.uiaConversationModeAudio );
                        }
                        else
                            Log.WriteLog("No phone found in contact");
                    }
                    else
                    {
                        // The lookupContact flag is passed to StartIM and logged as XMPP when true
                        // and SIP when false.
                        if ( _conversationModes == AutomationModalities.uiaConversationModeInstantMessage )
                        {
                            Log.WriteLog( "Starting " + ( lookupContact ? "XMPP" : "SIP" ) + " IM to " + protocolTarget );
                            mApiIntegration.StartIM( protocolTarget, lookupContact );
                        }
                        else
                        {
                            Log.WriteLog("No action for " + protocolTarget);
                        }
                    }

                }                
            } ) );

            // Returned right after OnUiThread is called, whatever the routing above ends up doing.
            return new CynorenOfficeConversationWindow();
        }

        public AsynchronousOperation StartConversationEx(AutomationModalities _conversationModes, [MarshalAs(UnmanagedType.SafeArray, SafeArraySubType = VarEnum.VT_BSTR)] string[] _participantUris, [MarshalAs(UnmanagedType.SafeArray, SafeArraySubType = VarEnum.VT_I4)] AutomationModalitySettings[] _contextTypes, [MarshalAs(UnmanagedType.SafeArray, SafeArraySubType = VarEnum.VT_VARIANT)] object[] _contextDatas, [Optional] [IUnknownConstant] object _callback, object _state)
        {
            // Logs the call and then always throws NotImplementedException.
            Log.WriteLog("CynorenOfficeAutomation::StartConversationEx() called - not supported!");
            throw new System.NotImplementedException();
        }
    }
}
