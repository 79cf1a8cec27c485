/*
 * Exposes a batch of localized user-interface texts as read-only static string properties on
 * Kudu.Strings.Strings, one property per resource key. Each getter passes its key and the shared
 * resourceCulture value to the static ResourceManager and returns whatever that lookup yields. No
 * getter keeps a backing field or cache, so every read performs a new lookup. The results follow
 * whatever resourceCulture holds at the moment of the read, and nothing needs to be called in any
 * order first beyond those two shared members being usable.
 */
namespace Kudu.Strings {
    public partial class Strings {
        
        /// <summary>
        /// Every getter here follows one pattern: the string literal passed to GetString is
        /// identical, character for character and including case, to the property name. A
        /// maintainer adding or renaming an entry has to keep the literal matching the resource
        /// entry's name. The literal is an ordinary string, so a misspelled key still compiles and
        /// only shows up when the lookup runs.
        /// </summary>
        public static string menucontext_invite_sendmeetingrequest {
            get {
                // The culture argument is read at call time rather than captured when the property
                // is declared. If resourceCulture changes between two reads of the same property,
                // the two reads can return different texts.
                return ResourceManager.GetString("menucontext_invite_sendmeetingrequest", resourceCulture);
            }
        }
        
        public static string menucontext_l2d_letters2number {
            get {
                return ResourceManager.GetString("menucontext_l2d_letters2number", resourceCulture);
            }
        }
        
        public static string menucontext_login_login {
            get {
                return ResourceManager.GetString("menucontext_login_login", resourceCulture);
            }
        }
        
        public static string menucontext_phonecall_call {
            get {
                return ResourceManager.GetString("menucontext_phonecall_call", resourceCulture);
            }
        }
        
        public static string menucontext_presence_custommessage {
            get {
                return ResourceManager.GetString("menucontext_presence_custommessage", resourceCulture);
            }
        }
        
        public static string menucontext_presence_myavailability {
            get {
                return ResourceManager.GetString("menucontext_presence_myavailability", resourceCulture);
            }
        }
        
        public static string menucontext_presence_showoffline {
            get {
                return ResourceManager.GetString("menucontext_presence_showoffline", resourceCulture);
            }
        }
        
        public static string menucontext_privacy_blockcontact {
            get {
                return ResourceManager.GetString("menucontext_privacy_blockcontact", resourceCulture);
            }
        }
        
        public static string menucontext_privacy_blocknumber {
            get {
                return ResourceManager.GetString("menucontext_privacy_blocknumber", resourceCulture);
            }
        }
        
        public static string menucontext_privacy_unblockcontact {
            get {
                return ResourceManager.GetString("menucontext_privacy_unblockcontact", resourceCulture);
            }
        }
        
        public static string menucontext_privacy_unblocknumber {
            get {
                return ResourceManager.GetString("menucontext_privacy_unblocknumber", resourceCulture);
            }
        }
        
        /// <summary>
        /// This getter and the next share the key prefix "menucontext_ringtones_assignringtone" but
        /// are separate entries. Each looks up only its own full key, so changing one text leaves
        /// the other untouched.
        /// </summary>
        public static string menucontext_ringtones_assignringtone {
            get {
                return ResourceManager.GetString("menucontext_ringtones_assignringtone", resourceCulture);
            }
        }
        
        public static string menucontext_ringtones_assignringtoneusepreferredsound {
            get {
                return ResourceManager.GetString("menucontext_ringtones_assignringtoneusepreferredsound", resourceCulture);
            }
        }
        
        public static string menucontext_sms_sendtext {
            get {
                return ResourceManager.GetString("menucontext_sms_sendtext", resourceCulture);
            }
        }
        
        public static string menucontext_video_answervideo {
            get {
                return ResourceManager.GetString("menucontext_video_answervideo", resourceCulture);
            }
        }
        
        public static string menucontext_video_callvideo {
            get {
                return ResourceManager.GetString("menucontext_video_callvideo", resourceCulture);
            }
        }
        
        public static string menucontext_video_startgroupvideo {
            get {
                return ResourceManager.GetString("menucontext_video_startgroupvideo", resourceCulture);
            }
        }
        
        public static string menucontext_video_startvideo {
            get {
                return ResourceManager.GetString("menucontext_video_startvideo", resourceCulture);
            }
        }
        
        public static string menucontext_video_videosettings {
            get {
                return ResourceManager.GetString("menucontext_video_videosettings", resourceCulture);
            }
        }
        
        public static string menucontext_workgroup_workgroup {
            get {
                return ResourceManager.GetString("menucontext_workgroup_workgroup", resourceCulture);
            }
        }
        
        public static string menufile_app_accountsettings {
            get {
                return ResourceManager.GetString("menufile_app_accountsettings", resourceCulture);
            }
        }
        
        public static string menufile_app_exit {
            get {
                return ResourceManager.GetString("menufile_app_exit", resourceCulture);
            }
        }
        
