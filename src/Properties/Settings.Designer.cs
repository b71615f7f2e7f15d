#pragma warning disable 1591

namespace GrassTrack.Properties {
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "15.5.0.0")]
    internal sealed class Settings : global::System.Configuration.ApplicationSettingsBase {
        
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));
        
        public Settings() {
        }

        public static Settings Default {
            get {
                return defaultInstance;
            }
        }

        void SettingChangingEventHandler(object sender,
            global::System.Configuration.SettingChangingEventArgs e) {
        }
        
        void SettingsSavingEventHandler(object sender,
            global::System.ComponentModel.CancelEventArgs e) {
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("kg_ha")]
        public UnitsType Units {
            get {
                return ((UnitsType)(this["Units"]));
            }
            set {
                this["Units"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("COM#")]
        public string ManualConnectionPort {
            get {
                return ((string)(this["ManualConnectionPort"]));
            }
            set {
                this["ManualConnectionPort"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Auto")]
        public SerialConnectionType SerialConnectionType {
            get {
                return ((SerialConnectionType)(this["SerialConnectionType"]));
            }
            set {
                this["SerialConnectionType"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("MassPerArea")]
        public ChartType ChartType {
            get {
                return ((ChartType)(this["ChartType"]));
            }
            set {
                this["ChartType"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Disconnected")]
        public SerialConnectionStatus SerialConnectionStatus {
            get {
                return ((SerialConnectionStatus)(this["SerialConnectionStatus"]));
            }
            set {
                this["SerialConnectionStatus"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("COM#")]
        public string AutoConnectionPort {
            get {
                return ((string)(this["AutoConnectionPort"]));
            }
            set {
                this["AutoConnectionPort"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("2014-05-09")]
        public global::System.DateTime ChartFarmWalkDate {
            get {
                return ((global::System.DateTime)(this["ChartFarmWalkDate"]));
            }
            set {
                this["ChartFarmWalkDate"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("GrassValue")]
        public ChartOrderingType ChartOrderingType {
            get {
                return ((ChartOrderingType)(this["ChartOrderingType"]));
            }
            set {
                this["ChartOrderingType"] = value;
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("1.0.17")]
        public string GrassTrackVersion {
            get {
                return ((string)(this["GrassTrackVersion"]));
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("PRO")]
        public GrassMasterVersion GrassMasterType {
            get {
                return ((GrassMasterVersion)(this["GrassMasterType"]));
            }
            set {
                this["GrassMasterType"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool UpdateAutocheck {
            get {
                return ((bool)(this["UpdateAutocheck"]));
            }
            set {
                this["UpdateAutocheck"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool ChartInteractionEnabled {
            get {
                return ((bool)(this["ChartInteractionEnabled"]));
            }
            set {
                this["ChartInteractionEnabled"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public float GrassMasterProCurrentFirmwareVersion {
            get {
                return ((float)(this["GrassMasterProCurrentFirmwareVersion"]));
            }
            set {
                this["GrassMasterProCurrentFirmwareVersion"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public float GrassMasterProLatestFirmwareVersion {
            get {
                return ((float)(this["GrassMasterProLatestFirmwareVersion"]));
            }
            set {
                this["GrassMasterProLatestFirmwareVersion"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("English")]
        public GrassTrackLanguage GrassTrackLanguage {
            get {
                return ((GrassTrackLanguage)(this["GrassTrackLanguage"]));
            }
            set {
                this["GrassTrackLanguage"] = value;
            }
        }
    }
}

#pragma warning restore 1591
