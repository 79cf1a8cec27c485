/*
 * Exposes localized interface text as static read-only properties, each of which looks up one
 * named entry through the class's ResourceManager, using resourceCulture as the culture. Every
 * getter here has the same shape: the property name and the key passed to GetString are identical,
 * and nothing is cached, computed or checked in this code. The keys are grouped by prefix as they
 * stand: privacy_, qos_, recording_, referral_, resourcestorage_, ringtone_, sendtovm_, sipacct,
 * sipnetwork_, sms_, startAndExit_/startandexit_, supported_languages and testing_. Each result is
 * whatever the resource lookup yields, which can be null for a key that no culture defines.
 */
namespace Kudu.Strings {
    public partial class Strings {
        
        /// <summary>
        /// Reads the privacy_config_radioContacts entry on every access. The getter has no backing
        /// field, so the text reflects the culture in effect when it is read, not the one active
        /// when the class was first used.
        /// </summary>
        public static string privacy_config_radioContacts {
            get {
                // GetString(name, culture) walks the culture fallback chain and returns the first
                // match. With a resourceCulture of de-AT, for example, it tries de-AT, then de,
                // then the neutral resources. If resourceCulture is null, the current UI culture
                // of the calling thread is used instead.
                return ResourceManager.GetString("privacy_config_radioContacts", resourceCulture);
            }
        }
        
        /// <summary>
        /// The three radio keys here are independent entries. Each one needs its own translation in
        /// every satellite resource set, or that key alone falls back to the neutral text.
        /// </summary>
        public static string privacy_config_radioEverybody {
            get {
                return ResourceManager.GetString("privacy_config_radioEverybody", resourceCulture);
            }
        }
        
        /// <summary>
        /// The name is passed to GetString verbatim: nothing trims it, lowercases it or adds a
        /// prefix before the call.
        /// </summary>
        public static string privacy_config_radioOnlyPeople {
            get {
                return ResourceManager.GetString("privacy_config_radioOnlyPeople", resourceCulture);
            }
        }
        
        /// <summary>
        /// The NoIm keys beside this one are separate resource names, not a suffix added at run
        /// time. No key is ever built from parts, so the plain and NoIm variants must each exist
        /// exactly as written.
        /// </summary>
        public static string privacy_config_whenAPersonOrDomain {
            get {
                return ResourceManager.GetString("privacy_config_whenAPersonOrDomain", resourceCulture);
            }
        }
        
        /// <summary>
        /// Changing only the string literal still compiles, but the lookup then misses at run time
        /// and returns null. Renaming only the property breaks callers at compile time instead.
        /// Keep the two identical, as every getter in this file does.
        /// </summary>
        public static string privacy_config_whenAPersonOrDomainNoIm {
            get {
                return ResourceManager.GetString("privacy_config_whenAPersonOrDomainNoIm", resourceCulture);
            }
        }
        
        /// <summary>
        /// Closes the privacy_config_ group. Every property reads the same ResourceManager, so all
        /// lookups in the class draw on one set of resources per culture.
        /// </summary>
        public static string privacy_config_whoHasAddedMe {
            get {
                return ResourceManager.GetString("privacy_config_whoHasAddedMe", resourceCulture);
            }
        }
        
        /// <summary>
        /// The privacy_contact_ entries start here. GetString returns null when no culture in the
        /// fallback chain, the neutral one included, defines the key. A caller that formats or
        /// measures the result must allow for null.
        /// </summary>
        public static string privacy_contact_blocked {
            get {
                return ResourceManager.GetString("privacy_contact_blocked", resourceCulture);
            }
        }
        
        /// <summary>
        /// If the neutral resources cannot be located at all, GetString throws
        /// MissingManifestResourceException rather than returning null. This getter has no
        /// try/catch, so that exception reaches whoever read the property.
        /// </summary>
        public static string privacy_contact_blockSharedConfirm {
            get {
                return ResourceManager.GetString("privacy_contact_blockSharedConfirm", resourceCulture);
            }
        }
        
        /// <summary>
        /// The createBlocked keys differ only by their Domain and NoIm parts. Each is looked up by
        /// its full literal, and none is derived from another.
        /// </summary>
        public static string privacy_contact_createBlocked {
            get {
                return ResourceManager.GetString("privacy_contact_createBlocked", resourceCulture);
            }
        }
        
        public static string privacy_contact_createBlockedDomain {
            get {
                return ResourceManager.GetString("privacy_contact_createBlockedDomain", resourceCulture);
            }
        }
        
        public static string privacy_contact_createBlockedDomainNoIm {
            get {
                return ResourceManager.GetString("privacy_contact_createBlockedDomainNoIm", resourceCulture);
            }
        }
        
        public static string privacy_contact_createBlockedNoIm {
            get {
                return ResourceManager.GetString("privacy_contact_createBlockedNoIm", resourceCulture);
            }
        }
        
        /// <summary>
        /// partiallyBlocked and readonlyBlocked are plain text lookups. The getter only returns the
        /// stored string; no decision about which blocked state applies is made here.
        /// </summary>
        public static string privacy_contact_partiallyBlocked {
            get {
                return ResourceManager.GetString("privacy_contact_partiallyBlocked", resourceCulture);
            }
        }
        
        public static string privacy_contact_readonlyBlocked {
            get {
                return ResourceManager.GetString("privacy_contact_readonlyBlocked", resourceCulture);
            }
        }
        
        /// <summary>
        /// The qos_config_ entries start here. Like every property in this file, this one is static
        /// and get-only: it needs no instance and offers no way to assign or override the text from
        /// code.
        /// </summary>
        public static string qos_config_audioCaption {
            get {
                return ResourceManager.GetString("qos_config_audioCaption", resourceCulture);
            }
        }
        