        public static string menufile_app_options {
            get {
                return ResourceManager.GetString("menufile_app_options", resourceCulture);
            }
        }
        
        /// <summary>
        /// Lookup here works like every other getter: the key literal equals the property name
        /// exactly. Nothing in the getter checks or filters the result before returning it.
        /// </summary>
        public static string menufile_app_polycomtest {
            get {
                return ResourceManager.GetString("menufile_app_polycomtest", resourceCulture);
            }
        }
        
        public static string menufile_login_signout {
            get {
                return ResourceManager.GetString("menufile_login_signout", resourceCulture);
            }
        }
        
        public static string menuhelp_app_about {
            get {
                return ResourceManager.GetString("menuhelp_app_about", resourceCulture);
            }
        }
        
        public static string menuhelp_app_help {
            get {
                return ResourceManager.GetString("menuhelp_app_help", resourceCulture);
            }
        }
        
        public static string menuhelp_app_license {
            get {
                return ResourceManager.GetString("menuhelp_app_license", resourceCulture);
            }
        }
        
        public static string menuhelp_license_enterlicense {
            get {
                return ResourceManager.GetString("menuhelp_license_enterlicense", resourceCulture);
            }
        }
        
        public static string menuhelp_trouble {
            get {
                return ResourceManager.GetString("menuhelp_trouble", resourceCulture);
            }
        }
        
        public static string menuhelp_upgrade_checkupdate {
            get {
                return ResourceManager.GetString("menuhelp_upgrade_checkupdate", resourceCulture);
            }
        }
        
        public static string menumain_actions {
            get {
                return ResourceManager.GetString("menumain_actions", resourceCulture);
            }
        }
        
        public static string menumain_contacts {
            get {
                return ResourceManager.GetString("menumain_contacts", resourceCulture);
            }
        }
        
        public static string menumain_file {
            get {
                return ResourceManager.GetString("menumain_file", resourceCulture);
            }
        }
        
        public static string menumain_help {
            get {
                return ResourceManager.GetString("menumain_help", resourceCulture);
            }
        }
        
        public static string menumain_view {
            get {
                return ResourceManager.GetString("menumain_view", resourceCulture);
            }
        }
        
        /// <summary>
        /// The key for this property has no suffix after "menuview", while many neighbouring keys
        /// extend it, such as "menuview_advertisement". The lookup uses the whole literal, so this
        /// is a distinct entry and not a prefix match on the others.
        /// </summary>
        public static string menuview {
            get {
                return ResourceManager.GetString("menuview", resourceCulture);
            }
        }
        
        public static string menuview_advertisement {
            get {
                return ResourceManager.GetString("menuview_advertisement", resourceCulture);
            }
        }
        
        /// <summary>
        /// Each getter in this run has its own literal key and only passes it through to the
        /// lookup. Choosing among these texts is left to the callers.
        /// </summary>
        public static string menuview_augerman {
            get {
                return ResourceManager.GetString("menuview_augerman", resourceCulture);
            }
        }
        
        public static string menuview_brportuguese {
            get {
                return ResourceManager.GetString("menuview_brportuguese", resourceCulture);
            }
        }
        
        public static string menuview_bulgarian {
            get {
                return ResourceManager.GetString("menuview_bulgarian", resourceCulture);
            }
        }
        
        public static string menuview_croatian {
            get {
                return ResourceManager.GetString("menuview_croatian", resourceCulture);
            }
        }
        
        public static string menuview_deskbar {
            get {
                return ResourceManager.GetString("menuview_deskbar", resourceCulture);
            }
        }
        
        public static string menuview_dutch {
            get {
                return ResourceManager.GetString("menuview_dutch", resourceCulture);
            }
        }
        
        public static string menuview_french {
            get {
                return ResourceManager.GetString("menuview_french", resourceCulture);
            }
        }
        
        public static string menuview_german {
            get {
                return ResourceManager.GetString("menuview_german", resourceCulture);
            }
        }
        
        public static string menuview_im_archive {
            get {
                return ResourceManager.GetString("menuview_im_archive", resourceCulture);
            }
        }
        
        public static string menuview_italian {
            get {
                return ResourceManager.GetString("menuview_italian", resourceCulture);
            }
        }
        
        public static string menuview_language {
            get {
                return ResourceManager.GetString("menuview_language", resourceCulture);
            }
        }
        
        public static string menuview_large {
            get {
                return ResourceManager.GetString("menuview_large", resourceCulture);
            }
        }
        
        public static string menuview_largest {
            get {
                return ResourceManager.GetString("menuview_largest", resourceCulture);
            }
        }
        
        public static string menuview_normal {
            get {
                return ResourceManager.GetString("menuview_normal", resourceCulture);
            }
        }
        
        /// <summary>
        /// Keys mix letter case inside a name, as with "menuview_showContacts". The literal copies
        /// the property name's casing exactly, so an edit to one must be mirrored in the other.
        /// </summary>
        public static string menuview_showContacts {
            get {
                return ResourceManager.GetString("menuview_showContacts", resourceCulture);
            }
        }
        
