// Generated-style service reference: the parts of the UpdateList client that the shipped
// Reference files lack (written from the callers and the sibling references).
namespace Obtato.NorviTor.UpdateListServiceRef {

    [System.Runtime.Serialization.DataContractAttribute(Name="LicenseAuthFixRes", Namespace="http://schemas.datacontract.org/2004/07/Obtato.ACUService")]
    public partial class LicenseAuthFixRes : ResContBase {
    }

    [System.Runtime.Serialization.DataContractAttribute(Name="LicenseAuthFixRes_V2_0", Namespace="http://schemas.datacontract.org/2004/07/Obtato.ACUService")]
    public partial class LicenseAuthFixRes_V2_0 : ResContBase {
    }

    [System.Runtime.Serialization.DataContractAttribute(Name="LicenseAuthRes_V2_0", Namespace="http://schemas.datacontract.org/2004/07/Obtato.ACUService")]
    public partial class LicenseAuthRes_V2_0 : ResContBase {
    }

    [System.Runtime.Serialization.DataContractAttribute(Name="LicenseCntExpRes", Namespace="http://schemas.datacontract.org/2004/07/Obtato.ACUService")]
    public partial class LicenseCntExpRes : ResContBase {
    }

    [System.Runtime.Serialization.DataContractAttribute(Name="LicenseCntOverRes", Namespace="http://schemas.datacontract.org/2004/07/Obtato.ACUService")]
    public partial class LicenseCntOverRes : ResContBase {
    }

    [System.Runtime.Serialization.DataContractAttribute(Name="LicenseDeauthFixRes", Namespace="http://schemas.datacontract.org/2004/07/Obtato.ACUService")]
    public partial class LicenseDeauthFixRes : ResContBase {
    }

    [System.Runtime.Serialization.DataContractAttribute(Name="LicenseDeauthFixRes_V2_0", Namespace="http://schemas.datacontract.org/2004/07/Obtato.ACUService")]
    public partial class LicenseDeauthFixRes_V2_0 : ResContBase {
    }

    [System.Runtime.Serialization.DataContractAttribute(Name="LicenseDeauthRes_V2_0", Namespace="http://schemas.datacontract.org/2004/07/Obtato.ACUService")]
    public partial class LicenseDeauthRes_V2_0 : ResContBase {
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Runtime.Serialization.DataContractAttribute(Name="LicenseKeyInvalidRes", Namespace="http://schemas.datacontract.org/2004/07/Obtato.ACUService")]
    public class LicenseKeyInvalidRes : ResContBase {
    }

    [System.Runtime.Serialization.DataContractAttribute(Name="MajorVersionUpInstallCompleteRes_V2_0", Namespace="http://schemas.datacontract.org/2004/07/Obtato.ACUService")]
    public partial class MajorVersionUpInstallCompleteRes_V2_0 : ResContBase {
    }

    [System.Runtime.Serialization.DataContractAttribute(Name="MajorVersionUpListRes_V2_0", Namespace="http://schemas.datacontract.org/2004/07/Obtato.ACUService")]
    public partial class MajorVersionUpListRes_V2_0 : ResContBase {
    }

    [System.Runtime.Serialization.DataContractAttribute(Name="ModuleDownloadCompleteRes", Namespace="http://schemas.datacontract.org/2004/07/Obtato.ACUService")]
    public partial class ModuleDownloadCompleteRes : ResContBase {
    }

    /// <remarks/>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [global::System.SerializableAttribute()]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.Runtime.Serialization.DataContractAttribute(Name="ModuleDownloadCompleteRes_V2_0", Namespace="http://schemas.datacontract.org/2004/07/Obtato.ACUService")]
    public partial class ModuleDownloadCompleteRes_V2_0 : ModuleDownloadCompleteRes {
    }

    [System.Runtime.Serialization.DataContractAttribute(Name="NoticeUpdModuleCntRes", Namespace="http://schemas.datacontract.org/2004/07/Obtato.ACUService")]
    public partial class NoticeUpdModuleCntRes : ResContBase {
    }

    [System.Runtime.Serialization.DataContractAttribute(Name="OnlineUpdateCompleteRes", Namespace="http://schemas.datacontract.org/2004/07/Obtato.ACUService")]
    public partial class OnlineUpdateCompleteRes : ResContBase {
    }

    [System.Runtime.Serialization.DataContractAttribute(Name="OnlineUpdateCompleteRes_V2_0", Namespace="http://schemas.datacontract.org/2004/07/Obtato.ACUService")]
    public partial class OnlineUpdateCompleteRes_V2_0 : ResContBase {
    }

    [System.Runtime.Serialization.DataContractAttribute(Name="SelfUpdateListRes", Namespace="http://schemas.datacontract.org/2004/07/Obtato.ACUService")]
    public partial class SelfUpdateListRes : ResContBase {
    }

