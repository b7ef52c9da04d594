namespace Obtato.CommonApp.CCProxy.ModuleLoader.Properties {
    using System;
    
    
    /// <summary>
    ///   ローカライズされた文字列などを検索するための、厳密に型指定されたリソース クラスです。
    /// </summary>
    // このクラスは StronglyTypedResourceBuilder クラスが ResGen
    // または Visual Studio のようなツールを使用して自動生成されました。
    // メンバーを追加または削除するには、.ResX ファイルを編集して、/str オプションを指定して
    // ResGen を実行し直すか、または VS プロジェクトをビルドし直します。
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "17.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    public partial class Resources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Resources() {
        }
        
        /// <summary>
        ///   このクラスで使用されるキャッシュされた ResourceManager のインスタンスを返します。
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Obtato.CommonApp.CCProxy.ModuleLoader.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   厳密に型指定されたこのリソース クラスを使用して、すべての検索リソースの
        ///   現在のスレッドの CurrentUICulture プロパティをオーバーライドします。
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        /// <summary>
        ///   YmMcClient.exe.config に類似した型の System.String のローカライズされた文字列を検索します。
        /// </summary>
        public static string CCConfig {
            get {
                return ResourceManager.GetString("CCConfig", resourceCulture);
            }
        }
        
        /// <summary>
        ///   CCRefImportModule.dll に類似した型の System.String のローカライズされた文字列を検索します。
        /// </summary>
        public static string CCMEFProxyName {
            get {
                return ResourceManager.GetString("CCMEFProxyName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   YmMcClient に類似した型の System.String のローカライズされた文字列を検索します。
        /// </summary>
        public static string CCProcessName {
            get {
                return ResourceManager.GetString("CCProcessName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   CloseViewerData に類似した型の System.String のローカライズされた文字列を検索します。
        /// </summary>
        public static string CloseViewerDataType {
            get {
                return ResourceManager.GetString("CloseViewerDataType", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Software\Obtato\CCDebugBuild に類似した型の System.String のローカライズされた文字列を検索します。
        /// </summary>
        public static string DebugModulePath {
            get {
                return ResourceManager.GetString("DebugModulePath", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Dispose に類似した型の System.String のローカライズされた文字列を検索します。
        /// </summary>
        public static string DisposeMethodName {
            get {
                return ResourceManager.GetString("DisposeMethodName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ExecuteCommunicationCenter に類似した型の System.String のローカライズされた文字列を検索します。
        /// </summary>
        public static string ExecuteCommunicationCenterType {
            get {
                return ResourceManager.GetString("ExecuteCommunicationCenterType", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Execute に類似した型の System.String のローカライズされた文字列を検索します。
        /// </summary>
        public static string ExecuteMethodName {
            get {
                return ResourceManager.GetString("ExecuteMethodName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   GetEvidenceImage2 に類似した型の System.String のローカライズされた文字列を検索します。
        /// </summary>
        public static string GetEvidenceImage2DataType {
            get {
                return ResourceManager.GetString("GetEvidenceImage2DataType", resourceCulture);
            }
        }
        
        /// <summary>
        ///   GetEvidenceImage に類似した型の System.String のローカライズされた文字列を検索します。
        /// </summary>
        public static string GetEvidenceImageDataType {
            get {
                return ResourceManager.GetString("GetEvidenceImageDataType", resourceCulture);
            }
        }
        
        /// <summary>
        ///   GetSharedProcessPath に類似した型の System.String のローカライズされた文字列を検索します。
        /// </summary>
        public static string GetSharedProcessPathType {
            get {
                return ResourceManager.GetString("GetSharedProcessPathType", resourceCulture);
            }
        }
        
        /// <summary>
        ///   GetUploadFolderPath に類似した型の System.String のローカライズされた文字列を検索します。
        /// </summary>
        public static string GetUploadFolderPathType {
            get {
                return ResourceManager.GetString("GetUploadFolderPathType", resourceCulture);
            }
        }
        
        /// <summary>
        ///   GetUploadStatus に類似した型の System.String のローカライズされた文字列を検索します。
        /// </summary>
        public static string GetUploadStatusType {
            get {
                return ResourceManager.GetString("GetUploadStatusType", resourceCulture);
            }
        }
        
        /// <summary>
        ///   IsViewerAliveData に類似した型の System.String のローカライズされた文字列を検索します。
        /// </summary>
        public static string IsViewerAliveDataType {
            get {
                return ResourceManager.GetString("IsViewerAliveDataType", resourceCulture);
            }
        }
        
        /// <summary>
        ///   KaikeiOLOpen2Notify に類似した型の System.String のローカライズされた文字列を検索します。
        /// </summary>
        public static string KaikeiOLOpen2NotifyType {
            get {
                return ResourceManager.GetString("KaikeiOLOpen2NotifyType", resourceCulture);
            }
        }
        
        /// <summary>
        ///   KaikeiOLOpenNotify に類似した型の System.String のローカライズされた文字列を検索します。
        /// </summary>
        public static string KaikeiOLOpenNotifyType {
            get {
                return ResourceManager.GetString("KaikeiOLOpenNotifyType", resourceCulture);
            }
        }
        
        /// <summary>
        ///   KaikeiOLSaveTemporary に類似した型の System.String のローカライズされた文字列を検索します。
        /// </summary>
        public static string KaikeiOLSaveTemporaryType {
            get {
                return ResourceManager.GetString("KaikeiOLSaveTemporaryType", resourceCulture);
            }
        }
        
        /// <summary>
        ///   KaikeiOLSynchronize に類似した型の System.String のローカライズされた文字列を検索します。
        /// </summary>
        public static string KaikeiOLSynchronizeType {
            get {
                return ResourceManager.GetString("KaikeiOLSynchronizeType", resourceCulture);
            }
        }
        
        /// <summary>
        ///   LoginExternal に類似した型の System.String のローカライズされた文字列を検索します。
        /// </summary>
        public static string LoginExternalType {
            get {
                return ResourceManager.GetString("LoginExternalType", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Software\Obtato\Modules に類似した型の System.String のローカライズされた文字列を検索します。
        /// </summary>
        public static string ModuleRootPath {
            get {
                return ResourceManager.GetString("ModuleRootPath", resourceCulture);
            }
        }
        
        /// <summary>
        ///   SetExceptionData に類似した型の System.String のローカライズされた文字列を検索します。
        /// </summary>
        public static string SetExceptionDataType {
            get {
                return ResourceManager.GetString("SetExceptionDataType", resourceCulture);
            }
        }
        
        /// <summary>
        ///   SetUploadData に類似した型の System.String のローカライズされた文字列を検索します。
        /// </summary>
        public static string SetUploadDataType {
            get {
                return ResourceManager.GetString("SetUploadDataType", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ShowVouchersWithAuth に類似した型の System.String のローカライズされた文字列を検索します。
        /// </summary>
        public static string ShowVouchersWithAuthType {
            get {
                return ResourceManager.GetString("ShowVouchersWithAuthType", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ShowWebWithAuth に類似した型の System.String のローカライズされた文字列を検索します。
        /// </summary>
        public static string ShowWebWithAuthType {
            get {
                return ResourceManager.GetString("ShowWebWithAuthType", resourceCulture);
            }
        }
        
        /// <summary>
        ///   SmartFeedbackData に類似した型の System.String のローカライズされた文字列を検索します。
        /// </summary>
        public static string SmartFeedbackDataType {
            get {
                return ResourceManager.GetString("SmartFeedbackDataType", resourceCulture);
            }
        }
        
        /// <summary>
        ///   SmartLoadData に類似した型の System.String のローカライズされた文字列を検索します。
        /// </summary>
        public static string SmartLoadDataType {
            get {
                return ResourceManager.GetString("SmartLoadDataType", resourceCulture);
            }
        }
        
        /// <summary>
        ///   SmartOperation2Data に類似した型の System.String のローカライズされた文字列を検索します。
        /// </summary>
        public static string SmartOperation2DataType {
            get {
                return ResourceManager.GetString("SmartOperation2DataType", resourceCulture);
            }
        }
        
        /// <summary>
        ///   SmartOperationData に類似した型の System.String のローカライズされた文字列を検索します。
        /// </summary>
        public static string SmartOperationDataType {
            get {
                return ResourceManager.GetString("SmartOperationDataType", resourceCulture);
            }
        }
        
        /// <summary>
        ///   SmartStartup に類似した型の System.String のローカライズされた文字列を検索します。
        /// </summary>
        public static string SmartStartupType {
            get {
                return ResourceManager.GetString("SmartStartupType", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Category に類似した型の System.String のローカライズされた文字列を検索します。
        /// </summary>
        public static string ValueCategory {
            get {
                return ResourceManager.GetString("ValueCategory", resourceCulture);
            }
        }
        
        /// <summary>
        ///   DebugCCPath に類似した型の System.String のローカライズされた文字列を検索します。
        /// </summary>
        public static string ValueDebugCCPath {
            get {
                return ResourceManager.GetString("ValueDebugCCPath", resourceCulture);
            }
        }
        
        /// <summary>
        ///   DebugYDPath に類似した型の System.String のローカライズされた文字列を検索します。
        /// </summary>
        public static string ValueDebugYDPath {
            get {
                return ResourceManager.GetString("ValueDebugYDPath", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Name に類似した型の System.String のローカライズされた文字列を検索します。
        /// </summary>
        public static string ValueName {
            get {
                return ResourceManager.GetString("ValueName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   StartupPath4.8 に類似した型の System.String のローカライズされた文字列を検索します。
        /// </summary>
        public static string ValueStartupPath {
            get {
                return ResourceManager.GetString("ValueStartupPath", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Version に類似した型の System.String のローカライズされた文字列を検索します。
        /// </summary>
        public static string ValueVersion {
            get {
                return ResourceManager.GetString("ValueVersion", resourceCulture);
            }
        }
        
        /// <summary>
        ///   VoucherFileUploadData に類似した型の System.String のローカライズされた文字列を検索します。
        /// </summary>
        public static string VoucherFileUploadDataType {
            get {
                return ResourceManager.GetString("VoucherFileUploadDataType", resourceCulture);
            }
        }
        
        /// <summary>
        ///   WebHelpShowByUrlData に類似した型の System.String のローカライズされた文字列を検索します。
        /// </summary>
        public static string WebHelpShowByUrlDataType {
            get {
                return ResourceManager.GetString("WebHelpShowByUrlDataType", resourceCulture);
            }
        }
        
        /// <summary>
        ///   WebHelpShowData に類似した型の System.String のローカライズされた文字列を検索します。
        /// </summary>
        public static string WebHelpShowDataType {
            get {
                return ResourceManager.GetString("WebHelpShowDataType", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ObtatoDriveDownload に類似した型の System.String のローカライズされた文字列を検索します。
        /// </summary>
        public static string ObtatoDriveDownloadDataType {
            get {
                return ResourceManager.GetString("ObtatoDriveDownloadDataType", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ObtatoDriveGetFileList に類似した型の System.String のローカライズされた文字列を検索します。
        /// </summary>
        public static string ObtatoDriveGetFileListType {
            get {
                return ResourceManager.GetString("ObtatoDriveGetFileListType", resourceCulture);
            }
        }
        
        /// <summary>
        ///   IsAvailable に類似した型の System.String のローカライズされた文字列を検索します。
        /// </summary>
        public static string ObtatoDriveIsAvailableType {
            get {
                return ResourceManager.GetString("ObtatoDriveIsAvailableType", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ObtatoDriveRefreshCacheFile に類似した型の System.String のローカライズされた文字列を検索します。
        /// </summary>
        public static string ObtatoDriveRefreshCacheFileType {
            get {
                return ResourceManager.GetString("ObtatoDriveRefreshCacheFileType", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ObtatoDriveRename に類似した型の System.String のローカライズされた文字列を検索します。
        /// </summary>
        public static string ObtatoDriveRenameDataType {
            get {
                return ResourceManager.GetString("ObtatoDriveRenameDataType", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ObtatoDriveUploadCacheFile に類似した型の System.String のローカライズされた文字列を検索します。
        /// </summary>
        public static string ObtatoDriveUploadCacheFileType {
            get {
                return ResourceManager.GetString("ObtatoDriveUploadCacheFileType", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ObtatoDriveUpload に類似した型の System.String のローカライズされた文字列を検索します。
        /// </summary>
        public static string ObtatoDriveUploadDataType {
            get {
                return ResourceManager.GetString("ObtatoDriveUploadDataType", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ObtatoDrive.exe.config に類似した型の System.String のローカライズされた文字列を検索します。
        /// </summary>
        public static string YDConfig {
            get {
                return ResourceManager.GetString("YDConfig", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ObtatoDrive に類似した型の System.String のローカライズされた文字列を検索します。
        /// </summary>
        public static string YDProcessName {
            get {
                return ResourceManager.GetString("YDProcessName", resourceCulture);
            }
        }
    }
}