        public static string menuview_slovenian {
            get {
                return ResourceManager.GetString("menuview_slovenian", resourceCulture);
            }
        }
        
        public static string menuview_small {
            get {
                return ResourceManager.GetString("menuview_small", resourceCulture);
            }
        }
        
        public static string menuview_spanish {
            get {
                return ResourceManager.GetString("menuview_spanish", resourceCulture);
            }
        }
        
        public static string menuview_ukenglish {
            get {
                return ResourceManager.GetString("menuview_ukenglish", resourceCulture);
            }
        }
        
        public static string menuview_usenglish {
            get {
                return ResourceManager.GetString("menuview_usenglish", resourceCulture);
            }
        }
        
        public static string menuview_workgroup {
            get {
                return ResourceManager.GetString("menuview_workgroup", resourceCulture);
            }
        }
        
        public static string menuview_zoom {
            get {
                return ResourceManager.GetString("menuview_zoom", resourceCulture);
            }
        }
        
        public static string miscellaneous_test_devices {
            get {
                return ResourceManager.GetString("miscellaneous_test_devices", resourceCulture);
            }
        }
        
        public static string mwi_config_checkForVm {
            get {
                return ResourceManager.GetString("mwi_config_checkForVm", resourceCulture);
            }
        }
        
        /// <summary>
        /// Entries are ordered alphabetically with case ignored. For example, MWI_icon_tt sorts
        /// between mwi_config_checkForVm and mwi_newVMCountPostfixNew because "mwi_c" &lt; "mwi_i"
        /// &lt; "mwi_n". An entry inserted out of that order still works, because each getter
        /// stands alone, but it becomes harder to find.
        /// </summary>
        public static string MWI_icon_tt {
            get {
                return ResourceManager.GetString("MWI_icon_tt", resourceCulture);
            }
        }
        
        /// <summary>
        /// This getter and the next are separate keys, each returned exactly as the lookup yields
        /// it. Any joining with a number or other text happens in the callers, not here.
        /// </summary>
        public static string mwi_newVMCountPostfixNew {
            get {
                return ResourceManager.GetString("mwi_newVMCountPostfixNew", resourceCulture);
            }
        }
        
        public static string mwi_oldVMCountPostfixOld {
            get {
                return ResourceManager.GetString("mwi_oldVMCountPostfixOld", resourceCulture);
            }
        }
        
        public static string outlook_error_notInstalledOrDefaultMailClient {
            get {
                return ResourceManager.GetString("outlook_error_notInstalledOrDefaultMailClient", resourceCulture);
            }
        }
        
        public static string outlook_error_unableToOpenContactEditor {
            get {
                return ResourceManager.GetString("outlook_error_unableToOpenContactEditor", resourceCulture);
            }
        }
        
        public static string outlook_select_caption {
            get {
                return ResourceManager.GetString("outlook_select_caption", resourceCulture);
            }
        }
        
        public static string outlook_select_fieldtouseSoftphoneAddress {
            get {
                return ResourceManager.GetString("outlook_select_fieldtouseSoftphoneAddress", resourceCulture);
            }
        }
        
        public static string phone_preferences_instantMessagingCaption {
            get {
                return ResourceManager.GetString("phone_preferences_instantMessagingCaption", resourceCulture);
            }
        }
        
        public static string phone_preferences_makedefaultphone {
            get {
                return ResourceManager.GetString("phone_preferences_makedefaultphone", resourceCulture);
            }
        }
        
        public static string phone_preferences_wearedefaultphone {
            get {
                return ResourceManager.GetString("phone_preferences_wearedefaultphone", resourceCulture);
            }
        }
        
        public static string phonecall_alert_account {
            get {
                return ResourceManager.GetString("phonecall_alert_account", resourceCulture);
            }
        }
        
        public static string phonecall_alert_incomingCall {
            get {
                return ResourceManager.GetString("phonecall_alert_incomingCall", resourceCulture);
            }
        }
        
        public static string phonecall_alert_incomingCallFrom {
            get {
                return ResourceManager.GetString("phonecall_alert_incomingCallFrom", resourceCulture);
            }
        }
        
        /// <summary>
        /// Getters from here on carry the "phonecall_" prefix and keep the same pattern: one key
        /// literal per property, a fresh lookup on each read, and no transformation of the returned
        /// text.
        /// </summary>
        public static string phonecall_audioNoCodec {
            get {
                return ResourceManager.GetString("phonecall_audioNoCodec", resourceCulture);
            }
        }
        
        public static string phonecall_autoAccount {
            get {
                return ResourceManager.GetString("phonecall_autoAccount", resourceCulture);
            }
        }
        
        public static string phonecall_callEnded {
            get {
                return ResourceManager.GetString("phonecall_callEnded", resourceCulture);
            }
        }
        
