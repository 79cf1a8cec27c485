/*
 * Exposes user-interface text as static read-only properties. Each getter fetches one entry from
 * the class's shared ResourceManager, using the culture stored in resourceCulture; both members
 * are declared in another part of this partial class. Nothing is cached here, so every read
 * performs a fresh lookup, and a change to resourceCulture applies to the next get of any
 * property. In every getter shown, the key literal is the property's own name written out
 * character for character. The link between a property and its resource entry therefore depends
 * only on that literal, not on the property identifier.
 */
namespace Kudu.Strings {
    public partial class Strings {
        
        /// <summary>
        /// Begins the contact-import texts. This getter and every one after it follows the same
        /// two-argument pattern: the key literal and the shared culture. Renaming the property
        /// without touching the literal still reads the same entry. Editing only the literal, even
        /// by one character, makes the property read a different entry or a missing one.
        /// </summary>
        public static string import_contacts_select_file_caption {
            get {
                return ResourceManager.GetString("import_contacts_select_file_caption", resourceCulture);
            }
        }
        
        /// <summary>
        /// Pairs with the caption above. Caption and label are separate keys, so each culture's
        /// resource set needs both entries. Translating one does not fill in the other.
        /// </summary>
        public static string import_contacts_select_file_label {
            get {
                return ResourceManager.GetString("import_contacts_select_file_label", resourceCulture);
            }
        }
        
        /// <summary>
        /// The format-selection caption and label below follow the same caption-and-label split as
        /// the file-selection pair. Each key is looked up on its own when it is read.
        /// </summary>
        public static string import_contacts_select_format_caption {
            get {
                return ResourceManager.GetString("import_contacts_select_format_caption", resourceCulture);
            }
        }
        
        public static string import_contacts_select_format_label {
            get {
                return ResourceManager.GetString("import_contacts_select_format_label", resourceCulture);
            }
        }
        
        /// <summary>
        /// The Outlook and vCard entries are independent resources. Offering another import format
        /// takes a new resource entry plus a getter of this same shape whose literal matches the
        /// new entry name exactly.
        /// </summary>
        public static string import_contacts_select_outlook {
            get {
                return ResourceManager.GetString("import_contacts_select_outlook", resourceCulture);
            }
        }
        
        public static string import_contacts_select_vcard {
            get {
                return ResourceManager.GetString("import_contacts_select_vcard", resourceCulture);
            }
        }
        
        /// <summary>
        /// The success texts use the import_contacts prefix. The failure texts further down use
        /// importing_contacts. Anyone searching the resources for every contact-import string has
        /// to look for both prefixes.
        /// </summary>
        public static string import_contacts_success_caption {
            get {
                return ResourceManager.GetString("import_contacts_success_caption", resourceCulture);
            }
        }
        
        public static string import_contacts_success_label {
            get {
                return ResourceManager.GetString("import_contacts_success_label", resourceCulture);
            }
        }
        
        /// <summary>
        /// A separate title key sits alongside the caption and label keys above. Window titles and
        /// dialog captions can therefore be worded differently in each culture without affecting
        /// each other.
        /// </summary>
        public static string import_contacts_title {
            get {
                return ResourceManager.GetString("import_contacts_title", resourceCulture);
            }
        }
        
        /// <summary>
        /// The failure caption and label are read by two independent lookups. Both values come from
        /// whatever resourceCulture holds at the moment of each read, so a culture change between
        /// the two reads would take them from different cultures.
        /// </summary>
        public static string importing_contacts_failure_caption {
            get {
                return ResourceManager.GetString("importing_contacts_failure_caption", resourceCulture);
            }
        }
        
        public static string importing_contacts_failure_label {
            get {
                return ResourceManager.GetString("importing_contacts_failure_label", resourceCulture);
            }
        }
        
        /// <summary>
        /// Begins the sound-import configuration texts. The duplicate, invalid and non-ASCII
        /// file-name messages are three separate entries, and each culture's resource set supplies
        /// its own wording for each.
        /// </summary>
        public static string importsounds_config_duplicateSoundFile {
            get {
                return ResourceManager.GetString("importsounds_config_duplicateSoundFile", resourceCulture);
            }
        }
        
        /// <summary>
        /// Unlike the other importsounds keys around it, this key starts with an upper-case I, and
        /// the literal keeps that exact casing. If only the letter case of the literal were
        /// changed, a case-sensitive lookup would stop finding the existing entry.
        /// </summary>
        public static string Importsounds_config_ImportSounds {
            get {
                return ResourceManager.GetString("Importsounds_config_ImportSounds", resourceCulture);
            }
        }
        
        /// <summary>
        /// Kept as its own entry apart from the duplicate-file message above. Changing the text
        /// shown for one kind of rejected sound file leaves the other unchanged.
        /// </summary>
        public static string importsounds_config_invalidSoundFile {
            get {
                return ResourceManager.GetString("importsounds_config_invalidSoundFile", resourceCulture);
            }
        }
        
        /// <summary>
        /// The last sound-import message. Its key uses the same lower-case importsounds_config
        /// prefix as the duplicate and invalid-file keys.
        /// </summary>
        public static string importsounds_config_nonAsciiInFilename {
            get {
                return ResourceManager.GetString("importsounds_config_nonAsciiInFilename", resourceCulture);
            }
        }
        
        /// <summary>
        /// Begins the language-name texts. Every language name is a resource entry in its own
        /// right, so each culture's resource set decides how every listed language is written in
        /// that culture.
        /// </summary>
        public static string languages_brPortuguese {
            get {
                return ResourceManager.GetString("languages_brPortuguese", resourceCulture);
            }
        }
        
        /// <summary>
        /// Like the other language names, this value is read through resourceCulture. It is
        /// returned in the current resource culture, not necessarily in the language it names.
        /// </summary>
        public static string languages_english {
            get {
                return ResourceManager.GetString("languages_english", resourceCulture);
            }
        }
        
        public static string languages_french {
            get {
                return ResourceManager.GetString("languages_french", resourceCulture);
            }
        }
        
        public static string languages_german {
            get {
                return ResourceManager.GetString("languages_german", resourceCulture);
            }
        }
        
