namespace Kudu.Strings {
    public partial class Strings {

        #region Localized resource properties
        
        public static string corporatedirectory_adsiConfig_emailkey {
            get {
                return ResourceManager.GetString("corporatedirectory_adsiConfig_emailkey", resourceCulture);
            }
        }

        public static string corporatedirectory_adsiConfig_enable {
            get {
                return ResourceManager.GetString("corporatedirectory_adsiConfig_enable", resourceCulture);
            }
        }
        
        public static string corporatedirectory_adsiConfig_firstnamekey {
            get {
                return ResourceManager.GetString("corporatedirectory_adsiConfig_firstnamekey", resourceCulture);
            }
        }
        
        public static string corporatedirectory_adsiConfig_jabberkey {
            get {
                return ResourceManager.GetString("corporatedirectory_adsiConfig_jabberkey", resourceCulture);
            }
        }
        
        public static string corporatedirectory_adsiConfig_lastnamekey {
            get {
                return ResourceManager.GetString("corporatedirectory_adsiConfig_lastnamekey", resourceCulture);
            }
        }
        
        public static string corporatedirectory_adsiConfig_locationkey {
            get {
                return ResourceManager.GetString("corporatedirectory_adsiConfig_locationkey", resourceCulture);
            }
        }
        
        public static string corporatedirectory_adsiConfig_mapping {
            get {
                return ResourceManager.GetString("corporatedirectory_adsiConfig_mapping", resourceCulture);
            }
        }
        
        public static string corporatedirectory_adsiConfig_mobilekey {
            get {
                return ResourceManager.GetString("corporatedirectory_adsiConfig_mobilekey", resourceCulture);
            }
        }
        
        public static string corporatedirectory_adsiConfig_officephonekey {
            get {
                return ResourceManager.GetString("corporatedirectory_adsiConfig_officephonekey", resourceCulture);
            }
        }
        
        public static string corporatedirectory_adsiConfig_root {
            get {
                return ResourceManager.GetString("corporatedirectory_adsiConfig_root", resourceCulture);
            }
        }
        
        public static string corporatedirectory_adsiConfig_sipkey {
            get {
                return ResourceManager.GetString("corporatedirectory_adsiConfig_sipkey", resourceCulture);
            }
        }
        
        public static string corporatedirectory_adsiConfig_sizelimit {
            get {
                return ResourceManager.GetString("corporatedirectory_adsiConfig_sizelimit", resourceCulture);
            }
        }
        
        public static string corporatedirectory_adsiConfig_timeout {
            get {
                return ResourceManager.GetString("corporatedirectory_adsiConfig_timeout", resourceCulture);
            }
        }
        
        public static string corporatedirectory_adsiConfig_timeoutUnit {
            get {
                return ResourceManager.GetString("corporatedirectory_adsiConfig_timeoutUnit", resourceCulture);
            }
        }
        
        public static string corporatedirectory_adsiConfig_titlekey {
            get {
                return ResourceManager.GetString("corporatedirectory_adsiConfig_titlekey", resourceCulture);
            }
        }
        
        public static string corporatedirectory_adsiConfig_workkey {
            get {
                return ResourceManager.GetString("corporatedirectory_adsiConfig_workkey", resourceCulture);
            }
        }
        
        public static string corporatedirectory_authenticationFailed {
            get {
                return ResourceManager.GetString("corporatedirectory_authenticationFailed", resourceCulture);
            }
        }
        
        public static string corporatedirectory_config_auth_method_anonymous {
            get {
                return ResourceManager.GetString("corporatedirectory_config_auth_method_anonymous", resourceCulture);
            }
        }
        
        public static string corporatedirectory_config_auth_method_simple {
            get {
                return ResourceManager.GetString("corporatedirectory_config_auth_method_simple", resourceCulture);
            }
        }
        
        public static string corporatedirectory_config_auth_methods {
            get {
                return ResourceManager.GetString("corporatedirectory_config_auth_methods", resourceCulture);
            }
        }
        
        public static string corporatedirectory_config_caption {
            get {
                return ResourceManager.GetString("corporatedirectory_config_caption", resourceCulture);
            }
        }
        
        public static string corporatedirectory_config_dispNameKey {
            get {
                return ResourceManager.GetString("corporatedirectory_config_dispNameKey", resourceCulture);
            }
        }
        