        public static string qos_config_caption {
            get {
                return ResourceManager.GetString("qos_config_caption", resourceCulture);
            }
        }
        
        /// <summary>
        /// Each radio and service-type label is its own resource. The four serviceTypes keys that
        /// follow are independent lookups, and the order they are declared in has no effect on the
        /// strings returned.
        /// </summary>
        public static string qos_config_radioUseDscpTosValue {
            get {
                return ResourceManager.GetString("qos_config_radioUseDscpTosValue", resourceCulture);
            }
        }
        
        public static string qos_config_radioUseServiceType {
            get {
                return ResourceManager.GetString("qos_config_radioUseServiceType", resourceCulture);
            }
        }
        
        public static string qos_config_serviceTypesBest {
            get {
                return ResourceManager.GetString("qos_config_serviceTypesBest", resourceCulture);
            }
        }
        
        public static string qos_config_serviceTypesControlled {
            get {
                return ResourceManager.GetString("qos_config_serviceTypesControlled", resourceCulture);
            }
        }
        
        public static string qos_config_serviceTypesGuaranteed {
            get {
                return ResourceManager.GetString("qos_config_serviceTypesGuaranteed", resourceCulture);
            }
        }
        
        public static string qos_config_serviceTypesQualitative {
            get {
                return ResourceManager.GetString("qos_config_serviceTypesQualitative", resourceCulture);
            }
        }
        
        public static string qos_config_signalingCaption {
            get {
                return ResourceManager.GetString("qos_config_signalingCaption", resourceCulture);
            }
        }
        
        public static string qos_config_videoCaption {
            get {
                return ResourceManager.GetString("qos_config_videoCaption", resourceCulture);
            }
        }
        
        /// <summary>
        /// The recording_ entries. The key is matched against the resource table by name. By
        /// default ResourceManager compares names case-sensitively, so the literal must keep the
        /// exact casing stored in the resource file.
        /// </summary>
        public static string recording_config_path {
            get {
                return ResourceManager.GetString("recording_config_path", resourceCulture);
            }
        }
        
        public static string recording_config_pleaseEnter {
            get {
                return ResourceManager.GetString("recording_config_pleaseEnter", resourceCulture);
            }
        }
        
        public static string recording_save_caption {
            get {
                return ResourceManager.GetString("recording_save_caption", resourceCulture);
            }
        }
        
        public static string recording_save_folder {
            get {
                return ResourceManager.GetString("recording_save_folder", resourceCulture);
            }
        }
        
        public static string recording_save_name {
            get {
                return ResourceManager.GetString("recording_save_name", resourceCulture);
            }
        }
        
        /// <summary>
        /// referral_caption is a single-entry group under the same rule: the first culture in the
        /// fallback chain that defines the key supplies the value.
        /// </summary>
        public static string referral_caption {
            get {
                return ResourceManager.GetString("referral_caption", resourceCulture);
            }
        }
        
        /// <summary>
        /// The resourcestorage_ entries start here. Repeated reads are cheap after the first,
        /// because ResourceManager keeps each loaded resource set cached per culture. The getter
        /// itself stores nothing.
        /// </summary>
        public static string resourcestorage_config_alternativecreds {
            get {
                return ResourceManager.GetString("resourcestorage_config_alternativecreds", resourceCulture);
            }
        }
        
        public static string resourcestorage_config_caption {
            get {
                return ResourceManager.GetString("resourcestorage_config_caption", resourceCulture);
            }
        }
        
        /// <summary>
        /// fieldtouseSoftphoneAddress keeps its uneven internal casing, and the literal must match
        /// the stored key exactly for the default comparison to find it.
        /// </summary>
        public static string resourcestorage_config_fieldtouseSoftphoneAddress {
            get {
                return ResourceManager.GetString("resourcestorage_config_fieldtouseSoftphoneAddress", resourceCulture);
            }
        }
        
        public static string resourcestorage_config_globalContactList {
            get {
                return ResourceManager.GetString("resourcestorage_config_globalContactList", resourceCulture);
            }
        }
        
        public static string resourcestorage_config_method {
            get {
                return ResourceManager.GetString("resourcestorage_config_method", resourceCulture);
            }
        }
        
        public static string resourcestorage_config_methodsCustom {
            get {
                return ResourceManager.GetString("resourcestorage_config_methodsCustom", resourceCulture);
            }
        }
        
        public static string resourcestorage_config_methodsLocal {
            get {
                return ResourceManager.GetString("resourcestorage_config_methodsLocal", resourceCulture);
            }
        }
        
        /// <summary>
        /// The methods keys (Custom, Local, WebDAV, XCAP) are four separate lookups. Nothing
        /// enumerates keys by prefix, so another storage method label needs another property with a
        /// matching resource entry.
        /// </summary>
        public static string resourcestorage_config_methodsWebDAV {
            get {
                return ResourceManager.GetString("resourcestorage_config_methodsWebDAV", resourceCulture);
            }
        }
        
        public static string resourcestorage_config_methodsXCAP {
            get {
                return ResourceManager.GetString("resourcestorage_config_methodsXCAP", resourceCulture);
            }
        }
        
        /// <summary>
        /// outlookProfile and outlookSettings are label lookups only. Reading them opens or touches
        /// no profile.
        /// </summary>
        public static string resourcestorage_config_outlookProfile {
            get {
                return ResourceManager.GetString("resourcestorage_config_outlookProfile", resourceCulture);
            }
        }
        
        public static string resourcestorage_config_outlookSettings {
            get {
                return ResourceManager.GetString("resourcestorage_config_outlookSettings", resourceCulture);
            }
        }
        