        public static string languages_italian {
            get {
                return ResourceManager.GetString("languages_italian", resourceCulture);
            }
        }
        
        /// <summary>
        /// The shutdown message and its title are separate entries that a caller would combine
        /// itself. Each is looked up at the moment it is read.
        /// </summary>
        public static string languages_shutdown_msg {
            get {
                return ResourceManager.GetString("languages_shutdown_msg", resourceCulture);
            }
        }
        
        public static string languages_shutdown_title {
            get {
                return ResourceManager.GetString("languages_shutdown_title", resourceCulture);
            }
        }
        
        /// <summary>
        /// The last language name. It keeps the languages_ prefix, although the block does not
        /// follow alphabetical order here because the shutdown keys come before it.
        /// </summary>
        public static string languages_spanish {
            get {
                return ResourceManager.GetString("languages_spanish", resourceCulture);
            }
        }
        
        /// <summary>
        /// Begins the license-entry texts under the license_enter_ prefix. These camel-case keys
        /// sit next to the license_input_ keys further down, which use underscore-separated words.
        /// Both sets are independent entries.
        /// </summary>
        public static string license_enter_alreadyInUse {
            get {
                return ResourceManager.GetString("license_enter_alreadyInUse", resourceCulture);
            }
        }
        
        /// <summary>
        /// The click-here text and the enter-key prompt are separate keys. Wording that should read
        /// as one sentence has to stay consistent across both entries in every culture.
        /// </summary>
        public static string license_enter_clickHere {
            get {
                return ResourceManager.GetString("license_enter_clickHere", resourceCulture);
            }
        }
        
        public static string license_enter_enterKey {
            get {
                return ResourceManager.GetString("license_enter_enterKey", resourceCulture);
            }
        }
        
        /// <summary>
        /// The expired, invalid, locked and no-key texts each have an entry here and a similar
        /// entry under license_input_. Updating the wording in one place leaves the matching entry
        /// in the other set unchanged.
        /// </summary>
        public static string license_enter_expiredKey {
            get {
                return ResourceManager.GetString("license_enter_expiredKey", resourceCulture);
            }
        }
        
        public static string license_enter_gracePeriod {
            get {
                return ResourceManager.GetString("license_enter_gracePeriod", resourceCulture);
            }
        }
        
        public static string license_enter_invalidKey {
            get {
                return ResourceManager.GetString("license_enter_invalidKey", resourceCulture);
            }
        }
        
        /// <summary>
        /// The locked-instance and locked-key texts are two distinct keys. One cannot be used in
        /// place of the other without editing the key literal.
        /// </summary>
        public static string license_enter_lockedInstance {
            get {
                return ResourceManager.GetString("license_enter_lockedInstance", resourceCulture);
            }
        }
        
        public static string license_enter_lockedKey {
            get {
                return ResourceManager.GetString("license_enter_lockedKey", resourceCulture);
            }
        }
        
        public static string license_enter_noKey {
            get {
                return ResourceManager.GetString("license_enter_noKey", resourceCulture);
            }
        }
        
        public static string license_enter_pleaseEnter {
            get {
                return ResourceManager.GetString("license_enter_pleaseEnter", resourceCulture);
            }
        }
        
        /// <summary>
        /// The seat-overflow text has no counterpart among the license_input_ keys. It exists only
        /// under the license_enter_ prefix.
        /// </summary>
        public static string license_enter_seatOverflow {
            get {
                return ResourceManager.GetString("license_enter_seatOverflow", resourceCulture);
            }
        }
        
        public static string license_enter_viewOrReplace {
            get {
                return ResourceManager.GetString("license_enter_viewOrReplace", resourceCulture);
            }
        }
        
        /// <summary>
        /// Begins the license_input_ set, which contains one caption and three message texts. Each
        /// of these keys is separate from the license_enter_ entries with similar meanings.
        /// </summary>
        public static string license_input_caption {
            get {
                return ResourceManager.GetString("license_input_caption", resourceCulture);
            }
        }
        
        public static string license_input_expired_text {
            get {
                return ResourceManager.GetString("license_input_expired_text", resourceCulture);
            }
        }
        
        public static string license_input_invalid_text {
            get {
                return ResourceManager.GetString("license_input_invalid_text", resourceCulture);
            }
        }
        
        public static string license_input_no_key_text {
            get {
                return ResourceManager.GetString("license_input_no_key_text", resourceCulture);
            }
        }
        
        /// <summary>
        /// Begins the license-server texts. They come in two naming styles: underscore keys with
        /// _caption and _text suffixes, and camel-case keys such as authFail with a Caption suffix.
        /// Each style reads its own entries, so a translation stored under one style is never used
        /// for the other.
        /// </summary>
        public static string license_server_auth_failed_caption {
            get {
                return ResourceManager.GetString("license_server_auth_failed_caption", resourceCulture);
            }
        }
        
        public static string license_server_auth_failed_text {
            get {
                return ResourceManager.GetString("license_server_auth_failed_text", resourceCulture);
            }
        }
        
        /// <summary>
        /// Reads a different entry from license_server_auth_failed_text above, even though both
        /// keys describe the same situation. The two can hold different wording.
        /// </summary>
        public static string license_server_authFail {
            get {
                return ResourceManager.GetString("license_server_authFail", resourceCulture);
            }
        }
        
        public static string license_server_authFailCaption {
            get {
                return ResourceManager.GetString("license_server_authFailCaption", resourceCulture);
            }
        }
        
        /// <summary>
        /// The underscore-style bad-data caption and text are separate from license_server_badData
        /// and license_server_badDataCaption below. All four keys need entries for the lookups to
        /// find them.
        /// </summary>
        public static string license_server_bad_data_caption {
            get {
                return ResourceManager.GetString("license_server_bad_data_caption", resourceCulture);
            }
        }
        
        public static string license_server_bad_data_text {
            get {
                return ResourceManager.GetString("license_server_bad_data_text", resourceCulture);
            }
        }
        
        public static string license_server_badData {
            get {
                return ResourceManager.GetString("license_server_badData", resourceCulture);
            }
        }
        