        public static string corporatedirectory_config_emailKey {
            get {
                return ResourceManager.GetString("corporatedirectory_config_emailKey", resourceCulture);
            }
        }
        
        public static string corporatedirectory_config_enable {
            get {
                return ResourceManager.GetString("corporatedirectory_config_enable", resourceCulture);
            }
        }
        
        public static string corporatedirectory_config_firstNameKey {
            get {
                return ResourceManager.GetString("corporatedirectory_config_firstNameKey", resourceCulture);
            }
        }
        
        public static string corporatedirectory_config_jabberKey {
            get {
                return ResourceManager.GetString("corporatedirectory_config_jabberKey", resourceCulture);
            }
        }
        
        public static string corporatedirectory_config_lastNameKey {
            get {
                return ResourceManager.GetString("corporatedirectory_config_lastNameKey", resourceCulture);
            }
        }
        
        public static string corporatedirectory_config_mapping {
            get {
                return ResourceManager.GetString("corporatedirectory_config_mapping", resourceCulture);
            }
        }
        
        public static string corporatedirectory_config_mapping_generic {
            get {
                return ResourceManager.GetString("corporatedirectory_config_mapping_generic", resourceCulture);
            }
        }
        
        public static string corporatedirectory_config_mobileKey {
            get {
                return ResourceManager.GetString("corporatedirectory_config_mobileKey", resourceCulture);
            }
        }
        
        public static string corporatedirectory_config_onDemandSearch {
            get {
                return ResourceManager.GetString("corporatedirectory_config_onDemandSearch", resourceCulture);
            }
        }
        
        public static string corporatedirectory_config_password {
            get {
                return ResourceManager.GetString("corporatedirectory_config_password", resourceCulture);
            }
        }
        
        public static string corporatedirectory_config_phoneKey {
            get {
                return ResourceManager.GetString("corporatedirectory_config_phoneKey", resourceCulture);
            }
        }
        
        public static string corporatedirectory_config_polltime {
            get {
                return ResourceManager.GetString("corporatedirectory_config_polltime", resourceCulture);
            }
        }
        
        public static string corporatedirectory_config_polltime_unit {
            get {
                return ResourceManager.GetString("corporatedirectory_config_polltime_unit", resourceCulture);
            }
        }
        
        public static string corporatedirectory_config_query {
            get {
                return ResourceManager.GetString("corporatedirectory_config_query", resourceCulture);
            }
        }
        
        public static string corporatedirectory_config_root {
            get {
                return ResourceManager.GetString("corporatedirectory_config_root", resourceCulture);
            }
        }
        
        public static string corporatedirectory_config_searchOptions {
            get {
                return ResourceManager.GetString("corporatedirectory_config_searchOptions", resourceCulture);
            }
        }
        
        public static string corporatedirectory_config_server {
            get {
                return ResourceManager.GetString("corporatedirectory_config_server", resourceCulture);
            }
        }
        
        public static string corporatedirectory_config_serverSettings {
            get {
                return ResourceManager.GetString("corporatedirectory_config_serverSettings", resourceCulture);
            }
        }
        
        public static string corporatedirectory_config_sipKey {
            get {
                return ResourceManager.GetString("corporatedirectory_config_sipKey", resourceCulture);
            }
        }
        
        public static string corporatedirectory_config_sizelimit {
            get {
                return ResourceManager.GetString("corporatedirectory_config_sizelimit", resourceCulture);
            }
        }
        
        public static string corporatedirectory_config_timeout {
            get {
                return ResourceManager.GetString("corporatedirectory_config_timeout", resourceCulture);
            }
        }
        
        public static string corporatedirectory_config_use_tls {
            get {
                return ResourceManager.GetString("corporatedirectory_config_use_tls", resourceCulture);
            }
        }
        
        public static string corporatedirectory_config_username {
            get {
                return ResourceManager.GetString("corporatedirectory_config_username", resourceCulture);
            }
        }
        
        public static string corporatedirectory_config_workKey {
            get {
                return ResourceManager.GetString("corporatedirectory_config_workKey", resourceCulture);
            }
        }
        
        public static string corporatedirectory_connectFailed {
            get {
                return ResourceManager.GetString("corporatedirectory_connectFailed", resourceCulture);
            }
        }
        