        /// <summary>
        /// password and profilePassword, like username below, return label text from the resources
        /// only. No credential value is read, stored or passed through these getters.
        /// </summary>
        public static string resourcestorage_config_password {
            get {
                return ResourceManager.GetString("resourcestorage_config_password", resourceCulture);
            }
        }
        
        public static string resourcestorage_config_profilePassword {
            get {
                return ResourceManager.GetString("resourcestorage_config_profilePassword", resourceCulture);
            }
        }
        
        /// <summary>
        /// If a resource stored under this name holds a non-string object, GetString throws
        /// InvalidOperationException instead of converting it. Every key used here must therefore
        /// be stored as a string.
        /// </summary>
        public static string resourcestorage_config_restartInfo {
            get {
                return ResourceManager.GetString("resourcestorage_config_restartInfo", resourceCulture);
            }
        }
        
        public static string resourcestorage_config_rootUrl {
            get {
                return ResourceManager.GetString("resourcestorage_config_rootUrl", resourceCulture);
            }
        }
        
        public static string resourcestorage_config_serverSettings {
            get {
                return ResourceManager.GetString("resourcestorage_config_serverSettings", resourceCulture);
            }
        }
        
        public static string resourcestorage_config_storage {
            get {
                return ResourceManager.GetString("resourcestorage_config_storage", resourceCulture);
            }
        }
        
        public static string resourcestorage_config_storageMethod {
            get {
                return ResourceManager.GetString("resourcestorage_config_storageMethod", resourceCulture);
            }
        }
        
        public static string resourcestorage_config_username {
            get {
                return ResourceManager.GetString("resourcestorage_config_username", resourceCulture);
            }
        }
        
        /// <summary>
        /// useSipCredentials and warnRemoteStorageChange each return text only. Reading them acts
        /// on no setting and raises no warning.
        /// </summary>
        public static string resourcestorage_config_useSipCredentials {
            get {
                return ResourceManager.GetString("resourcestorage_config_useSipCredentials", resourceCulture);
            }
        }
        
        public static string resourcestorage_config_warnRemoteStorageChange {
            get {
                return ResourceManager.GetString("resourcestorage_config_warnRemoteStorageChange", resourceCulture);
            }
        }
        
        /// <summary>
        /// webdavPollTime returns a label. Any number shown beside it does not come from this
        /// property.
        /// </summary>
        public static string resourcestorage_config_webdavPollTime {
            get {
                return ResourceManager.GetString("resourcestorage_config_webdavPollTime", resourceCulture);
            }
        }
        
        /// <summary>
        /// The ringtone_ entries. default and defaultAffix are two distinct keys, and the getter
        /// does not join them: any combination of the two happens wherever both values are read.
        /// </summary>
        public static string ringtone_contact_default {
            get {
                return ResourceManager.GetString("ringtone_contact_default", resourceCulture);
            }
        }
        
        public static string ringtone_contact_defaultAffix {
            get {
                return ResourceManager.GetString("ringtone_contact_defaultAffix", resourceCulture);
            }
        }
        
        public static string ringtone_contact_import {
            get {
                return ResourceManager.GetString("ringtone_contact_import", resourceCulture);
            }
        }
        
        public static string ringtone_contact_usePreferredSound {
            get {
                return ResourceManager.GetString("ringtone_contact_usePreferredSound", resourceCulture);
            }
        }
        
        /// <summary>
        /// The sendtovm_config_ entries. sendtovm_config_validation, like the other validation keys
        /// in this file, only yields message text; these properties check no input.
        /// </summary>
        public static string sendtovm_config_numberForSendingVm {
            get {
                return ResourceManager.GetString("sendtovm_config_numberForSendingVm", resourceCulture);
            }
        }
        
        public static string sendtovm_config_numberToDialVm {
            get {
                return ResourceManager.GetString("sendtovm_config_numberToDialVm", resourceCulture);
            }
        }
        
        public static string sendtovm_config_sendCallsUnanswered {
            get {
                return ResourceManager.GetString("sendtovm_config_sendCallsUnanswered", resourceCulture);
            }
        }
        
        public static string sendtovm_config_validation {
            get {
                return ResourceManager.GetString("sendtovm_config_validation", resourceCulture);
            }
        }
        
        /// <summary>
        /// The sipacct_status_ entries. Casing is mixed inside this group: PrefixAccountsUnavail
        /// starts with a capital P, and under the default case-sensitive match the resource table
        /// must contain that exact spelling.
        /// </summary>
        public static string sipacct_status_accountDefaultAccountName {
            get {
                return ResourceManager.GetString("sipacct_status_accountDefaultAccountName", resourceCulture);
            }
        }
        
        public static string sipacct_status_accountIsTempUnavail {
            get {
                return ResourceManager.GetString("sipacct_status_accountIsTempUnavail", resourceCulture);
            }
        }
        
        public static string sipacct_status_autoRetryingAccount {
            get {
                return ResourceManager.GetString("sipacct_status_autoRetryingAccount", resourceCulture);
            }
        }
        
        /// <summary>
        /// noAccountsEnabled and noSipAccounts are two separate messages, with no logic between
        /// them in this class.
        /// </summary>
        public static string sipacct_status_noAccountsEnabled {
            get {
                return ResourceManager.GetString("sipacct_status_noAccountsEnabled", resourceCulture);
            }
        }
        
        public static string sipacct_status_noSipAccounts {
            get {
                return ResourceManager.GetString("sipacct_status_noSipAccounts", resourceCulture);
            }
        }
        
        public static string sipacct_status_PrefixAccountsUnavail {
            get {
                return ResourceManager.GetString("sipacct_status_PrefixAccountsUnavail", resourceCulture);
            }
        }
        
        public static string sipacct_status_registeringAccount {
            get {
                return ResourceManager.GetString("sipacct_status_registeringAccount", resourceCulture);
            }
        }
        