        public static string license_server_badDataCaption {
            get {
                return ResourceManager.GetString("license_server_badDataCaption", resourceCulture);
            }
        }
        
        /// <summary>
        /// The reject error has only this camel-case key and no caption counterpart. Any caption
        /// shown with it has to come from another entry.
        /// </summary>
        public static string license_server_rejectError {
            get {
                return ResourceManager.GetString("license_server_rejectError", resourceCulture);
            }
        }
        
        /// <summary>
        /// The system-error text and caption here are separate from license_system_error_caption
        /// and license_system_error_text further down, which leave out the word server. All of them
        /// are looked up independently.
        /// </summary>
        public static string license_server_systemError {
            get {
                return ResourceManager.GetString("license_server_systemError", resourceCulture);
            }
        }
        
        public static string license_server_systemErrorCaption {
            get {
                return ResourceManager.GetString("license_server_systemErrorCaption", resourceCulture);
            }
        }
        
        /// <summary>
        /// The unreachable-server text has four keys in total: the plain and caption forms in camel
        /// case, and the caption and text forms with underscores. Each resolves to its own entry.
        /// </summary>
        public static string license_server_unreachable {
            get {
                return ResourceManager.GetString("license_server_unreachable", resourceCulture);
            }
        }
        
        public static string license_server_unreachable_caption {
            get {
                return ResourceManager.GetString("license_server_unreachable_caption", resourceCulture);
            }
        }
        
        public static string license_server_unreachable_text {
            get {
                return ResourceManager.GetString("license_server_unreachable_text", resourceCulture);
            }
        }
        
        public static string license_server_unreachableCaption {
            get {
                return ResourceManager.GetString("license_server_unreachableCaption", resourceCulture);
            }
        }
        
        /// <summary>
        /// Uses the license_system_ prefix instead of license_server_, so the key literal differs
        /// from the license_server_systemError keys above. The two sets do not share entries.
        /// </summary>
        public static string license_system_error_caption {
            get {
                return ResourceManager.GetString("license_system_error_caption", resourceCulture);
            }
        }
        
        public static string license_system_error_text {
            get {
                return ResourceManager.GetString("license_system_error_text", resourceCulture);
            }
        }
        
        /// <summary>
        /// Begins the login texts with the auto-login delay message. Like every login key, it is
        /// looked up in resourceCulture as it is at the time of the read.
        /// </summary>
        public static string login_autologin_delaymessage {
            get {
                return ResourceManager.GetString("login_autologin_delaymessage", resourceCulture);
            }
        }
        
        /// <summary>
        /// The cancel, continue and login button texts are three entries. A caller that builds a
        /// button row reads each one separately.
        /// </summary>
        public static string login_button_cancel {
            get {
                return ResourceManager.GetString("login_button_cancel", resourceCulture);
            }
        }
        
        public static string login_button_continue {
            get {
                return ResourceManager.GetString("login_button_continue", resourceCulture);
            }
        }
        
        public static string login_button_login {
            get {
                return ResourceManager.GetString("login_button_login", resourceCulture);
            }
        }
        
        /// <summary>
        /// Begins the login error messages. The server error, the server reject fallback, the
        /// unreachable-server text and the system failure are four distinct keys, separate from the
        /// similar license_server_ entries above.
        /// </summary>
        public static string login_error_servererror {
            get {
                return ResourceManager.GetString("login_error_servererror", resourceCulture);
            }
        }
        
        /// <summary>
        /// The _fallback suffix is part of the key. The literal has to keep it to reach this entry
        /// and not some other reject text.
        /// </summary>
        public static string login_error_serverreject_fallback {
            get {
                return ResourceManager.GetString("login_error_serverreject_fallback", resourceCulture);
            }
        }
        
        public static string login_error_serverunreachable {
            get {
                return ResourceManager.GetString("login_error_serverunreachable", resourceCulture);
            }
        }
        
        public static string login_error_systemfail {
            get {
                return ResourceManager.GetString("login_error_systemfail", resourceCulture);
            }
        }
        
        /// <summary>
        /// Begins the labels for login form fields and check boxes. Each field label is its own
        /// entry, so translations can differ in length and wording field by field.
        /// </summary>
        public static string login_label_authuserinput {
            get {
                return ResourceManager.GetString("login_label_authuserinput", resourceCulture);
            }
        }
        
        public static string login_label_autologincheckbox {
            get {
                return ResourceManager.GetString("login_label_autologincheckbox", resourceCulture);
            }
        }
        
        public static string login_label_displaynameinput {
            get {
                return ResourceManager.GetString("login_label_displaynameinput", resourceCulture);
            }
        }
        
        public static string login_label_passwordinput {
            get {
                return ResourceManager.GetString("login_label_passwordinput", resourceCulture);
            }
        }
        
        public static string login_label_profileselection {
            get {
                return ResourceManager.GetString("login_label_profileselection", resourceCulture);
            }
        }
        
        public static string login_label_remembercheckbox {
            get {
                return ResourceManager.GetString("login_label_remembercheckbox", resourceCulture);
            }
        }
        
        public static string login_label_serverinput {
            get {
                return ResourceManager.GetString("login_label_serverinput", resourceCulture);
            }
        }
        
        public static string login_label_usernameinput {
            get {
                return ResourceManager.GetString("login_label_usernameinput", resourceCulture);
            }
        }
        
        /// <summary>
        /// The manual, no-login, normal and no-selection messages end in _text and are read one per
        /// key. The login_profilename_ keys further down are separate entries.
        /// </summary>
        public static string login_manualmessage_text {
            get {
                return ResourceManager.GetString("login_manualmessage_text", resourceCulture);
            }
        }
        
        public static string login_nologinmessage_text {
            get {
                return ResourceManager.GetString("login_nologinmessage_text", resourceCulture);
            }
        }
        
        public static string login_normalmessage_text {
            get {
                return ResourceManager.GetString("login_normalmessage_text", resourceCulture);
            }
        }
        
        public static string login_noselectionmessage_text {
            get {
                return ResourceManager.GetString("login_noselectionmessage_text", resourceCulture);
            }
        }
        
