/*
 * Exposes localized interface text as static read-only string properties, one per resource key,
 * for the Kudu.Strings namespace. Each getter passes a fixed key literal and the shared
 * resourceCulture value to ResourceManager.GetString and returns the result unchanged. This code
 * only reads ResourceManager and resourceCulture and never assigns them. Nothing is cached, so
 * every read repeats the lookup, and the culture held at the moment of the read decides which
 * translation comes back. No property depends on another, so they can be read in any order.
 */
namespace Kudu.Strings {
    public partial class Strings {
        
        /// <summary>
        /// The key literal, not the property name, drives the lookup. Renaming the property leaves
        /// the key as it is. Editing the literal without renaming the resource entry to match makes
        /// the lookup miss, and the standard ResourceManager then returns null rather than
        /// throwing. Every getter below follows the same shape, so this rule holds for each of
        /// them.
        /// </summary>
        public static string btn_updatefromdirectory {
            get {
                return ResourceManager.GetString("btn_updatefromdirectory", resourceCulture);
            }
        }
        
        /// <summary>
        /// With the standard ResourceManager, a null resourceCulture means the current thread's UI
        /// culture is used. A specific culture such as fr-CA falls back to fr and then to the
        /// neutral resources. So a key that exists only in the neutral set still resolves for every
        /// culture, in its untranslated form.
        /// </summary>
        public static string btn_upgradenow {
            get {
                return ResourceManager.GetString("btn_upgradenow", resourceCulture);
            }
        }
        
        /// <summary>
        /// There is no backing field, so each read performs a full lookup. Code that reads this
        /// value many times in a loop, for example once per row while filling a list, can keep the
        /// result in a local and read the property once.
        /// </summary>
        public static string btn_video {
            get {
                return ResourceManager.GetString("btn_video", resourceCulture);
            }
        }
        
        /// <summary>
        /// This is a separate key from btn_video, and the two entries are independent. Translating
        /// or removing one leaves the other as it was. If only this entry is missing, this property
        /// alone returns null while btn_video still resolves.
        /// </summary>
        public static string btn_video_tt {
            get {
                return ResourceManager.GetString("btn_video_tt", resourceCulture);
            }
        }
        
        /// <summary>
        /// The standard ResourceManager matches keys case-sensitively unless its IgnoreCase flag is
        /// set. A literal spelled btn_videoCall would therefore name a different key, and a lookup
        /// for it would find nothing.
        /// </summary>
        public static string btn_videocall {
            get {
                return ResourceManager.GetString("btn_videocall", resourceCulture);
            }
        }
        
        /// <summary>
        /// The getter returns the stored characters exactly as they are. It adds, trims and escapes
        /// nothing, so any text a control shows for this key has to be present in the resource
        /// entry itself.
        /// </summary>
        public static string btn_view_3dots {
            get {
                return ResourceManager.GetString("btn_view_3dots", resourceCulture);
            }
        }
        
        /// <summary>
        /// The property is public and static. Any code that can reach Kudu.Strings.Strings reads it
        /// without creating an instance, and all such readers share the same ResourceManager and
        /// resourceCulture.
        /// </summary>
        public static string btn_viewCallHistory {
            get {
                return ResourceManager.GetString("btn_viewCallHistory", resourceCulture);
            }
        }
        
        /// <summary>
        /// This key is distinct from btn_viewprofile. Each reads its own entry, and neither getter
        /// falls back to the other when its own entry is missing.
        /// </summary>
        public static string btn_vieweditprofile {
            get {
                return ResourceManager.GetString("btn_vieweditprofile", resourceCulture);
            }
        }
        
        /// <summary>
        /// The returned string is immutable. A caller that stores it keeps the translation that was
        /// current when it was read, and a later change to resourceCulture does not update that
        /// stored copy.
        /// </summary>
        public static string btn_viewprofile {
            get {
                return ResourceManager.GetString("btn_viewprofile", resourceCulture);
            }
        }
        
        /// <summary>
        /// This getter has no literal fallback. When the lookup misses, the caller gets whatever
        /// GetString returns, which is null for the standard manager. Calling a method on that
        /// result without a null check throws NullReferenceException.
        /// </summary>
        public static string btn_yes {
            get {
                return ResourceManager.GetString("btn_yes", resourceCulture);
            }
        }
        
        /// <summary>
        /// This key uses the prefix button_ rather than btn_, so it sorts after all btn_ members.
        /// To rename it to match the others, the resource entry and this literal have to change
        /// together, or every culture loses the text.
        /// </summary>
        public static string button_conference_call {
            get {
                return ResourceManager.GetString("button_conference_call", resourceCulture);
            }
        }
        
        /// <summary>
        /// Like every getter here, this one does not guard the call. If ResourceManager cannot find
        /// any usable resource set, the standard implementation throws
        /// MissingManifestResourceException, and that exception reaches whoever read the property.
        /// </summary>
        public static string call_alert_caption {
            get {
                return ResourceManager.GetString("call_alert_caption", resourceCulture);
            }
        }
        
        public static string call_audioonly {
            get {
                return ResourceManager.GetString("call_audioonly", resourceCulture);
            }
        }
        
        public static string call_join_alert {
            get {
                return ResourceManager.GetString("call_join_alert", resourceCulture);
            }
        }
        
        /// <summary>
        /// This key has its own entry apart from call_audioonly and call_join_alert above. All
        /// three are independent lookups against the same ResourceManager with the same culture
        /// argument.
        /// </summary>
        public static string call_recordingIndicator_tt {
            get {
                return ResourceManager.GetString("call_recordingIndicator_tt", resourceCulture);
            }
        }
        
        public static string callautomation_recordAllCalls {
            get {
                return ResourceManager.GetString("callautomation_recordAllCalls", resourceCulture);
            }
        }
        