        public static string corporatedirectory_directoryType_caption {
            get {
                return ResourceManager.GetString("corporatedirectory_directoryType_caption", resourceCulture);
            }
        }
        
        public static string corporatedirectory_emptyResult {
            get {
                return ResourceManager.GetString("corporatedirectory_emptyResult", resourceCulture);
            }
        }
        
        public static string corporatedirectory_genericError {
            get {
                return ResourceManager.GetString("corporatedirectory_genericError", resourceCulture);
            }
        }
        
        public static string corporatedirectory_none_caption {
            get {
                return ResourceManager.GetString("corporatedirectory_none_caption", resourceCulture);
            }
        }
        
        public static string corporatedirectory_search_error {
            get {
                return ResourceManager.GetString("corporatedirectory_search_error", resourceCulture);
            }
        }
        
        public static string corporatedirectory_search_errorRetrieving {
            get {
                return ResourceManager.GetString("corporatedirectory_search_errorRetrieving", resourceCulture);
            }
        }
        
        public static string corporatedirectory_search_timeout {
            get {
                return ResourceManager.GetString("corporatedirectory_search_timeout", resourceCulture);
            }
        }
        
        public static string corporatedirectory_update_error {
            get {
                return ResourceManager.GetString("corporatedirectory_update_error", resourceCulture);
            }
        }
        
        public static string corporatedirectory_update_invalid_contact {
            get {
                return ResourceManager.GetString("corporatedirectory_update_invalid_contact", resourceCulture);
            }
        }
        
        public static string corporatedirectory_update_single_success {
            get {
                return ResourceManager.GetString("corporatedirectory_update_single_success", resourceCulture);
            }
        }
        
        public static string corporatedirectory_update_success {
            get {
                return ResourceManager.GetString("corporatedirectory_update_success", resourceCulture);
            }
        }
        
        public static string device_alert_camera {
            get {
                return ResourceManager.GetString("device_alert_camera", resourceCulture);
            }
        }
        
        public static string device_alert_caption {
            get {
                return ResourceManager.GetString("device_alert_caption", resourceCulture);
            }
        }
        
        public static string device_alert_headset {
            get {
                return ResourceManager.GetString("device_alert_headset", resourceCulture);
            }
        }
        
        public static string device_alert_intro {
            get {
                return ResourceManager.GetString("device_alert_intro", resourceCulture);
            }
        }
        
        public static string device_alert_ringer {
            get {
                return ResourceManager.GetString("device_alert_ringer", resourceCulture);
            }
        }
        
        public static string device_alert_speakerphone {
            get {
                return ResourceManager.GetString("device_alert_speakerphone", resourceCulture);
            }
        }
        
        public static string device_config_configManual {
            get {
                return ResourceManager.GetString("device_config_configManual", resourceCulture);
            }
        }
        
        public static string deviceconfigman_camera {
            get {
                return ResourceManager.GetString("deviceconfigman_camera", resourceCulture);
            }
        }
        
        public static string deviceconfigman_cameraSectionHeading {
            get {
                return ResourceManager.GetString("deviceconfigman_cameraSectionHeading", resourceCulture);
            }
        }
        
        public static string deviceconfigman_caption {
            get {
                return ResourceManager.GetString("deviceconfigman_caption", resourceCulture);
            }
        }
        
        public static string deviceconfigman_headset {
            get {
                return ResourceManager.GetString("deviceconfigman_headset", resourceCulture);
            }
        }
        
        public static string deviceconfigman_headsetMode {
            get {
                return ResourceManager.GetString("deviceconfigman_headsetMode", resourceCulture);
            }
        }
        
        public static string deviceconfigman_HIDdevice {
            get {
                return ResourceManager.GetString("deviceconfigman_HIDdevice", resourceCulture);
            }
        }
        
        public static string deviceconfigman_microphone {
            get {
                return ResourceManager.GetString("deviceconfigman_microphone", resourceCulture);
            }
        }
        
        public static string deviceconfigman_none {
            get {
                return ResourceManager.GetString("deviceconfigman_none", resourceCulture);
            }
        }
        
        public static string deviceconfigman_phoneRingDevice {
            get {
                return ResourceManager.GetString("deviceconfigman_phoneRingDevice", resourceCulture);
            }
        }
        
