/*
 * Exposes read-only application settings through one shared instance: a web service address, two
 * numeric license key block ids, a string pairing block ids with names, a samples folder, a
 * product name and version, a help link and a license file name. Each property reads its value by
 * key from the settings store. When the configuration file has no entry, the store falls back to
 * the value in the DefaultSettingValue attribute. No property has a setter, because
 * application-scoped settings are read-only at run time.
 */
namespace Dalrivex.Uploader.IU_KeyRequester.Properties {
    
    
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "9.0.0.0")]
    public sealed class Settings : global::System.Configuration.ApplicationSettingsBase {
        
        /// <summary>
        /// Created once when the type is first used and wrapped by
        /// ApplicationSettingsBase.Synchronized, so the single instance handed out by Default can
        /// be read from several threads.
        /// </summary>
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));
        
        public static Settings Default {
            get {
                return defaultInstance;
            }
        }
        
        /// <summary>
        /// Flagged as a web service URL setting. It has no setter, so the endpoint is changed by
        /// editing the configuration file rather than code.
        /// </summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("http://www.dalrivex.example/ExternalServices/LicenseRequest.asmx")]
        [global::System.Configuration.SpecialSettingAttribute(global::System.Configuration.SpecialSetting.WebServiceUrl)]
        public string IU_KeyRequester_com_dalrivex_www_LicenseRequest {
            get {
                // The indexer returns object. The string cast works because the setting's declared
                // type is string, and an absent config entry yields the attribute default.
                return ((string)(this["IU_KeyRequester_com_dalrivex_www_LicenseRequest"]));
            }
        }
        
        /// <summary>
        /// The attribute default is text, but the settings infrastructure converts it to the
        /// property's int type. The cast below is therefore an unboxing, and it needs the stored
        /// value to be exactly an int.
        /// </summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("117")]
        public int ActiveXLicenceKeyBlockId {
            get {
                return ((int)(this["ActiveXLicenceKeyBlockId"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("118")]
        public int JavaLicenceKeyBlockId {
            get {
                return ((int)(this["JavaLicenceKeyBlockId"]));
            }
        }
        
        /// <summary>
        /// If this is used as a file system path, the relative default resolves against the
        /// process's current directory at the moment of use, not against the executable's folder.
        /// </summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("./Samples")]
        public string SamplesRootPath {
            get {
                return ((string)(this["SamplesRootPath"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Uploader")]
        public string ProductName {
            get {
                return ((string)(this["ProductName"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("1.0")]
        public string ProductVersion {
            get {
                return ((string)(this["ProductVersion"]));
            }
        }
        
        /// <summary>
        /// The default holds semicolon-separated entries in which each numeric id is followed by a
        /// name. Its ids repeat the defaults of the two block-id settings above, which are stored
        /// on their own and are not read from this string.
        /// </summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("117;ActiveX;118;Java")]
        public string LicenseKeyBlocks {
            get {
                return ((string)(this["LicenseKeyBlocks"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("http://image-uploader-docs.dalrivex.example/Docs/ImageUploader/HowtoEvaluateImageUploader.htm")]
        public string HowToEvaluateLink {
            get {
                return ((string)(this["HowToEvaluateLink"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("License.txt")]
        public string LicenseFileName {
            get {
                return ((string)(this["LicenseFileName"]));
            }
        }
    }
}