        /// <summary>
        /// The sipacctcreds_ keys, which have no underscore between sipacct and creds, unlike
        /// sipacct_status_. The lookup treats each key as an opaque name, so the prefixes are
        /// unrelated strings to it.
        /// </summary>
        public static string sipacctcreds_authName {
            get {
                return ResourceManager.GetString("sipacctcreds_authName", resourceCulture);
            }
        }
        
        public static string sipacctcreds_displayName {
            get {
                return ResourceManager.GetString("sipacctcreds_displayName", resourceCulture);
            }
        }
        
        public static string sipacctcreds_domain {
            get {
                return ResourceManager.GetString("sipacctcreds_domain", resourceCulture);
            }
        }
        
        public static string sipacctcreds_password {
            get {
                return ResourceManager.GetString("sipacctcreds_password", resourceCulture);
            }
        }
        
        public static string sipacctcreds_userDetails {
            get {
                return ResourceManager.GetString("sipacctcreds_userDetails", resourceCulture);
            }
        }
        
        public static string sipacctcreds_userId {
            get {
                return ResourceManager.GetString("sipacctcreds_userId", resourceCulture);
            }
        }
        
        public static string sipacctcreds_username {
            get {
                return ResourceManager.GetString("sipacctcreds_username", resourceCulture);
            }
        }
        
        /// <summary>
        /// The two validation keys follow the field keys above. A culture missing one of them falls
        /// back to its parent culture for that key alone, so one screen can mix translated and
        /// neutral text.
        /// </summary>
        public static string sipacctcreds_validation_domain {
            get {
                return ResourceManager.GetString("sipacctcreds_validation_domain", resourceCulture);
            }
        }
        
        public static string sipacctcreds_validation_userId {
            get {
                return ResourceManager.GetString("sipacctcreds_validation_userId", resourceCulture);
            }
        }
        
        /// <summary>
        /// The sipacctsetup_ entries start here. sipacctsetup_domain and sipacctcreds_domain are
        /// different keys and may hold different text, since each is fetched under its own full
        /// name.
        /// </summary>
        public static string sipacctsetup_accountName {
            get {
                return ResourceManager.GetString("sipacctsetup_accountName", resourceCulture);
            }
        }
        
        public static string sipacctsetup_domain {
            get {
                return ResourceManager.GetString("sipacctsetup_domain", resourceCulture);
            }
        }
        
        public static string sipacctsetup_domainProxy {
            get {
                return ResourceManager.GetString("sipacctsetup_domainProxy", resourceCulture);
            }
        }
        
        public static string sipacctsetup_info {
            get {
                return ResourceManager.GetString("sipacctsetup_info", resourceCulture);
            }
        }
        
        /// <summary>
        /// The protocol and proxy labels. proxyAddress below has a validation key with a matching
        /// name, sipacctsetup_validation_proxyAddress, but the two lookups share nothing beyond
        /// that naming.
        /// </summary>
        public static string sipacctsetup_protocol {
            get {
                return ResourceManager.GetString("sipacctsetup_protocol", resourceCulture);
            }
        }
        
        public static string sipacctsetup_proxy {
            get {
                return ResourceManager.GetString("sipacctsetup_proxy", resourceCulture);
            }
        }
        
        public static string sipacctsetup_proxyAddress {
            get {
                return ResourceManager.GetString("sipacctsetup_proxyAddress", resourceCulture);
            }
        }
        
        /// <summary>
        /// The remove and reset account labels are lookups only. Reading them has no effect on any
        /// account.
        /// </summary>
        public static string sipacctsetup_removeAccount {
            get {
                return ResourceManager.GetString("sipacctsetup_removeAccount", resourceCulture);
            }
        }
        
        public static string sipacctsetup_resetAccount {
            get {
                return ResourceManager.GetString("sipacctsetup_resetAccount", resourceCulture);
            }
        }
        
        public static string sipacctsetup_status {
            get {
                return ResourceManager.GetString("sipacctsetup_status", resourceCulture);
            }
        }
        
        public static string sipacctsetup_userDetails {
            get {
                return ResourceManager.GetString("sipacctsetup_userDetails", resourceCulture);
            }
        }
        
        public static string sipacctsetup_validation_proxyAddress {
            get {
                return ResourceManager.GetString("sipacctsetup_validation_proxyAddress", resourceCulture);
            }
        }
        
        /// <summary>
        /// The sipnetwork_ entries start here and run through the transport keys. Sub-prefixes such
        /// as firewall_, ports_, reregister_, sendoutbound_, sessTimer_ and transport_ are part of
        /// each key string, not a hierarchy the resource manager knows about.
        /// </summary>
        public static string sipnetwork_advOptions {
            get {
                return ResourceManager.GetString("sipnetwork_advOptions", resourceCulture);
            }
        }
        
        public static string sipnetwork_connectPort {
            get {
                return ResourceManager.GetString("sipnetwork_connectPort", resourceCulture);
            }
        }
        
        public static string sipnetwork_defaultSesTime {
            get {
                return ResourceManager.GetString("sipnetwork_defaultSesTime", resourceCulture);
            }
        }
        
        public static string sipnetwork_enableSesTimers {
            get {
                return ResourceManager.GetString("sipnetwork_enableSesTimers", resourceCulture);
            }
        }
        
        /// <summary>
        /// The sipnetwork_firewall_ entries. The culture used is whatever resourceCulture holds at
        /// the moment of the read, so a culture change affects the next read without reloading
        /// anything in this class.
        /// </summary>
        public static string sipnetwork_firewall_discoverGlobalAddress {
            get {
                return ResourceManager.GetString("sipnetwork_firewall_discoverGlobalAddress", resourceCulture);
            }
        }
        