        /// <summary>
        /// The please-wait text is separate from the auto-login delay message at the top of the
        /// login group. The two can be worded differently.
        /// </summary>
        public static string login_pleasewait_text {
            get {
                return ResourceManager.GetString("login_pleasewait_text", resourceCulture);
            }
        }
        
        /// <summary>
        /// The only key in the login group with the login_preferences_ prefix, which separates it
        /// from the login-screen texts around it.
        /// </summary>
        public static string login_preferences_enableloginscreen {
            get {
                return ResourceManager.GetString("login_preferences_enableloginscreen", resourceCulture);
            }
        }
        
        /// <summary>
        /// Begins the login profile names. The autodetect, builtin, local, manual and nologin keys
        /// each resolve on their own, and none of them shares an entry with the login_*message_text
        /// keys above.
        /// </summary>
        public static string login_profilename_autodetect {
            get {
                return ResourceManager.GetString("login_profilename_autodetect", resourceCulture);
            }
        }
        
        public static string login_profilename_builtin {
            get {
                return ResourceManager.GetString("login_profilename_builtin", resourceCulture);
            }
        }
        
        public static string login_profilename_local {
            get {
                return ResourceManager.GetString("login_profilename_local", resourceCulture);
            }
        }
        
        public static string login_profilename_manual {
            get {
                return ResourceManager.GetString("login_profilename_manual", resourceCulture);
            }
        }
        
        public static string login_profilename_nologin {
            get {
                return ResourceManager.GetString("login_profilename_nologin", resourceCulture);
            }
        }
        
        /// <summary>
        /// The welcome heading and welcome text are two keys, login_welcome and login_welcome_text.
        /// The shorter key is not a prefix lookup: it reads only its own entry.
        /// </summary>
        public static string login_welcome {
            get {
                return ResourceManager.GetString("login_welcome", resourceCulture);
            }
        }
        
        public static string login_welcome_text {
            get {
                return ResourceManager.GetString("login_welcome_text", resourceCulture);
            }
        }
        
        /// <summary>
        /// The login window caption is separate from the welcome heading above. The window title
        /// and the on-screen greeting can therefore differ.
        /// </summary>
        public static string login_window_caption {
            get {
                return ResourceManager.GetString("login_window_caption", resourceCulture);
            }
        }
        
        /// <summary>
        /// Begins the media configuration texts. The audio and video section names are separate
        /// entries from the automatic gain control and noise reduction option labels.
        /// </summary>
        public static string media_config_audio {
            get {
                return ResourceManager.GetString("media_config_audio", resourceCulture);
            }
        }
        
        public static string media_config_automaticGainControl {
            get {
                return ResourceManager.GetString("media_config_automaticGainControl", resourceCulture);
            }
        }
        
        public static string media_config_reduceNoise {
            get {
                return ResourceManager.GetString("media_config_reduceNoise", resourceCulture);
            }
        }
        
        public static string media_config_video {
            get {
                return ResourceManager.GetString("media_config_video", resourceCulture);
            }
        }
        
        /// <summary>
        /// Begins the top-level menu names under the menu_ prefix. The menucontacts_ and
        /// menucontext_ keys below start with the same letters but are separate entries.
        /// </summary>
        public static string menu_actions {
            get {
                return ResourceManager.GetString("menu_actions", resourceCulture);
            }
        }
        
        public static string menu_contacts {
            get {
                return ResourceManager.GetString("menu_contacts", resourceCulture);
            }
        }
        
        public static string menu_help {
            get {
                return ResourceManager.GetString("menu_help", resourceCulture);
            }
        }
        
        /// <summary>
        /// The program name is read through resourceCulture like every other entry. Each culture's
        /// resource set can therefore supply its own form of it.
        /// </summary>
        public static string menu_programName {
            get {
                return ResourceManager.GetString("menu_programName", resourceCulture);
            }
        }
        
        /// <summary>
        /// Begins the menucontacts_ set. Several of its actions have parallel keys under
        /// menucontext_contact_ further down, such as addcontact and deletegroup. Those are
        /// separate entries, and changing one leaves the other as it is.
        /// </summary>
        public static string menucontacts_addcontact {
            get {
                return ResourceManager.GetString("menucontacts_addcontact", resourceCulture);
            }
        }
        
        public static string menucontacts_addgroup {
            get {
                return ResourceManager.GetString("menucontacts_addgroup", resourceCulture);
            }
        }
        
        public static string menucontacts_deletecontact {
            get {
                return ResourceManager.GetString("menucontacts_deletecontact", resourceCulture);
            }
        }
        
        public static string menucontacts_deletegroup {
            get {
                return ResourceManager.GetString("menucontacts_deletegroup", resourceCulture);
            }
        }
        
        public static string menucontacts_export {
            get {
                return ResourceManager.GetString("menucontacts_export", resourceCulture);
            }
        }
        
        public static string menucontacts_import {
            get {
                return ResourceManager.GetString("menucontacts_import", resourceCulture);
            }
        }
        
        public static string menucontacts_renamegroup {
            get {
                return ResourceManager.GetString("menucontacts_renamegroup", resourceCulture);
            }
        }
        
        /// <summary>
        /// Begins the menucontext_ keys, which are grouped by the word after the prefix: accounts,
        /// app, call, calltransfer, contact and so on. The SIP and XMPP new-account texts are two
        /// separate entries.
        /// </summary>
        public static string menucontext_accounts_newsip {
            get {
                return ResourceManager.GetString("menucontext_accounts_newsip", resourceCulture);
            }
        }
        
        public static string menucontext_accounts_newxmpp {
            get {
                return ResourceManager.GetString("menucontext_accounts_newxmpp", resourceCulture);
            }
        }
        
        public static string menucontext_app_exit {
            get {
                return ResourceManager.GetString("menucontext_app_exit", resourceCulture);
            }
        }
        
        public static string menucontext_app_showthephone {
            get {
                return ResourceManager.GetString("menucontext_app_showthephone", resourceCulture);
            }
        }
        