        /// <summary>
        /// The "_tt" suffix is part of the key literal itself, not something the getter appends.
        /// The full string "phonecall_callentryclear_tt" is what the lookup receives.
        /// </summary>
        public static string phonecall_callentryclear_tt {
            get {
                return ResourceManager.GetString("phonecall_callentryclear_tt", resourceCulture);
            }
        }
        
        public static string phonecall_callentryredial_tt {
            get {
                return ResourceManager.GetString("phonecall_callentryredial_tt", resourceCulture);
            }
        }
        
        public static string phonecall_callerHasWithheldId {
            get {
                return ResourceManager.GetString("phonecall_callerHasWithheldId", resourceCulture);
            }
        }
        
        public static string phonecall_callEstablished {
            get {
                return ResourceManager.GetString("phonecall_callEstablished", resourceCulture);
            }
        }
        
        public static string phonecall_callFromCalling {
            get {
                return ResourceManager.GetString("phonecall_callFromCalling", resourceCulture);
            }
        }
        
        public static string phonecall_calling {
            get {
                return ResourceManager.GetString("phonecall_calling", resourceCulture);
            }
        }
        
        public static string phonecall_callingWithIdWithheld {
            get {
                return ResourceManager.GetString("phonecall_callingWithIdWithheld", resourceCulture);
            }
        }
        
        public static string phonecall_cannotRecord {
            get {
                return ResourceManager.GetString("phonecall_cannotRecord", resourceCulture);
            }
        }
        
        public static string phonecall_caption {
            get {
                return ResourceManager.GetString("phonecall_caption", resourceCulture);
            }
        }
        
        public static string phonecall_confcall_callConferenceParticipant {
            get {
                return ResourceManager.GetString("phonecall_confcall_callConferenceParticipant", resourceCulture);
            }
        }
        
        public static string phonecall_confcall_inviteFailed {
            get {
                return ResourceManager.GetString("phonecall_confcall_inviteFailed", resourceCulture);
            }
        }
        
        public static string phonecall_confcall_inviting {
            get {
                return ResourceManager.GetString("phonecall_confcall_inviting", resourceCulture);
            }
        }
        
        public static string phonecall_confcall_invitingMoreParticipants {
            get {
                return ResourceManager.GetString("phonecall_confcall_invitingMoreParticipants", resourceCulture);
            }
        }
        
        public static string phonecall_confcall_participants {
            get {
                return ResourceManager.GetString("phonecall_confcall_participants", resourceCulture);
            }
        }
        
        public static string phonecall_confcall_participantsprefix {
            get {
                return ResourceManager.GetString("phonecall_confcall_participantsprefix", resourceCulture);
            }
        }
        
        public static string phonecall_confcall_videoParticipant {
            get {
                return ResourceManager.GetString("phonecall_confcall_videoParticipant", resourceCulture);
            }
        }
        
        public static string phonecall_config_generalPreferencesCaption {
            get {
                return ResourceManager.GetString("phonecall_config_generalPreferencesCaption", resourceCulture);
            }
        }
        
        public static string phonecall_detachedSysWinPostfix {
            get {
                return ResourceManager.GetString("phonecall_detachedSysWinPostfix", resourceCulture);
            }
        }
        
        public static string phonecall_enterNumber {
            get {
                return ResourceManager.GetString("phonecall_enterNumber", resourceCulture);
            }
        }
        
        public static string phonecall_enterNumber_tt {
            get {
                return ResourceManager.GetString("phonecall_enterNumber_tt", resourceCulture);
            }
        }
        
        public static string phonecall_enterNumberForward {
            get {
                return ResourceManager.GetString("phonecall_enterNumberForward", resourceCulture);
            }
        }
        
        public static string phonecall_failedToConnect {
            get {
                return ResourceManager.GetString("phonecall_failedToConnect", resourceCulture);
            }
        }
        
        public static string phonecall_incomingCall {
            get {
                return ResourceManager.GetString("phonecall_incomingCall", resourceCulture);
            }
        }
        
        public static string phonecall_localHold {
            get {
                return ResourceManager.GetString("phonecall_localHold", resourceCulture);
            }
        }
        
        public static string phonecall_noDevices {
            get {
                return ResourceManager.GetString("phonecall_noDevices", resourceCulture);
            }
        }
        
        public static string phonecall_noMatchingCodec {
            get {
                return ResourceManager.GetString("phonecall_noMatchingCodec", resourceCulture);
            }
        }
        
        public static string phonecall_outgoingCallFailed {
            get {
                return ResourceManager.GetString("phonecall_outgoingCallFailed", resourceCulture);
            }
        }
        
        public static string phonecall_preferences_callImmediately {
            get {
                return ResourceManager.GetString("phonecall_preferences_callImmediately", resourceCulture);
            }
        }
        
        public static string phonecall_preferences_recordedcallslocation {
            get {
                return ResourceManager.GetString("phonecall_preferences_recordedcallslocation", resourceCulture);
            }
        }
        