        public static string sipnetwork_firewall_discoverServer {
            get {
                return ResourceManager.GetString("sipnetwork_firewall_discoverServer", resourceCulture);
            }
        }
        
        public static string sipnetwork_firewall_enableIce {
            get {
                return ResourceManager.GetString("sipnetwork_firewall_enableIce", resourceCulture);
            }
        }
        
        public static string sipnetwork_firewall_firewallTraversal {
            get {
                return ResourceManager.GetString("sipnetwork_firewall_firewallTraversal", resourceCulture);
            }
        }
        
        public static string sipnetwork_firewall_ipAddress {
            get {
                return ResourceManager.GetString("sipnetwork_firewall_ipAddress", resourceCulture);
            }
        }
        
        public static string sipnetwork_firewall_stunServer {
            get {
                return ResourceManager.GetString("sipnetwork_firewall_stunServer", resourceCulture);
            }
        }
        
        public static string sipnetwork_firewall_useLocalIpAddress {
            get {
                return ResourceManager.GetString("sipnetwork_firewall_useLocalIpAddress", resourceCulture);
            }
        }
        
        public static string sipnetwork_firewall_useThisServer {
            get {
                return ResourceManager.GetString("sipnetwork_firewall_useThisServer", resourceCulture);
            }
        }
        
        /// <summary>
        /// The required-field message for the firewall group, fetched like the rest. It does not
        /// inspect any server setting.
        /// </summary>
        public static string sipnetwork_firewall_validation_stunServerRequired {
            get {
                return ResourceManager.GetString("sipnetwork_firewall_validation_stunServerRequired", resourceCulture);
            }
        }
        
        public static string sipnetwork_keepalives_send {
            get {
                return ResourceManager.GetString("sipnetwork_keepalives_send", resourceCulture);
            }
        }
        
        /// <summary>
        /// portSel and portSelection below are two separate keys despite their similar names, and
        /// each must exist in the resources on its own.
        /// </summary>
        public static string sipnetwork_ports_manuallySpecRange {
            get {
                return ResourceManager.GetString("sipnetwork_ports_manuallySpecRange", resourceCulture);
            }
        }
        
        public static string sipnetwork_ports_rangeOfPorts {
            get {
                return ResourceManager.GetString("sipnetwork_ports_rangeOfPorts", resourceCulture);
            }
        }
        
        public static string sipnetwork_portSel {
            get {
                return ResourceManager.GetString("sipnetwork_portSel", resourceCulture);
            }
        }
        
        public static string sipnetwork_portSelection {
            get {
                return ResourceManager.GetString("sipnetwork_portSelection", resourceCulture);
            }
        }
        
        public static string sipnetwork_portUsedLocalComp {
            get {
                return ResourceManager.GetString("sipnetwork_portUsedLocalComp", resourceCulture);
            }
        }
        
        public static string sipnetwork_register_registerWithDomain {
            get {
                return ResourceManager.GetString("sipnetwork_register_registerWithDomain", resourceCulture);
            }
        }
        
        public static string sipnetwork_report_use {
            get {
                return ResourceManager.GetString("sipnetwork_report_use", resourceCulture);
            }
        }
        
        /// <summary>
        /// reregister_ maxtime and mintime return labels only. These getters enforce no minimum or
        /// maximum value.
        /// </summary>
        public static string sipnetwork_reregister_maxtime {
            get {
                return ResourceManager.GetString("sipnetwork_reregister_maxtime", resourceCulture);
            }
        }
        
        public static string sipnetwork_reregister_mintime {
            get {
                return ResourceManager.GetString("sipnetwork_reregister_mintime", resourceCulture);
            }
        }
        
        public static string sipnetwork_reregister_registerSettings {
            get {
                return ResourceManager.GetString("sipnetwork_reregister_registerSettings", resourceCulture);
            }
        }
        
        public static string sipnetwork_reregister_reregister {
            get {
                return ResourceManager.GetString("sipnetwork_reregister_reregister", resourceCulture);
            }
        }
        
        public static string sipnetwork_sendoutbound_address {
            get {
                return ResourceManager.GetString("sipnetwork_sendoutbound_address", resourceCulture);
            }
        }
        
        /// <summary>
        /// The sendoutbound_ labels. sipnetwork_sendOutReqDirectlyToTarget further down lacks the
        /// sendoutbound_ sub-prefix and is a distinct key.
        /// </summary>
        public static string sipnetwork_sendoutbound_radioTargetDomain {
            get {
                return ResourceManager.GetString("sipnetwork_sendoutbound_radioTargetDomain", resourceCulture);
            }
        }
        
        public static string sipnetwork_sendoutbound_sendOutbound {
            get {
                return ResourceManager.GetString("sipnetwork_sendoutbound_sendOutbound", resourceCulture);
            }
        }
        
        public static string sipnetwork_sendOutReqDirectlyToTarget {
            get {
                return ResourceManager.GetString("sipnetwork_sendOutReqDirectlyToTarget", resourceCulture);
            }
        }
        
        /// <summary>
        /// The sessTimer_ entries. The timer option keys after this one (Local, None, Remote, Uac,
        /// Uas) are separate lookups that return only text, with no link to any timer setting.
        /// </summary>
        public static string sipnetwork_sessTimer_sesTimerPref {
            get {
                return ResourceManager.GetString("sipnetwork_sessTimer_sesTimerPref", resourceCulture);
            }
        }
        
        public static string sipnetwork_sessTimer_timerLocal {
            get {
                return ResourceManager.GetString("sipnetwork_sessTimer_timerLocal", resourceCulture);
            }
        }
        
        public static string sipnetwork_sessTimer_timerNone {
            get {
                return ResourceManager.GetString("sipnetwork_sessTimer_timerNone", resourceCulture);
            }
        }
        