        /// <summary>
        /// The key repeats autoanswer after the menucontext_ prefix, and the literal keeps that
        /// repetition exactly as written.
        /// </summary>
        public static string menucontext_autoanswer_autoanswer {
            get {
                return ResourceManager.GetString("menucontext_autoanswer_autoanswer", resourceCulture);
            }
        }
        
        public static string menucontext_bim_sendbroadcastim {
            get {
                return ResourceManager.GetString("menucontext_bim_sendbroadcastim", resourceCulture);
            }
        }
        
        /// <summary>
        /// Begins the call menu texts. Adjust-volume here is a separate key from the volume,
        /// volume-level caption, microphone and speaker keys further down.
        /// </summary>
        public static string menucontext_call_adjustvolume {
            get {
                return ResourceManager.GetString("menucontext_call_adjustvolume", resourceCulture);
            }
        }
        
        public static string menucontext_call_anonymous {
            get {
                return ResourceManager.GetString("menucontext_call_anonymous", resourceCulture);
            }
        }
        
        public static string menucontext_call_answer {
            get {
                return ResourceManager.GetString("menucontext_call_answer", resourceCulture);
            }
        }
        
        /// <summary>
        /// The use-default ringtone text lives under the call group. The import-ringtone text is
        /// under menucontext_importsounds_ near the end. They are independent entries.
        /// </summary>
        public static string menucontext_call_assignringtoneusedefault {
            get {
                return ResourceManager.GetString("menucontext_call_assignringtoneusedefault", resourceCulture);
            }
        }
        
        public static string menucontext_call_call {
            get {
                return ResourceManager.GetString("menucontext_call_call", resourceCulture);
            }
        }
        
        /// <summary>
        /// Uses camel case, confInvite, while inviteToConference below spells the words out. These
        /// are two keys with their own entries.
        /// </summary>
        public static string menucontext_call_confInvite {
            get {
                return ResourceManager.GetString("menucontext_call_confInvite", resourceCulture);
            }
        }
        
        public static string menucontext_call_decline {
            get {
                return ResourceManager.GetString("menucontext_call_decline", resourceCulture);
            }
        }
        
        public static string menucontext_call_disablecallwaiting {
            get {
                return ResourceManager.GetString("menucontext_call_disablecallwaiting", resourceCulture);
            }
        }
        
        /// <summary>
        /// The end-call and hang-up texts are separate entries. Either can be translated or
        /// reworded without affecting the other.
        /// </summary>
        public static string menucontext_call_endcall {
            get {
                return ResourceManager.GetString("menucontext_call_endcall", resourceCulture);
            }
        }
        
        public static string menucontext_call_hangup {
            get {
                return ResourceManager.GetString("menucontext_call_hangup", resourceCulture);
            }
        }
        
        /// <summary>
        /// Hold, unhold and resume are three keys. A menu that switches between them reads
        /// whichever one it needs at the time.
        /// </summary>
        public static string menucontext_call_hold {
            get {
                return ResourceManager.GetString("menucontext_call_hold", resourceCulture);
            }
        }
        
        public static string menucontext_call_inviteToConference {
            get {
                return ResourceManager.GetString("menucontext_call_inviteToConference", resourceCulture);
            }
        }
        
        /// <summary>
        /// The long key carries the word menuitem inside it, and the literal keeps that exactly.
        /// Shortening it to match its neighbours would point the lookup at a different name.
        /// </summary>
        public static string menucontext_call_menuitemactionresetphonenumber {
            get {
                return ResourceManager.GetString("menucontext_call_menuitemactionresetphonenumber", resourceCulture);
            }
        }
        
        public static string menucontext_call_merge {
            get {
                return ResourceManager.GetString("menucontext_call_merge", resourceCulture);
            }
        }
        
        /// <summary>
        /// Mute and unmute are a pair of separate entries, in the same way as hold and unhold.
        /// </summary>
        public static string menucontext_call_mute {
            get {
                return ResourceManager.GetString("menucontext_call_mute", resourceCulture);
            }
        }
        
        public static string menucontext_call_newcall {
            get {
                return ResourceManager.GetString("menucontext_call_newcall", resourceCulture);
            }
        }
        
        public static string menucontext_call_redial {
            get {
                return ResourceManager.GetString("menucontext_call_redial", resourceCulture);
            }
        }
        
        public static string menucontext_call_resume {
            get {
                return ResourceManager.GetString("menucontext_call_resume", resourceCulture);
            }
        }
        
        /// <summary>
        /// The call group's send-IM key, menucontext_call_sendIM, is separate from
        /// menucontext_IM_sendIM further down. The casing also differs between the two literals.
        /// </summary>
        public static string menucontext_call_sendIM {
            get {
                return ResourceManager.GetString("menucontext_call_sendIM", resourceCulture);
            }
        }
        
        public static string menucontext_call_separate {
            get {
                return ResourceManager.GetString("menucontext_call_separate", resourceCulture);
            }
        }
        
        public static string menucontext_call_speakerphone {
            get {
                return ResourceManager.GetString("menucontext_call_speakerphone", resourceCulture);
            }
        }
        
        /// <summary>
        /// Start-recording and stop-recording are separate entries. startVideo, unlike its
        /// neighbours, uses camel case.
        /// </summary>
        public static string menucontext_call_startrecording {
            get {
                return ResourceManager.GetString("menucontext_call_startrecording", resourceCulture);
            }
        }
        
        public static string menucontext_call_startVideo {
            get {
                return ResourceManager.GetString("menucontext_call_startVideo", resourceCulture);
            }
        }
        
        public static string menucontext_call_stoprecording {
            get {
                return ResourceManager.GetString("menucontext_call_stoprecording", resourceCulture);
            }
        }
        
        public static string menucontext_call_unhold {
            get {
                return ResourceManager.GetString("menucontext_call_unhold", resourceCulture);
            }
        }
        
        public static string menucontext_call_unmute {
            get {
                return ResourceManager.GetString("menucontext_call_unmute", resourceCulture);
            }
        }
        
        /// <summary>
        /// The volume-related keys are volume, volumelevelcaption, volumemicrophone and
        /// volumespeaker. Each one reads a separate entry.
        /// </summary>
        public static string menucontext_call_volume {
            get {
                return ResourceManager.GetString("menucontext_call_volume", resourceCulture);
            }
        }
        