        public static string deviceconfigman_ringDevice {
            get {
                return ResourceManager.GetString("deviceconfigman_ringDevice", resourceCulture);
            }
        }
        
        public static string deviceconfigman_ringer {
            get {
                return ResourceManager.GetString("deviceconfigman_ringer", resourceCulture);
            }
        }
        
        public static string deviceconfigman_ringVolume {
            get {
                return ResourceManager.GetString("deviceconfigman_ringVolume", resourceCulture);
            }
        }
        
        public static string deviceconfigman_speaker {
            get {
                return ResourceManager.GetString("deviceconfigman_speaker", resourceCulture);
            }
        }
        
        public static string deviceconfigman_speakerphone {
            get {
                return ResourceManager.GetString("deviceconfigman_speakerphone", resourceCulture);
            }
        }
        
        public static string deviceconfigman_speakerphoneMode {
            get {
                return ResourceManager.GetString("deviceconfigman_speakerphoneMode", resourceCulture);
            }
        }
        
        public static string deviceconfigman_UseZerotouch {
            get {
                return ResourceManager.GetString("deviceconfigman_UseZerotouch", resourceCulture);
            }
        }
        
        public static string deviceintegration_polycom_audioTest {
            get {
                return ResourceManager.GetString("deviceintegration_polycom_audioTest", resourceCulture);
            }
        }
        
        public static string deviceintegration_polycom_buttonAnswer {
            get {
                return ResourceManager.GetString("deviceintegration_polycom_buttonAnswer", resourceCulture);
            }
        }
        
        public static string deviceintegration_polycom_buttonDown {
            get {
                return ResourceManager.GetString("deviceintegration_polycom_buttonDown", resourceCulture);
            }
        }
        
        public static string deviceintegration_polycom_buttonLaunch {
            get {
                return ResourceManager.GetString("deviceintegration_polycom_buttonLaunch", resourceCulture);
            }
        }
        
        public static string deviceintegration_polycom_buttonMute {
            get {
                return ResourceManager.GetString("deviceintegration_polycom_buttonMute", resourceCulture);
            }
        }
        
        public static string deviceintegration_polycom_buttonTest {
            get {
                return ResourceManager.GetString("deviceintegration_polycom_buttonTest", resourceCulture);
            }
        }
        
        public static string deviceintegration_polycom_buttonUp {
            get {
                return ResourceManager.GetString("deviceintegration_polycom_buttonUp", resourceCulture);
            }
        }
        
        public static string deviceintegration_polycom_deviceButtonPressed {
            get {
                return ResourceManager.GetString("deviceintegration_polycom_deviceButtonPressed", resourceCulture);
            }
        }
        
        public static string deviceintegration_polycom_driverDownloadFailure {
            get {
                return ResourceManager.GetString("deviceintegration_polycom_driverDownloadFailure", resourceCulture);
            }
        }
        
        public static string deviceintegration_polycom_driverInstallFailure {
            get {
                return ResourceManager.GetString("deviceintegration_polycom_driverInstallFailure", resourceCulture);
            }
        }
        
        public static string deviceintegration_polycom_driverInstallRequest {
            get {
                return ResourceManager.GetString("deviceintegration_polycom_driverInstallRequest", resourceCulture);
            }
        }
        
        public static string deviceintegration_polycom_driverInstallRestart {
            get {
                return ResourceManager.GetString("deviceintegration_polycom_driverInstallRestart", resourceCulture);
            }
        }
        
        public static string deviceintegration_polycom_flashGreen {
            get {
                return ResourceManager.GetString("deviceintegration_polycom_flashGreen", resourceCulture);
            }
        }
        
        public static string deviceintegration_polycom_flashRed {
            get {
                return ResourceManager.GetString("deviceintegration_polycom_flashRed", resourceCulture);
            }
        }
        
        public static string deviceintegration_polycom_ledTest {
            get {
                return ResourceManager.GetString("deviceintegration_polycom_ledTest", resourceCulture);
            }
        }
        
        public static string deviceintegration_polycom_mic {
            get {
                return ResourceManager.GetString("deviceintegration_polycom_mic", resourceCulture);
            }
        }
        
        public static string deviceintegration_polycom_speaker {
            get {
                return ResourceManager.GetString("deviceintegration_polycom_speaker", resourceCulture);
            }
        }
        