        public static string sipnetwork_sessTimer_timerRemote {
            get {
                return ResourceManager.GetString("sipnetwork_sessTimer_timerRemote", resourceCulture);
            }
        }
        
        public static string sipnetwork_sessTimer_timers {
            get {
                return ResourceManager.GetString("sipnetwork_sessTimer_timers", resourceCulture);
            }
        }
        
        public static string sipnetwork_sessTimer_timerUac {
            get {
                return ResourceManager.GetString("sipnetwork_sessTimer_timerUac", resourceCulture);
            }
        }
        
        public static string sipnetwork_sessTimer_timerUas {
            get {
                return ResourceManager.GetString("sipnetwork_sessTimer_timerUas", resourceCulture);
            }
        }
        
        public static string sipnetwork_sipUsernameAndPassword {
            get {
                return ResourceManager.GetString("sipnetwork_sipUsernameAndPassword", resourceCulture);
            }
        }
        
        /// <summary>
        /// The sipnetwork_transport_ entries. The automatic, encrypted, tcp, tls and udp labels
        /// each come from their own key, and tlsOptions is a further independent entry.
        /// </summary>
        public static string sipnetwork_transport_automatic {
            get {
                return ResourceManager.GetString("sipnetwork_transport_automatic", resourceCulture);
            }
        }
        
        public static string sipnetwork_transport_encrypted {
            get {
                return ResourceManager.GetString("sipnetwork_transport_encrypted", resourceCulture);
            }
        }
        
        public static string sipnetwork_transport_signallingTrans {
            get {
                return ResourceManager.GetString("sipnetwork_transport_signallingTrans", resourceCulture);
            }
        }
        
        public static string sipnetwork_transport_tcp {
            get {
                return ResourceManager.GetString("sipnetwork_transport_tcp", resourceCulture);
            }
        }
        
        public static string sipnetwork_transport_tls {
            get {
                return ResourceManager.GetString("sipnetwork_transport_tls", resourceCulture);
            }
        }
        
        public static string sipnetwork_transport_tlsOptions {
            get {
                return ResourceManager.GetString("sipnetwork_transport_tlsOptions", resourceCulture);
            }
        }
        
        public static string sipnetwork_transport_udp {
            get {
                return ResourceManager.GetString("sipnetwork_transport_udp", resourceCulture);
            }
        }
        
        /// <summary>
        /// The sms_ entries start here. caption and captionpostfix are distinct keys, and each is
        /// returned whole; any joining of the two is left to whoever reads both values.
        /// </summary>
        public static string sms_caption {
            get {
                return ResourceManager.GetString("sms_caption", resourceCulture);
            }
        }
        
        public static string sms_captionpostfix {
            get {
                return ResourceManager.GetString("sms_captionpostfix", resourceCulture);
            }
        }
        
        public static string sms_charactersremaining {
            get {
                return ResourceManager.GetString("sms_charactersremaining", resourceCulture);
            }
        }
        
        public static string sms_composemessage {
            get {
                return ResourceManager.GetString("sms_composemessage", resourceCulture);
            }
        }
        
        public static string sms_enterphonenumber {
            get {
                return ResourceManager.GetString("sms_enterphonenumber", resourceCulture);
            }
        }
        
        /// <summary>
        /// The sms_error_ messages. emptyurl, invalidnumber and nonnumericnumber are fixed texts,
        /// and they check no number or URL themselves.
        /// </summary>
        public static string sms_error_emptyurl {
            get {
                return ResourceManager.GetString("sms_error_emptyurl", resourceCulture);
            }
        }
        
        /// <summary>
        /// The trailing underscore in sms_error_httperror_ is part of the key. Dropping it from the
        /// literal would look up a different name and yield null if that name does not exist.
        /// </summary>
        public static string sms_error_httperror_ {
            get {
                return ResourceManager.GetString("sms_error_httperror_", resourceCulture);
            }
        }
        
        public static string sms_error_invalidnumber {
            get {
                return ResourceManager.GetString("sms_error_invalidnumber", resourceCulture);
            }
        }
        
        public static string sms_error_nonnumericnumber {
            get {
                return ResourceManager.GetString("sms_error_nonnumericnumber", resourceCulture);
            }
        }
        
        /// <summary>
        /// sms_history_status_ likewise keeps its trailing underscore as part of the resource name.
        /// </summary>
        public static string sms_history_status_ {
            get {
                return ResourceManager.GetString("sms_history_status_", resourceCulture);
            }
        }
        
        public static string sms_historyflyout_histFlyoutCallTypeSms {
            get {
                return ResourceManager.GetString("sms_historyflyout_histFlyoutCallTypeSms", resourceCulture);
            }
        }
        
        /// <summary>
        /// The getter returns the raw stored text and makes no string.Format call, so any
        /// placeholders in the entry reach the caller unfilled.
        /// </summary>
        public static string sms_remotepartynameformat {
            get {
                return ResourceManager.GetString("sms_remotepartynameformat", resourceCulture);
            }
        }
        
        public static string sms_selectphonenumber {
            get {
                return ResourceManager.GetString("sms_selectphonenumber", resourceCulture);
            }
        }
        
        /// <summary>
        /// The startAndExit_ entries, with a capital A. The allCallsWillEnd,
        /// allFileTransfersWillEnd and allIMsWillEnd keys extend startAndExit_caption as longer
        /// names but are looked up independently of it.
        /// </summary>
        public static string startAndExit_caption {
            get {
                return ResourceManager.GetString("startAndExit_caption", resourceCulture);
            }
        }
        
        public static string startAndExit_caption_allCallsWillEnd {
            get {
                return ResourceManager.GetString("startAndExit_caption_allCallsWillEnd", resourceCulture);
            }
        }
        