        /// <summary>
        /// This property and callforward_config_alwaysForwardAddressInfo below are two separate
        /// entries. No code here builds one from the other, so each has to be translated on its own
        /// for every culture that overrides either one.
        /// </summary>
        public static string callforward_config_alwaysForwardAddress {
            get {
                return ResourceManager.GetString("callforward_config_alwaysForwardAddress", resourceCulture);
            }
        }
        
        public static string callforward_config_alwaysForwardAddressInfo {
            get {
                return ResourceManager.GetString("callforward_config_alwaysForwardAddressInfo", resourceCulture);
            }
        }
        
        public static string callforward_config_forwardAddressWhenBusy {
            get {
                return ResourceManager.GetString("callforward_config_forwardAddressWhenBusy", resourceCulture);
            }
        }
        
        public static string callforward_config_forwarding {
            get {
                return ResourceManager.GetString("callforward_config_forwarding", resourceCulture);
            }
        }
        
        /// <summary>
        /// The getter only supplies text. It performs no validation, and nothing here checks
        /// whether an address was given. The decision to show this string belongs to the code that
        /// reads it.
        /// </summary>
        public static string callforward_validation_addressRequired {
            get {
                return ResourceManager.GetString("callforward_validation_addressRequired", resourceCulture);
            }
        }
        
        public static string callhistory_caption {
            get {
                return ResourceManager.GetString("callhistory_caption", resourceCulture);
            }
        }
        
        /// <summary>
        /// The three delete keys for dialed, missed and received calls are separate properties with
        /// separate lookups. There is no method here that accepts a call kind and builds the key
        /// from it.
        /// </summary>
        public static string callhistory_deleteDialedCalls {
            get {
                return ResourceManager.GetString("callhistory_deleteDialedCalls", resourceCulture);
            }
        }
        
        public static string callhistory_deleteMissedCalls {
            get {
                return ResourceManager.GetString("callhistory_deleteMissedCalls", resourceCulture);
            }
        }
        
        public static string callhistory_deleteReceivedCalls {
            get {
                return ResourceManager.GetString("callhistory_deleteReceivedCalls", resourceCulture);
            }
        }
        
        /// <summary>
        /// Each call-history status in this run of members has its own fixed key. Supporting a new
        /// status means adding both a resource entry and a property in this same getter shape. A
        /// key that exists only in the resource data is not reachable through this class.
        /// </summary>
        public static string callhistory_dialed {
            get {
                return ResourceManager.GetString("callhistory_dialed", resourceCulture);
            }
        }
        
        public static string callhistory_forwarded {
            get {
                return ResourceManager.GetString("callhistory_forwarded", resourceCulture);
            }
        }
        
        public static string callhistory_missed {
            get {
                return ResourceManager.GetString("callhistory_missed", resourceCulture);
            }
        }
        
        public static string callhistory_received {
            get {
                return ResourceManager.GetString("callhistory_received", resourceCulture);
            }
        }
        
        public static string callhistory_rejected {
            get {
                return ResourceManager.GetString("callhistory_rejected", resourceCulture);
            }
        }
        
        /// <summary>
        /// This key is distinct from btn_video and btn_videocall. The three share no entry, so
        /// changing the wording of one leaves the others unchanged.
        /// </summary>
        public static string callhistory_videoCall {
            get {
                return ResourceManager.GetString("callhistory_videoCall", resourceCulture);
            }
        }
        
        public static string callpanel_context_audioCall {
            get {
                return ResourceManager.GetString("callpanel_context_audioCall", resourceCulture);
            }
        }
        
        /// <summary>
        /// This key is part of the callpanel_context family together with audioCall and videoCall.
        /// Each is looked up on its own, so the three can come from different fallback cultures if
        /// only some are translated.
        /// </summary>
        public static string callpanel_context_startConference {
            get {
                return ResourceManager.GetString("callpanel_context_startConference", resourceCulture);
            }
        }
        
        public static string callpanel_context_videoCall {
            get {
                return ResourceManager.GetString("callpanel_context_videoCall", resourceCulture);
            }
        }
        
        /// <summary>
        /// The lookup passes resourceCulture explicitly rather than calling the one-argument
        /// overload. The explicit argument lets a value set in resourceCulture override the
        /// thread's UI culture for every getter at once.
        /// </summary>
        public static string callpanel_moreCalls_tt {
            get {
                return ResourceManager.GetString("callpanel_moreCalls_tt", resourceCulture);
            }
        }
        
        public static string callpanel_moreOptionsConfParticipant_tt {
            get {
                return ResourceManager.GetString("callpanel_moreOptionsConfParticipant_tt", resourceCulture);
            }
        }
        
        public static string callpanel_moreOptionsTransfer_tt {
            get {
                return ResourceManager.GetString("callpanel_moreOptionsTransfer_tt", resourceCulture);
            }
        }
        
        /// <summary>
        /// The capital R in the middle of this literal must match the entry exactly. Because lookup
        /// is case-sensitive by default, changing it to lowercase here alone would make the
        /// property return null.
        /// </summary>
        public static string callpanel_Recordingicon_info {
            get {
                return ResourceManager.GetString("callpanel_Recordingicon_info", resourceCulture);
            }
        }
        
        /// <summary>
        /// The keys callpanel_stopRecordicon_tt and callpanel_stopRecordingicon_tt are two distinct
        /// keys that differ only inside their middle word. Each reads its own entry. Deleting
        /// either one leaves the other property working and the deleted one returning null.
        /// </summary>
        public static string callpanel_stopRecordicon_tt {
            get {
                return ResourceManager.GetString("callpanel_stopRecordicon_tt", resourceCulture);
            }
        }
        
