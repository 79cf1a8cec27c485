namespace Kudu.Strings {
    public partial class Strings {

    public static string generic_validation_must_be_a_number {
        get {
            return ResourceManager.GetString("generic_validation_must_be_a_number", resourceCulture);
        }
    }

    public static string generic_validation_must_be_gt_zero {
        get {
            return ResourceManager.GetString("generic_validation_must_be_gt_zero", resourceCulture);
        }
    }

    public static string generic_validation_must_be_gt_1 {
        get {
            return ResourceManager.GetString("generic_validation_must_be_gt_1", resourceCulture);
        }
    }

    public static string generic_validation_must_be_less_63 {
        get {
            return ResourceManager.GetString("generic_validation_must_be_less_63", resourceCulture);
        }
    }

    public static string generic_SENDING_3dots {
        get {
            return ResourceManager.GetString("generic_SENDING_3dots", resourceCulture);
        }
    }

    public static string generic_SELECT {
        get {
            return ResourceManager.GetString("generic_SELECT", resourceCulture);
        }
    }

    public static string generic_time_format {
        get {
            return ResourceManager.GetString("generic_time_format", resourceCulture);
        }
    }

    public static string groupchat_archiveName {
        get {
            return ResourceManager.GetString("groupchat_archiveName", resourceCulture);
        }
    }

    public static string groupchat_invite_pleaseJoin {
        get {
            return ResourceManager.GetString("groupchat_invite_pleaseJoin", resourceCulture);
        }
    }

    public static string groupchat_invite_enterInvitation {
        get {
            return ResourceManager.GetString("groupchat_invite_enterInvitation", resourceCulture);
        }
    }

    public static string groupchat_invite_customInvitation {
        get {
            return ResourceManager.GetString("groupchat_invite_customInvitation", resourceCulture);
        }
    }

    public static string groupchat_invite_inviteChat {
        get {
            return ResourceManager.GetString("groupchat_invite_inviteChat", resourceCulture);
        }
    }

    public static string groupchat_invite_cantAlready {
        get {
            return ResourceManager.GetString("groupchat_invite_cantAlready", resourceCulture);
        }
    }

    public static string groupchat_invite_cantOnline {
        get {
            return ResourceManager.GetString("groupchat_invite_cantOnline", resourceCulture);
        }
    }

    public static string groupchat_invite_cantXmpp {
        get {
            return ResourceManager.GetString("groupchat_invite_cantXmpp", resourceCulture);
        }
    }

    public static string groupchat_invite_users {
        get {
            return ResourceManager.GetString("groupchat_invite_users", resourceCulture);
        }
    }

    public static string groupchat_invite_declined {
        get {
            return ResourceManager.GetString("groupchat_invite_declined", resourceCulture);
        }
    }

    public static string groupchat_inviteReceived_no {
        get {
            return ResourceManager.GetString("groupchat_inviteReceived_no", resourceCulture);
        }
    }

    public static string groupchat_inviteReceived_invitation {
        get {
            return ResourceManager.GetString("groupchat_inviteReceived_invitation", resourceCulture);
        }
    }

    public static string groupchat_inviteReceived_getInvited {
        get {
            return ResourceManager.GetString("groupchat_inviteReceived_getInvited", resourceCulture);
        }
    }

    public static string groupchat_kickout {
        get {
            return ResourceManager.GetString("groupchat_kickout", resourceCulture);
        }
    }

    public static string groupchat_private {
        get {
            return ResourceManager.GetString("groupchat_private", resourceCulture);
        }
    }

    public static string groupchat_ready {
        get {
            return ResourceManager.GetString("groupchat_ready", resourceCulture);
        }
    }

    public static string groupchat_start {
        get {
            return ResourceManager.GetString("groupchat_start", resourceCulture);
        }
    }

    public static string groupchat_status_closed {
        get {
            return ResourceManager.GetString("groupchat_status_closed", resourceCulture);
        }
    }

    public static string groupchat_status_conflict {
        get {
            return ResourceManager.GetString("groupchat_status_conflict", resourceCulture);
        }
    }

    public static string groupchat_status_invited {
        get {
            return ResourceManager.GetString("groupchat_status_invited", resourceCulture);
        }
    }

    public static string groupchat_status_joined {
        get {
            return ResourceManager.GetString("groupchat_status_joined", resourceCulture);
        }
    }

    public static string groupchat_status_left {
        get {
            return ResourceManager.GetString("groupchat_status_left", resourceCulture);
        }
    }

    public static string groupchat_toInvite {
        get {
            return ResourceManager.GetString("groupchat_toInvite", resourceCulture);
        }
    }

    public static string groupchat_window_captionPostfix {
        get {
            return ResourceManager.GetString("groupchat_window_captionPostfix", resourceCulture);
        }
    }

    public static string groupchat_window_chatParticipants {
        get {
            return ResourceManager.GetString("groupchat_window_chatParticipants", resourceCulture);
        }
    }

    public static string groupchat_window_groupChat {
        get {
            return ResourceManager.GetString("groupchat_window_groupChat", resourceCulture);
        }
    }

    public static string groupchat_window_me {
        get {
            return ResourceManager.GetString("groupchat_window_me", resourceCulture);
        }
    }

    public static string gui_accountSettings_caption {
        get {
            return ResourceManager.GetString("gui_accountSettings_caption", resourceCulture);
        }
    }

    public static string gui_ABOUT {
        get {
            return ResourceManager.GetString("gui_ABOUT", resourceCulture);
        }
    }

    public static string gui_addcontactsicon_tt {
        get {
            return ResourceManager.GetString("gui_addcontactsicon_tt", resourceCulture);
        }
    }

    public static string gui_advanced_caption {
        get {
            return ResourceManager.GetString("gui_advanced_caption", resourceCulture);
        }
    }

    public static string gui_anonymous_tt {
        get {
            return ResourceManager.GetString("gui_anonymous_tt", resourceCulture);
        }
    }

    public static string gui_app_close_tt {
        get {
            return ResourceManager.GetString("gui_app_close_tt", resourceCulture);
        }
    }

    public static string gui_app_closeMinimize_tt {
        get {
            return ResourceManager.GetString("gui_app_closeMinimize_tt", resourceCulture);
        }
    }

    public static string gui_app_dialpad_tt {
        get {
            return ResourceManager.GetString("gui_app_dialpad_tt", resourceCulture);
        }
    }

    public static string gui_app_minimize_tt {
        get {
            return ResourceManager.GetString("gui_app_minimize_tt", resourceCulture);
        }
    }

    public static string gui_application_caption {
        get {
            return ResourceManager.GetString("gui_application_caption", resourceCulture);
        }
    }

    public static string gui_audioqualitytest_tab {
        get {
            return ResourceManager.GetString("gui_audioqualitytest_tab", resourceCulture);
        }
    }

    public static string gui_callAutomation_caption {
        get {
            return ResourceManager.GetString("gui_callAutomation_caption", resourceCulture);
        }
    }

    public static string gui_contacts_caption {
        get {
            return ResourceManager.GetString("gui_contacts_caption", resourceCulture);
        }
    }

    public static string gui_devicetest_tab {
        get {
            return ResourceManager.GetString("gui_devicetest_tab", resourceCulture);
        }
    }

    public static string gui_diagnostics_tab {
        get {
            return ResourceManager.GetString("gui_diagnostics_tab", resourceCulture);
        }
    }

    public static string gui_folders_caption {
        get {
            return ResourceManager.GetString("gui_folders_caption", resourceCulture);
        }
    }

    public static string gui_gen_pref {
        get {
            return ResourceManager.GetString("gui_gen_pref", resourceCulture);
        }
    }

    public static string gui_GENERAL_OPTIONS {
        get {
            return ResourceManager.GetString("gui_GENERAL_OPTIONS", resourceCulture);
        }
    }

    public static string gui_module_attach_tt {
        get {
            return ResourceManager.GetString("gui_module_attach_tt", resourceCulture);
        }
    }

    public static string gui_module_clear_tt {
        get {
            return ResourceManager.GetString("gui_module_clear_tt", resourceCulture);
        }
    }

    public static string gui_module_detach_tt {
        get {
            return ResourceManager.GetString("gui_module_detach_tt", resourceCulture);
        }
    }

    public static string gui_module_filters_tt {
        get {
            return ResourceManager.GetString("gui_module_filters_tt", resourceCulture);
        }
    }

    public static string gui_module_search_tt {
        get {
            return ResourceManager.GetString("gui_module_search_tt", resourceCulture);
        }
    }

    public static string gui_muteicon_tt {
        get {
            return ResourceManager.GetString("gui_muteicon_tt", resourceCulture);
        }
    }

    public static string gui_name {
        get {
            return ResourceManager.GetString("gui_name", resourceCulture);
        }
    }

    public static string gui_networktest_tab {
        get {
            return ResourceManager.GetString("gui_networktest_tab", resourceCulture);
        }
    }

    public static string gui_number {
        get {
            return ResourceManager.GetString("gui_number", resourceCulture);
        }
    }

    public static string gui_other {
        get {
            return ResourceManager.GetString("gui_other", resourceCulture);
        }
    }

    public static string gui_preferences_caption {
        get {
            return ResourceManager.GetString("gui_preferences_caption", resourceCulture);
        }
    }

    public static string gui_qualityOfService_caption {
        get {
            return ResourceManager.GetString("gui_qualityOfService_caption", resourceCulture);
        }
    }

    public static string gui_setAsPresenceAccount {
        get {
            return ResourceManager.GetString("gui_setAsPresenceAccount", resourceCulture);
        }
    }

    public static string gui_speakerphone_tt {
        get {
            return ResourceManager.GetString("gui_speakerphone_tt", resourceCulture);
        }
    }

    public static string gui_tab_account {
        get {
            return ResourceManager.GetString("gui_tab_account", resourceCulture);
        }
    }

    public static string gui_tab_adsi {
        get {
            return ResourceManager.GetString("gui_tab_adsi", resourceCulture);
        }
    }

    public static string gui_tab_advanced {
        get {
            return ResourceManager.GetString("gui_tab_advanced", resourceCulture);
        }
    }

    public static string gui_tab_attribute_mapping {
        get {
            return ResourceManager.GetString("gui_tab_attribute_mapping", resourceCulture);
        }
    }

    public static string gui_tab_configuration {
        get {
            return ResourceManager.GetString("gui_tab_configuration", resourceCulture);
        }
    }

    public static string gui_tab_contacts {
        get {
            return ResourceManager.GetString("gui_tab_contacts", resourceCulture);
        }
    }

    public static string gui_tab_contacts_tt {
        get {
            return ResourceManager.GetString("gui_tab_contacts_tt", resourceCulture);
        }
    }

    public static string gui_tab_dialpad {
        get {
            return ResourceManager.GetString("gui_tab_dialpad", resourceCulture);
        }
    }

    public static string gui_tab_history {
        get {
            return ResourceManager.GetString("gui_tab_history", resourceCulture);
        }
    }

    public static string gui_tab_history_tt {
        get {
            return ResourceManager.GetString("gui_tab_history_tt", resourceCulture);
        }
    }

    public static string gui_tab_LDAP {
        get {
            return ResourceManager.GetString("gui_tab_LDAP", resourceCulture);
        }
    }

    public static string gui_tab_lvtc_number {
        get {
            return ResourceManager.GetString("gui_tab_lvtc_number", resourceCulture);
        }
    }

    public static string gui_tab_quick_search {
        get {
            return ResourceManager.GetString("gui_tab_quick_search", resourceCulture);
        }
    }

    public static string gui_tab_quickdial {
        get {
            return ResourceManager.GetString("gui_tab_quickdial", resourceCulture);
        }
    }

    public static string gui_tab_resourceStorage {
        get {
            return ResourceManager.GetString("gui_tab_resourceStorage", resourceCulture);
        }
    }

    public static string gui_tab_search {
        get {
            return ResourceManager.GetString("gui_tab_search", resourceCulture);
        }
    }

    public static string gui_tab_security {
        get {
            return ResourceManager.GetString("gui_tab_security", resourceCulture);
        }
    }

    public static string gui_tab_topology {
        get {
            return ResourceManager.GetString("gui_tab_topology", resourceCulture);
        }
    }

    public static string gui_tab_transport {
        get {
            return ResourceManager.GetString("gui_tab_transport", resourceCulture);
        }
    }

    public static string gui_tab_voicemail {
        get {
            return ResourceManager.GetString("gui_tab_voicemail", resourceCulture);
        }
    }

    public static string gui_tab_XMPPaccount {
        get {
            return ResourceManager.GetString("gui_tab_XMPPaccount", resourceCulture);
        }
    }

    public static string gui_title_SIP_ACCOUNT {
        get {
            return ResourceManager.GetString("gui_title_SIP_ACCOUNT", resourceCulture);
        }
    }

    public static string gui_unmuteicon_tt {
        get {
            return ResourceManager.GetString("gui_unmuteicon_tt", resourceCulture);
        }
    }

    public static string gui_usbbuttonsetup_caption {
        get {
            return ResourceManager.GetString("gui_usbbuttonsetup_caption", resourceCulture);
        }
    }

    public static string gui_video_tt {
        get {
            return ResourceManager.GetString("gui_video_tt", resourceCulture);
        }
    }

    public static string gui_volume_tt {
        get {
            return ResourceManager.GetString("gui_volume_tt", resourceCulture);
        }
    }

    public static string history_list_history {
        get {
            return ResourceManager.GetString("history_list_history", resourceCulture);
        }
    }

    public static string history_list_colDate {
        get {
            return ResourceManager.GetString("history_list_colDate", resourceCulture);
        }
    }

    public static string history_list_caption {
        get {
            return ResourceManager.GetString("history_list_caption", resourceCulture);
        }
    }

    public static string history_list_colCall {
        get {
            return ResourceManager.GetString("history_list_colCall", resourceCulture);
        }
    }

    public static string history_list_colStatus {
        get {
            return ResourceManager.GetString("history_list_colStatus", resourceCulture);
        }
    }

    public static string history_missedicon_tt {
        get {
            return ResourceManager.GetString("history_missedicon_tt", resourceCulture);
        }
    }

    public static string history_status_all {
        get {
            return ResourceManager.GetString("history_status_all", resourceCulture);
        }
    }

    public static string history_status_dialed {
        get {
            return ResourceManager.GetString("history_status_dialed", resourceCulture);
        }
    }

    public static string history_status_forwarded {
        get {
            return ResourceManager.GetString("history_status_forwarded", resourceCulture);
        }
    }

    public static string history_status_missed {
        get {
            return ResourceManager.GetString("history_status_missed", resourceCulture);
        }
    }

    public static string history_status_received {
        get {
            return ResourceManager.GetString("history_status_received", resourceCulture);
        }
    }

    public static string history_status_rejected {
        get {
            return ResourceManager.GetString("history_status_rejected", resourceCulture);
        }
    }

    public static string history_today {
        get {
            return ResourceManager.GetString("history_today", resourceCulture);
        }
    }

    public static string historyflyout_account {
        get {
            return ResourceManager.GetString("historyflyout_account", resourceCulture);
        }
    }

    public static string historyflyout_callType_cancelledOutgoing {
        get {
            return ResourceManager.GetString("historyflyout_callType_cancelledOutgoing", resourceCulture);
        }
    }

    public static string historyflyout_callType_forwarded {
        get {
            return ResourceManager.GetString("historyflyout_callType_forwarded", resourceCulture);
        }
    }

    public static string historyflyout_callType_incoming {
        get {
            return ResourceManager.GetString("historyflyout_callType_incoming", resourceCulture);
        }
    }

    public static string historyflyout_callType_missed {
        get {
            return ResourceManager.GetString("historyflyout_callType_missed", resourceCulture);
        }
    }

    public static string historyflyout_callType_outgoing {
        get {
            return ResourceManager.GetString("historyflyout_callType_outgoing", resourceCulture);
        }
    }

    public static string historyflyout_callType_rejected {
        get {
            return ResourceManager.GetString("historyflyout_callType_rejected", resourceCulture);
        }
    }

    public static string historyflyout_date {
        get {
            return ResourceManager.GetString("historyflyout_date", resourceCulture);
        }
    }

    public static string historyflyout_duration {
        get {
            return ResourceManager.GetString("historyflyout_duration", resourceCulture);
        }
    }

    public static string historyflyout_number {
        get {
            return ResourceManager.GetString("historyflyout_number", resourceCulture);
        }
    }

    public static string historyflyout_status {
        get {
            return ResourceManager.GetString("historyflyout_status", resourceCulture);
        }
    }

    public static string historyflyout_type {
        get {
            return ResourceManager.GetString("historyflyout_type", resourceCulture);
        }
    }

    public static string hold_config_useOldStyleHold {
        get {
            return ResourceManager.GetString("hold_config_useOldStyleHold", resourceCulture);
        }
    }

    public static string hotkeyconfig_action {
        get {
            return ResourceManager.GetString("hotkeyconfig_action", resourceCulture);
        }
    }

    public static string hotkeyconfig_alertDuplicate {
        get {
            return ResourceManager.GetString("hotkeyconfig_alertDuplicate", resourceCulture);
        }
    }

    public static string hotkeyconfig_answerCall {
        get {
            return ResourceManager.GetString("hotkeyconfig_answerCall", resourceCulture);
        }
    }

    public static string hotkeyconfig_caption {
        get {
            return ResourceManager.GetString("hotkeyconfig_caption", resourceCulture);
        }
    }

    public static string hotkeyconfig_enable {
        get {
            return ResourceManager.GetString("hotkeyconfig_enable", resourceCulture);
        }
    }

    public static string hotkeyconfig_focusPhone {
        get {
            return ResourceManager.GetString("hotkeyconfig_focusPhone", resourceCulture);
        }
    }

    public static string hotkeyconfig_hangupCall {
        get {
            return ResourceManager.GetString("hotkeyconfig_hangupCall", resourceCulture);
        }
    }

    public static string hotkeyconfig_hotkey {
        get {
            return ResourceManager.GetString("hotkeyconfig_hotkey", resourceCulture);
        }
    }

    public static string hotkeyconfig_info {
        get {
            return ResourceManager.GetString("hotkeyconfig_info", resourceCulture);
        }
    }

    public static string hotkeyconfig_mute {
        get {
            return ResourceManager.GetString("hotkeyconfig_mute", resourceCulture);
        }
    }

    public static string hyperlink_phoning_from_hyperlink {
        get {
            return ResourceManager.GetString("hyperlink_phoning_from_hyperlink", resourceCulture);
        }
    }

    public static string im_alert_caption {
        get {
            return ResourceManager.GetString("im_alert_caption", resourceCulture);
        }
    }

    public static string im_alert_says {
        get {
            return ResourceManager.GetString("im_alert_says", resourceCulture);
        }
    }

    public static string im_bold_tt {
        get {
            return ResourceManager.GetString("im_bold_tt", resourceCulture);
        }
    }

    public static string im_caption {
        get {
            return ResourceManager.GetString("im_caption", resourceCulture);
        }
    }

    public static string im_closeWithUnreadMsgs {
        get {
            return ResourceManager.GetString("im_closeWithUnreadMsgs", resourceCulture);
        }
    }

    public static string im_config_preferences_caption {
        get {
            return ResourceManager.GetString("im_config_preferences_caption", resourceCulture);
        }
    }

    public static string im_contactflyout_instantMessage {
        get {
            return ResourceManager.GetString("im_contactflyout_instantMessage", resourceCulture);
        }
    }

    public static string im_editProfile {
        get {
            return ResourceManager.GetString("im_editProfile", resourceCulture);
        }
    }

    public static string im_emoticon_tt {
        get {
            return ResourceManager.GetString("im_emoticon_tt", resourceCulture);
        }
    }

    public static string im_errorBuddyOffline {
        get {
            return ResourceManager.GetString("im_errorBuddyOffline", resourceCulture);
        }
    }

    public static string im_errorBuddyOnline {
        get {
            return ResourceManager.GetString("im_errorBuddyOnline", resourceCulture);
        }
    }

    public static string im_errorRemoteDnd {
        get {
            return ResourceManager.GetString("im_errorRemoteDnd", resourceCulture);
        }
    }

    public static string im_font_tt {
        get {
            return ResourceManager.GetString("im_font_tt", resourceCulture);
        }
    }

    public static string im_fontsize_tt {
        get {
            return ResourceManager.GetString("im_fontsize_tt", resourceCulture);
        }
    }

    public static string im_hideRecentMessages {
        get {
            return ResourceManager.GetString("im_hideRecentMessages", resourceCulture);
        }
    }

    public static string im_isTypingPostfix {
        get {
            return ResourceManager.GetString("im_isTypingPostfix", resourceCulture);
        }
    }

    public static string im_italic_tt {
        get {
            return ResourceManager.GetString("im_italic_tt", resourceCulture);
        }
    }

    public static string im_me {
        get {
            return ResourceManager.GetString("im_me", resourceCulture);
        }
    }

    public static string im_messageTooLongNotice {
        get {
            return ResourceManager.GetString("im_messageTooLongNotice", resourceCulture);
        }
    }

    public static string im_moreoptions_tt {
        get {
            return ResourceManager.GetString("im_moreoptions_tt", resourceCulture);
        }
    }

    public static string im_moreoptionsConferenceParticipant_tt {
        get {
            return ResourceManager.GetString("im_moreoptionsConferenceParticipant_tt", resourceCulture);
        }
    }

    public static string im_multiPostfixSeparateParties {
        get {
            return ResourceManager.GetString("im_multiPostfixSeparateParties", resourceCulture);
        }
    }

    public static string im_offlineMessageReceived {
        get {
            return ResourceManager.GetString("im_offlineMessageReceived", resourceCulture);
        }
    }

    public static string im_offlineMessageReceivedAt {
        get {
            return ResourceManager.GetString("im_offlineMessageReceivedAt", resourceCulture);
        }
    }

    public static string im_postfixInstantMessage {
        get {
            return ResourceManager.GetString("im_postfixInstantMessage", resourceCulture);
        }
    }

    public static string im_preferences_createNewLine {
        get {
            return ResourceManager.GetString("im_preferences_createNewLine", resourceCulture);
        }
    }

    public static string im_preferences_enterInIm {
        get {
            return ResourceManager.GetString("im_preferences_enterInIm", resourceCulture);
        }
    }

    public static string im_preferences_sendMsg {
        get {
            return ResourceManager.GetString("im_preferences_sendMsg", resourceCulture);
        }
    }

    public static string im_remoteNotSupportHtml {
        get {
            return ResourceManager.GetString("im_remoteNotSupportHtml", resourceCulture);
        }
    }

    public static string im_remotePartyNameFormat {
        get {
            return ResourceManager.GetString("im_remotePartyNameFormat", resourceCulture);
        }
    }

    public static string im_sendInstantMessage {
        get {
            return ResourceManager.GetString("im_sendInstantMessage", resourceCulture);
        }
    }

    public static string im_sendInstantMessages {
        get {
            return ResourceManager.GetString("im_sendInstantMessages", resourceCulture);
        }
    }

    public static string im_showRecentMessages {
        get {
            return ResourceManager.GetString("im_showRecentMessages", resourceCulture);
        }
    }

    public static string im_sipError400 {
        get {
            return ResourceManager.GetString("im_sipError400", resourceCulture);
        }
    }

    public static string im_sipError401 {
        get {
            return ResourceManager.GetString("im_sipError401", resourceCulture);
        }
    }

    public static string im_sipError403 {
        get {
            return ResourceManager.GetString("im_sipError403", resourceCulture);
        }
    }

    public static string im_sipError404 {
        get {
            return ResourceManager.GetString("im_sipError404", resourceCulture);
        }
    }

    public static string im_sipError405 {
        get {
            return ResourceManager.GetString("im_sipError405", resourceCulture);
        }
    }

    public static string im_sipError406 {
        get {
            return ResourceManager.GetString("im_sipError406", resourceCulture);
        }
    }

    public static string im_sipError407 {
        get {
            return ResourceManager.GetString("im_sipError407", resourceCulture);
        }
    }

    public static string im_sipError408 {
        get {
            return ResourceManager.GetString("im_sipError408", resourceCulture);
        }
    }

    public static string im_sipError410 {
        get {
            return ResourceManager.GetString("im_sipError410", resourceCulture);
        }
    }

    public static string im_sipError413 {
        get {
            return ResourceManager.GetString("im_sipError413", resourceCulture);
        }
    }

    public static string im_sipError414 {
        get {
            return ResourceManager.GetString("im_sipError414", resourceCulture);
        }
    }

    public static string im_sipError415 {
        get {
            return ResourceManager.GetString("im_sipError415", resourceCulture);
        }
    }

    public static string im_sipError416 {
        get {
            return ResourceManager.GetString("im_sipError416", resourceCulture);
        }
    }

    public static string im_sipError420 {
        get {
            return ResourceManager.GetString("im_sipError420", resourceCulture);
        }
    }

    public static string im_sipError421 {
        get {
            return ResourceManager.GetString("im_sipError421", resourceCulture);
        }
    }

    public static string im_sipError423 {
        get {
            return ResourceManager.GetString("im_sipError423", resourceCulture);
        }
    }

    public static string im_sipError480 {
        get {
            return ResourceManager.GetString("im_sipError480", resourceCulture);
        }
    }

    public static string im_sipError481 {
        get {
            return ResourceManager.GetString("im_sipError481", resourceCulture);
        }
    }

    public static string im_sipError482 {
        get {
            return ResourceManager.GetString("im_sipError482", resourceCulture);
        }
    }

    public static string im_sipError483 {
        get {
            return ResourceManager.GetString("im_sipError483", resourceCulture);
        }
    }

    public static string im_sipError484 {
        get {
            return ResourceManager.GetString("im_sipError484", resourceCulture);
        }
    }

    public static string im_sipError485 {
        get {
            return ResourceManager.GetString("im_sipError485", resourceCulture);
        }
    }

    public static string im_sipError486 {
        get {
            return ResourceManager.GetString("im_sipError486", resourceCulture);
        }
    }

    public static string im_sipError487 {
        get {
            return ResourceManager.GetString("im_sipError487", resourceCulture);
        }
    }

    public static string im_sipError488 {
        get {
            return ResourceManager.GetString("im_sipError488", resourceCulture);
        }
    }

    public static string im_sipError491 {
        get {
            return ResourceManager.GetString("im_sipError491", resourceCulture);
        }
    }

    public static string im_sipError493 {
        get {
            return ResourceManager.GetString("im_sipError493", resourceCulture);
        }
    }

    public static string im_sipError500 {
        get {
            return ResourceManager.GetString("im_sipError500", resourceCulture);
        }
    }

    public static string im_sipError501 {
        get {
            return ResourceManager.GetString("im_sipError501", resourceCulture);
        }
    }

    public static string im_sipError502 {
        get {
            return ResourceManager.GetString("im_sipError502", resourceCulture);
        }
    }

    public static string im_sipError503 {
        get {
            return ResourceManager.GetString("im_sipError503", resourceCulture);
        }
    }

    public static string im_sipError504 {
        get {
            return ResourceManager.GetString("im_sipError504", resourceCulture);
        }
    }

    public static string im_sipError505 {
        get {
            return ResourceManager.GetString("im_sipError505", resourceCulture);
        }
    }

    public static string im_sipError513 {
        get {
            return ResourceManager.GetString("im_sipError513", resourceCulture);
        }
    }

    public static string im_sipError600 {
        get {
            return ResourceManager.GetString("im_sipError600", resourceCulture);
        }
    }

    public static string im_sipError603 {
        get {
            return ResourceManager.GetString("im_sipError603", resourceCulture);
        }
    }

    public static string im_sipErrorDefault {
        get {
            return ResourceManager.GetString("im_sipErrorDefault", resourceCulture);
        }
    }

    public static string im_textcolor_tt {
        get {
            return ResourceManager.GetString("im_textcolor_tt", resourceCulture);
        }
    }

    public static string im_timeInstantMessage {
        get {
            return ResourceManager.GetString("im_timeInstantMessage", resourceCulture);
        }
    }

    public static string im_timeLastMessageReceivedPrefix {
        get {
            return ResourceManager.GetString("im_timeLastMessageReceivedPrefix", resourceCulture);
        }
    }

    public static string im_underline_tt {
        get {
            return ResourceManager.GetString("im_underline_tt", resourceCulture);
        }
    }

    public static string imarchive_caption {
        get {
            return ResourceManager.GetString("imarchive_caption", resourceCulture);
        }
    }

    public static string imarchive_contactaddress_column {
        get {
            return ResourceManager.GetString("imarchive_contactaddress_column", resourceCulture);
        }
    }

    public static string imarchive_conversationsWith {
        get {
            return ResourceManager.GetString("imarchive_conversationsWith", resourceCulture);
        }
    }

    public static string imarchive_datetime_column {
        get {
            return ResourceManager.GetString("imarchive_datetime_column", resourceCulture);
        }
    }

    public static string imarchive_delete_msg {
        get {
            return ResourceManager.GetString("imarchive_delete_msg", resourceCulture);
        }
    }

    public static string imarchive_deletebtn_tt {
        get {
            return ResourceManager.GetString("imarchive_deletebtn_tt", resourceCulture);
        }
    }

    public static string imarchive_deleteContactConfirm {
        get {
            return ResourceManager.GetString("imarchive_deleteContactConfirm", resourceCulture);
        }
    }

    public static string imarchive_errorCannotCreateBrowser {
        get {
            return ResourceManager.GetString("imarchive_errorCannotCreateBrowser", resourceCulture);
        }
    }

    public static string imarchive_headingContactAddress {
        get {
            return ResourceManager.GetString("imarchive_headingContactAddress", resourceCulture);
        }
    }

    public static string imarchive_headingDateTime {
        get {
            return ResourceManager.GetString("imarchive_headingDateTime", resourceCulture);
        }
    }

    public static string imarchive_headingMyAccount {
        get {
            return ResourceManager.GetString("imarchive_headingMyAccount", resourceCulture);
        }
    }

    public static string imarchive_myaccount_column {
        get {
            return ResourceManager.GetString("imarchive_myaccount_column", resourceCulture);
        }
    }

    public static string imarchive_sendConversationToFilePickTitle {
        get {
            return ResourceManager.GetString("imarchive_sendConversationToFilePickTitle", resourceCulture);
        }
    }

    public static string imarchive_title {
        get {
            return ResourceManager.GetString("imarchive_title", resourceCulture);
        }
    }

    public static string import_contacts_importing_caption {
        get {
            return ResourceManager.GetString("import_contacts_importing_caption", resourceCulture);
        }
    }

    public static string import_contacts_importing_label {
        get {
            return ResourceManager.GetString("import_contacts_importing_label", resourceCulture);
        }
    }

    public static string import_contacts_select_csv {
        get {
            return ResourceManager.GetString("import_contacts_select_csv", resourceCulture);
        }
    }

    public static string import_contacts_options_append {
        get {
            return ResourceManager.GetString("import_contacts_options_append", resourceCulture);
        }
    }

    public static string import_contacts_options_caption {
        get {
            return ResourceManager.GetString("import_contacts_options_caption", resourceCulture);
        }
    }

    public static string import_contacts_options_contact_header {
        get {
            return ResourceManager.GetString("import_contacts_options_contact_header", resourceCulture);
        }
    }

    public static string import_contacts_options_erase_old {
        get {
            return ResourceManager.GetString("import_contacts_options_erase_old", resourceCulture);
        }
    }

    public static string import_contacts_options_presence_all {
        get {
            return ResourceManager.GetString("import_contacts_options_presence_all", resourceCulture);
        }
    }

    public static string import_contacts_options_presence_auto {
        get {
            return ResourceManager.GetString("import_contacts_options_presence_auto", resourceCulture);
        }
    }

    public static string import_contacts_options_presence_header {
        get {
            return ResourceManager.GetString("import_contacts_options_presence_header", resourceCulture);
        }
    }

    public static string import_contacts_options_presence_label {
        get {
            return ResourceManager.GetString("import_contacts_options_presence_label", resourceCulture);
        }
    }

    public static string import_contacts_options_presence_none {
        get {
            return ResourceManager.GetString("import_contacts_options_presence_none", resourceCulture);
        }
    }
    }
}