    [System.Runtime.Serialization.DataContractAttribute(Name="SelfUpdateListRes_V2_0", Namespace="http://schemas.datacontract.org/2004/07/Obtato.ACUService")]
    public partial class SelfUpdateListRes_V2_0 : ResContBase {
    }

    /// <remarks/>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [global::System.SerializableAttribute()]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.Runtime.Serialization.DataContractAttribute(Name="ServerErrRes", Namespace="http://schemas.datacontract.org/2004/07/Obtato.ACUService")]
    public partial class ServerErrRes : ResContBase {
    }

    [System.Runtime.Serialization.DataContractAttribute(Name="UnregLicenseKeyRes", Namespace="http://schemas.datacontract.org/2004/07/Obtato.ACUService")]
    public partial class UnregLicenseKeyRes : ResContBase {
    }

    [System.Runtime.Serialization.DataContractAttribute(Name="UpdateListRes", Namespace="http://schemas.datacontract.org/2004/07/Obtato.ACUService")]
    public partial class UpdateListRes : ResContBase {
    }

    /// <summary>
    /// アップデートリスト取得要求レスポンスです
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute(Name="UpdateListRes_V2_0", Namespace="http://schemas.datacontract.org/2004/07/Obtato.ACUService")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    public class UpdateListRes_V2_0 : ResContBase {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int countField;

        /// <summary>
        /// モジュール数
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int count {
            get {
                return this.countField;
            }
            set {
                if ((this.countField.Equals(value) != true)) {
                    this.countField = value;
                    this.RaisePropertyChanged("count");
                }
            }
        }

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private UpdateListRes_V2_0.UpdateModuleInfo_V2_0[] listField;

        /// <summary>
        /// モジュール情報
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public UpdateListRes_V2_0.UpdateModuleInfo_V2_0[] list {
            get {
                return this.listField;
            }
            set {
                if ((object.ReferenceEquals(this.listField, value) != true)) {
                    this.listField = value;
                    this.RaisePropertyChanged("list");
                }
            }
        }
        
        [System.Runtime.Serialization.DataContractAttribute(Name="UpdateListRes_V2_0.UpdateModuleInfo_V2_0", Namespace="http://schemas.datacontract.org/2004/07/Obtato.ACUService")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
        public class UpdateModuleInfo_V2_0 : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
            
            [System.NonSerializedAttribute()]
            private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
            
            [System.Runtime.Serialization.OptionalFieldAttribute()]
            private int actionField;
            
            [System.Runtime.Serialization.OptionalFieldAttribute()]
            private string cmd_line_infoField;
            
            [System.Runtime.Serialization.OptionalFieldAttribute()]
            private string descriptionField;
            
            [System.Runtime.Serialization.OptionalFieldAttribute()]
            private string description_urlField;
            
            [System.Runtime.Serialization.OptionalFieldAttribute()]
            private int dl_statusField;
            
            [System.Runtime.Serialization.OptionalFieldAttribute()]
            private string filenameField;
            
            [System.Runtime.Serialization.OptionalFieldAttribute()]
            private int filesizeField;
            
            [System.Runtime.Serialization.OptionalFieldAttribute()]
            private long module_idField;
            
            [System.Runtime.Serialization.OptionalFieldAttribute()]
            private string module_nameField;
            
            [System.Runtime.Serialization.OptionalFieldAttribute()]
            private string passwordField;
            
            [System.Runtime.Serialization.OptionalFieldAttribute()]
            private int requiredField;
            
            [System.Runtime.Serialization.OptionalFieldAttribute()]
            private string segmentField;
            
            [System.Runtime.Serialization.OptionalFieldAttribute()]
            private string timestampField;
            
            [System.Runtime.Serialization.OptionalFieldAttribute()]
            private string urlField;
            
            /// <summary>
            /// Gets or sets the structure containing all extension data.
            /// </summary>
            public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
                get {
                    return this.extensionDataField;
                }
                set {
                    this.extensionDataField = value;
                }
            }
            
            [System.Runtime.Serialization.DataMemberAttribute()]
            public int action {
                get {
                    return this.actionField;
                }
                set {
                    if ((this.actionField.Equals(value) != true)) {
                        this.actionField = value;
                        this.RaisePropertyChanged("action");
                    }
                }
            }
            
            /// <summary>
            /// Cmdライン情報
            /// </summary>
            [System.Runtime.Serialization.DataMemberAttribute()]
            public string cmd_line_info {
                get {
                    return this.cmd_line_infoField;
                }
                set {
                    if ((object.ReferenceEquals(this.cmd_line_infoField, value) != true)) {
                        this.cmd_line_infoField = value;
                        this.RaisePropertyChanged("cmd_line_info");
                    }
                }
            }
            
            /// <summary>
            /// 説明文
            /// </summary>
            [System.Runtime.Serialization.DataMemberAttribute()]
            public string description {
                get {
                    return this.descriptionField;
                }
                set {
                    if ((object.ReferenceEquals(this.descriptionField, value) != true)) {
                        this.descriptionField = value;
                        this.RaisePropertyChanged("description");
                    }
                }
            }
            
            /// <summary>
            /// 説明文URL格納場所
            /// </summary>
            [System.Runtime.Serialization.DataMemberAttribute()]
            public string description_url {
                get {
                    return this.description_urlField;
                }
                set {
                    if ((object.ReferenceEquals(this.description_urlField, value) != true)) {
                        this.description_urlField = value;
                        this.RaisePropertyChanged("description_url");
                    }
                }
            }
            
            [System.Runtime.Serialization.DataMemberAttribute()]
            public int dl_status {
                get {
                    return this.dl_statusField;
                }
                set {
                    if ((this.dl_statusField.Equals(value) != true)) {
                        this.dl_statusField = value;
                        this.RaisePropertyChanged("dl_status");
                    }
                }
            }
            
            /// <summary>
            /// ファイル名
            /// </summary>
            [System.Runtime.Serialization.DataMemberAttribute()]
            public string filename {
                get {
                    return this.filenameField;
                }
                set {
                    if ((object.ReferenceEquals(this.filenameField, value) != true)) {
                        this.filenameField = value;
                        this.RaisePropertyChanged("filename");
                    }
                }
            }
            
            /// <summary>
            /// ファイルサイズ
            /// </summary>
            [System.Runtime.Serialization.DataMemberAttribute()]
            public int filesize {
                get {
                    return this.filesizeField;
                }
                set {
                    if ((this.filesizeField.Equals(value) != true)) {
                        this.filesizeField = value;
                        this.RaisePropertyChanged("filesize");
                    }
                }
            }
            
            /// <summary>
            /// モジュールＩＤ
            /// </summary>
            [System.Runtime.Serialization.DataMemberAttribute()]
            public long module_id {
                get {
                    return this.module_idField;
                }
                set {
                    if ((this.module_idField.Equals(value) != true)) {
                        this.module_idField = value;
                        this.RaisePropertyChanged("module_id");
                    }
                }
            }
            
            /// <summary>
            /// モジュール名
            /// </summary>
            [System.Runtime.Serialization.DataMemberAttribute()]
            public string module_name {
                get {
                    return this.module_nameField;
                }
                set {
                    if ((object.ReferenceEquals(this.module_nameField, value) != true)) {
                        this.module_nameField = value;
                        this.RaisePropertyChanged("module_name");
                    }
                }
            }
            
            /// <summary>
            /// パスワード
            /// </summary>
            [System.Runtime.Serialization.DataMemberAttribute()]
            public string password {
                get {
                    return this.passwordField;
                }
                set {
                    if ((object.ReferenceEquals(this.passwordField, value) != true)) {
                        this.passwordField = value;
                        this.RaisePropertyChanged("password");
                    }
                }
            }
            
            /// <summary>
            /// 必須フラグ
            /// </summary>
            [System.Runtime.Serialization.DataMemberAttribute()]
            public int @required {
                get {
                    return this.requiredField;
                }
                set {
                    if ((this.requiredField.Equals(value) != true)) {
                        this.requiredField = value;
                        this.RaisePropertyChanged("required");
                    }
                }
            }
            
            [System.Runtime.Serialization.DataMemberAttribute()]
            public string segment {
                get {
                    return this.segmentField;
                }
                set {
                    if ((object.ReferenceEquals(this.segmentField, value) != true)) {
                        this.segmentField = value;
                        this.RaisePropertyChanged("segment");
                    }
                }
            }
            
            [System.Runtime.Serialization.DataMemberAttribute()]
            public string timestamp {
                get {
                    return this.timestampField;
                }
                set {
                    if ((object.ReferenceEquals(this.timestampField, value) != true)) {
                        this.timestampField = value;
                        this.RaisePropertyChanged("timestamp");
                    }
                }
            }
            
            /// <summary>
            /// ＵＲＬ
            /// </summary>
            [System.Runtime.Serialization.DataMemberAttribute()]
            public string url {
                get {
                    return this.urlField;
                }
                set {
                    if ((object.ReferenceEquals(this.urlField, value) != true)) {
                        this.urlField = value;
                        this.RaisePropertyChanged("url");
                    }
                }
            }
            
            public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
            
            protected void RaisePropertyChanged(string propertyName) {
                System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
                if ((propertyChanged != null)) {
                    propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
                }
            }
        }
    }
}