        public static string callpanel_stopRecordingicon_tt {
            get {
                return ResourceManager.GetString("callpanel_stopRecordingicon_tt", resourceCulture);
            }
        }
        
        public static string callpanel_voiceCall_tt {
            get {
                return ResourceManager.GetString("callpanel_voiceCall_tt", resourceCulture);
            }
        }
        
        /// <summary>
        /// The keys calltransfer_beingTransferred and calltransfer_callBeingTransferredTo are
        /// separate entries. If a caller joins either result with other text using the + operator,
        /// a null from a missed lookup is treated as empty, so the text is quietly shortened
        /// instead of raising an error.
        /// </summary>
        public static string calltransfer_beingTransferred {
            get {
                return ResourceManager.GetString("calltransfer_beingTransferred", resourceCulture);
            }
        }
        
        public static string calltransfer_callBeingTransferredTo {
            get {
                return ResourceManager.GetString("calltransfer_callBeingTransferredTo", resourceCulture);
            }
        }
        
        public static string calltransfer_caption {
            get {
                return ResourceManager.GetString("calltransfer_caption", resourceCulture);
            }
        }
        
        public static string calltransfer_clickToTransfer {
            get {
                return ResourceManager.GetString("calltransfer_clickToTransfer", resourceCulture);
            }
        }
        
        public static string calltransfer_config_caption {
            get {
                return ResourceManager.GetString("calltransfer_config_caption", resourceCulture);
            }
        }
        
        public static string calltransfer_config_checkbox {
            get {
                return ResourceManager.GetString("calltransfer_config_checkbox", resourceCulture);
            }
        }
        
        /// <summary>
        /// Like the other calltransfer_config members, this returns only a label. Storing or
        /// applying any setting is not done here, and reading the property has no side effect other
        /// than the resource lookup.
        /// </summary>
        public static string calltransfer_config_default {
            get {
                return ResourceManager.GetString("calltransfer_config_default", resourceCulture);
            }
        }
        
        public static string calltransfer_config_displayName {
            get {
                return ResourceManager.GetString("calltransfer_config_displayName", resourceCulture);
            }
        }
        
        public static string calltransfer_config_info {
            get {
                return ResourceManager.GetString("calltransfer_config_info", resourceCulture);
            }
        }
        
        public static string calltransfer_config_name {
            get {
                return ResourceManager.GetString("calltransfer_config_name", resourceCulture);
            }
        }
        
        public static string calltransfer_config_phoneNumberOrAddress {
            get {
                return ResourceManager.GetString("calltransfer_config_phoneNumberOrAddress", resourceCulture);
            }
        }
        
        public static string calltransfer_hold {
            get {
                return ResourceManager.GetString("calltransfer_hold", resourceCulture);
            }
        }
        
        public static string calltransfer_inaccessible {
            get {
                return ResourceManager.GetString("calltransfer_inaccessible", resourceCulture);
            }
        }
        
        /// <summary>
        /// The transfer state keys from here down to calltransfer_transferSucceeded are
        /// independent. The caller chooses which property to read for a given state, because this
        /// code holds no mapping from a state value to a key.
        /// </summary>
        public static string calltransfer_transferCalling {
            get {
                return ResourceManager.GetString("calltransfer_transferCalling", resourceCulture);
            }
        }
        
        public static string calltransfer_transferFailed {
            get {
                return ResourceManager.GetString("calltransfer_transferFailed", resourceCulture);
            }
        }
        
        public static string calltransfer_transferInProgress {
            get {
                return ResourceManager.GetString("calltransfer_transferInProgress", resourceCulture);
            }
        }
        
        public static string calltransfer_transferSucceeded {
            get {
                return ResourceManager.GetString("calltransfer_transferSucceeded", resourceCulture);
            }
        }
        
        /// <summary>
        /// A caller that passes this result to string.Format as the format argument gets an
        /// ArgumentNullException if the lookup returned null. Any placeholders it relies on have to
        /// be present in every translated entry, because the getter inserts none.
        /// </summary>
        public static string calltransfer_transferTo {
            get {
                return ResourceManager.GetString("calltransfer_transferTo", resourceCulture);
            }
        }
        
        public static string calltransfer_validatingLicense {
            get {
                return ResourceManager.GetString("calltransfer_validatingLicense", resourceCulture);
            }
        }
        
        /// <summary>
        /// This is the first of the codecs_config keys. Like the rest, it resolves through the same
        /// shared ResourceManager, so all of them are read from the same resource set for a given
        /// culture.
        /// </summary>
        public static string codecs_config_alertNoAudioCodec {
            get {
                return ResourceManager.GetString("codecs_config_alertNoAudioCodec", resourceCulture);
            }
        }
        
        /// <summary>
        /// The key is used as it stands and spelled exactly as the entry. Changing its spelling or
        /// case needs a matching change in the resource data.
        /// </summary>
        public static string codecs_config_bestQualityPesq {
            get {
                return ResourceManager.GetString("codecs_config_bestQualityPesq", resourceCulture);
            }
        }
        
        public static string codecs_config_bitrate {
            get {
                return ResourceManager.GetString("codecs_config_bitrate", resourceCulture);
            }
        }
        
        public static string codecs_config_caption {
            get {
                return ResourceManager.GetString("codecs_config_caption", resourceCulture);
            }
        }
        
        public static string codecs_config_codecDescription {
            get {
                return ResourceManager.GetString("codecs_config_codecDescription", resourceCulture);
            }
        }
        
        public static string codecs_config_codecProperties {
            get {
                return ResourceManager.GetString("codecs_config_codecProperties", resourceCulture);
            }
        }
        
        public static string codecs_config_detectedNetworkConnection {
            get {
                return ResourceManager.GetString("codecs_config_detectedNetworkConnection", resourceCulture);
            }
        }
        