        public static string deviceintegration_polycom_start {
            get {
                return ResourceManager.GetString("deviceintegration_polycom_start", resourceCulture);
            }
        }
        
        public static string deviceintegration_polycom_stop {
            get {
                return ResourceManager.GetString("deviceintegration_polycom_stop", resourceCulture);
            }
        }
        
        public static string deviceintegration_polycom_title {
            get {
                return ResourceManager.GetString("deviceintegration_polycom_title", resourceCulture);
            }
        }
        
        public static string deviceintegration_polycom_toggleGreen {
            get {
                return ResourceManager.GetString("deviceintegration_polycom_toggleGreen", resourceCulture);
            }
        }
        
        public static string deviceintegration_polycom_toggleRed {
            get {
                return ResourceManager.GetString("deviceintegration_polycom_toggleRed", resourceCulture);
            }
        }
        
        public static string diagnostics_allComponents {
            get {
                return ResourceManager.GetString("diagnostics_allComponents", resourceCulture);
            }
        }
        
        public static string diagnostics_browseForFolder {
            get {
                return ResourceManager.GetString("diagnostics_browseForFolder", resourceCulture);
            }
        }
        
        public static string diagnostics_caption {
            get {
                return ResourceManager.GetString("diagnostics_caption", resourceCulture);
            }
        }
        
        public static string diagnostics_contentToLog {
            get {
                return ResourceManager.GetString("diagnostics_contentToLog", resourceCulture);
            }
        }
        
        public static string diagnostics_defaultComponent {
            get {
                return ResourceManager.GetString("diagnostics_defaultComponent", resourceCulture);
            }
        }
        
        public static string diagnostics_destination {
            get {
                return ResourceManager.GetString("diagnostics_destination", resourceCulture);
            }
        }
        
        public static string diagnostics_diagLogOutput {
            get {
                return ResourceManager.GetString("diagnostics_diagLogOutput", resourceCulture);
            }
        }
        
        public static string diagnostics_enable {
            get {
                return ResourceManager.GetString("diagnostics_enable", resourceCulture);
            }
        }
        
        public static string diagnostics_listHeading {
            get {
                return ResourceManager.GetString("diagnostics_listHeading", resourceCulture);
            }
        }
        
        public static string diagnostics_performanceWarn {
            get {
                return ResourceManager.GetString("diagnostics_performanceWarn", resourceCulture);
            }
        }
        
        public static string diagnostics_radio0Default {
            get {
                return ResourceManager.GetString("diagnostics_radio0Default", resourceCulture);
            }
        }
        
        public static string diagnostics_radio1None {
            get {
                return ResourceManager.GetString("diagnostics_radio1None", resourceCulture);
            }
        }
        
        public static string diagnostics_radio2Minimal {
            get {
                return ResourceManager.GetString("diagnostics_radio2Minimal", resourceCulture);
            }
        }
        
        public static string diagnostics_radio3Error {
            get {
                return ResourceManager.GetString("diagnostics_radio3Error", resourceCulture);
            }
        }
        
        public static string diagnostics_radio4Warning {
            get {
                return ResourceManager.GetString("diagnostics_radio4Warning", resourceCulture);
            }
        }
        
        public static string diagnostics_radio5Information {
            get {
                return ResourceManager.GetString("diagnostics_radio5Information", resourceCulture);
            }
        }
        
        public static string diagnostics_radio6Debug {
            get {
                return ResourceManager.GetString("diagnostics_radio6Debug", resourceCulture);
            }
        }
        
        public static string diagnostics_radio7Maximum {
            get {
                return ResourceManager.GetString("diagnostics_radio7Maximum", resourceCulture);
            }
        }
        
        public static string diagnostics_selectLogFile {
            get {
                return ResourceManager.GetString("diagnostics_selectLogFile", resourceCulture);
            }
        }
        
        public static string diagnostics_simpleView {
            get {
                return ResourceManager.GetString("diagnostics_simpleView", resourceCulture);
            }
        }
        
        public static string diagnostics_uploadFailed {
            get {
                return ResourceManager.GetString("diagnostics_uploadFailed", resourceCulture);
            }
        }
        