        public static string menucontext_call_volumelevelcaption {
            get {
                return ResourceManager.GetString("menucontext_call_volumelevelcaption", resourceCulture);
            }
        }
        
        public static string menucontext_call_volumemicrophone {
            get {
                return ResourceManager.GetString("menucontext_call_volumemicrophone", resourceCulture);
            }
        }
        
        public static string menucontext_call_volumespeaker {
            get {
                return ResourceManager.GetString("menucontext_call_volumespeaker", resourceCulture);
            }
        }
        
        /// <summary>
        /// Begins the call transfer texts. Attended, unattended, quick, generic transfer,
        /// transfer-now and edit-transfer-list are six distinct keys.
        /// </summary>
        public static string menucontext_calltransfer_attendedtransfer {
            get {
                return ResourceManager.GetString("menucontext_calltransfer_attendedtransfer", resourceCulture);
            }
        }
        
        public static string menucontext_calltransfer_edittransferlist {
            get {
                return ResourceManager.GetString("menucontext_calltransfer_edittransferlist", resourceCulture);
            }
        }
        
        public static string menucontext_calltransfer_quicktransfer {
            get {
                return ResourceManager.GetString("menucontext_calltransfer_quicktransfer", resourceCulture);
            }
        }
        
        public static string menucontext_calltransfer_transfer {
            get {
                return ResourceManager.GetString("menucontext_calltransfer_transfer", resourceCulture);
            }
        }
        
        public static string menucontext_calltransfer_transfernow {
            get {
                return ResourceManager.GetString("menucontext_calltransfer_transfernow", resourceCulture);
            }
        }
        
        public static string menucontext_calltransfer_unattendedtransfer {
            get {
                return ResourceManager.GetString("menucontext_calltransfer_unattendedtransfer", resourceCulture);
            }
        }
        
        /// <summary>
        /// Begins the conference bridge texts: delete, host, join and new. All of them use the
        /// confbridge group word.
        /// </summary>
        public static string menucontext_confbridge_deleteconfbridge {
            get {
                return ResourceManager.GetString("menucontext_confbridge_deleteconfbridge", resourceCulture);
            }
        }
        
        public static string menucontext_confbridge_hostconfbridge {
            get {
                return ResourceManager.GetString("menucontext_confbridge_hostconfbridge", resourceCulture);
            }
        }
        
        public static string menucontext_confbridge_joinconfbridge {
            get {
                return ResourceManager.GetString("menucontext_confbridge_joinconfbridge", resourceCulture);
            }
        }
        
        public static string menucontext_confbridge_newconfbridge {
            get {
                return ResourceManager.GetString("menucontext_confbridge_newconfbridge", resourceCulture);
            }
        }
        
        /// <summary>
        /// Begins the conference call texts. Add-to-call and add-to-conference are separate
        /// entries, and so are disband, hang-up and end-conference.
        /// </summary>
        public static string menucontext_confcall_addtocall {
            get {
                return ResourceManager.GetString("menucontext_confcall_addtocall", resourceCulture);
            }
        }
        
        public static string menucontext_confcall_addtoconference {
            get {
                return ResourceManager.GetString("menucontext_confcall_addtoconference", resourceCulture);
            }
        }
        
        public static string menucontext_confcall_conference {
            get {
                return ResourceManager.GetString("menucontext_confcall_conference", resourceCulture);
            }
        }
        
        public static string menucontext_confcall_conferencedisband {
            get {
                return ResourceManager.GetString("menucontext_confcall_conferencedisband", resourceCulture);
            }
        }
        
        public static string menucontext_confcall_conferencehangup {
            get {
                return ResourceManager.GetString("menucontext_confcall_conferencehangup", resourceCulture);
            }
        }
        
        public static string menucontext_confcall_endconference {
            get {
                return ResourceManager.GetString("menucontext_confcall_endconference", resourceCulture);
            }
        }
        
        /// <summary>
        /// Conference-room keys use two group words: conferenceroom here and confroom for the join
        /// key just below. A search by prefix has to cover both forms.
        /// </summary>
        public static string menucontext_conferenceroom_conferenceseparate {
            get {
                return ResourceManager.GetString("menucontext_conferenceroom_conferenceseparate", resourceCulture);
            }
        }
        
        public static string menucontext_conferenceroom_createconferenceroom {
            get {
                return ResourceManager.GetString("menucontext_conferenceroom_createconferenceroom", resourceCulture);
            }
        }
        
        public static string menucontext_confroom_joinconferenceroom {
            get {
                return ResourceManager.GetString("menucontext_confroom_joinconferenceroom", resourceCulture);
            }
        }
        
        /// <summary>
        /// Begins the contact context-menu texts. The plain add and delete keys are separate from
        /// addcontact and deletecontact below, and each has its own entry.
        /// </summary>
        public static string menucontext_contact_add {
            get {
                return ResourceManager.GetString("menucontext_contact_add", resourceCulture);
            }
        }
        
        /// <summary>
        /// The contact alert-list add and remove keys have counterparts under menucontext_group_.
        /// Those are separate entries for groups.
        /// </summary>
        public static string menucontext_contact_addAlertList {
            get {
                return ResourceManager.GetString("menucontext_contact_addAlertList", resourceCulture);
            }
        }
        
        public static string menucontext_contact_addascontact {
            get {
                return ResourceManager.GetString("menucontext_contact_addascontact", resourceCulture);
            }
        }
        
        /// <summary>
        /// The single-contact and multiple-contact forms of add-as-contact are two keys. The caller
        /// has to pick which one to read.
        /// </summary>
        public static string menucontext_contact_addascontactmultiple {
            get {
                return ResourceManager.GetString("menucontext_contact_addascontactmultiple", resourceCulture);
            }
        }
        
        public static string menucontext_contact_addcontact {
            get {
                return ResourceManager.GetString("menucontext_contact_addcontact", resourceCulture);
            }
        }
        
        public static string menucontext_contact_addcontacttogroup {
            get {
                return ResourceManager.GetString("menucontext_contact_addcontacttogroup", resourceCulture);
            }
        }
        