        public static string codecs_config_disabledCodecs {
            get {
                return ResourceManager.GetString("codecs_config_disabledCodecs", resourceCulture);
            }
        }
        
        public static string codecs_config_enabledCodecs {
            get {
                return ResourceManager.GetString("codecs_config_enabledCodecs", resourceCulture);
            }
        }
        
        public static string codecs_config_fidelity {
            get {
                return ResourceManager.GetString("codecs_config_fidelity", resourceCulture);
            }
        }
        
        /// <summary>
        /// This key and codecs_config_honorFirstCodecMoreInfo below are separate entries. Neither
        /// is built from the other, so a culture can override one and inherit the neutral text for
        /// the other.
        /// </summary>
        public static string codecs_config_honorFirstCodec {
            get {
                return ResourceManager.GetString("codecs_config_honorFirstCodec", resourceCulture);
            }
        }
        
        public static string codecs_config_honorFirstCodecMoreInfo {
            get {
                return ResourceManager.GetString("codecs_config_honorFirstCodecMoreInfo", resourceCulture);
            }
        }
        
        public static string codecs_config_networkConnectionSpeedDescription {
            get {
                return ResourceManager.GetString("codecs_config_networkConnectionSpeedDescription", resourceCulture);
            }
        }
        
        /// <summary>
        /// This key is distinct from codecs_config_honorFirstCodec even though the two names are
        /// close. Each reads its own entry.
        /// </summary>
        public static string codecs_config_useFirstCodec {
            get {
                return ResourceManager.GetString("codecs_config_useFirstCodec", resourceCulture);
            }
        }
        
        public static string codecs_config_warn {
            get {
                return ResourceManager.GetString("codecs_config_warn", resourceCulture);
            }
        }
        
        /// <summary>
        /// This can be read at any point once ResourceManager is usable. When that is the case, the
        /// lookup has no dependence on application state beyond resourceCulture.
        /// </summary>
        public static string commandline_app_cmdline_error {
            get {
                return ResourceManager.GetString("commandline_app_cmdline_error", resourceCulture);
            }
        }
        
        public static string conferencecall_callingParticipant {
            get {
                return ResourceManager.GetString("conferencecall_callingParticipant", resourceCulture);
            }
        }
        
        public static string conferencecall_conference {
            get {
                return ResourceManager.GetString("conferencecall_conference", resourceCulture);
            }
        }
        
        public static string conferencecall_conferenceOnHold {
            get {
                return ResourceManager.GetString("conferencecall_conferenceOnHold", resourceCulture);
            }
        }
        
        /// <summary>
        /// The keys conferencecall_conferenceParticipantsPostfix and
        /// conferencecall_conferenceparticipantsprefix are spelled with different letter cases.
        /// Each literal has to match its own entry exactly. Making their casing consistent means
        /// renaming the resource entries as well.
        /// </summary>
        public static string conferencecall_conferenceParticipantsPostfix {
            get {
                return ResourceManager.GetString("conferencecall_conferenceParticipantsPostfix", resourceCulture);
            }
        }
        
        public static string conferencecall_conferenceparticipantsprefix {
            get {
                return ResourceManager.GetString("conferencecall_conferenceparticipantsprefix", resourceCulture);
            }
        }
        
        public static string contact_add_cont {
            get {
                return ResourceManager.GetString("contact_add_cont", resourceCulture);
            }
        }
        
        public static string contact_add_group {
            get {
                return ResourceManager.GetString("contact_add_group", resourceCulture);
            }
        }
        
        /// <summary>
        /// The keys contact_add_group_prompt and contact_add_groupName are separate entries, both
        /// looked up independently of contact_add_group. Removing the base key does not affect the
        /// two longer ones.
        /// </summary>
        public static string contact_add_group_prompt {
            get {
                return ResourceManager.GetString("contact_add_group_prompt", resourceCulture);
            }
        }
        
        public static string contact_add_groupName {
            get {
                return ResourceManager.GetString("contact_add_groupName", resourceCulture);
            }
        }
        
        public static string contact_addNewContact_tt {
            get {
                return ResourceManager.GetString("contact_addNewContact_tt", resourceCulture);
            }
        }
        
        public static string contact_clearSearchField_tt {
            get {
                return ResourceManager.GetString("contact_clearSearchField_tt", resourceCulture);
            }
        }
        
        public static string contact_config_doubleClickAction {
            get {
                return ResourceManager.GetString("contact_config_doubleClickAction", resourceCulture);
            }
        }
        
        public static string contact_confirmDeleteGroup {
            get {
                return ResourceManager.GetString("contact_confirmDeleteGroup", resourceCulture);
            }
        }
        
        public static string contact_confirmSaveChangesPrefix {
            get {
                return ResourceManager.GetString("contact_confirmSaveChangesPrefix", resourceCulture);
            }
        }
        
        public static string contact_createNewGroupMore {
            get {
                return ResourceManager.GetString("contact_createNewGroupMore", resourceCulture);
            }
        }
        
        public static string contact_createNewGroupNew {
            get {
                return ResourceManager.GetString("contact_createNewGroupNew", resourceCulture);
            }
        }
        
        /// <summary>
        /// The keys contact_defaultCategory1 through contact_defaultCategory3 are three separate
        /// properties with no indexed access. Code that wants the nth one has to pick the matching
        /// property itself, and a fourth category would need a new property.
        /// </summary>
        public static string contact_defaultCategory1 {
            get {
                return ResourceManager.GetString("contact_defaultCategory1", resourceCulture);
            }
        }
        
        public static string contact_defaultCategory2 {
            get {
                return ResourceManager.GetString("contact_defaultCategory2", resourceCulture);
            }
        }
        