        public static string diagnostics_uploadOk {
            get {
                return ResourceManager.GetString("diagnostics_uploadOk", resourceCulture);
            }
        }
        
        public static string dialplan_config_acsetSipDialPlan {
            get {
                return ResourceManager.GetString("dialplan_config_acsetSipDialPlan", resourceCulture);
            }
        }
        
        public static string dialVM_config_numberToDialVm {
            get {
                return ResourceManager.GetString("dialVM_config_numberToDialVm", resourceCulture);
            }
        }
        
        public static string dialVM_config_validation {
            get {
                return ResourceManager.GetString("dialVM_config_validation", resourceCulture);
            }
        }
        
        public static string DTMF_config_caption {
            get {
                return ResourceManager.GetString("DTMF_config_caption", resourceCulture);
            }
        }
        
        public static string DTMF_config_useDTMF2833 {
            get {
                return ResourceManager.GetString("DTMF_config_useDTMF2833", resourceCulture);
            }
        }
        
        public static string DTMF_config_useInband {
            get {
                return ResourceManager.GetString("DTMF_config_useInband", resourceCulture);
            }
        }
        
        public static string DTMF_config_useINFO {
            get {
                return ResourceManager.GetString("DTMF_config_useINFO", resourceCulture);
            }
        }
        
        public static string email_config_caption {
            get {
                return ResourceManager.GetString("email_config_caption", resourceCulture);
            }
        }
        
        public static string email_config_comma {
            get {
                return ResourceManager.GetString("email_config_comma", resourceCulture);
            }
        }
        
        public static string email_config_semicolon {
            get {
                return ResourceManager.GetString("email_config_semicolon", resourceCulture);
            }
        }
        
        public static string email_contact_contmenu_prefixemail {
            get {
                return ResourceManager.GetString("email_contact_contmenu_prefixemail", resourceCulture);
            }
        }
        
        public static string email_contact_invalid_email {
            get {
                return ResourceManager.GetString("email_contact_invalid_email", resourceCulture);
            }
        }
        
        public static string email_sharedcm_email {
            get {
                return ResourceManager.GetString("email_sharedcm_email", resourceCulture);
            }
        }
        
        public static string encryption_config_encryptedTlsInfo {
            get {
                return ResourceManager.GetString("encryption_config_encryptedTlsInfo", resourceCulture);
            }
        }
        
        public static string encryption_config_mediaSecurity {
            get {
                return ResourceManager.GetString("encryption_config_mediaSecurity", resourceCulture);
            }
        }
        
        public static string encryption_config_radioEncryptedOnly {
            get {
                return ResourceManager.GetString("encryption_config_radioEncryptedOnly", resourceCulture);
            }
        }
        
        public static string encryption_config_radioMakeUnencryptedAcceptAll {
            get {
                return ResourceManager.GetString("encryption_config_radioMakeUnencryptedAcceptAll", resourceCulture);
            }
        }
        
        public static string encryption_config_radioPlainOnly {
            get {
                return ResourceManager.GetString("encryption_config_radioPlainOnly", resourceCulture);
            }
        }
        
        public static string encryption_config_radioPrefereEncrypted {
            get {
                return ResourceManager.GetString("encryption_config_radioPrefereEncrypted", resourceCulture);
            }
        }
        
        public static string export_contacts_exporting_caption {
            get {
                return ResourceManager.GetString("export_contacts_exporting_caption", resourceCulture);
            }
        }
        
        public static string export_contacts_exporting_label {
            get {
                return ResourceManager.GetString("export_contacts_exporting_label", resourceCulture);
            }
        }
        
        public static string export_contacts_failure_caption {
            get {
                return ResourceManager.GetString("export_contacts_failure_caption", resourceCulture);
            }
        }
        
        public static string export_contacts_failure_label {
            get {
                return ResourceManager.GetString("export_contacts_failure_label", resourceCulture);
            }
        }
        
        public static string export_contacts_select_csv {
            get {
                return ResourceManager.GetString("export_contacts_select_csv", resourceCulture);
            }
        }
        
        public static string export_contacts_select_file_caption {
            get {
                return ResourceManager.GetString("export_contacts_select_file_caption", resourceCulture);
            }
        }
        
        public static string export_contacts_select_file_label {
            get {
                return ResourceManager.GetString("export_contacts_select_file_label", resourceCulture);
            }
        }
        