        public static string menucontext_contact_collapsegroups {
            get {
                return ResourceManager.GetString("menucontext_contact_collapsegroups", resourceCulture);
            }
        }
        
        public static string menucontext_contact_delete {
            get {
                return ResourceManager.GetString("menucontext_contact_delete", resourceCulture);
            }
        }
        
        public static string menucontext_contact_deletecontact {
            get {
                return ResourceManager.GetString("menucontext_contact_deletecontact", resourceCulture);
            }
        }
        
        public static string menucontext_contact_deletegroup {
            get {
                return ResourceManager.GetString("menucontext_contact_deletegroup", resourceCulture);
            }
        }
        
        /// <summary>
        /// Deleting selected contacts has its own key, separate from delete and deletecontact
        /// above.
        /// </summary>
        public static string menucontext_contact_deleteselectedcontacts {
            get {
                return ResourceManager.GetString("menucontext_contact_deleteselectedcontacts", resourceCulture);
            }
        }
        
        public static string menucontext_contact_editprofile {
            get {
                return ResourceManager.GetString("menucontext_contact_editprofile", resourceCulture);
            }
        }
        
        /// <summary>
        /// The expand, collapse and show-groups texts are three separate entries. Together they
        /// cover the group-view options under the contact group word.
        /// </summary>
        public static string menucontext_contact_expandgroups {
            get {
                return ResourceManager.GetString("menucontext_contact_expandgroups", resourceCulture);
            }
        }
        
        public static string menucontext_contact_newgroup {
            get {
                return ResourceManager.GetString("menucontext_contact_newgroup", resourceCulture);
            }
        }
        
        public static string menucontext_contact_removeAlertList {
            get {
                return ResourceManager.GetString("menucontext_contact_removeAlertList", resourceCulture);
            }
        }
        
        public static string menucontext_contact_renamegroup {
            get {
                return ResourceManager.GetString("menucontext_contact_renamegroup", resourceCulture);
            }
        }
        
        public static string menucontext_contact_sendFiles {
            get {
                return ResourceManager.GetString("menucontext_contact_sendFiles", resourceCulture);
            }
        }
        
        public static string menucontext_contact_showgroups {
            get {
                return ResourceManager.GetString("menucontext_contact_showgroups", resourceCulture);
            }
        }
        
        /// <summary>
        /// Sorting is a heading key, and sortname and sortstatus are the option keys. All three are
        /// looked up on their own.
        /// </summary>
        public static string menucontext_contact_sorting {
            get {
                return ResourceManager.GetString("menucontext_contact_sorting", resourceCulture);
            }
        }
        
        public static string menucontext_contact_sortname {
            get {
                return ResourceManager.GetString("menucontext_contact_sortname", resourceCulture);
            }
        }
        
        public static string menucontext_contact_sortstatus {
            get {
                return ResourceManager.GetString("menucontext_contact_sortstatus", resourceCulture);
            }
        }
        
        /// <summary>
        /// The contact group's view-call-history key is separate from
        /// menucontext_history_viewcallhistory further down. The two entries can differ.
        /// </summary>
        public static string menucontext_contact_viewcallhistory {
            get {
                return ResourceManager.GetString("menucontext_contact_viewcallhistory", resourceCulture);
            }
        }
        
        public static string menucontext_contact_viewprofile {
            get {
                return ResourceManager.GetString("menucontext_contact_viewprofile", resourceCulture);
            }
        }
        
        /// <summary>
        /// The three corporate-directory keys do not share one spelling of their group word. Each
        /// literal must stay exactly as written to keep finding its entry, and a search for the
        /// whole group has to try every form.
        /// </summary>
        public static string menucontext_coproratedirectory_updatefromdirectory {
            get {
                return ResourceManager.GetString("menucontext_coproratedirectory_updatefromdirectory", resourceCulture);
            }
        }
        
        public static string menucontext_corporatedirectory_updateContact {
            get {
                return ResourceManager.GetString("menucontext_corporatedirectory_updateContact", resourceCulture);
            }
        }
        
        /// <summary>
        /// This key also spells its group word its own way, which differs from both keys just
        /// above, and it ends in multiple like the contact add-as-contact keys.
        /// </summary>
        public static string menucontext_corporatedirectrory_updatecontactmultiple {
            get {
                return ResourceManager.GetString("menucontext_corporatedirectrory_updatecontactmultiple", resourceCulture);
            }
        }
        
        /// <summary>
        /// The email keys are send-email and to-email. Both belong to the email group word and are
        /// read separately.
        /// </summary>
        public static string menucontext_email_sendemail {
            get {
                return ResourceManager.GetString("menucontext_email_sendemail", resourceCulture);
            }
        }
        
        public static string menucontext_email_toemail {
            get {
                return ResourceManager.GetString("menucontext_email_toemail", resourceCulture);
            }
        }
        
        /// <summary>
        /// The e-wallet display-balance and top-up keys repeat ewallet after the group word. The
        /// literals keep that repetition exactly.
        /// </summary>
        public static string menucontext_ewallet_ewalletdisplaybalance {
            get {
                return ResourceManager.GetString("menucontext_ewallet_ewalletdisplaybalance", resourceCulture);
            }
        }
        
        public static string menucontext_ewallet_ewallettopupaccount {
            get {
                return ResourceManager.GetString("menucontext_ewallet_ewallettopupaccount", resourceCulture);
            }
        }
        
        public static string menucontext_fax_sendfax {
            get {
                return ResourceManager.GetString("menucontext_fax_sendfax", resourceCulture);
            }
        }
        
        /// <summary>
        /// Direct file sending and server file transfer are separate entries under the filetransfer
        /// group. menucontext_contact_sendFiles above is a third, independent key.
        /// </summary>
        public static string menucontext_filetransfer_sendfile {
            get {
                return ResourceManager.GetString("menucontext_filetransfer_sendfile", resourceCulture);
            }
        }
        
        public static string menucontext_filetransfer_serverfiletransfer {
            get {
                return ResourceManager.GetString("menucontext_filetransfer_serverfiletransfer", resourceCulture);
            }
        }
        