        public static string startAndExit_caption_allFileTransfersWillEnd {
            get {
                return ResourceManager.GetString("startAndExit_caption_allFileTransfersWillEnd", resourceCulture);
            }
        }
        
        public static string startAndExit_caption_allIMsWillEnd {
            get {
                return ResourceManager.GetString("startAndExit_caption_allIMsWillEnd", resourceCulture);
            }
        }
        
        public static string startAndExit_config_autoLaunch {
            get {
                return ResourceManager.GetString("startAndExit_config_autoLaunch", resourceCulture);
            }
        }
        
        /// <summary>
        /// autoLaunchMac is a separate key from autoLaunch. Nothing here checks the platform, so
        /// both strings are available wherever they are read.
        /// </summary>
        public static string startAndExit_config_autoLaunchMac {
            get {
                return ResourceManager.GetString("startAndExit_config_autoLaunchMac", resourceCulture);
            }
        }
        
        /// <summary>
        /// confirmExit, confirmExitAlways and confirmExitWhenCallActive are three separate keys.
        /// None of these properties stores which option is selected.
        /// </summary>
        public static string startAndExit_config_confirmExit {
            get {
                return ResourceManager.GetString("startAndExit_config_confirmExit", resourceCulture);
            }
        }
        
        public static string startAndExit_config_confirmExitAlways {
            get {
                return ResourceManager.GetString("startAndExit_config_confirmExitAlways", resourceCulture);
            }
        }
        
        public static string startAndExit_config_confirmExitWhenCallActive {
            get {
                return ResourceManager.GetString("startAndExit_config_confirmExitWhenCallActive", resourceCulture);
            }
        }
        
        /// <summary>
        /// From here the prefix switches to lowercase startandexit_. Under the default
        /// case-sensitive comparison, startAndExit_ and startandexit_ keys are different names, so
        /// each must be stored with the casing written in its literal.
        /// </summary>
        public static string startandexit_confirmExitDontAskAgain {
            get {
                return ResourceManager.GetString("startandexit_confirmExitDontAskAgain", resourceCulture);
            }
        }
        
        public static string startandexit_confirmExitQuestion {
            get {
                return ResourceManager.GetString("startandexit_confirmExitQuestion", resourceCulture);
            }
        }
        
        /// <summary>
        /// The default_shell keys are three independent lookups. Reading the DontAskAgain text
        /// returns text only and records no preference.
        /// </summary>
        public static string startandexit_default_shellInfo {
            get {
                return ResourceManager.GetString("startandexit_default_shellInfo", resourceCulture);
            }
        }
        
        public static string startandexit_default_shellQuestion {
            get {
                return ResourceManager.GetString("startandexit_default_shellQuestion", resourceCulture);
            }
        }
        
        public static string startandexit_default_shellTypeDontAskAgain {
            get {
                return ResourceManager.GetString("startandexit_default_shellTypeDontAskAgain", resourceCulture);
            }
        }
        
        public static string startandexit_infoExitHangupNotAllowed {
            get {
                return ResourceManager.GetString("startandexit_infoExitHangupNotAllowed", resourceCulture);
            }
        }
        
        public static string startandexit_promptOnCloseCaption {
            get {
                return ResourceManager.GetString("startandexit_promptOnCloseCaption", resourceCulture);
            }
        }
        
        public static string startandexit_promptOnCloseDontShowAgain {
            get {
                return ResourceManager.GetString("startandexit_promptOnCloseDontShowAgain", resourceCulture);
            }
        }
        
        /// <summary>
        /// supported_languages comes back as one string exactly as stored. This getter does not
        /// split or parse it, and it is localized through the same fallback chain as every other
        /// entry.
        /// </summary>
        public static string supported_languages {
            get {
                return ResourceManager.GetString("supported_languages", resourceCulture);
            }
        }
        
        /// <summary>
        /// The testing_audio_ entries start here. Paired keys are fetched separately, for example
        /// dataSentReceivedOk and dataSentReceivedBad, qualityOk and qualityBad, or
        /// registeredWithSipServerOk and registeredWithSipServerBad. The getters never choose
        /// between the two in a pair.
        /// </summary>
        public static string testing_audio_audioLayerLatency {
            get {
                return ResourceManager.GetString("testing_audio_audioLayerLatency", resourceCulture);
            }
        }
        
        public static string testing_audio_audioLost {
            get {
                return ResourceManager.GetString("testing_audio_audioLost", resourceCulture);
            }
        }
        
        public static string testing_audio_audioQualityTest {
            get {
                return ResourceManager.GetString("testing_audio_audioQualityTest", resourceCulture);
            }
        }
        
        public static string testing_audio_audioReceived {
            get {
                return ResourceManager.GetString("testing_audio_audioReceived", resourceCulture);
            }
        }
        
        public static string testing_audio_dataSentReceivedBad {
            get {
                return ResourceManager.GetString("testing_audio_dataSentReceivedBad", resourceCulture);
            }
        }
        
        public static string testing_audio_dataSentReceivedOk {
            get {
                return ResourceManager.GetString("testing_audio_dataSentReceivedOk", resourceCulture);
            }
        }
        
        public static string testing_audio_incomingBandwidthSetting {
            get {
                return ResourceManager.GetString("testing_audio_incomingBandwidthSetting", resourceCulture);
            }
        }
        
        /// <summary>
        /// testing_audio_kbps and testing_audio_ms are resource entries of their own, so the unit
        /// text shown next to numbers can differ per culture.
        /// </summary>
        public static string testing_audio_kbps {
            get {
                return ResourceManager.GetString("testing_audio_kbps", resourceCulture);
            }
        }
        
        public static string testing_audio_localAudioCodec {
            get {
                return ResourceManager.GetString("testing_audio_localAudioCodec", resourceCulture);
            }
        }
        