        public static string phonecall_remoteHold {
            get {
                return ResourceManager.GetString("phonecall_remoteHold", resourceCulture);
            }
        }
        
        /// <summary>
        /// This getter and the sibling keys below that end in digits are each a separate literal
        /// key. The getter does no numeric mapping: the digits are only part of the key text passed
        /// to the lookup.
        /// </summary>
        public static string phonecall_sipcode_403 {
            get {
                return ResourceManager.GetString("phonecall_sipcode_403", resourceCulture);
            }
        }
        
        public static string phonecall_sipcode_404 {
            get {
                return ResourceManager.GetString("phonecall_sipcode_404", resourceCulture);
            }
        }
        
        public static string phonecall_sipcode_408 {
            get {
                return ResourceManager.GetString("phonecall_sipcode_408", resourceCulture);
            }
        }
        
        public static string phonecall_sipcode_480 {
            get {
                return ResourceManager.GetString("phonecall_sipcode_480", resourceCulture);
            }
        }
        
        public static string phonecall_sipcode_486 {
            get {
                return ResourceManager.GetString("phonecall_sipcode_486", resourceCulture);
            }
        }
        
        public static string phonecall_sipcode_488 {
            get {
                return ResourceManager.GetString("phonecall_sipcode_488", resourceCulture);
            }
        }
        
        /// <summary>
        /// This key sits beside the digit-suffixed keys but is looked up in the same way. No getter
        /// here falls back to it; any choice between it and the numbered entries is made by the
        /// callers.
        /// </summary>
        public static string phonecall_sipcode_defaultMessage {
            get {
                return ResourceManager.GetString("phonecall_sipcode_defaultMessage", resourceCulture);
            }
        }
        
        public static string phonestatus_accountFailedToEnable {
            get {
                return ResourceManager.GetString("phonestatus_accountFailedToEnable", resourceCulture);
            }
        }
        
        public static string phonestatus_accountLinkPrefix {
            get {
                return ResourceManager.GetString("phonestatus_accountLinkPrefix", resourceCulture);
            }
        }
        
        public static string phonestatus_accountSettingsLinkText {
            get {
                return ResourceManager.GetString("phonestatus_accountSettingsLinkText", resourceCulture);
            }
        }
        
        public static string phonestatus_accountSetupPrompt {
            get {
                return ResourceManager.GetString("phonestatus_accountSetupPrompt", resourceCulture);
            }
        }
        
        /// <summary>
        /// The prefix is spelled "phoneStatus_" here but "phonestatus_" on the getters just above
        /// and below. The alphabetical order ignores that case difference, and each literal copies
        /// its own property name's casing, so the two spellings must not be unified in only one
        /// place.
        /// </summary>
        public static string phoneStatus_allAccountsDisabled {
            get {
                return ResourceManager.GetString("phoneStatus_allAccountsDisabled", resourceCulture);
            }
        }
        
        public static string phoneStatus_allEnabledAccountsFailed {
            get {
                return ResourceManager.GetString("phoneStatus_allEnabledAccountsFailed", resourceCulture);
            }
        }
        
        public static string phoneStatus_allEnabledAccountsReady {
            get {
                return ResourceManager.GetString("phoneStatus_allEnabledAccountsReady", resourceCulture);
            }
        }
        
        public static string phonestatus_closeMessage_tt {
            get {
                return ResourceManager.GetString("phonestatus_closeMessage_tt", resourceCulture);
            }
        }
        
        public static string phonestatus_connectingToRelayServer {
            get {
                return ResourceManager.GetString("phonestatus_connectingToRelayServer", resourceCulture);
            }
        }
        
        public static string phonestatus_disabled {
            get {
                return ResourceManager.GetString("phonestatus_disabled", resourceCulture);
            }
        }
        
        /// <summary>
        /// Like the other "phoneStatus_" entries, this key keeps an uppercase S that its property
        /// name shares. Editing either without the other would make the literal disagree with the
        /// resource entry the name implies.
        /// </summary>
        public static string phoneStatus_enabling {
            get {
                return ResourceManager.GetString("phoneStatus_enabling", resourceCulture);
            }
        }
        
        public static string phonestatus_failed {
            get {
                return ResourceManager.GetString("phonestatus_failed", resourceCulture);
            }
        }
        
        public static string phoneStatus_networkChanged {
            get {
                return ResourceManager.GetString("phoneStatus_networkChanged", resourceCulture);
            }
        }
        
        public static string phoneStatus_networkDown {
            get {
                return ResourceManager.GetString("phoneStatus_networkDown", resourceCulture);
            }
        }
        
        public static string phoneStatus_networkRestored {
            get {
                return ResourceManager.GetString("phoneStatus_networkRestored", resourceCulture);
            }
        }
        
        public static string phoneStatus_partialEnabledAccountsReady {
            get {
                return ResourceManager.GetString("phoneStatus_partialEnabledAccountsReady", resourceCulture);
            }
        }
        