        /// <summary>
        /// Begins the generic texts: cancel, clear, edit and the five text-editing actions. Being
        /// generic does not make them shared. Each is one key with one entry like any other.
        /// </summary>
        public static string menucontext_generic_cancel {
            get {
                return ResourceManager.GetString("menucontext_generic_cancel", resourceCulture);
            }
        }
        
        public static string menucontext_generic_clear {
            get {
                return ResourceManager.GetString("menucontext_generic_clear", resourceCulture);
            }
        }
        
        public static string menucontext_generic_edit {
            get {
                return ResourceManager.GetString("menucontext_generic_edit", resourceCulture);
            }
        }
        
        public static string menucontext_generic_textcopy {
            get {
                return ResourceManager.GetString("menucontext_generic_textcopy", resourceCulture);
            }
        }
        
        public static string menucontext_generic_textcut {
            get {
                return ResourceManager.GetString("menucontext_generic_textcut", resourceCulture);
            }
        }
        
        public static string menucontext_generic_textdelete {
            get {
                return ResourceManager.GetString("menucontext_generic_textdelete", resourceCulture);
            }
        }
        
        public static string menucontext_generic_textpaste {
            get {
                return ResourceManager.GetString("menucontext_generic_textpaste", resourceCulture);
            }
        }
        
        public static string menucontext_generic_textselectall {
            get {
                return ResourceManager.GetString("menucontext_generic_textselectall", resourceCulture);
            }
        }
        
        /// <summary>
        /// Group alert-list keys, parallel to the contact alert-list keys above. Each side has its
        /// own entries.
        /// </summary>
        public static string menucontext_group_addAlertList {
            get {
                return ResourceManager.GetString("menucontext_group_addAlertList", resourceCulture);
            }
        }
        
        public static string menucontext_group_removeAlertList {
            get {
                return ResourceManager.GetString("menucontext_group_removeAlertList", resourceCulture);
            }
        }
        
        /// <summary>
        /// The only key under the gui group word. It is read like every other entry.
        /// </summary>
        public static string menucontext_gui_closetab {
            get {
                return ResourceManager.GetString("menucontext_gui_closetab", resourceCulture);
            }
        }
        
        /// <summary>
        /// Begins the history texts. Delete, delete-all, delete-selected and the dialed, missed and
        /// received deletions are separate keys. Note that deleteAll and deleteSelected use camel
        /// case while the others do not.
        /// </summary>
        public static string menucontext_history_delete {
            get {
                return ResourceManager.GetString("menucontext_history_delete", resourceCulture);
            }
        }
        
        public static string menucontext_history_deleteAll {
            get {
                return ResourceManager.GetString("menucontext_history_deleteAll", resourceCulture);
            }
        }
        
        public static string menucontext_history_deletedialed {
            get {
                return ResourceManager.GetString("menucontext_history_deletedialed", resourceCulture);
            }
        }
        
        public static string menucontext_history_deletemissed {
            get {
                return ResourceManager.GetString("menucontext_history_deletemissed", resourceCulture);
            }
        }
        
        public static string menucontext_history_deletereceived {
            get {
                return ResourceManager.GetString("menucontext_history_deletereceived", resourceCulture);
            }
        }
        
        public static string menucontext_history_deleteSelected {
            get {
                return ResourceManager.GetString("menucontext_history_deleteSelected", resourceCulture);
            }
        }
        
        /// <summary>
        /// Two view keys exist in the history group, viewcallhistory and viewhistory. They are
        /// distinct entries.
        /// </summary>
        public static string menucontext_history_viewcallhistory {
            get {
                return ResourceManager.GetString("menucontext_history_viewcallhistory", resourceCulture);
            }
        }
        
        public static string menucontext_history_viewhistory {
            get {
                return ResourceManager.GetString("menucontext_history_viewhistory", resourceCulture);
            }
        }
        
        /// <summary>
        /// The singular and plural delete-conversation texts are two keys. The caller chooses which
        /// one to read depending on how many conversations are involved.
        /// </summary>
        public static string menucontext_im_deleteconversation {
            get {
                return ResourceManager.GetString("menucontext_im_deleteconversation", resourceCulture);
            }
        }
        
        public static string menucontext_im_deleteconversations {
            get {
                return ResourceManager.GetString("menucontext_im_deleteconversations", resourceCulture);
            }
        }
        
        public static string menucontext_im_imsendconversationtoclipboard {
            get {
                return ResourceManager.GetString("menucontext_im_imsendconversationtoclipboard", resourceCulture);
            }
        }
        
        /// <summary>
        /// The group word is written IM in capitals here, while the neighbouring im and imarchive
        /// keys use lower case. The literal must keep the capitals.
        /// </summary>
        public static string menucontext_IM_sendIM {
            get {
                return ResourceManager.GetString("menucontext_IM_sendIM", resourceCulture);
            }
        }
        
        /// <summary>
        /// The save-to-file action lives under the imarchive group word, while the
        /// copy-to-clipboard action above uses im. The two are separate entries.
        /// </summary>
        public static string menucontext_imarchive_imsendconversationtofile {
            get {
                return ResourceManager.GetString("menucontext_imarchive_imsendconversationtofile", resourceCulture);
            }
        }
        
        public static string menucontext_imarchive_viewimarchive {
            get {
                return ResourceManager.GetString("menucontext_imarchive_viewimarchive", resourceCulture);
            }
        }
        
        /// <summary>
        /// Import-ringtone is filed under the importsounds group word inside menucontext_. It has
        /// no connection to the importsounds_config_ keys near the top other than the similar name.
        /// </summary>
        public static string menucontext_importsounds_assignringtoneimport {
            get {
                return ResourceManager.GetString("menucontext_importsounds_assignringtoneimport", resourceCulture);
            }
        }
        
        /// <summary>
        /// The last getter. The send-invite text is read through the shared ResourceManager and
        /// resourceCulture exactly like every getter above it.
        /// </summary>
        public static string menucontext_invite_sendinvite {
            get {
                return ResourceManager.GetString("menucontext_invite_sendinvite", resourceCulture);
            }
        }
    }
}
