#pragma warning disable 1591

namespace Kudu.Properties {
    
    
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "9.0.0.0")]
    internal sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase {
        
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));
        
        public static Settings Default {
            get {
                return defaultInstance;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public global::Kudu.Win32Interop.User32.WINDOWSIZE IMWindowSize {
            get {
                return ((global::Kudu.Win32Interop.User32.WINDOWSIZE)(this["IMWindowSize"]));
            }
            set {
                this["IMWindowSize"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public global::Kudu.Win32Interop.User32.WINDOWPLACEMENT WindowPlacement {
            get {
                return ((global::Kudu.Win32Interop.User32.WINDOWPLACEMENT)(this["WindowPlacement"]));
            }
            set {
                this["WindowPlacement"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool ContactPanelShowGroups {
            get {
                return ((bool)(this["ContactPanelShowGroups"]));
            }
            set {
                this["ContactPanelShowGroups"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool ContactPanelHideOfflineContacts {
            get {
                return ((bool)(this["ContactPanelHideOfflineContacts"]));
            }
            set {
                this["ContactPanelHideOfflineContacts"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool ContactPanelSortByPresence {
            get {
                return ((bool)(this["ContactPanelSortByPresence"]));
            }
            set {
                this["ContactPanelSortByPresence"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int AvailabilityStatus {
            get {
                return ((int)(this["AvailabilityStatus"]));
            }
            set {
                this["AvailabilityStatus"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Available")]
        public string AvailabilityMessage {
            get {
                return ((string)(this["AvailabilityMessage"]));
            }
            set {
                this["AvailabilityMessage"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool ContactPanelShown {
            get {
                return ((bool)(this["ContactPanelShown"]));
            }
            set {
                this["ContactPanelShown"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool PanelTabsExpanded {
            get {
                return ((bool)(this["PanelTabsExpanded"]));
            }
            set {
                this["PanelTabsExpanded"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool DialpadOpen {
            get {
                return ((bool)(this["DialpadOpen"]));
            }
            set {
                this["DialpadOpen"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool HistoryPanelShown {
            get {
                return ((bool)(this["HistoryPanelShown"]));
            }
            set {
                this["HistoryPanelShown"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string ControlPersistence {
            get {
                return ((string)(this["ControlPersistence"]));
            }
            set {
                this["ControlPersistence"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("1")]
        public int HistoryAddressIndex {
            get {
                return ((int)(this["HistoryAddressIndex"]));
            }
            set {
                this["HistoryAddressIndex"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int HistoryStatusIndex {
            get {
                return ((int)(this["HistoryStatusIndex"]));
            }
            set {
                this["HistoryStatusIndex"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("2")]
        public int HistoryDateIndex {
            get {
                return ((int)(this["HistoryDateIndex"]));
            }
            set {
                this["HistoryDateIndex"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool ContactPanelPoppedOut {
            get {
                return ((bool)(this["ContactPanelPoppedOut"]));
            }
            set {
                this["ContactPanelPoppedOut"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool HistoryPanelPoppedOut {
            get {
                return ((bool)(this["HistoryPanelPoppedOut"]));
            }
            set {
                this["HistoryPanelPoppedOut"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public global::Kudu.Win32Interop.User32.WINDOWPLACEMENT ContactPanelPopOutWindowPlacement {
            get {
                return ((global::Kudu.Win32Interop.User32.WINDOWPLACEMENT)(this["ContactPanelPopOutWindowPlacement"]));
            }
            set {
                this["ContactPanelPopOutWindowPlacement"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public global::Kudu.Win32Interop.User32.WINDOWPLACEMENT HistoryPanelPopOutWindowPlacement {
            get {
                return ((global::Kudu.Win32Interop.User32.WINDOWPLACEMENT)(this["HistoryPanelPopOutWindowPlacement"]));
            }
            set {
                this["HistoryPanelPopOutWindowPlacement"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string StartupLanguage {
            get {
                return ((string)(this["StartupLanguage"]));
            }
            set {
                this["StartupLanguage"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string RecordedCallsLocation {
            get {
                return ((string)(this["RecordedCallsLocation"]));
            }
            set {
                this["RecordedCallsLocation"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool MinimizedToSystray {
            get {
                return ((bool)(this["MinimizedToSystray"]));
            }
            set {
                this["MinimizedToSystray"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool DirectoryPanelShown {
            get {
                return ((bool)(this["DirectoryPanelShown"]));
            }
            set {
                this["DirectoryPanelShown"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool DirectoryPanelPoppedOut {
            get {
                return ((bool)(this["DirectoryPanelPoppedOut"]));
            }
            set {
                this["DirectoryPanelPoppedOut"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public global::Kudu.Win32Interop.User32.WINDOWPLACEMENT DirectoryPanelPopOutWindowPlacement {
            get {
                return ((global::Kudu.Win32Interop.User32.WINDOWPLACEMENT)(this["DirectoryPanelPopOutWindowPlacement"]));
            }
            set {
                this["DirectoryPanelPopOutWindowPlacement"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int DirectoryNameIndex {
            get {
                return ((int)(this["DirectoryNameIndex"]));
            }
            set {
                this["DirectoryNameIndex"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("1")]
        public int DirectoryNumberIndex {
            get {
                return ((int)(this["DirectoryNumberIndex"]));
            }
            set {
                this["DirectoryNumberIndex"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("1.0")]
        public double ZoomFactor {
            get {
                return ((double)(this["ZoomFactor"]));
            }
            set {
                this["ZoomFactor"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string SDKLicenseKey {
            get {
                return ((string)(this["SDKLicenseKey"]));
            }
            set {
                this["SDKLicenseKey"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool AlwaysOnTop {
            get {
                return ((bool)(this["AlwaysOnTop"]));
            }
            set {
                this["AlwaysOnTop"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool LoginUserSelectedNoLogin {
            get {
                return ((bool)(this["LoginUserSelectedNoLogin"]));
            }
            set {
                this["LoginUserSelectedNoLogin"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string LoginUsername {
            get {
                return ((string)(this["LoginUsername"]));
            }
            set {
                this["LoginUsername"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string LoginPassword {
            get {
                return ((string)(this["LoginPassword"]));
            }
            set {
                this["LoginPassword"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string LoginAuthuser {
            get {
                return ((string)(this["LoginAuthuser"]));
            }
            set {
                this["LoginAuthuser"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool LoginRememberDetails {
            get {
                return ((bool)(this["LoginRememberDetails"]));
            }
            set {
                this["LoginRememberDetails"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string LoginDisplayName {
            get {
                return ((string)(this["LoginDisplayName"]));
            }
            set {
                this["LoginDisplayName"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool LoginAutoLogin {
            get {
                return ((bool)(this["LoginAutoLogin"]));
            }
            set {
                this["LoginAutoLogin"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string LoginUserSelectedProfileName {
            get {
                return ((string)(this["LoginUserSelectedProfileName"]));
            }
            set {
                this["LoginUserSelectedProfileName"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public ulong LoginUserSelectedProfileID {
            get {
                return ((ulong)(this["LoginUserSelectedProfileID"]));
            }
            set {
                this["LoginUserSelectedProfileID"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string LoginManualServerURL {
            get {
                return ((string)(this["LoginManualServerURL"]));
            }
            set {
                this["LoginManualServerURL"] = value;
            }
        }
    }
}

#pragma warning restore 1591