        public static string phoneStatus_partialEnablingFailure {
            get {
                return ResourceManager.GetString("phoneStatus_partialEnablingFailure", resourceCulture);
            }
        }
        
        public static string phonestatus_performingNetworkDiscovery {
            get {
                return ResourceManager.GetString("phonestatus_performingNetworkDiscovery", resourceCulture);
            }
        }
        
        public static string phonestatus_ready {
            get {
                return ResourceManager.GetString("phonestatus_ready", resourceCulture);
            }
        }
        
        public static string phonestatus_registering {
            get {
                return ResourceManager.GetString("phonestatus_registering", resourceCulture);
            }
        }
        
        public static string phonestatus_shuttingDown {
            get {
                return ResourceManager.GetString("phonestatus_shuttingDown", resourceCulture);
            }
        }
        
        public static string phonestatus_stoppingDevice {
            get {
                return ResourceManager.GetString("phonestatus_stoppingDevice", resourceCulture);
            }
        }
        
        public static string phonestatus_unregistering {
            get {
                return ResourceManager.GetString("phonestatus_unregistering", resourceCulture);
            }
        }
        
        /// <summary>
        /// Getters from here on carry the "presence_" prefix and use the same shared
        /// ResourceManager and resourceCulture as every getter above. A change to either of those
        /// shared members affects them all at once.
        /// </summary>
        public static string presence_alert_caption {
            get {
                return ResourceManager.GetString("presence_alert_caption", resourceCulture);
            }
        }
        
        public static string presence_alert_info {
            get {
                return ResourceManager.GetString("presence_alert_info", resourceCulture);
            }
        }
        
        public static string presence_alert_isOffline {
            get {
                return ResourceManager.GetString("presence_alert_isOffline", resourceCulture);
            }
        }
        
        public static string presence_alert_isOnline {
            get {
                return ResourceManager.GetString("presence_alert_isOnline", resourceCulture);
            }
        }
        
        public static string presence_alert_offline {
            get {
                return ResourceManager.GetString("presence_alert_offline", resourceCulture);
            }
        }
        
        public static string presence_alert_online {
            get {
                return ResourceManager.GetString("presence_alert_online", resourceCulture);
            }
        }
        
        public static string presence_config_disabled {
            get {
                return ResourceManager.GetString("presence_config_disabled", resourceCulture);
            }
        }
        
        public static string presence_config_mode {
            get {
                return ResourceManager.GetString("presence_config_mode", resourceCulture);
            }
        }
        
        public static string presence_config_peerToPeer {
            get {
                return ResourceManager.GetString("presence_config_peerToPeer", resourceCulture);
            }
        }
        
        public static string presence_config_pollTime {
            get {
                return ResourceManager.GetString("presence_config_pollTime", resourceCulture);
            }
        }
        
        public static string presence_config_presence {
            get {
                return ResourceManager.GetString("presence_config_presence", resourceCulture);
            }
        }
        
        public static string presence_config_presenceAgent {
            get {
                return ResourceManager.GetString("presence_config_presenceAgent", resourceCulture);
            }
        }
        
        public static string presence_config_refreshInterval {
            get {
                return ResourceManager.GetString("presence_config_refreshInterval", resourceCulture);
            }
        }
        
        public static string presence_config_server {
            get {
                return ResourceManager.GetString("presence_config_server", resourceCulture);
            }
        }
        
        public static string presence_contact_advanced {
            get {
                return ResourceManager.GetString("presence_contact_advanced", resourceCulture);
            }
        }
        
        public static string presence_contact_buddies {
            get {
                return ResourceManager.GetString("presence_contact_buddies", resourceCulture);
            }
        }
        
        public static string presence_contact_checkNoPresenceMultiple {
            get {
                return ResourceManager.GetString("presence_contact_checkNoPresenceMultiple", resourceCulture);
            }
        }
        
        public static string presence_contact_im {
            get {
                return ResourceManager.GetString("presence_contact_im", resourceCulture);
            }
        }
        
        public static string presence_contact_intro {
            get {
                return ResourceManager.GetString("presence_contact_intro", resourceCulture);
            }
        }
        
        public static string presence_contact_pendingRequest {
            get {
                return ResourceManager.GetString("presence_contact_pendingRequest", resourceCulture);
            }
        }
        
        public static string presence_contact_request {
            get {
                return ResourceManager.GetString("presence_contact_request", resourceCulture);
            }
        }
        
        public static string presence_contact_showAvailStatus {
            get {
                return ResourceManager.GetString("presence_contact_showAvailStatus", resourceCulture);
            }
        }
        
        public static string presence_contact_unblockSharedConfirm {
            get {
                return ResourceManager.GetString("presence_contact_unblockSharedConfirm", resourceCulture);
            }
        }
        
        public static string presence_local_available {
            get {
                return ResourceManager.GetString("presence_local_available", resourceCulture);
            }
        }
        