        public static string testing_audio_ms {
            get {
                return ResourceManager.GetString("testing_audio_ms", resourceCulture);
            }
        }
        
        public static string testing_audio_networkLayerLatency {
            get {
                return ResourceManager.GetString("testing_audio_networkLayerLatency", resourceCulture);
            }
        }
        
        public static string testing_audio_outgoingBandwidthSetting {
            get {
                return ResourceManager.GetString("testing_audio_outgoingBandwidthSetting", resourceCulture);
            }
        }
        
        /// <summary>
        /// testing_audio_p is used as it stands. Like the rest, it returns null if no culture in
        /// the fallback chain defines it.
        /// </summary>
        public static string testing_audio_p {
            get {
                return ResourceManager.GetString("testing_audio_p", resourceCulture);
            }
        }
        
        public static string testing_audio_qualityBad {
            get {
                return ResourceManager.GetString("testing_audio_qualityBad", resourceCulture);
            }
        }
        
        public static string testing_audio_qualityOk {
            get {
                return ResourceManager.GetString("testing_audio_qualityOk", resourceCulture);
            }
        }
        
        public static string testing_audio_receivedMos {
            get {
                return ResourceManager.GetString("testing_audio_receivedMos", resourceCulture);
            }
        }
        
        public static string testing_audio_registeredWithSipServerBad {
            get {
                return ResourceManager.GetString("testing_audio_registeredWithSipServerBad", resourceCulture);
            }
        }
        
        public static string testing_audio_registeredWithSipServerOk {
            get {
                return ResourceManager.GetString("testing_audio_registeredWithSipServerOk", resourceCulture);
            }
        }
        
        public static string testing_audio_remoteAudioCodec {
            get {
                return ResourceManager.GetString("testing_audio_remoteAudioCodec", resourceCulture);
            }
        }
        
        /// <summary>
        /// testInstructions and title are fetched afresh on each read, like every entry; this class
        /// holds neither text in a field.
        /// </summary>
        public static string testing_audio_testInstructions {
            get {
                return ResourceManager.GetString("testing_audio_testInstructions", resourceCulture);
            }
        }
        
        public static string testing_audio_title {
            get {
                return ResourceManager.GetString("testing_audio_title", resourceCulture);
            }
        }
        
        /// <summary>
        /// The testing_devices_ entries start here and run to the end of the class.
        /// </summary>
        public static string testing_devices_adjustVolume {
            get {
                return ResourceManager.GetString("testing_devices_adjustVolume", resourceCulture);
            }
        }
        
        public static string testing_devices_headsetSetup {
            get {
                return ResourceManager.GetString("testing_devices_headsetSetup", resourceCulture);
            }
        }
        
        public static string testing_devices_micWorks {
            get {
                return ResourceManager.GetString("testing_devices_micWorks", resourceCulture);
            }
        }
        
        public static string testing_devices_selectMicrophone {
            get {
                return ResourceManager.GetString("testing_devices_selectMicrophone", resourceCulture);
            }
        }
        
        public static string testing_devices_selectSpeaker {
            get {
                return ResourceManager.GetString("testing_devices_selectSpeaker", resourceCulture);
            }
        }
        
        /// <summary>
        /// speakerNotDetected and voiceNotDetected are plain messages. No device detection runs in
        /// these getters.
        /// </summary>
        public static string testing_devices_speakerNotDetected {
            get {
                return ResourceManager.GetString("testing_devices_speakerNotDetected", resourceCulture);
            }
        }
        
        public static string testing_devices_speakerphoneSetup {
            get {
                return ResourceManager.GetString("testing_devices_speakerphoneSetup", resourceCulture);
            }
        }
        
        public static string testing_devices_speakerWorks {
            get {
                return ResourceManager.GetString("testing_devices_speakerWorks", resourceCulture);
            }
        }
        
        public static string testing_devices_speakIntoMicrophone {
            get {
                return ResourceManager.GetString("testing_devices_speakIntoMicrophone", resourceCulture);
            }
        }
        
        /// <summary>
        /// The numbered troubleshoot queries (Mic 1 to 3, Speaker 1 to 3) are six fixed properties.
        /// No index builds the key, so a fourth question means a new property plus a resource entry
        /// with the matching name.
        /// </summary>
        public static string testing_devices_troubleshootMicQuery1 {
            get {
                return ResourceManager.GetString("testing_devices_troubleshootMicQuery1", resourceCulture);
            }
        }
        
        public static string testing_devices_troubleshootMicQuery2 {
            get {
                return ResourceManager.GetString("testing_devices_troubleshootMicQuery2", resourceCulture);
            }
        }
        
        public static string testing_devices_troubleshootMicQuery3 {
            get {
                return ResourceManager.GetString("testing_devices_troubleshootMicQuery3", resourceCulture);
            }
        }
        
        public static string testing_devices_troubleshootSpeakerQuery1 {
            get {
                return ResourceManager.GetString("testing_devices_troubleshootSpeakerQuery1", resourceCulture);
            }
        }
        
        public static string testing_devices_troubleshootSpeakerQuery2 {
            get {
                return ResourceManager.GetString("testing_devices_troubleshootSpeakerQuery2", resourceCulture);
            }
        }
        
        public static string testing_devices_troubleshootSpeakerQuery3 {
            get {
                return ResourceManager.GetString("testing_devices_troubleshootSpeakerQuery3", resourceCulture);
            }
        }
        
        /// <summary>
        /// The last lookup here follows the same rule as the rest: static, get-only, one GetString
        /// call with its own name as the key.
        /// </summary>
        public static string testing_devices_voiceNotDetected {
            get {
                return ResourceManager.GetString("testing_devices_voiceNotDetected", resourceCulture);
            }
        }
    }
}
