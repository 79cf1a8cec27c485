namespace Kudu.Strings {
    public partial class Strings {
        
        public static string testing_diagnostics_components {
            get {
                return ResourceManager.GetString("testing_diagnostics_components", resourceCulture);
            }
        }
        
        public static string testing_diagnostics_debug {
            get {
                return ResourceManager.GetString("testing_diagnostics_debug", resourceCulture);
            }
        }
        
        public static string testing_diagnostics_errors {
            get {
                return ResourceManager.GetString("testing_diagnostics_errors", resourceCulture);
            }
        }
        
        public static string testing_diagnostics_failure {
            get {
                return ResourceManager.GetString("testing_diagnostics_failure", resourceCulture);
            }
        }
        
        public static string testing_diagnostics_information {
            get {
                return ResourceManager.GetString("testing_diagnostics_information", resourceCulture);
            }
        }
        
        public static string testing_diagnostics_maximum {
            get {
                return ResourceManager.GetString("testing_diagnostics_maximum", resourceCulture);
            }
        }
        
        public static string testing_diagnostics_none {
            get {
                return ResourceManager.GetString("testing_diagnostics_none", resourceCulture);
            }
        }
        
        public static string testing_diagnostics_saveLog {
            get {
                return ResourceManager.GetString("testing_diagnostics_saveLog", resourceCulture);
            }
        }
        
        public static string testing_diagnostics_sendACopyTo {
            get {
                return ResourceManager.GetString("testing_diagnostics_sendACopyTo", resourceCulture);
            }
        }
        
        public static string testing_diagnostics_sendingLogFile {
            get {
                return ResourceManager.GetString("testing_diagnostics_sendingLogFile", resourceCulture);
            }
        }
        
        public static string testing_diagnostics_status {
            get {
                return ResourceManager.GetString("testing_diagnostics_status", resourceCulture);
            }
        }
        
        public static string testing_diagnostics_title {
            get {
                return ResourceManager.GetString("testing_diagnostics_title", resourceCulture);
            }
        }
        
        public static string testing_diagnostics_uploadLogFailure {
            get {
                return ResourceManager.GetString("testing_diagnostics_uploadLogFailure", resourceCulture);
            }
        }
        
        public static string testing_diagnostics_uploadLogSuccess {
            get {
                return ResourceManager.GetString("testing_diagnostics_uploadLogSuccess", resourceCulture);
            }
        }
        
        public static string testing_diagnostics_warnings {
            get {
                return ResourceManager.GetString("testing_diagnostics_warnings", resourceCulture);
            }
        }
        
        public static string testing_firewall_type_blocked {
            get {
                return ResourceManager.GetString("testing_firewall_type_blocked", resourceCulture);
            }
        }
        
        public static string testing_firewall_type_nonSymmetric {
            get {
                return ResourceManager.GetString("testing_firewall_type_nonSymmetric", resourceCulture);
            }
        }
        
        public static string testing_firewall_type_portRestricted {
            get {
                return ResourceManager.GetString("testing_firewall_type_portRestricted", resourceCulture);
            }
        }
        
        public static string testing_firewall_type_symmetric {
            get {
                return ResourceManager.GetString("testing_firewall_type_symmetric", resourceCulture);
            }
        }
        
        public static string testing_firewall_type_unknown {
            get {
                return ResourceManager.GetString("testing_firewall_type_unknown", resourceCulture);
            }
        }
        
        public static string testing_network_connectedToInternetBad {
            get {
                return ResourceManager.GetString("testing_network_connectedToInternetBad", resourceCulture);
            }
        }
        
        public static string testing_network_connectedToInternetOk {
            get {
                return ResourceManager.GetString("testing_network_connectedToInternetOk", resourceCulture);
            }
        }
        
        public static string testing_network_connectionTest {
            get {
                return ResourceManager.GetString("testing_network_connectionTest", resourceCulture);
            }
        }
        
        public static string testing_network_connectThroughInternetType {
            get {
                return ResourceManager.GetString("testing_network_connectThroughInternetType", resourceCulture);
            }
        }
        
        public static string testing_network_firewallType {
            get {
                return ResourceManager.GetString("testing_network_firewallType", resourceCulture);
            }
        }
        
        public static string testing_network_nat {
            get {
                return ResourceManager.GetString("testing_network_nat", resourceCulture);
            }
        }
        
        public static string testing_network_title {
            get {
                return ResourceManager.GetString("testing_network_title", resourceCulture);
            }
        }
        
        public static string testing_title {
            get {
                return ResourceManager.GetString("testing_title", resourceCulture);
            }
        }
        
        public static string testingnetwork_testResults {
            get {
                return ResourceManager.GetString("testingnetwork_testResults", resourceCulture);
            }
        }
        
        public static string timebomb_caption {
            get {
                return ResourceManager.GetString("timebomb_caption", resourceCulture);
            }
        }
        
        public static string timebomb_text {
            get {
                return ResourceManager.GetString("timebomb_text", resourceCulture);
            }
        }
        
        public static string toast_devices_caption {
            get {
                return ResourceManager.GetString("toast_devices_caption", resourceCulture);
            }
        }
        
        public static string upgrade_autoupgrade_caption {
            get {
                return ResourceManager.GetString("upgrade_autoupgrade_caption", resourceCulture);
            }
        }
        
        public static string upgrade_autoupgrade_downloadingMandatory {
            get {
                return ResourceManager.GetString("upgrade_autoupgrade_downloadingMandatory", resourceCulture);
            }
        }
        
        public static string upgrade_autoupgrade_downloadingOptional {
            get {
                return ResourceManager.GetString("upgrade_autoupgrade_downloadingOptional", resourceCulture);
            }
        }
        
        public static string upgrade_autoupgrade_mandatoryDownload {
            get {
                return ResourceManager.GetString("upgrade_autoupgrade_mandatoryDownload", resourceCulture);
            }
        }
        
        public static string upgrade_autoupgrade_mandatoryDownloadFailed {
            get {
                return ResourceManager.GetString("upgrade_autoupgrade_mandatoryDownloadFailed", resourceCulture);
            }
        }
        
        public static string upgrade_autoupgrade_mandatoryInstallNow {
            get {
                return ResourceManager.GetString("upgrade_autoupgrade_mandatoryInstallNow", resourceCulture);
            }
        }
        
        public static string upgrade_autoupgrade_optionalDownload {
            get {
                return ResourceManager.GetString("upgrade_autoupgrade_optionalDownload", resourceCulture);
            }
        }
        
        public static string upgrade_autoupgrade_optionalDownloadFailed {
            get {
                return ResourceManager.GetString("upgrade_autoupgrade_optionalDownloadFailed", resourceCulture);
            }
        }
        
        public static string upgrade_autoupgrade_optionalInstallNow {
            get {
                return ResourceManager.GetString("upgrade_autoupgrade_optionalInstallNow", resourceCulture);
            }
        }
        
        public static string upgrade_autoupgrade_upToDate {
            get {
                return ResourceManager.GetString("upgrade_autoupgrade_upToDate", resourceCulture);
            }
        }
        
        public static string upgrade_preferences_notifyUpgrade {
            get {
                return ResourceManager.GetString("upgrade_preferences_notifyUpgrade", resourceCulture);
            }
        }
        
        public static string usbdevice_caption {
            get {
                return ResourceManager.GetString("usbdevice_caption", resourceCulture);
            }
        }
        
        public static string usbdevice_config_callaction {
            get {
                return ResourceManager.GetString("usbdevice_config_callaction", resourceCulture);
            }
        }
        
        public static string usbdevice_config_devicebutton {
            get {
                return ResourceManager.GetString("usbdevice_config_devicebutton", resourceCulture);
            }
        }
        
        public static string usbdevice_config_enteradescription {
            get {
                return ResourceManager.GetString("usbdevice_config_enteradescription", resourceCulture);
            }
        }
        
        public static string usbdevice_config_introInstructions {
            get {
                return ResourceManager.GetString("usbdevice_config_introInstructions", resourceCulture);
            }
        }
        
        public static string usbdevice_config_ontheUSBdevice {
            get {
                return ResourceManager.GetString("usbdevice_config_ontheUSBdevice", resourceCulture);
            }
        }
        
        public static string usbdevice_config_selectacallaction {
            get {
                return ResourceManager.GetString("usbdevice_config_selectacallaction", resourceCulture);
            }
        }
        
        public static string usbdevice_config_USBdevice {
            get {
                return ResourceManager.GetString("usbdevice_config_USBdevice", resourceCulture);
            }
        }
        
        public static string usbdevice_setupConfirmDialogCaption {
            get {
                return ResourceManager.GetString("usbdevice_setupConfirmDialogCaption", resourceCulture);
            }
        }
        
        public static string usbdevice_setupConfirmMsg {
            get {
                return ResourceManager.GetString("usbdevice_setupConfirmMsg", resourceCulture);
            }
        }
        
        public static string video_alert_incomingVideoCall {
            get {
                return ResourceManager.GetString("video_alert_incomingVideoCall", resourceCulture);
            }
        }
        
        public static string video_alert_incomingVideoFrom {
            get {
                return ResourceManager.GetString("video_alert_incomingVideoFrom", resourceCulture);
            }
        }
        
        public static string video_caption {
            get {
                return ResourceManager.GetString("video_caption", resourceCulture);
            }
        }
        
        public static string video_config_alertNoVideoCodec {
            get {
                return ResourceManager.GetString("video_config_alertNoVideoCodec", resourceCulture);
            }
        }
        
        public static string video_config_flipVideoImage {
            get {
                return ResourceManager.GetString("video_config_flipVideoImage", resourceCulture);
            }
        }
        
        public static string video_config_useSlowerVideo {
            get {
                return ResourceManager.GetString("video_config_useSlowerVideo", resourceCulture);
            }
        }
        
        public static string video_holdRemote {
            get {
                return ResourceManager.GetString("video_holdRemote", resourceCulture);
            }
        }
        
        public static string video_message_cameraloading {
            get {
                return ResourceManager.GetString("video_message_cameraloading", resourceCulture);
            }
        }
        
        public static string video_message_remote {
            get {
                return ResourceManager.GetString("video_message_remote", resourceCulture);
            }
        }
        
        public static string video_message_videonotsetup {
            get {
                return ResourceManager.GetString("video_message_videonotsetup", resourceCulture);
            }
        }
        
        public static string video_noLocal {
            get {
                return ResourceManager.GetString("video_noLocal", resourceCulture);
            }
        }
        
        public static string video_phonecall_accept {
            get {
                return ResourceManager.GetString("video_phonecall_accept", resourceCulture);
            }
        }
        
        public static string video_phonecall_acceptAndSend {
            get {
                return ResourceManager.GetString("video_phonecall_acceptAndSend", resourceCulture);
            }
        }
        
        public static string video_phonecall_acceptVideo {
            get {
                return ResourceManager.GetString("video_phonecall_acceptVideo", resourceCulture);
            }
        }
        
        public static string video_phonecall_canNotInitiate {
            get {
                return ResourceManager.GetString("video_phonecall_canNotInitiate", resourceCulture);
            }
        }
        
        public static string video_phonecall_failed {
            get {
                return ResourceManager.GetString("video_phonecall_failed", resourceCulture);
            }
        }
        
        public static string video_phonecall_lcdIncomingVideoCall {
            get {
                return ResourceManager.GetString("video_phonecall_lcdIncomingVideoCall", resourceCulture);
            }
        }
        
        public static string video_phonecall_noCodec {
            get {
                return ResourceManager.GetString("video_phonecall_noCodec", resourceCulture);
            }
        }
        
        public static string video_pleaseWait {
            get {
                return ResourceManager.GetString("video_pleaseWait", resourceCulture);
            }
        }
        
        public static string video_request_caption {
            get {
                return ResourceManager.GetString("video_request_caption", resourceCulture);
            }
        }
        
        public static string video_sendingMyVideo {
            get {
                return ResourceManager.GetString("video_sendingMyVideo", resourceCulture);
            }
        }
        
        public static string video_statusNotSetUp {
            get {
                return ResourceManager.GetString("video_statusNotSetUp", resourceCulture);
            }
        }
        
        public static string video_statusRemoteOnHold {
            get {
                return ResourceManager.GetString("video_statusRemoteOnHold", resourceCulture);
            }
        }
        
        public static string video_statusWaiting {
            get {
                return ResourceManager.GetString("video_statusWaiting", resourceCulture);
            }
        }
        
        public static string video_waitingForRemote {
            get {
                return ResourceManager.GetString("video_waitingForRemote", resourceCulture);
            }
        }
        
        public static string videocodec_config_caption {
            get {
                return ResourceManager.GetString("videocodec_config_caption", resourceCulture);
            }
        }
        
        public static string videocodec_config_cpuUsage {
            get {
                return ResourceManager.GetString("videocodec_config_cpuUsage", resourceCulture);
            }
        }
        
        public static string videocodec_config_high {
            get {
                return ResourceManager.GetString("videocodec_config_high", resourceCulture);
            }
        }
        
        public static string videocodec_config_low {
            get {
                return ResourceManager.GetString("videocodec_config_low", resourceCulture);
            }
        }
        
        public static string videocodec_config_quality {
            get {
                return ResourceManager.GetString("videocodec_config_quality", resourceCulture);
            }
        }
        
        public static string videoquality_config_capture {
            get {
                return ResourceManager.GetString("videoquality_config_capture", resourceCulture);
            }
        }
        
        public static string videoquality_config_preserveBandw {
            get {
                return ResourceManager.GetString("videoquality_config_preserveBandw", resourceCulture);
            }
        }
        
        public static string videoquality_config_radio1Small {
            get {
                return ResourceManager.GetString("videoquality_config_radio1Small", resourceCulture);
            }
        }
        
        public static string videoquality_config_radio2Standard {
            get {
                return ResourceManager.GetString("videoquality_config_radio2Standard", resourceCulture);
            }
        }
        
        public static string videoquality_config_radio3Large {
            get {
                return ResourceManager.GetString("videoquality_config_radio3Large", resourceCulture);
            }
        }
        
        public static string videoquality_config_rateQuality {
            get {
                return ResourceManager.GetString("videoquality_config_rateQuality", resourceCulture);
            }
        }
        
        public static string videoquality_config_videoQualityInfo {
            get {
                return ResourceManager.GetString("videoquality_config_videoQualityInfo", resourceCulture);
            }
        }
        
        public static string volume_config_allowMasterVolumeChange {
            get {
                return ResourceManager.GetString("volume_config_allowMasterVolumeChange", resourceCulture);
            }
        }
        
        public static string volume_config_masterVolumeControl {
            get {
                return ResourceManager.GetString("volume_config_masterVolumeControl", resourceCulture);
            }
        }
        
        public static string volume_config_masterVolumeExplanation {
            get {
                return ResourceManager.GetString("volume_config_masterVolumeExplanation", resourceCulture);
            }
        }
        
        public static string volume_config_notAllowMasterVolumeChange {
            get {
                return ResourceManager.GetString("volume_config_notAllowMasterVolumeChange", resourceCulture);
            }
        }
        
        public static string volume_config_reduceEcho {
            get {
                return ResourceManager.GetString("volume_config_reduceEcho", resourceCulture);
            }
        }
        
        public static string volume_config_rememberSpeakerVolume {
            get {
                return ResourceManager.GetString("volume_config_rememberSpeakerVolume", resourceCulture);
            }
        }
        
        public static string volumecontrol_config_allowMasterVolumeChange_tt {
            get {
                return ResourceManager.GetString("volumecontrol_config_allowMasterVolumeChange_tt", resourceCulture);
            }
        }
        
        public static string volumecontrol_config_notAllowMasterVolumeChange_tt {
            get {
                return ResourceManager.GetString("volumecontrol_config_notAllowMasterVolumeChange_tt", resourceCulture);
            }
        }
        
        public static string workgroup_allow_subscriptions {
            get {
                return ResourceManager.GetString("workgroup_allow_subscriptions", resourceCulture);
            }
        }
        
        public static string workgroup_call_status_dialing {
            get {
                return ResourceManager.GetString("workgroup_call_status_dialing", resourceCulture);
            }
        }
        
        public static string workgroup_call_status_established {
            get {
                return ResourceManager.GetString("workgroup_call_status_established", resourceCulture);
            }
        }
        
        public static string workgroup_call_status_established_incoming {
            get {
                return ResourceManager.GetString("workgroup_call_status_established_incoming", resourceCulture);
            }
        }
        
        public static string workgroup_call_status_established_outgoing {
            get {
                return ResourceManager.GetString("workgroup_call_status_established_outgoing", resourceCulture);
            }
        }
        
        public static string workgroup_call_status_idle {
            get {
                return ResourceManager.GetString("workgroup_call_status_idle", resourceCulture);
            }
        }
        
        public static string workgroup_call_status_ringing {
            get {
                return ResourceManager.GetString("workgroup_call_status_ringing", resourceCulture);
            }
        }
        
        public static string workgroup_call_tt {
            get {
                return ResourceManager.GetString("workgroup_call_tt", resourceCulture);
            }
        }
        
        public static string workgroup_calltype_incoming {
            get {
                return ResourceManager.GetString("workgroup_calltype_incoming", resourceCulture);
            }
        }
        
        public static string workgroup_calltype_none {
            get {
                return ResourceManager.GetString("workgroup_calltype_none", resourceCulture);
            }
        }
        
        public static string workgroup_calltype_outgoing {
            get {
                return ResourceManager.GetString("workgroup_calltype_outgoing", resourceCulture);
            }
        }
        
        public static string workgroup_caption {
            get {
                return ResourceManager.GetString("workgroup_caption", resourceCulture);
            }
        }
        
        public static string workgroup_column_callinfo {
            get {
                return ResourceManager.GetString("workgroup_column_callinfo", resourceCulture);
            }
        }
        
        public static string workgroup_column_calltype {
            get {
                return ResourceManager.GetString("workgroup_column_calltype", resourceCulture);
            }
        }
        
        public static string workgroup_column_groupmember {
            get {
                return ResourceManager.GetString("workgroup_column_groupmember", resourceCulture);
            }
        }
        
        public static string workgroup_column_phonestatus {
            get {
                return ResourceManager.GetString("workgroup_column_phonestatus", resourceCulture);
            }
        }
        
        public static string workgroup_column_remoteparty {
            get {
                return ResourceManager.GetString("workgroup_column_remoteparty", resourceCulture);
            }
        }
        
        public static string workgroup_column_time {
            get {
                return ResourceManager.GetString("workgroup_column_time", resourceCulture);
            }
        }
        
        public static string workgroup_config {
            get {
                return ResourceManager.GetString("workgroup_config", resourceCulture);
            }
        }
        
        public static string workgroup_config_AOR {
            get {
                return ResourceManager.GetString("workgroup_config_AOR", resourceCulture);
            }
        }
        
        public static string workgroup_join_tt {
            get {
                return ResourceManager.GetString("workgroup_join_tt", resourceCulture);
            }
        }
        
        public static string workgroup_listenin_tt {
            get {
                return ResourceManager.GetString("workgroup_listenin_tt", resourceCulture);
            }
        }
        
        public static string workgroup_pickup_tt {
            get {
                return ResourceManager.GetString("workgroup_pickup_tt", resourceCulture);
            }
        }
        
        public static string workgroup_state_account_not_ready {
            get {
                return ResourceManager.GetString("workgroup_state_account_not_ready", resourceCulture);
            }
        }
        
        public static string workgroup_state_pending_rls_subscription {
            get {
                return ResourceManager.GetString("workgroup_state_pending_rls_subscription", resourceCulture);
            }
        }
        
        public static string workgroup_state_rls_subscription_failed {
            get {
                return ResourceManager.GetString("workgroup_state_rls_subscription_failed", resourceCulture);
            }
        }
        
        public static string workgroup_status_acctnotreadynotification {
            get {
                return ResourceManager.GetString("workgroup_status_acctnotreadynotification", resourceCulture);
            }
        }
        
        public static string workgroup_status_active {
            get {
                return ResourceManager.GetString("workgroup_status_active", resourceCulture);
            }
        }
        
        public static string workgroup_status_failednotification {
            get {
                return ResourceManager.GetString("workgroup_status_failednotification", resourceCulture);
            }
        }
        
        public static string workgroup_status_notsubscribed {
            get {
                return ResourceManager.GetString("workgroup_status_notsubscribed", resourceCulture);
            }
        }
        
        public static string workgroup_status_offline {
            get {
                return ResourceManager.GetString("workgroup_status_offline", resourceCulture);
            }
        }
        
        public static string workgroup_status_pending {
            get {
                return ResourceManager.GetString("workgroup_status_pending", resourceCulture);
            }
        }
        
        public static string workgroup_status_pendingnotification {
            get {
                return ResourceManager.GetString("workgroup_status_pendingnotification", resourceCulture);
            }
        }
        
        public static string workgroup_status_subscribingpleasewait {
            get {
                return ResourceManager.GetString("workgroup_status_subscribingpleasewait", resourceCulture);
            }
        }
        
        public static string workgroup_status_terminated {
            get {
                return ResourceManager.GetString("workgroup_status_terminated", resourceCulture);
            }
        }
        
        public static string xmpp_contact_jabber {
            get {
                return ResourceManager.GetString("xmpp_contact_jabber", resourceCulture);
            }
        }
        
        public static string xmpp_contact_prefixJabber {
            get {
                return ResourceManager.GetString("xmpp_contact_prefixJabber", resourceCulture);
            }
        }
        
        public static string xmppaccountcreds_displayName {
            get {
                return ResourceManager.GetString("xmppaccountcreds_displayName", resourceCulture);
            }
        }
        
        public static string xmppaccountcreds_jabberId {
            get {
                return ResourceManager.GetString("xmppaccountcreds_jabberId", resourceCulture);
            }
        }
        
        public static string xmppaccountcreds_password {
            get {
                return ResourceManager.GetString("xmppaccountcreds_password", resourceCulture);
            }
        }
        
        public static string xmppaccountcreds_userDetails {
            get {
                return ResourceManager.GetString("xmppaccountcreds_userDetails", resourceCulture);
            }
        }
        
        public static string xmppaccountcreds_userId {
            get {
                return ResourceManager.GetString("xmppaccountcreds_userId", resourceCulture);
            }
        }
        
        public static string xmppaccountcreds_userIdExample {
            get {
                return ResourceManager.GetString("xmppaccountcreds_userIdExample", resourceCulture);
            }
        }
        
        public static string xmppaccountcreds_validation_userId {
            get {
                return ResourceManager.GetString("xmppaccountcreds_validation_userId", resourceCulture);
            }
        }
        
        public static string xmppaccountsetup_accountName {
            get {
                return ResourceManager.GetString("xmppaccountsetup_accountName", resourceCulture);
            }
        }
        
        public static string xmppaccountsetup_xmppAccount {
            get {
                return ResourceManager.GetString("xmppaccountsetup_xmppAccount", resourceCulture);
            }
        }
        
        public static string xmppnetwork_connectPort {
            get {
                return ResourceManager.GetString("xmppnetwork_connectPort", resourceCulture);
            }
        }
        
        public static string xmppnetwork_domain {
            get {
                return ResourceManager.GetString("xmppnetwork_domain", resourceCulture);
            }
        }
        
        public static string xmppnetwork_outboundProxy {
            get {
                return ResourceManager.GetString("xmppnetwork_outboundProxy", resourceCulture);
            }
        }
        
        public static string xmppnetwork_portAutoDetected {
            get {
                return ResourceManager.GetString("xmppnetwork_portAutoDetected", resourceCulture);
            }
        }
        
        public static string xmppnetwork_portSelection {
            get {
                return ResourceManager.GetString("xmppnetwork_portSelection", resourceCulture);
            }
        }
        
        public static string xmppnetwork_portUserSelected {
            get {
                return ResourceManager.GetString("xmppnetwork_portUserSelected", resourceCulture);
            }
        }
        
        public static string xmppnetwork_priority {
            get {
                return ResourceManager.GetString("xmppnetwork_priority", resourceCulture);
            }
        }
        
        public static string xmppnetwork_priorityInfo {
            get {
                return ResourceManager.GetString("xmppnetwork_priorityInfo", resourceCulture);
            }
        }
        
        public static string xmppnetwork_protocol {
            get {
                return ResourceManager.GetString("xmppnetwork_protocol", resourceCulture);
            }
        }
        
        public static string xmppnetwork_resource {
            get {
                return ResourceManager.GetString("xmppnetwork_resource", resourceCulture);
            }
        }
        
        public static string xmppnetwork_resourceExample {
            get {
                return ResourceManager.GetString("xmppnetwork_resourceExample", resourceCulture);
            }
        }
        
        public static string xmppnetwork_validaton_domain {
            get {
                return ResourceManager.GetString("xmppnetwork_validaton_domain", resourceCulture);
            }
        }
    }
}