        public static string export_contacts_select_format_caption {
            get {
                return ResourceManager.GetString("export_contacts_select_format_caption", resourceCulture);
            }
        }
        
        public static string export_contacts_select_format_label {
            get {
                return ResourceManager.GetString("export_contacts_select_format_label", resourceCulture);
            }
        }
        
        public static string export_contacts_select_outlook {
            get {
                return ResourceManager.GetString("export_contacts_select_outlook", resourceCulture);
            }
        }
        
        public static string export_contacts_select_vcard {
            get {
                return ResourceManager.GetString("export_contacts_select_vcard", resourceCulture);
            }
        }
        
        public static string export_contacts_success_label {
            get {
                return ResourceManager.GetString("export_contacts_success_label", resourceCulture);
            }
        }
        
        public static string export_contacts_sucess_caption {
            get {
                return ResourceManager.GetString("export_contacts_sucess_caption", resourceCulture);
            }
        }
        
        public static string export_contacts_title {
            get {
                return ResourceManager.GetString("export_contacts_title", resourceCulture);
            }
        }
        
        public static string favorites_contact_unusedAddToMyFaves {
            get {
                return ResourceManager.GetString("favorites_contact_unusedAddToMyFaves", resourceCulture);
            }
        }
        
        public static string fax_contact_contMenuPrefixFax {
            get {
                return ResourceManager.GetString("fax_contact_contMenuPrefixFax", resourceCulture);
            }
        }
        
        public static string fax_contact_sharedCmFax {
            get {
                return ResourceManager.GetString("fax_contact_sharedCmFax", resourceCulture);
            }
        }
        
        public static string filename_validation_invalidcharacters {
            get {
                return ResourceManager.GetString("filename_validation_invalidcharacters", resourceCulture);
            }
        }
        
        public static string filename_validation_specifyname {
            get {
                return ResourceManager.GetString("filename_validation_specifyname", resourceCulture);
            }
        }
        
        public static string filetransfer_caption {
            get {
                return ResourceManager.GetString("filetransfer_caption", resourceCulture);
            }
        }
        
        public static string filetransfer_caption_closeWhenDone {
            get {
                return ResourceManager.GetString("filetransfer_caption_closeWhenDone", resourceCulture);
            }
        }
        
        public static string filetransfer_caption_incoming {
            get {
                return ResourceManager.GetString("filetransfer_caption_incoming", resourceCulture);
            }
        }
        
        public static string filetransfer_caption_outgoing {
            get {
                return ResourceManager.GetString("filetransfer_caption_outgoing", resourceCulture);
            }
        }
        
        public static string filetransfer_caption_youCanOnlySendMaxNFiles {
            get {
                return ResourceManager.GetString("filetransfer_caption_youCanOnlySendMaxNFiles", resourceCulture);
            }
        }
        
        public static string filetransfer_config_acsetTopFileTransferServer {
            get {
                return ResourceManager.GetString("filetransfer_config_acsetTopFileTransferServer", resourceCulture);
            }
        }
        
        public static string filetransfer_config_acsetTopSendFileTransfer {
            get {
                return ResourceManager.GetString("filetransfer_config_acsetTopSendFileTransfer", resourceCulture);
            }
        }
        
        public static string filetransfer_config_optFoldersFtLabel {
            get {
                return ResourceManager.GetString("filetransfer_config_optFoldersFtLabel", resourceCulture);
            }
        }
        
        public static string filetransfer_errorDownloadInProgress {
            get {
                return ResourceManager.GetString("filetransfer_errorDownloadInProgress", resourceCulture);
            }
        }
        
        public static string filetransfer_errorNoHostConfigured {
            get {
                return ResourceManager.GetString("filetransfer_errorNoHostConfigured", resourceCulture);
            }
        }
        
        public static string fileTransfer_query_overwriteExistingFile {
            get {
                return ResourceManager.GetString("fileTransfer_query_overwriteExistingFile", resourceCulture);
            }
        }
        
        public static string filetransfer_status_accept {
            get {
                return ResourceManager.GetString("filetransfer_status_accept", resourceCulture);
            }
        }
        
        public static string filetransfer_status_canceled {
            get {
                return ResourceManager.GetString("filetransfer_status_canceled", resourceCulture);
            }
        }
        