        public static string contact_defaultCategory3 {
            get {
                return ResourceManager.GetString("contact_defaultCategory3", resourceCulture);
            }
        }
        
        /// <summary>
        /// The text is resolved at the moment of the read. A group name saved from this value keeps
        /// that wording even if resourceCulture or the thread's UI culture changes afterwards.
        /// </summary>
        public static string contact_defaultNewGroupName {
            get {
                return ResourceManager.GetString("contact_defaultNewGroupName", resourceCulture);
            }
        }
        
        public static string contact_deleteContact_caption {
            get {
                return ResourceManager.GetString("contact_deleteContact_caption", resourceCulture);
            }
        }
        
        public static string contact_deleteContact_confirm {
            get {
                return ResourceManager.GetString("contact_deleteContact_confirm", resourceCulture);
            }
        }
        
        public static string contact_deleteContact_intro {
            get {
                return ResourceManager.GetString("contact_deleteContact_intro", resourceCulture);
            }
        }
        
        /// <summary>
        /// This key reads its own entry. Nothing here chooses between it and
        /// contact_deleteContact_intro by count. That choice rests with the caller.
        /// </summary>
        public static string contact_deleteContact_multiple {
            get {
                return ResourceManager.GetString("contact_deleteContact_multiple", resourceCulture);
            }
        }
        
        public static string contact_deleteContacts_caption {
            get {
                return ResourceManager.GetString("contact_deleteContacts_caption", resourceCulture);
            }
        }
        
        public static string contact_deleteGroup_caption {
            get {
                return ResourceManager.GetString("contact_deleteGroup_caption", resourceCulture);
            }
        }
        
        /// <summary>
        /// The keys contact_deleteGroup_contactInstance and
        /// contact_deleteGroup_contactInstanceMultiple are separate entries, and the same holds for
        /// the contactPermanent pair below. The getters do no counting and pick neither form
        /// automatically.
        /// </summary>
        public static string contact_deleteGroup_contactInstance {
            get {
                return ResourceManager.GetString("contact_deleteGroup_contactInstance", resourceCulture);
            }
        }
        
        public static string contact_deleteGroup_contactInstanceMultiple {
            get {
                return ResourceManager.GetString("contact_deleteGroup_contactInstanceMultiple", resourceCulture);
            }
        }
        
        public static string contact_deleteGroup_contactPermanent {
            get {
                return ResourceManager.GetString("contact_deleteGroup_contactPermanent", resourceCulture);
            }
        }
        
        public static string contact_deleteGroup_contactPermanentMultiple {
            get {
                return ResourceManager.GetString("contact_deleteGroup_contactPermanentMultiple", resourceCulture);
            }
        }
        
        public static string contact_deleteGroup_intro {
            get {
                return ResourceManager.GetString("contact_deleteGroup_intro", resourceCulture);
            }
        }
        
        public static string contact_deleteGroup_multiple {
            get {
                return ResourceManager.GetString("contact_deleteGroup_multiple", resourceCulture);
            }
        }
        
        public static string contact_deleteGroup_single {
            get {
                return ResourceManager.GetString("contact_deleteGroup_single", resourceCulture);
            }
        }
        
        public static string contact_editProfile {
            get {
                return ResourceManager.GetString("contact_editProfile", resourceCulture);
            }
        }
        
        public static string contact_email {
            get {
                return ResourceManager.GetString("contact_email", resourceCulture);
            }
        }
        
        public static string contact_fax {
            get {
                return ResourceManager.GetString("contact_fax", resourceCulture);
            }
        }
        
        public static string contact_filterAndSearchOptions_tt {
            get {
                return ResourceManager.GetString("contact_filterAndSearchOptions_tt", resourceCulture);
            }
        }
        
        /// <summary>
        /// This key and contact_group_listCaption and contact_group_listSelectGroup that follow
        /// form one family with no shared entry. Each lookup succeeds or misses on its own.
        /// </summary>
        public static string contact_group_directoryContacts {
            get {
                return ResourceManager.GetString("contact_group_directoryContacts", resourceCulture);
            }
        }
        
        public static string contact_group_listCaption {
            get {
                return ResourceManager.GetString("contact_group_listCaption", resourceCulture);
            }
        }
        
        public static string contact_group_listSelectGroup {
            get {
                return ResourceManager.GetString("contact_group_listSelectGroup", resourceCulture);
            }
        }
        
        public static string contact_home {
            get {
                return ResourceManager.GetString("contact_home", resourceCulture);
            }
        }
        
        public static string contact_mobile {
            get {
                return ResourceManager.GetString("contact_mobile", resourceCulture);
            }
        }
        
        public static string contact_mobileWork {
            get {
                return ResourceManager.GetString("contact_mobileWork", resourceCulture);
            }
        }
        
        public static string contact_noGroupNone {
            get {
                return ResourceManager.GetString("contact_noGroupNone", resourceCulture);
            }
        }
        
        public static string contact_other {
            get {
                return ResourceManager.GetString("contact_other", resourceCulture);
            }
        }
        
        public static string contact_preferences_actionsAudiocall {
            get {
                return ResourceManager.GetString("contact_preferences_actionsAudiocall", resourceCulture);
            }
        }
        
        public static string contact_preferences_actionsIm {
            get {
                return ResourceManager.GetString("contact_preferences_actionsIm", resourceCulture);
            }
        }
        
        /// <summary>
        /// The contact_prefix keys are returned as stored. No separator or spacing is added by
        /// these getters.
        /// </summary>
        public static string contact_prefixBusiness {
            get {
                return ResourceManager.GetString("contact_prefixBusiness", resourceCulture);
            }
        }
        
        public static string contact_prefixHome {
            get {
                return ResourceManager.GetString("contact_prefixHome", resourceCulture);
            }
        }
        