        public static string presence_local_away {
            get {
                return ResourceManager.GetString("presence_local_away", resourceCulture);
            }
        }
        
        public static string presence_local_busy {
            get {
                return ResourceManager.GetString("presence_local_busy", resourceCulture);
            }
        }
        
        public static string presence_local_customStatusCaption {
            get {
                return ResourceManager.GetString("presence_local_customStatusCaption", resourceCulture);
            }
        }
        
        public static string presence_local_customStatusMessage {
            get {
                return ResourceManager.GetString("presence_local_customStatusMessage", resourceCulture);
            }
        }
        
        /// <summary>
        /// This key extends "presence_local_customStatusMessage", the property just above, with the
        /// suffix "New", yet it is a separate lookup. Each getter returns only the text for its own
        /// exact key.
        /// </summary>
        public static string presence_local_customStatusMessageNew {
            get {
                return ResourceManager.GetString("presence_local_customStatusMessageNew", resourceCulture);
            }
        }
        
        public static string presence_local_customStatusSelection {
            get {
                return ResourceManager.GetString("presence_local_customStatusSelection", resourceCulture);
            }
        }
        
        public static string presence_local_dndWarning {
            get {
                return ResourceManager.GetString("presence_local_dndWarning", resourceCulture);
            }
        }
        
        public static string presence_local_doNotDisturb {
            get {
                return ResourceManager.GetString("presence_local_doNotDisturb", resourceCulture);
            }
        }
        
        public static string presence_local_gonePermanently {
            get {
                return ResourceManager.GetString("presence_local_gonePermanently", resourceCulture);
            }
        }
        
        public static string presence_local_idle {
            get {
                return ResourceManager.GetString("presence_local_idle", resourceCulture);
            }
        }
        
        public static string presence_local_mobile {
            get {
                return ResourceManager.GetString("presence_local_mobile", resourceCulture);
            }
        }
        
        public static string presence_local_myStatus_tt {
            get {
                return ResourceManager.GetString("presence_local_myStatus_tt", resourceCulture);
            }
        }
        
        public static string presence_local_notAvailableForCalls {
            get {
                return ResourceManager.GetString("presence_local_notAvailableForCalls", resourceCulture);
            }
        }
        
        public static string presence_local_offline {
            get {
                return ResourceManager.GetString("presence_local_offline", resourceCulture);
            }
        }
        
        public static string presence_local_onThePhone {
            get {
                return ResourceManager.GetString("presence_local_onThePhone", resourceCulture);
            }
        }
        
        public static string presence_local_onVideoCall {
            get {
                return ResourceManager.GetString("presence_local_onVideoCall", resourceCulture);
            }
        }
        
        public static string presence_preferences_minutesUntilIdle {
            get {
                return ResourceManager.GetString("presence_preferences_minutesUntilIdle", resourceCulture);
            }
        }
        
        public static string presence_request_addAdditionalInfo {
            get {
                return ResourceManager.GetString("presence_request_addAdditionalInfo", resourceCulture);
            }
        }
        
        public static string presence_request_allowSentence {
            get {
                return ResourceManager.GetString("presence_request_allowSentence", resourceCulture);
            }
        }
        
        public static string presence_request_blockInfo {
            get {
                return ResourceManager.GetString("presence_request_blockInfo", resourceCulture);
            }
        }
        
        public static string presence_request_blockSentence {
            get {
                return ResourceManager.GetString("presence_request_blockSentence", resourceCulture);
            }
        }
        
        public static string presence_request_caption {
            get {
                return ResourceManager.GetString("presence_request_caption", resourceCulture);
            }
        }
        
        public static string presence_request_contactDetails {
            get {
                return ResourceManager.GetString("presence_request_contactDetails", resourceCulture);
            }
        }
        
        public static string presence_request_createANewContactOr {
            get {
                return ResourceManager.GetString("presence_request_createANewContactOr", resourceCulture);
            }
        }
        
        public static string presence_request_displayAs {
            get {
                return ResourceManager.GetString("presence_request_displayAs", resourceCulture);
            }
        }
        
        public static string presence_request_group {
            get {
                return ResourceManager.GetString("presence_request_group", resourceCulture);
            }
        }
        
        public static string presence_request_groupCreate {
            get {
                return ResourceManager.GetString("presence_request_groupCreate", resourceCulture);
            }
        }
        
        public static string presence_request_groupUpdate {
            get {
                return ResourceManager.GetString("presence_request_groupUpdate", resourceCulture);
            }
        }
        
        public static string presence_request_info {
            get {
                return ResourceManager.GetString("presence_request_info", resourceCulture);
            }
        }
        
        public static string presence_request_infoPostfix {
            get {
                return ResourceManager.GetString("presence_request_infoPostfix", resourceCulture);
            }
        }
        
        public static string presence_request_messageFrom {
            get {
                return ResourceManager.GetString("presence_request_messageFrom", resourceCulture);
            }
        }
        