        public static string filetransfer_status_declined {
            get {
                return ResourceManager.GetString("filetransfer_status_declined", resourceCulture);
            }
        }
        
        public static string filetransfer_status_downloadfailed {
            get {
                return ResourceManager.GetString("filetransfer_status_downloadfailed", resourceCulture);
            }
        }
        
        public static string filetransfer_status_downloading {
            get {
                return ResourceManager.GetString("filetransfer_status_downloading", resourceCulture);
            }
        }
        
        public static string filetransfer_status_downloadSucceeded {
            get {
                return ResourceManager.GetString("filetransfer_status_downloadSucceeded", resourceCulture);
            }
        }
        
        public static string filetransfer_status_failed {
            get {
                return ResourceManager.GetString("filetransfer_status_failed", resourceCulture);
            }
        }
        
        public static string filetransfer_status_failedIncoming {
            get {
                return ResourceManager.GetString("filetransfer_status_failedIncoming", resourceCulture);
            }
        }
        
        public static string filetransfer_status_filenotexist {
            get {
                return ResourceManager.GetString("filetransfer_status_filenotexist", resourceCulture);
            }
        }
        
        public static string filetransfer_status_finished {
            get {
                return ResourceManager.GetString("filetransfer_status_finished", resourceCulture);
            }
        }
        
        public static string filetransfer_status_finishedincoming {
            get {
                return ResourceManager.GetString("filetransfer_status_finishedincoming", resourceCulture);
            }
        }
        
        public static string filetransfer_status_openfile {
            get {
                return ResourceManager.GetString("filetransfer_status_openfile", resourceCulture);
            }
        }
        
        public static string filetransfer_status_outgoing {
            get {
                return ResourceManager.GetString("filetransfer_status_outgoing", resourceCulture);
            }
        }
        
        public static string filetransfer_status_paused {
            get {
                return ResourceManager.GetString("filetransfer_status_paused", resourceCulture);
            }
        }
        
        public static string filetransfer_status_received {
            get {
                return ResourceManager.GetString("filetransfer_status_received", resourceCulture);
            }
        }
        
        public static string filetransfer_status_receiving {
            get {
                return ResourceManager.GetString("filetransfer_status_receiving", resourceCulture);
            }
        }
        
        public static string filetransfer_status_sending {
            get {
                return ResourceManager.GetString("filetransfer_status_sending", resourceCulture);
            }
        }
        
        public static string filetransfer_status_sent {
            get {
                return ResourceManager.GetString("filetransfer_status_sent", resourceCulture);
            }
        }
        
        public static string filetransfer_status_waiting {
            get {
                return ResourceManager.GetString("filetransfer_status_waiting", resourceCulture);
            }
        }
        
        public static string filetransfer_status_waitinginqueue {
            get {
                return ResourceManager.GetString("filetransfer_status_waitinginqueue", resourceCulture);
            }
        }
        
        public static string generic_all {
            get {
                return ResourceManager.GetString("generic_all", resourceCulture);
            }
        }
        
        public static string generic_app_name_prefix {
            get {
                return ResourceManager.GetString("generic_app_name_prefix", resourceCulture);
            }
        }
        
        public static string generic_ENABLED {
            get {
                return ResourceManager.GetString("generic_ENABLED", resourceCulture);
            }
        }
        
        public static string generic_IM {
            get {
                return ResourceManager.GetString("generic_IM", resourceCulture);
            }
        }
        
        public static string generic_main_window_caption {
            get {
                return ResourceManager.GetString("generic_main_window_caption", resourceCulture);
            }
        }
        
        public static string generic_milliseconds {
            get {
                return ResourceManager.GetString("generic_milliseconds", resourceCulture);
            }
        }
        
        public static string generic_minutes {
            get {
                return ResourceManager.GetString("generic_minutes", resourceCulture);
            }
        }
        
        public static string generic_NEW {
            get {
                return ResourceManager.GetString("generic_NEW", resourceCulture);
            }
        }
        
        public static string generic_PROTOCOL {
            get {
                return ResourceManager.GetString("generic_PROTOCOL", resourceCulture);
            }
        }
        
        public static string generic_seconds {
            get {
                return ResourceManager.GetString("generic_seconds", resourceCulture);
            }
        }
        #endregion
    }
}