        public static string contact_prefixMobile {
            get {
                return ResourceManager.GetString("contact_prefixMobile", resourceCulture);
            }
        }
        
        public static string contact_prefixOther {
            get {
                return ResourceManager.GetString("contact_prefixOther", resourceCulture);
            }
        }
        
        public static string contact_prefixSoftphone {
            get {
                return ResourceManager.GetString("contact_prefixSoftphone", resourceCulture);
            }
        }
        
        public static string contact_profile_account {
            get {
                return ResourceManager.GetString("contact_profile_account", resourceCulture);
            }
        }
        
        public static string contact_profile_address {
            get {
                return ResourceManager.GetString("contact_profile_address", resourceCulture);
            }
        }
        
        public static string contact_profile_avatar_tt {
            get {
                return ResourceManager.GetString("contact_profile_avatar_tt", resourceCulture);
            }
        }
        
        public static string contact_profile_avatarSelectimage {
            get {
                return ResourceManager.GetString("contact_profile_avatarSelectimage", resourceCulture);
            }
        }
        
        /// <summary>
        /// The entry's text is returned without any parsing or checking. Any syntax that a consumer
        /// expects in this value has to be correct in every translation, because nothing here
        /// validates it.
        /// </summary>
        public static string contact_profile_avatarSelectImageFilter {
            get {
                return ResourceManager.GetString("contact_profile_avatarSelectImageFilter", resourceCulture);
            }
        }
        
        public static string contact_profile_changeAvatar_tt {
            get {
                return ResourceManager.GetString("contact_profile_changeAvatar_tt", resourceCulture);
            }
        }
        
        public static string contact_profile_cmSelectFromList {
            get {
                return ResourceManager.GetString("contact_profile_cmSelectFromList", resourceCulture);
            }
        }
        
        public static string contact_profile_contactMethods {
            get {
                return ResourceManager.GetString("contact_profile_contactMethods", resourceCulture);
            }
        }
        
        public static string contact_profile_contactMethRedStar {
            get {
                return ResourceManager.GetString("contact_profile_contactMethRedStar", resourceCulture);
            }
        }
        
        public static string contact_profile_contactMethReq {
            get {
                return ResourceManager.GetString("contact_profile_contactMethReq", resourceCulture);
            }
        }
        
        public static string contact_profile_contactName {
            get {
                return ResourceManager.GetString("contact_profile_contactName", resourceCulture);
            }
        }
        
        public static string contact_profile_contactProfile {
            get {
                return ResourceManager.GetString("contact_profile_contactProfile", resourceCulture);
            }
        }
        
        public static string contact_profile_detailWork {
            get {
                return ResourceManager.GetString("contact_profile_detailWork", resourceCulture);
            }
        }
        
        public static string contact_profile_displayAs {
            get {
                return ResourceManager.GetString("contact_profile_displayAs", resourceCulture);
            }
        }
        
        public static string contact_profile_doubleClickAction {
            get {
                return ResourceManager.GetString("contact_profile_doubleClickAction", resourceCulture);
            }
        }
        
        /// <summary>
        /// This key is a message string only. Detecting a duplicate address is not done by this
        /// getter.
        /// </summary>
        public static string contact_profile_dupPrimaryAddr {
            get {
                return ResourceManager.GetString("contact_profile_dupPrimaryAddr", resourceCulture);
            }
        }
        
        /// <summary>
        /// Unlike most keys here, this one does not end in a plain label word. It is still looked
        /// up and returned exactly like the rest, with no processing of its content.
        /// </summary>
        public static string contact_profile_dynamicPrimaryMethodPattern {
            get {
                return ResourceManager.GetString("contact_profile_dynamicPrimaryMethodPattern", resourceCulture);
            }
        }
        
        public static string contact_profile_firstName {
            get {
                return ResourceManager.GetString("contact_profile_firstName", resourceCulture);
            }
        }
        
        /// <summary>
        /// The keys contact_profile_firstName and contact_profile_firstNameLong are separate
        /// entries, and so are the lastName pair further down. No length rule or truncation is
        /// applied in code here.
        /// </summary>
        public static string contact_profile_firstNameLong {
            get {
                return ResourceManager.GetString("contact_profile_firstNameLong", resourceCulture);
            }
        }
        
        public static string contact_profile_general {
            get {
                return ResourceManager.GetString("contact_profile_general", resourceCulture);
            }
        }
        
        public static string contact_profile_generalGroup {
            get {
                return ResourceManager.GetString("contact_profile_generalGroup", resourceCulture);
            }
        }
        
        public static string contact_profile_introMessage {
            get {
                return ResourceManager.GetString("contact_profile_introMessage", resourceCulture);
            }
        }
        
        public static string contact_profile_invalidAddress {
            get {
                return ResourceManager.GetString("contact_profile_invalidAddress", resourceCulture);
            }
        }
        
        public static string contact_profile_jabber {
            get {
                return ResourceManager.GetString("contact_profile_jabber", resourceCulture);
            }
        }
        
        public static string contact_profile_labelRingTone {
            get {
                return ResourceManager.GetString("contact_profile_labelRingTone", resourceCulture);
            }
        }
        
        /// <summary>
        /// This is a separate entry from contact_profile_labelRingTone, and no code here derives
        /// one from the other. Each has to be present for its own translation to appear.
        /// </summary>
        public static string contact_profile_labelRingToneColon {
            get {
                return ResourceManager.GetString("contact_profile_labelRingToneColon", resourceCulture);
            }
        }
        
        public static string contact_profile_lastName {
            get {
                return ResourceManager.GetString("contact_profile_lastName", resourceCulture);
            }
        }
        