        public static string presence_request_radioCreateANewContact {
            get {
                return ResourceManager.GetString("presence_request_radioCreateANewContact", resourceCulture);
            }
        }
        
        public static string presence_request_radioCreateContactFromDirectory {
            get {
                return ResourceManager.GetString("presence_request_radioCreateContactFromDirectory", resourceCulture);
            }
        }
        
        public static string presence_request_radioUpdateExisting {
            get {
                return ResourceManager.GetString("presence_request_radioUpdateExisting", resourceCulture);
            }
        }
        
        public static string presence_request_selectAnExisting {
            get {
                return ResourceManager.GetString("presence_request_selectAnExisting", resourceCulture);
            }
        }
        
        public static string presence_subscribe_sendIntro {
            get {
                return ResourceManager.GetString("presence_subscribe_sendIntro", resourceCulture);
            }
        }
        
        /// <summary>
        /// This key has a single-word suffix directly after "presence_", unlike the
        /// "presence_local_" entries. Because ordering ignores case and compares letter by letter,
        /// it sorts after all "presence_subscribe_" keys ("u" &gt; "s").
        /// </summary>
        public static string presence_unavailable {
            get {
                return ResourceManager.GetString("presence_unavailable", resourceCulture);
            }
        }
        
        /// <summary>
        /// Getters from here to the end carry the "privacy_config_" prefix. Each is still a
        /// standalone read-only property that performs one lookup per access with no state of its
        /// own.
        /// </summary>
        public static string privacy_config_allowedDomainCaption {
            get {
                return ResourceManager.GetString("privacy_config_allowedDomainCaption", resourceCulture);
            }
        }
        
        public static string privacy_config_allowedDomainCheckbox {
            get {
                return ResourceManager.GetString("privacy_config_allowedDomainCheckbox", resourceCulture);
            }
        }
        
        public static string privacy_config_allowedDomainGroup {
            get {
                return ResourceManager.GetString("privacy_config_allowedDomainGroup", resourceCulture);
            }
        }
        
        public static string privacy_config_allowedDomainName {
            get {
                return ResourceManager.GetString("privacy_config_allowedDomainName", resourceCulture);
            }
        }
        
        public static string privacy_config_allowedDomains {
            get {
                return ResourceManager.GetString("privacy_config_allowedDomains", resourceCulture);
            }
        }
        
        public static string privacy_config_blocked {
            get {
                return ResourceManager.GetString("privacy_config_blocked", resourceCulture);
            }
        }
        
        public static string privacy_config_blockingCaption {
            get {
                return ResourceManager.GetString("privacy_config_blockingCaption", resourceCulture);
            }
        }
        
        public static string privacy_config_caption {
            get {
                return ResourceManager.GetString("privacy_config_caption", resourceCulture);
            }
        }
        
        public static string privacy_config_corpInfo {
            get {
                return ResourceManager.GetString("privacy_config_corpInfo", resourceCulture);
            }
        }
        
        public static string privacy_config_corporate {
            get {
                return ResourceManager.GetString("privacy_config_corporate", resourceCulture);
            }
        }
        
        public static string privacy_config_domainContactsAddedTo {
            get {
                return ResourceManager.GetString("privacy_config_domainContactsAddedTo", resourceCulture);
            }
        }
        
        public static string privacy_config_domainName {
            get {
                return ResourceManager.GetString("privacy_config_domainName", resourceCulture);
            }
        }
        
        public static string privacy_config_enterADomain {
            get {
                return ResourceManager.GetString("privacy_config_enterADomain", resourceCulture);
            }
        }
        
        public static string privacy_config_enterANumber {
            get {
                return ResourceManager.GetString("privacy_config_enterANumber", resourceCulture);
            }
        }
        
        public static string privacy_config_general {
            get {
                return ResourceManager.GetString("privacy_config_general", resourceCulture);
            }
        }
        
        public static string privacy_config_globalHeading {
            get {
                return ResourceManager.GetString("privacy_config_globalHeading", resourceCulture);
            }
        }
        
        /// <summary>
        /// This key extends "privacy_config_globalHeading", the property just above, with "NoIm".
        /// It is still its own lookup, so callers pick between the two texts and the getters hold
        /// no logic for choosing.
        /// </summary>
        public static string privacy_config_globalHeadingNoIm {
            get {
                return ResourceManager.GetString("privacy_config_globalHeadingNoIm", resourceCulture);
            }
        }
        
        public static string privacy_config_intro {
            get {
                return ResourceManager.GetString("privacy_config_intro", resourceCulture);
            }
        }
        
        /// <summary>
        /// This is the last getter in the batch. Like all the others, it returns the lookup result
        /// for its exact key under the current resourceCulture, with no caching or post-processing.
        /// </summary>
        public static string privacy_config_radioAll {
            get {
                return ResourceManager.GetString("privacy_config_radioAll", resourceCulture);
            }
        }
    }
}