        public static string contact_profile_lastNameLong {
            get {
                return ResourceManager.GetString("contact_profile_lastNameLong", resourceCulture);
            }
        }
        
        public static string contact_profile_method {
            get {
                return ResourceManager.GetString("contact_profile_method", resourceCulture);
            }
        }
        
        public static string contact_profile_methodarrow_tt {
            get {
                return ResourceManager.GetString("contact_profile_methodarrow_tt", resourceCulture);
            }
        }
        
        public static string contact_profile_myAccount {
            get {
                return ResourceManager.GetString("contact_profile_myAccount", resourceCulture);
            }
        }
        
        public static string contact_profile_name {
            get {
                return ResourceManager.GetString("contact_profile_name", resourceCulture);
            }
        }
        
        public static string contact_profile_newContact {
            get {
                return ResourceManager.GetString("contact_profile_newContact", resourceCulture);
            }
        }
        
        public static string contact_profile_numberaddress {
            get {
                return ResourceManager.GetString("contact_profile_numberaddress", resourceCulture);
            }
        }
        
        public static string contact_profile_primaryContactMethod {
            get {
                return ResourceManager.GetString("contact_profile_primaryContactMethod", resourceCulture);
            }
        }
        
        public static string contact_profile_softphone {
            get {
                return ResourceManager.GetString("contact_profile_softphone", resourceCulture);
            }
        }
        
        /// <summary>
        /// The keys contact_profile_subscribeToJabber and contact_profile_subscribeToSoftphone are
        /// distinct from contact_subscribeToPresence further down. Each key family resolves only
        /// from its own entry.
        /// </summary>
        public static string contact_profile_subscribeToJabber {
            get {
                return ResourceManager.GetString("contact_profile_subscribeToJabber", resourceCulture);
            }
        }
        
        public static string contact_profile_subscribeToSoftphone {
            get {
                return ResourceManager.GetString("contact_profile_subscribeToSoftphone", resourceCulture);
            }
        }
        
        public static string contact_rename_group {
            get {
                return ResourceManager.GetString("contact_rename_group", resourceCulture);
            }
        }
        
        public static string contact_rename_group_prompt {
            get {
                return ResourceManager.GetString("contact_rename_group_prompt", resourceCulture);
            }
        }
        
        public static string contact_searchForContact_tt {
            get {
                return ResourceManager.GetString("contact_searchForContact_tt", resourceCulture);
            }
        }
        
        public static string contact_selectMultipleGroups {
            get {
                return ResourceManager.GetString("contact_selectMultipleGroups", resourceCulture);
            }
        }
        
        public static string contact_setRingTone {
            get {
                return ResourceManager.GetString("contact_setRingTone", resourceCulture);
            }
        }
        
        public static string contact_softphone {
            get {
                return ResourceManager.GetString("contact_softphone", resourceCulture);
            }
        }
        
        public static string contact_subscribeToPresence {
            get {
                return ResourceManager.GetString("contact_subscribeToPresence", resourceCulture);
            }
        }
        
        public static string contact_textMsg {
            get {
                return ResourceManager.GetString("contact_textMsg", resourceCulture);
            }
        }
        
        /// <summary>
        /// When this key is missing in a specific culture, the standard fallback still returns the
        /// neutral text. Null comes back only when no culture in the chain has the entry.
        /// </summary>
        public static string contact_toomanyError {
            get {
                return ResourceManager.GetString("contact_toomanyError", resourceCulture);
            }
        }
        
        public static string contact_unsubscribeToPresence {
            get {
                return ResourceManager.GetString("contact_unsubscribeToPresence", resourceCulture);
            }
        }
        
        /// <summary>
        /// The contact_validation keys supply messages only. No check for duplicate, empty,
        /// reserved or comma-containing group names happens in these getters.
        /// </summary>
        public static string contact_validation_duplicategroup {
            get {
                return ResourceManager.GetString("contact_validation_duplicategroup", resourceCulture);
            }
        }
        
        public static string contact_validation_entergroup {
            get {
                return ResourceManager.GetString("contact_validation_entergroup", resourceCulture);
            }
        }
        
        public static string contact_validation_groupnamereserved {
            get {
                return ResourceManager.GetString("contact_validation_groupnamereserved", resourceCulture);
            }
        }
        
        public static string contact_validation_groupnamescannotcommas {
            get {
                return ResourceManager.GetString("contact_validation_groupnamescannotcommas", resourceCulture);
            }
        }
        
        /// <summary>
        /// The contact_warn keys are independent of the contact_validation keys above even where
        /// their names suggest related cases. They are separate entries with separate lookups.
        /// </summary>
        public static string contact_warn_commaInGroup {
            get {
                return ResourceManager.GetString("contact_warn_commaInGroup", resourceCulture);
            }
        }
        
        public static string contact_warn_deleteNonEmptyGroup {
            get {
                return ResourceManager.GetString("contact_warn_deleteNonEmptyGroup", resourceCulture);
            }
        }
        
        public static string contact_warn_dupDisplayname {
            get {
                return ResourceManager.GetString("contact_warn_dupDisplayname", resourceCulture);
            }
        }
        
        public static string contact_warn_dupGroup {
            get {
                return ResourceManager.GetString("contact_warn_dupGroup", resourceCulture);
            }
        }
        
        public static string contact_warn_emptyGroup {
            get {
                return ResourceManager.GetString("contact_warn_emptyGroup", resourceCulture);
            }
        }
        
        public static string contact_warn_newGroupWarning {
            get {
                return ResourceManager.GetString("contact_warn_newGroupWarning", resourceCulture);
            }
        }
        
        public static string contact_warn_reserved {
            get {
                return ResourceManager.GetString("contact_warn_reserved", resourceCulture);
            }
        }
        
        /// <summary>
        /// The keys contact_web and contact_website are different keys. Each resolves only its own
        /// entry.
        /// </summary>
        public static string contact_web {
            get {
                return ResourceManager.GetString("contact_web", resourceCulture);
            }
        }
        
        public static string contact_website {
            get {
                return ResourceManager.GetString("contact_website", resourceCulture);
            }
        }
        
        public static string contact_work {
            get {
                return ResourceManager.GetString("contact_work", resourceCulture);
            }
        }
        
        public static string contactflyout_IM_tt {
            get {
                return ResourceManager.GetString("contactflyout_IM_tt", resourceCulture);
            }
        }
        
        public static string contactflyout_linkConference {
            get {
                return ResourceManager.GetString("contactflyout_linkConference", resourceCulture);
            }
        }
        
        public static string contactflyout_methodSoftphone {
            get {
                return ResourceManager.GetString("contactflyout_methodSoftphone", resourceCulture);
            }
        }
        
        public static string contactflyout_phone_tt {
            get {
                return ResourceManager.GetString("contactflyout_phone_tt", resourceCulture);
            }
        }
        
        /// <summary>
        /// The contactmigration keys are plain lookups like the rest. Choosing between the
        /// alternatives and no-alternatives hints is left to the code that reads them.
        /// </summary>
        public static string contactmigration_alternatives_heading {
            get {
                return ResourceManager.GetString("contactmigration_alternatives_heading", resourceCulture);
            }
        }
        
        public static string contactmigration_hint_alternatives {
            get {
                return ResourceManager.GetString("contactmigration_hint_alternatives", resourceCulture);
            }
        }
        
        public static string contactmigration_hint_no_alternatives {
            get {
                return ResourceManager.GetString("contactmigration_hint_no_alternatives", resourceCulture);
            }
        }
        
        public static string contactmigration_introduction {
            get {
                return ResourceManager.GetString("contactmigration_introduction", resourceCulture);
            }
        }
        
        public static string contactmigration_title_contact {
            get {
                return ResourceManager.GetString("contactmigration_title_contact", resourceCulture);
            }
        }
        
        public static string contactmigration_title_not_contact {
            get {
                return ResourceManager.GetString("contactmigration_title_not_contact", resourceCulture);
            }
        }
        
        public static string contactmodule_loadingInfo_3dots {
            get {
                return ResourceManager.GetString("contactmodule_loadingInfo_3dots", resourceCulture);
            }
        }
        
        /// <summary>
        /// The contactprofile_ family is separate from the contact_profile_ and contact_ families.
        /// For example, contactprofile_home and contact_home read different entries and can hold
        /// different text.
        /// </summary>
        public static string contactprofile_addresses {
            get {
                return ResourceManager.GetString("contactprofile_addresses", resourceCulture);
            }
        }
        
        public static string contactprofile_company {
            get {
                return ResourceManager.GetString("contactprofile_company", resourceCulture);
            }
        }
        
        public static string contactprofile_home {
            get {
                return ResourceManager.GetString("contactprofile_home", resourceCulture);
            }
        }
        
        public static string contactprofile_notes {
            get {
                return ResourceManager.GetString("contactprofile_notes", resourceCulture);
            }
        }
        
        public static string contactprofile_occupation {
            get {
                return ResourceManager.GetString("contactprofile_occupation", resourceCulture);
            }
        }
        
        public static string contactprofile_other {
            get {
                return ResourceManager.GetString("contactprofile_other", resourceCulture);
            }
        }
        
        public static string contactprofile_presence {
            get {
                return ResourceManager.GetString("contactprofile_presence", resourceCulture);
            }
        }
        
        public static string contactprofile_title {
            get {
                return ResourceManager.GetString("contactprofile_title", resourceCulture);
            }
        }
        
        public static string contactprofile_work {
            get {
                return ResourceManager.GetString("contactprofile_work", resourceCulture);
            }
        }
        
        public static string conversation_dropdownmenu_mergeCalls {
            get {
                return ResourceManager.GetString("conversation_dropdownmenu_mergeCalls", resourceCulture);
            }
        }
        
        /// <summary>
        /// This key and conversation_dropdownmenu_mergeCalls are two entries. Changing one does not
        /// change the other.
        /// </summary>
        public static string conversation_dropdownmenu_mergeCalls_tt {
            get {
                return ResourceManager.GetString("conversation_dropdownmenu_mergeCalls_tt", resourceCulture);
            }
        }
        
        public static string conversation_recordingBtn_tt {
            get {
                return ResourceManager.GetString("conversation_recordingBtn_tt", resourceCulture);
            }
        }
        
        /// <summary>
        /// This key begins the corporatedirectory family. Like every member here, it is a single
        /// lookup with the same culture argument and no caching.
        /// </summary>
        public static string corporatedirectory_addcontacts_success {
            get {
                return ResourceManager.GetString("corporatedirectory_addcontacts_success", resourceCulture);
            }
        }
        
        public static string corporatedirectory_adsiConfig_caption {
            get {
                return ResourceManager.GetString("corporatedirectory_adsiConfig_caption", resourceCulture);
            }
        }
        
        /// <summary>
        /// This key and corporatedirectory_adsiConfig_dispnamekey below return text only. Keys for
        /// new entries in this family are added by repeating the same getter shape with a literal
        /// that matches the entry exactly.
        /// </summary>
        public static string corporatedirectory_adsiConfig_departmentkey {
            get {
                return ResourceManager.GetString("corporatedirectory_adsiConfig_departmentkey", resourceCulture);
            }
        }
        
        public static string corporatedirectory_adsiConfig_dispnamekey {
            get {
                return ResourceManager.GetString("corporatedirectory_adsiConfig_dispnamekey", resourceCulture);
            }
        }
    }
}
