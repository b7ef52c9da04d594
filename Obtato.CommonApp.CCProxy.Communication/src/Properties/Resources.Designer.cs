namespace Obtato.CommonApp.CCProxy.Communication.Properties {
    using System;


    /// <summary>
    ///   ローカライズされた文字列などを検索するための、厳密に型指定されたリソース クラスです。
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "17.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    public class Resources {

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
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Obtato.CommonApp.CCProxy.Communication.Properties.Resources", typeof(Resources).Assembly);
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

        public static string ATExpiredCheckURL {
            get {
                return ResourceManager.GetString("ATExpiredCheckURL", resourceCulture);
            }
        }

        public static string AcquisitionSupportPageURL {
            get {
                return ResourceManager.GetString("AcquisitionSupportPageURL", resourceCulture);
            }
        }

        public static string AddedValueURL {
            get {
                return ResourceManager.GetString("AddedValueURL", resourceCulture);
            }
        }

        public static string AiKichoOLURL {
            get {
                return ResourceManager.GetString("AiKichoOLURL", resourceCulture);
            }
        }

        public static string AoiroOLURL {
            get {
                return ResourceManager.GetString("AoiroOLURL", resourceCulture);
            }
        }

        public static string Attr_IsSave {
            get {
                return ResourceManager.GetString("Attr_IsSave", resourceCulture);
            }
        }

        public static string AuthTokenURL {
            get {
                return ResourceManager.GetString("AuthTokenURL", resourceCulture);
            }
        }

        public static string AuthorizationType_Bearer {
            get {
                return ResourceManager.GetString("AuthorizationType_Bearer", resourceCulture);
            }
        }

        public static string AutoPost {
            get {
                return ResourceManager.GetString("AutoPost", resourceCulture);
            }
        }

        public static string BillingURL {
            get {
                return ResourceManager.GetString("BillingURL", resourceCulture);
            }
        }

        public static string BnsGrpURL {
            get {
                return ResourceManager.GetString("BnsGrpURL", resourceCulture);
            }
        }

        public static string BoorParam_Service {
            get {
                return ResourceManager.GetString("BoorParam_Service", resourceCulture);
            }
        }

        public static string BoorParam_SupportService {
            get {
                return ResourceManager.GetString("BoorParam_SupportService", resourceCulture);
            }
        }

        public static string BootParam_DataOpen {
            get {
                return ResourceManager.GetString("BootParam_DataOpen", resourceCulture);
            }
        }

        public static string BootParam_DataOpen_Local {
            get {
                return ResourceManager.GetString("BootParam_DataOpen_Local", resourceCulture);
            }
        }

        public static string BootParam_DataOpen_OLRenkei {
            get {
                return ResourceManager.GetString("BootParam_DataOpen_OLRenkei", resourceCulture);
            }
        }

        public static string BootParam_Logon {
            get {
                return ResourceManager.GetString("BootParam_Logon", resourceCulture);
            }
        }

        public static string BootParam_Product_Root {
            get {
                return ResourceManager.GetString("BootParam_Product_Root", resourceCulture);
            }
        }

        public static string BootParam_Silent {
            get {
                return ResourceManager.GetString("BootParam_Silent", resourceCulture);
            }
        }

        public static string CCProcessName {
            get {
                return ResourceManager.GetString("CCProcessName", resourceCulture);
            }
        }

        public static string ChatSupport_Myportal_URL {
            get {
                return ResourceManager.GetString("ChatSupport_Myportal_URL", resourceCulture);
            }
        }

        public static string ClientID {
            get {
                return ResourceManager.GetString("ClientID", resourceCulture);
            }
        }

        public static string CollectorURL {
            get {
                return ResourceManager.GetString("CollectorURL", resourceCulture);
            }
        }

        public static string CollectorURLRoot {
            get {
                return ResourceManager.GetString("CollectorURLRoot", resourceCulture);
            }
        }

        public static string CommonDataPageURL {
            get {
                return ResourceManager.GetString("CommonDataPageURL", resourceCulture);
            }
        }

        public static string ContentType_Form_UrlEncoded {
            get {
                return ResourceManager.GetString("ContentType_Form_UrlEncoded", resourceCulture);
            }
        }

        public static string ContentType_Json {
            get {
                return ResourceManager.GetString("ContentType_Json", resourceCulture);
            }
        }

        public static string EmployeeOLURL {
            get {
                return ResourceManager.GetString("EmployeeOLURL", resourceCulture);
            }
        }

        public static string ErrorCode001 {
            get {
                return ResourceManager.GetString("ErrorCode001", resourceCulture);
            }
        }

        public static string ErrorCode002 {
            get {
                return ResourceManager.GetString("ErrorCode002", resourceCulture);
            }
        }

        public static string Ext_Html {
            get {
                return ResourceManager.GetString("Ext_Html", resourceCulture);
            }
        }

        public static string FAQSearchURL {
            get {
                return ResourceManager.GetString("FAQSearchURL", resourceCulture);
            }
        }

        public static string FAQURL_AiKichoOL {
            get {
                return ResourceManager.GetString("FAQURL_AiKichoOL", resourceCulture);
            }
        }

        public static string FAQURL_Aoiro {
            get {
                return ResourceManager.GetString("FAQURL_Aoiro", resourceCulture);
            }
        }

        public static string FAQURL_AoiroOL {
            get {
                return ResourceManager.GetString("FAQURL_AoiroOL", resourceCulture);
            }
        }

        public static string FAQURL_ErrorDataFileCopy {
            get {
                return ResourceManager.GetString("FAQURL_ErrorDataFileCopy", resourceCulture);
            }
        }

        public static string FAQURL_Hanbai_NW {
            get {
                return ResourceManager.GetString("FAQURL_Hanbai_NW", resourceCulture);
            }
        }

        public static string FAQURL_Hanbai_pro {
            get {
                return ResourceManager.GetString("FAQURL_Hanbai_pro", resourceCulture);
            }
        }

        public static string FAQURL_Hanbai_pro2U {
            get {
                return ResourceManager.GetString("FAQURL_Hanbai_pro2U", resourceCulture);
            }
        }

        public static string FAQURL_Hanbai_pro5U {
            get {
                return ResourceManager.GetString("FAQURL_Hanbai_pro5U", resourceCulture);
            }
        }

        public static string FAQURL_Hanbai_std {
            get {
                return ResourceManager.GetString("FAQURL_Hanbai_std", resourceCulture);
            }
        }

        public static string FAQURL_HrasstOL {
            get {
                return ResourceManager.GetString("FAQURL_HrasstOL", resourceCulture);
            }
        }

        public static string FAQURL_KaikeiOL {
            get {
                return ResourceManager.GetString("FAQURL_KaikeiOL", resourceCulture);
            }
        }

        public static string FAQURL_Kaikei_AE {
            get {
                return ResourceManager.GetString("FAQURL_Kaikei_AE", resourceCulture);
            }
        }

        public static string FAQURL_Kaikei_NW {
            get {
                return ResourceManager.GetString("FAQURL_Kaikei_NW", resourceCulture);
            }
        }

        public static string FAQURL_Kaikei_pro {
            get {
                return ResourceManager.GetString("FAQURL_Kaikei_pro", resourceCulture);
            }
        }

        public static string FAQURL_Kaikei_pro2U {
            get {
                return ResourceManager.GetString("FAQURL_Kaikei_pro2U", resourceCulture);
            }
        }

        public static string FAQURL_Kaikei_std {
            get {
                return ResourceManager.GetString("FAQURL_Kaikei_std", resourceCulture);
            }
        }

        public static string FAQURL_Kokyaku {
            get {
                return ResourceManager.GetString("FAQURL_Kokyaku", resourceCulture);
            }
        }

        public static string FAQURL_Kyuyo {
            get {
                return ResourceManager.GetString("FAQURL_Kyuyo", resourceCulture);
            }
        }

        public static string FAQURL_Misoca {
            get {
                return ResourceManager.GetString("FAQURL_Misoca", resourceCulture);
            }
        }

        public static string FAQURL_NOT_SMART_USER {
            get {
                return ResourceManager.GetString("FAQURL_NOT_SMART_USER", resourceCulture);
            }
        }

        public static string FAQURL_NxAttendexOL {
            get {
                return ResourceManager.GetString("FAQURL_NxAttendexOL", resourceCulture);
            }
        }

        public static string FAQURL_NxCommerceOL {
            get {
                return ResourceManager.GetString("FAQURL_NxCommerceOL", resourceCulture);
            }
        }

        public static string FAQURL_NxExpMidOL {
            get {
                return ResourceManager.GetString("FAQURL_NxExpMidOL", resourceCulture);
            }
        }

        public static string FAQURL_NxExpenseOL {
            get {
                return ResourceManager.GetString("FAQURL_NxExpenseOL", resourceCulture);
            }
        }

        public static string FAQURL_NxHrisOL {
            get {
                return ResourceManager.GetString("FAQURL_NxHrisOL", resourceCulture);
            }
        }

        public static string FAQURL_NxKaikeiOL {
            get {
                return ResourceManager.GetString("FAQURL_NxKaikeiOL", resourceCulture);
            }
        }

        public static string FAQURL_NxPayrollOL {
            get {
                return ResourceManager.GetString("FAQURL_NxPayrollOL", resourceCulture);
            }
        }

        public static string FAQURL_NxPayrollStandard {
            get {
                return ResourceManager.GetString("FAQURL_NxPayrollStandard", resourceCulture);
            }
        }

        public static string FAQURL_NxVouchersOL {
            get {
                return ResourceManager.GetString("FAQURL_NxVouchersOL", resourceCulture);
            }
        }

        public static string FAQURL_OFFICE_CONFLICT_ERROR {
            get {
                return ResourceManager.GetString("FAQURL_OFFICE_CONFLICT_ERROR", resourceCulture);
            }
        }

        public static string FAQURL_Payroll {
            get {
                return ResourceManager.GetString("FAQURL_Payroll", resourceCulture);
            }
        }

        public static string FAQURL_PayrollOL {
            get {
                return ResourceManager.GetString("FAQURL_PayrollOL", resourceCulture);
            }
        }

        public static string FAQURL_Seikyu {
            get {
                return ResourceManager.GetString("FAQURL_Seikyu", resourceCulture);
            }
        }

        public static string FAQURL_ShiroiroOL {
            get {
                return ResourceManager.GetString("FAQURL_ShiroiroOL", resourceCulture);
            }
        }

        public static string FAQURL_VouchersSetting {
            get {
                return ResourceManager.GetString("FAQURL_VouchersSetting", resourceCulture);
            }
        }

        public static string FAQURL_YBankOL {
            get {
                return ResourceManager.GetString("FAQURL_YBankOL", resourceCulture);
            }
        }

        public static string FAQURL_YCasOL {
            get {
                return ResourceManager.GetString("FAQURL_YCasOL", resourceCulture);
            }
        }

        public static string FAQURL_ZEXTOL {
            get {
                return ResourceManager.GetString("FAQURL_ZEXTOL", resourceCulture);
            }
        }

        public static string FeedbackDataURL {
            get {
                return ResourceManager.GetString("FeedbackDataURL", resourceCulture);
            }
        }

        public static string FileName_Z002 {
            get {
                return ResourceManager.GetString("FileName_Z002", resourceCulture);
            }
        }

        public static string FileName_Z003 {
            get {
                return ResourceManager.GetString("FileName_Z003", resourceCulture);
            }
        }

        public static string Folder_Configuration {
            get {
                return ResourceManager.GetString("Folder_Configuration", resourceCulture);
            }
        }

        public static string Folder_YDConfiguration {
            get {
                return ResourceManager.GetString("Folder_YDConfiguration", resourceCulture);
            }
        }

        public static string GetMessagesURL {
            get {
                return ResourceManager.GetString("GetMessagesURL", resourceCulture);
            }
        }

        public static string GetViewerSettingsURL {
            get {
                return ResourceManager.GetString("GetViewerSettingsURL", resourceCulture);
            }
        }

        public static string HrasstOLURL {
            get {
                return ResourceManager.GetString("HrasstOLURL", resourceCulture);
            }
        }

        public static string InitialBumonSettingURL {
            get {
                return ResourceManager.GetString("InitialBumonSettingURL", resourceCulture);
            }
        }

        public static string JBossAuthorization {
            get {
                return ResourceManager.GetString("JBossAuthorization", resourceCulture);
            }
        }

        public static string KaikeiOLURL {
            get {
                return ResourceManager.GetString("KaikeiOLURL", resourceCulture);
            }
        }

        public static string LoginGeneratorYSATURL {
            get {
                return ResourceManager.GetString("LoginGeneratorYSATURL", resourceCulture);
            }
        }

        public static string LoginRedirectURL {
            get {
                return ResourceManager.GetString("LoginRedirectURL", resourceCulture);
            }
        }

        public static string LoginWebPageURL {
            get {
                return ResourceManager.GetString("LoginWebPageURL", resourceCulture);
            }
        }

        public static string MMFName {
            get {
                return ResourceManager.GetString("MMFName", resourceCulture);
            }
        }

        public static string MMFNameKaikeiHandle {
            get {
                return ResourceManager.GetString("MMFNameKaikeiHandle", resourceCulture);
            }
        }

        public static string MMFNameOld {
            get {
                return ResourceManager.GetString("MMFNameOld", resourceCulture);
            }
        }

        public static string MMFNameUserID {
            get {
                return ResourceManager.GetString("MMFNameUserID", resourceCulture);
            }
        }

        public static string MSG001 {
            get {
                return ResourceManager.GetString("MSG001", resourceCulture);
            }
        }

        public static string MSG008 {
            get {
                return ResourceManager.GetString("MSG008", resourceCulture);
            }
        }

        public static string MSG1002 {
            get {
                return ResourceManager.GetString("MSG1002", resourceCulture);
            }
        }

        public static string MSG1004 {
            get {
                return ResourceManager.GetString("MSG1004", resourceCulture);
            }
        }

        public static string MSG1005 {
            get {
                return ResourceManager.GetString("MSG1005", resourceCulture);
            }
        }

        public static string MSG1006 {
            get {
                return ResourceManager.GetString("MSG1006", resourceCulture);
            }
        }

        public static string MSG1007 {
            get {
                return ResourceManager.GetString("MSG1007", resourceCulture);
            }
        }

        public static string MSG1008 {
            get {
                return ResourceManager.GetString("MSG1008", resourceCulture);
            }
        }

        public static string MSG1009 {
            get {
                return ResourceManager.GetString("MSG1009", resourceCulture);
            }
        }

        public static string MSG1010 {
            get {
                return ResourceManager.GetString("MSG1010", resourceCulture);
            }
        }

        public static string MSG1011 {
            get {
                return ResourceManager.GetString("MSG1011", resourceCulture);
            }
        }

        public static string MSG1012 {
            get {
                return ResourceManager.GetString("MSG1012", resourceCulture);
            }
        }

        public static string MSG1013 {
            get {
                return ResourceManager.GetString("MSG1013", resourceCulture);
            }
        }

        public static string MSG1014 {
            get {
                return ResourceManager.GetString("MSG1014", resourceCulture);
            }
        }

        public static string MSG1015 {
            get {
                return ResourceManager.GetString("MSG1015", resourceCulture);
            }
        }

        public static string MSG1016 {
            get {
                return ResourceManager.GetString("MSG1016", resourceCulture);
            }
        }

        public static string MSG1017 {
            get {
                return ResourceManager.GetString("MSG1017", resourceCulture);
            }
        }

        public static string MSG1018 {
            get {
                return ResourceManager.GetString("MSG1018", resourceCulture);
            }
        }

        public static string MSG1019 {
            get {
                return ResourceManager.GetString("MSG1019", resourceCulture);
            }
        }

        public static string MSG1020 {
            get {
                return ResourceManager.GetString("MSG1020", resourceCulture);
            }
        }

        public static string MSG1021 {
            get {
                return ResourceManager.GetString("MSG1021", resourceCulture);
            }
        }

        public static string MSG1022 {
            get {
                return ResourceManager.GetString("MSG1022", resourceCulture);
            }
        }

        public static string MSG1023 {
            get {
                return ResourceManager.GetString("MSG1023", resourceCulture);
            }
        }

        public static string MSG1024 {
            get {
                return ResourceManager.GetString("MSG1024", resourceCulture);
            }
        }

        public static string MSG1025 {
            get {
                return ResourceManager.GetString("MSG1025", resourceCulture);
            }
        }

        public static string MSG1026 {
            get {
                return ResourceManager.GetString("MSG1026", resourceCulture);
            }
        }

        public static string MSG1027 {
            get {
                return ResourceManager.GetString("MSG1027", resourceCulture);
            }
        }

        public static string MSG1028 {
            get {
                return ResourceManager.GetString("MSG1028", resourceCulture);
            }
        }

        public static string MSG1029 {
            get {
                return ResourceManager.GetString("MSG1029", resourceCulture);
            }
        }

        public static string MSG1030 {
            get {
                return ResourceManager.GetString("MSG1030", resourceCulture);
            }
        }

        public static string MSG1031 {
            get {
                return ResourceManager.GetString("MSG1031", resourceCulture);
            }
        }

        public static string MSG1032 {
            get {
                return ResourceManager.GetString("MSG1032", resourceCulture);
            }
        }

        public static string MSG1040 {
            get {
                return ResourceManager.GetString("MSG1040", resourceCulture);
            }
        }

        public static string MSG1041 {
            get {
                return ResourceManager.GetString("MSG1041", resourceCulture);
            }
        }

        public static string MSG1042 {
            get {
                return ResourceManager.GetString("MSG1042", resourceCulture);
            }
        }

        public static string MSG1043 {
            get {
                return ResourceManager.GetString("MSG1043", resourceCulture);
            }
        }

        public static string MSG1044 {
            get {
                return ResourceManager.GetString("MSG1044", resourceCulture);
            }
        }

        public static string MSG1045 {
            get {
                return ResourceManager.GetString("MSG1045", resourceCulture);
            }
        }

        public static string MSG1046 {
            get {
                return ResourceManager.GetString("MSG1046", resourceCulture);
            }
        }

        public static string MSG1047 {
            get {
                return ResourceManager.GetString("MSG1047", resourceCulture);
            }
        }

        public static string MSG1048 {
            get {
                return ResourceManager.GetString("MSG1048", resourceCulture);
            }
        }

        public static string MSG1049 {
            get {
                return ResourceManager.GetString("MSG1049", resourceCulture);
            }
        }

        public static string MSG1050 {
            get {
                return ResourceManager.GetString("MSG1050", resourceCulture);
            }
        }

        public static string MSG1052 {
            get {
                return ResourceManager.GetString("MSG1052", resourceCulture);
            }
        }

        public static string MSG1053 {
            get {
                return ResourceManager.GetString("MSG1053", resourceCulture);
            }
        }

        public static string MSG1054 {
            get {
                return ResourceManager.GetString("MSG1054", resourceCulture);
            }
        }

        public static string MSG1055 {
            get {
                return ResourceManager.GetString("MSG1055", resourceCulture);
            }
        }

        public static string MSG1056 {
            get {
                return ResourceManager.GetString("MSG1056", resourceCulture);
            }
        }

        public static string MSG1057 {
            get {
                return ResourceManager.GetString("MSG1057", resourceCulture);
            }
        }

        public static string MSG1101 {
            get {
                return ResourceManager.GetString("MSG1101", resourceCulture);
            }
        }

        public static string MSG1102 {
            get {
                return ResourceManager.GetString("MSG1102", resourceCulture);
            }
        }

        public static string MSG1103 {
            get {
                return ResourceManager.GetString("MSG1103", resourceCulture);
            }
        }

        public static string MSG1104 {
            get {
                return ResourceManager.GetString("MSG1104", resourceCulture);
            }
        }

        public static string MSG1105 {
            get {
                return ResourceManager.GetString("MSG1105", resourceCulture);
            }
        }

        public static string MSG_404 {
            get {
                return ResourceManager.GetString("MSG_404", resourceCulture);
            }
        }

        public static string MessageReadURL {
            get {
                return ResourceManager.GetString("MessageReadURL", resourceCulture);
            }
        }

        public static string MethodName_GetWebProxy {
            get {
                return ResourceManager.GetString("MethodName_GetWebProxy", resourceCulture);
            }
        }

        public static string Method_Get {
            get {
                return ResourceManager.GetString("Method_Get", resourceCulture);
            }
        }

        public static string Method_Post {
            get {
                return ResourceManager.GetString("Method_Post", resourceCulture);
            }
        }

        public static string Method_Put {
            get {
                return ResourceManager.GetString("Method_Put", resourceCulture);
            }
        }

        public static string MisocaURL {
            get {
                return ResourceManager.GetString("MisocaURL", resourceCulture);
            }
        }

        public static string ModuleName_StartupProxy {
            get {
                return ResourceManager.GetString("ModuleName_StartupProxy", resourceCulture);
            }
        }

        public static string MyPageURL {
            get {
                return ResourceManager.GetString("MyPageURL", resourceCulture);
            }
        }

        public static string MyPortalWebURL {
            get {
                return ResourceManager.GetString("MyPortalWebURL", resourceCulture);
            }
        }

        public static string MyportalDestAddRedirectURL {
            get {
                return ResourceManager.GetString("MyportalDestAddRedirectURL", resourceCulture);
            }
        }

        public static string MyportalDestListRedirectURL {
            get {
                return ResourceManager.GetString("MyportalDestListRedirectURL", resourceCulture);
            }
        }

        public static string MyportalObtatoIDURL {
            get {
                return ResourceManager.GetString("MyportalObtatoIDURL", resourceCulture);
            }
        }

        public static string NUIMessagesURL {
            get {
                return ResourceManager.GetString("NUIMessagesURL", resourceCulture);
            }
        }

        public static string NxAttendexOLURL {
            get {
                return ResourceManager.GetString("NxAttendexOLURL", resourceCulture);
            }
        }

        public static string NxCommerceOLURL {
            get {
                return ResourceManager.GetString("NxCommerceOLURL", resourceCulture);
            }
        }

        public static string NxExpMidOLURL {
            get {
                return ResourceManager.GetString("NxExpMidOLURL", resourceCulture);
            }
        }

        public static string NxExpenseOLURL {
            get {
                return ResourceManager.GetString("NxExpenseOLURL", resourceCulture);
            }
        }

        public static string NxHrisOLURL {
            get {
                return ResourceManager.GetString("NxHrisOLURL", resourceCulture);
            }
        }

        public static string NxKaikeiOLURL {
            get {
                return ResourceManager.GetString("NxKaikeiOLURL", resourceCulture);
            }
        }

        public static string NxPayrollOLURL {
            get {
                return ResourceManager.GetString("NxPayrollOLURL", resourceCulture);
            }
        }

        public static string NxVouchersOLURL {
            get {
                return ResourceManager.GetString("NxVouchersOLURL", resourceCulture);
            }
        }

        public static string OLRenkeiInitialSettingReferenceURL {
            get {
                return ResourceManager.GetString("OLRenkeiInitialSettingReferenceURL", resourceCulture);
            }
        }

        public static string OLRenkeiRestrictionURL {
            get {
                return ResourceManager.GetString("OLRenkeiRestrictionURL", resourceCulture);
            }
        }

        public static string ObtatoCorporationURL {
            get {
                return ResourceManager.GetString("ObtatoCorporationURL", resourceCulture);
            }
        }

        public static string ObtatoIdURL {
            get {
                return ResourceManager.GetString("ObtatoIdURL", resourceCulture);
            }
        }

        public static string ObtatoPapPageURL {
            get {
                return ResourceManager.GetString("ObtatoPapPageURL", resourceCulture);
            }
        }

        public static string OpEfficiencyPageURL {
            get {
                return ResourceManager.GetString("OpEfficiencyPageURL", resourceCulture);
            }
        }

        public static string OpenFromYDriveURL {
            get {
                return ResourceManager.GetString("OpenFromYDriveURL", resourceCulture);
            }
        }

        public static string PayrollOLURL {
            get {
                return ResourceManager.GetString("PayrollOLURL", resourceCulture);
            }
        }

        public static string PollingServerAPIVersion {
            get {
                return ResourceManager.GetString("PollingServerAPIVersion", resourceCulture);
            }
        }

        public static string PollingServerURL {
            get {
                return ResourceManager.GetString("PollingServerURL", resourceCulture);
            }
        }

        public static string ProductIntroURL {
            get {
                return ResourceManager.GetString("ProductIntroURL", resourceCulture);
            }
        }

        public static string ProductSeminarURL {
            get {
                return ResourceManager.GetString("ProductSeminarURL", resourceCulture);
            }
        }

        public static string ProductURL {
            get {
                return ResourceManager.GetString("ProductURL", resourceCulture);
            }
        }

        public static string ProgressMessage {
            get {
                return ResourceManager.GetString("ProgressMessage", resourceCulture);
            }
        }

        public static string RegInfoChangePageURL {
            get {
                return ResourceManager.GetString("RegInfoChangePageURL", resourceCulture);
            }
        }

        public static string RegistryKey_DebugSeldeNoSvcUrl {
            get {
                return ResourceManager.GetString("RegistryKey_DebugSeldeNoSvcUrl", resourceCulture);
            }
        }

        public static string RegistryKey_DebugServiceURL {
            get {
                return ResourceManager.GetString("RegistryKey_DebugServiceURL", resourceCulture);
            }
        }

        public static string RegistryKey_DebugShikinNaviURL {
            get {
                return ResourceManager.GetString("RegistryKey_DebugShikinNaviURL", resourceCulture);
            }
        }

        public static string RegistryKey_GetViewerSettingsURL {
            get {
                return ResourceManager.GetString("RegistryKey_GetViewerSettingsURL", resourceCulture);
            }
        }

        public static string RegistryKey_NUIMessagesURL {
            get {
                return ResourceManager.GetString("RegistryKey_NUIMessagesURL", resourceCulture);
            }
        }

        public static string RegistryKey_OpenFromYDriveURL {
            get {
                return ResourceManager.GetString("RegistryKey_OpenFromYDriveURL", resourceCulture);
            }
        }

        public static string RegistryKey_WhatsConfOpURL {
            get {
                return ResourceManager.GetString("RegistryKey_WhatsConfOpURL", resourceCulture);
            }
        }

        public static string Registry_ATExpiredCheckURL {
            get {
                return ResourceManager.GetString("Registry_ATExpiredCheckURL", resourceCulture);
            }
        }

        public static string Registry_AcquisitionSupportPageURL {
            get {
                return ResourceManager.GetString("Registry_AcquisitionSupportPageURL", resourceCulture);
            }
        }

        public static string Registry_AddedValueURL {
            get {
                return ResourceManager.GetString("Registry_AddedValueURL", resourceCulture);
            }
        }

        public static string Registry_AiKichoOLURL {
            get {
                return ResourceManager.GetString("Registry_AiKichoOLURL", resourceCulture);
            }
        }

        public static string Registry_AoiroOLURL {
            get {
                return ResourceManager.GetString("Registry_AoiroOLURL", resourceCulture);
            }
        }

        public static string Registry_AuthTokenURL {
            get {
                return ResourceManager.GetString("Registry_AuthTokenURL", resourceCulture);
            }
        }

        public static string Registry_ChatSupport_Myportal_URL {
            get {
                return ResourceManager.GetString("Registry_ChatSupport_Myportal_URL", resourceCulture);
            }
        }

        public static string Registry_CollectorURL {
            get {
                return ResourceManager.GetString("Registry_CollectorURL", resourceCulture);
            }
        }

        public static string Registry_CommonDataPageURL {
            get {
                return ResourceManager.GetString("Registry_CommonDataPageURL", resourceCulture);
            }
        }

        public static string Registry_DebugInitialAccountingSettingURL {
            get {
                return ResourceManager.GetString("Registry_DebugInitialAccountingSettingURL", resourceCulture);
            }
        }

        public static string Registry_DebugInitialAccountingSettingV8URL {
            get {
                return ResourceManager.GetString("Registry_DebugInitialAccountingSettingV8URL", resourceCulture);
            }
        }

        public static string Registry_DebugPollingServerURL {
            get {
                return ResourceManager.GetString("Registry_DebugPollingServerURL", resourceCulture);
            }
        }

        public static string Registry_DebugSeldeNoSvcUrlKey {
            get {
                return ResourceManager.GetString("Registry_DebugSeldeNoSvcUrlKey", resourceCulture);
            }
        }

        public static string Registry_DebugSmartServerURL {
            get {
                return ResourceManager.GetString("Registry_DebugSmartServerURL", resourceCulture);
            }
        }

        public static string Registry_EmployeeOLURL {
            get {
                return ResourceManager.GetString("Registry_EmployeeOLURL", resourceCulture);
            }
        }

        public static string Registry_FAQSearchURL {
            get {
                return ResourceManager.GetString("Registry_FAQSearchURL", resourceCulture);
            }
        }

        public static string Registry_FAQURL_AiKichoOL {
            get {
                return ResourceManager.GetString("Registry_FAQURL_AiKichoOL", resourceCulture);
            }
        }

        public static string Registry_FAQURL_Aoiro {
            get {
                return ResourceManager.GetString("Registry_FAQURL_Aoiro", resourceCulture);
            }
        }

        public static string Registry_FAQURL_AoiroOL {
            get {
                return ResourceManager.GetString("Registry_FAQURL_AoiroOL", resourceCulture);
            }
        }

        public static string Registry_FAQURL_Hanbai_NW {
            get {
                return ResourceManager.GetString("Registry_FAQURL_Hanbai_NW", resourceCulture);
            }
        }

        public static string Registry_FAQURL_Hanbai_pro {
            get {
                return ResourceManager.GetString("Registry_FAQURL_Hanbai_pro", resourceCulture);
            }
        }

        public static string Registry_FAQURL_Hanbai_pro2U {
            get {
                return ResourceManager.GetString("Registry_FAQURL_Hanbai_pro2U", resourceCulture);
            }
        }

        public static string Registry_FAQURL_Hanbai_pro5U {
            get {
                return ResourceManager.GetString("Registry_FAQURL_Hanbai_pro5U", resourceCulture);
            }
        }

        public static string Registry_FAQURL_Hanbai_std {
            get {
                return ResourceManager.GetString("Registry_FAQURL_Hanbai_std", resourceCulture);
            }
        }

        public static string Registry_FAQURL_HrasstOL {
            get {
                return ResourceManager.GetString("Registry_FAQURL_HrasstOL", resourceCulture);
            }
        }

        public static string Registry_FAQURL_KaikeiOL {
            get {
                return ResourceManager.GetString("Registry_FAQURL_KaikeiOL", resourceCulture);
            }
        }

        public static string Registry_FAQURL_Kaikei_AE {
            get {
                return ResourceManager.GetString("Registry_FAQURL_Kaikei_AE", resourceCulture);
            }
        }

        public static string Registry_FAQURL_Kaikei_NW {
            get {
                return ResourceManager.GetString("Registry_FAQURL_Kaikei_NW", resourceCulture);
            }
        }

        public static string Registry_FAQURL_Kaikei_pro {
            get {
                return ResourceManager.GetString("Registry_FAQURL_Kaikei_pro", resourceCulture);
            }
        }

        public static string Registry_FAQURL_Kaikei_pro2U {
            get {
                return ResourceManager.GetString("Registry_FAQURL_Kaikei_pro2U", resourceCulture);
            }
        }

        public static string Registry_FAQURL_Kaikei_std {
            get {
                return ResourceManager.GetString("Registry_FAQURL_Kaikei_std", resourceCulture);
            }
        }

        public static string Registry_FAQURL_Kokyaku {
            get {
                return ResourceManager.GetString("Registry_FAQURL_Kokyaku", resourceCulture);
            }
        }

        public static string Registry_FAQURL_Kyuyo {
            get {
                return ResourceManager.GetString("Registry_FAQURL_Kyuyo", resourceCulture);
            }
        }

        public static string Registry_FAQURL_Misoca {
            get {
                return ResourceManager.GetString("Registry_FAQURL_Misoca", resourceCulture);
            }
        }

        public static string Registry_FAQURL_NxAttendexOL {
            get {
                return ResourceManager.GetString("Registry_FAQURL_NxAttendexOL", resourceCulture);
            }
        }

        public static string Registry_FAQURL_NxCommerceOL {
            get {
                return ResourceManager.GetString("Registry_FAQURL_NxCommerceOL", resourceCulture);
            }
        }

        public static string Registry_FAQURL_NxExpMidOL {
            get {
                return ResourceManager.GetString("Registry_FAQURL_NxExpMidOL", resourceCulture);
            }
        }

        public static string Registry_FAQURL_NxExpenseOL {
            get {
                return ResourceManager.GetString("Registry_FAQURL_NxExpenseOL", resourceCulture);
            }
        }

        public static string Registry_FAQURL_NxHrisOL {
            get {
                return ResourceManager.GetString("Registry_FAQURL_NxHrisOL", resourceCulture);
            }
        }

        public static string Registry_FAQURL_NxKaikeiOL {
            get {
                return ResourceManager.GetString("Registry_FAQURL_NxKaikeiOL", resourceCulture);
            }
        }

        public static string Registry_FAQURL_NxPayrollOL {
            get {
                return ResourceManager.GetString("Registry_FAQURL_NxPayrollOL", resourceCulture);
            }
        }

        public static string Registry_FAQURL_NxPayrollStandard {
            get {
                return ResourceManager.GetString("Registry_FAQURL_NxPayrollStandard", resourceCulture);
            }
        }

        public static string Registry_FAQURL_NxVouchersOL {
            get {
                return ResourceManager.GetString("Registry_FAQURL_NxVouchersOL", resourceCulture);
            }
        }

        public static string Registry_FAQURL_Payroll {
            get {
                return ResourceManager.GetString("Registry_FAQURL_Payroll", resourceCulture);
            }
        }

        public static string Registry_FAQURL_PayrollOL {
            get {
                return ResourceManager.GetString("Registry_FAQURL_PayrollOL", resourceCulture);
            }
        }

        public static string Registry_FAQURL_Seikyu {
            get {
                return ResourceManager.GetString("Registry_FAQURL_Seikyu", resourceCulture);
            }
        }

        public static string Registry_FAQURL_ShiroiroOL {
            get {
                return ResourceManager.GetString("Registry_FAQURL_ShiroiroOL", resourceCulture);
            }
        }

        public static string Registry_FAQURL_YBankOL {
            get {
                return ResourceManager.GetString("Registry_FAQURL_YBankOL", resourceCulture);
            }
        }

        public static string Registry_FAQURL_YCasOL {
            get {
                return ResourceManager.GetString("Registry_FAQURL_YCasOL", resourceCulture);
            }
        }

        public static string Registry_FAQURL_ZEXTOL {
            get {
                return ResourceManager.GetString("Registry_FAQURL_ZEXTOL", resourceCulture);
            }
        }

        public static string Registry_FeedbackData {
            get {
                return ResourceManager.GetString("Registry_FeedbackData", resourceCulture);
            }
        }

        public static string Registry_GetMessagesURL {
            get {
                return ResourceManager.GetString("Registry_GetMessagesURL", resourceCulture);
            }
        }

        public static string Registry_GetMyportalWebPublicKeyURL {
            get {
                return ResourceManager.GetString("Registry_GetMyportalWebPublicKeyURL", resourceCulture);
            }
        }

        public static string Registry_HrasstOLURL {
            get {
                return ResourceManager.GetString("Registry_HrasstOLURL", resourceCulture);
            }
        }

        public static string Registry_InitialBumonSettingURL {
            get {
                return ResourceManager.GetString("Registry_InitialBumonSettingURL", resourceCulture);
            }
        }

        public static string Registry_KaikeiOLURL {
            get {
                return ResourceManager.GetString("Registry_KaikeiOLURL", resourceCulture);
            }
        }

        public static string Registry_LoginGeneratorYSATURL {
            get {
                return ResourceManager.GetString("Registry_LoginGeneratorYSATURL", resourceCulture);
            }
        }

        public static string Registry_LoginRedirectURL {
            get {
                return ResourceManager.GetString("Registry_LoginRedirectURL", resourceCulture);
            }
        }

        public static string Registry_LoginWebPageURL {
            get {
                return ResourceManager.GetString("Registry_LoginWebPageURL", resourceCulture);
            }
        }

        public static string Registry_MessageReadURL {
            get {
                return ResourceManager.GetString("Registry_MessageReadURL", resourceCulture);
            }
        }

        public static string Registry_MisocaURL {
            get {
                return ResourceManager.GetString("Registry_MisocaURL", resourceCulture);
            }
        }

        public static string Registry_MyPageURL {
            get {
                return ResourceManager.GetString("Registry_MyPageURL", resourceCulture);
            }
        }

        public static string Registry_MyportalDestAddRedirectURL {
            get {
                return ResourceManager.GetString("Registry_MyportalDestAddRedirectURL", resourceCulture);
            }
        }

        public static string Registry_MyportalDestListRedirectURL {
            get {
                return ResourceManager.GetString("Registry_MyportalDestListRedirectURL", resourceCulture);
            }
        }

        public static string Registry_MyportalObtatoIDURL {
            get {
                return ResourceManager.GetString("Registry_MyportalObtatoIDURL", resourceCulture);
            }
        }

        public static string Registry_NxAttendexOLURL {
            get {
                return ResourceManager.GetString("Registry_NxAttendexOLURL", resourceCulture);
            }
        }

        public static string Registry_NxCommerceOLURL {
            get {
                return ResourceManager.GetString("Registry_NxCommerceOLURL", resourceCulture);
            }
        }

        public static string Registry_NxExpMidOLURL {
            get {
                return ResourceManager.GetString("Registry_NxExpMidOLURL", resourceCulture);
            }
        }

        public static string Registry_NxExpenseOLURL {
            get {
                return ResourceManager.GetString("Registry_NxExpenseOLURL", resourceCulture);
            }
        }

        public static string Registry_NxHrisOLURL {
            get {
                return ResourceManager.GetString("Registry_NxHrisOLURL", resourceCulture);
            }
        }

        public static string Registry_NxKaikeiOLURL {
            get {
                return ResourceManager.GetString("Registry_NxKaikeiOLURL", resourceCulture);
            }
        }

        public static string Registry_NxPayrollOLURL {
            get {
                return ResourceManager.GetString("Registry_NxPayrollOLURL", resourceCulture);
            }
        }

        public static string Registry_NxVouchersOLURL {
            get {
                return ResourceManager.GetString("Registry_NxVouchersOLURL", resourceCulture);
            }
        }

        public static string Registry_ObtatoPapPageURL {
            get {
                return ResourceManager.GetString("Registry_ObtatoPapPageURL", resourceCulture);
            }
        }

        public static string Registry_OpEfficiencyPageURL {
            get {
                return ResourceManager.GetString("Registry_OpEfficiencyPageURL", resourceCulture);
            }
        }

        public static string Registry_PayrollOLURL {
            get {
                return ResourceManager.GetString("Registry_PayrollOLURL", resourceCulture);
            }
        }

        public static string Registry_ProductIntroURL {
            get {
                return ResourceManager.GetString("Registry_ProductIntroURL", resourceCulture);
            }
        }

        public static string Registry_ProductSeminarURL {
            get {
                return ResourceManager.GetString("Registry_ProductSeminarURL", resourceCulture);
            }
        }

        public static string Registry_RegInfoChangePageURL {
            get {
                return ResourceManager.GetString("Registry_RegInfoChangePageURL", resourceCulture);
            }
        }

        public static string Registry_RequirePasswordURL {
            get {
                return ResourceManager.GetString("Registry_RequirePasswordURL", resourceCulture);
            }
        }

        public static string Registry_RuleData {
            get {
                return ResourceManager.GetString("Registry_RuleData", resourceCulture);
            }
        }

        public static string Registry_ServiceURLRoot_MyportalWeb {
            get {
                return ResourceManager.GetString("Registry_ServiceURLRoot_MyportalWeb", resourceCulture);
            }
        }

        public static string Registry_ShikinNaviURL {
            get {
                return ResourceManager.GetString("Registry_ShikinNaviURL", resourceCulture);
            }
        }

        public static string Registry_ShiroiroOLURL {
            get {
                return ResourceManager.GetString("Registry_ShiroiroOLURL", resourceCulture);
            }
        }

        public static string Registry_SmartAreaListURL {
            get {
                return ResourceManager.GetString("Registry_SmartAreaListURL", resourceCulture);
            }
        }

        public static string Registry_SmartDealingsCountURL {
            get {
                return ResourceManager.GetString("Registry_SmartDealingsCountURL", resourceCulture);
            }
        }

        public static string Registry_SmartDealingsHistoryURL {
            get {
                return ResourceManager.GetString("Registry_SmartDealingsHistoryURL", resourceCulture);
            }
        }

        public static string Registry_SmartDealingsURL {
            get {
                return ResourceManager.GetString("Registry_SmartDealingsURL", resourceCulture);
            }
        }

        public static string Registry_SmartDeleteURL {
            get {
                return ResourceManager.GetString("Registry_SmartDeleteURL", resourceCulture);
            }
        }

        public static string Registry_SmartImagesDuplicationURL {
            get {
                return ResourceManager.GetString("Registry_SmartImagesDuplicationURL", resourceCulture);
            }
        }

        public static string Registry_SmartReleaseURL {
            get {
                return ResourceManager.GetString("Registry_SmartReleaseURL", resourceCulture);
            }
        }

        public static string Registry_SmartSetImageURL {
            get {
                return ResourceManager.GetString("Registry_SmartSetImageURL", resourceCulture);
            }
        }

        public static string Registry_SmartSettingURL {
            get {
                return ResourceManager.GetString("Registry_SmartSettingURL", resourceCulture);
            }
        }

        public static string Registry_SmartVouchersURL {
            get {
                return ResourceManager.GetString("Registry_SmartVouchersURL", resourceCulture);
            }
        }

        public static string Registry_SuppliesPurchaseURL {
            get {
                return ResourceManager.GetString("Registry_SuppliesPurchaseURL", resourceCulture);
            }
        }

        public static string Registry_SupportPageURL {
            get {
                return ResourceManager.GetString("Registry_SupportPageURL", resourceCulture);
            }
        }

        public static string Registry_Support_URL {
            get {
                return ResourceManager.GetString("Registry_Support_URL", resourceCulture);
            }
        }

        public static string Registry_UinfoAccessRightURL {
            get {
                return ResourceManager.GetString("Registry_UinfoAccessRightURL", resourceCulture);
            }
        }

        public static string Registry_UinfoMyPortalURL {
            get {
                return ResourceManager.GetString("Registry_UinfoMyPortalURL", resourceCulture);
            }
        }

        public static string Registry_VouchersBusinessDataGetListURL {
            get {
                return ResourceManager.GetString("Registry_VouchersBusinessDataGetListURL", resourceCulture);
            }
        }

        public static string Registry_VouchersMNGURL {
            get {
                return ResourceManager.GetString("Registry_VouchersMNGURL", resourceCulture);
            }
        }

        public static string Registry_YBankOLURL {
            get {
                return ResourceManager.GetString("Registry_YBankOLURL", resourceCulture);
            }
        }

        public static string Registry_YCasOLURL {
            get {
                return ResourceManager.GetString("Registry_YCasOLURL", resourceCulture);
            }
        }

        public static string Registry_Yid2TokenURL {
            get {
                return ResourceManager.GetString("Registry_Yid2TokenURL", resourceCulture);
            }
        }

        public static string Registry_ZEXTOLURL {
            get {
                return ResourceManager.GetString("Registry_ZEXTOLURL", resourceCulture);
            }
        }

        public static string RequirePasswordURL {
            get {
                return ResourceManager.GetString("RequirePasswordURL", resourceCulture);
            }
        }

        public static string RuleDataURL {
            get {
                return ResourceManager.GetString("RuleDataURL", resourceCulture);
            }
        }

        public static string SeldeNoSvcUrlRoot {
            get {
                return ResourceManager.GetString("SeldeNoSvcUrlRoot", resourceCulture);
            }
        }

        public static string ServiceAvailabilityURL {
            get {
                return ResourceManager.GetString("ServiceAvailabilityURL", resourceCulture);
            }
        }

        public static string ServiceURLRoot {
            get {
                return ResourceManager.GetString("ServiceURLRoot", resourceCulture);
            }
        }

        public static string ShareDataDescriptionURL {
            get {
                return ResourceManager.GetString("ShareDataDescriptionURL", resourceCulture);
            }
        }

        public static string ShikinNaviURL {
            get {
                return ResourceManager.GetString("ShikinNaviURL", resourceCulture);
            }
        }

        public static string ShiroiroOLURL {
            get {
                return ResourceManager.GetString("ShiroiroOLURL", resourceCulture);
            }
        }

        public static string SmartAreaListURL {
            get {
                return ResourceManager.GetString("SmartAreaListURL", resourceCulture);
            }
        }

        public static string SmartDealingsCountURL {
            get {
                return ResourceManager.GetString("SmartDealingsCountURL", resourceCulture);
            }
        }

        public static string SmartDealingsHistoryURL {
            get {
                return ResourceManager.GetString("SmartDealingsHistoryURL", resourceCulture);
            }
        }

        public static string SmartDealingsURL {
            get {
                return ResourceManager.GetString("SmartDealingsURL", resourceCulture);
            }
        }

        public static string SmartDeleteURL {
            get {
                return ResourceManager.GetString("SmartDeleteURL", resourceCulture);
            }
        }

        public static string SmartImagesDuplicationURL {
            get {
                return ResourceManager.GetString("SmartImagesDuplicationURL", resourceCulture);
            }
        }

        public static string SmartReleaseURL {
            get {
                return ResourceManager.GetString("SmartReleaseURL", resourceCulture);
            }
        }

        public static string SmartServerURL {
            get {
                return ResourceManager.GetString("SmartServerURL", resourceCulture);
            }
        }

        public static string SmartSetImageURL {
            get {
                return ResourceManager.GetString("SmartSetImageURL", resourceCulture);
            }
        }

        public static string SmartSettingURL {
            get {
                return ResourceManager.GetString("SmartSettingURL", resourceCulture);
            }
        }

        public static string SmartURL {
            get {
                return ResourceManager.GetString("SmartURL", resourceCulture);
            }
        }

        public static string SmartVouchersURL {
            get {
                return ResourceManager.GetString("SmartVouchersURL", resourceCulture);
            }
        }

        public static string SuppliesPurchaseURL {
            get {
                return ResourceManager.GetString("SuppliesPurchaseURL", resourceCulture);
            }
        }

        public static string SupportPageURL {
            get {
                return ResourceManager.GetString("SupportPageURL", resourceCulture);
            }
        }

        public static string SupportServiceURL {
            get {
                return ResourceManager.GetString("SupportServiceURL", resourceCulture);
            }
        }

        public static string SupportTelephoneURL {
            get {
                return ResourceManager.GetString("SupportTelephoneURL", resourceCulture);
            }
        }

        public static string Support_URL {
            get {
                return ResourceManager.GetString("Support_URL", resourceCulture);
            }
        }

        public static string Tag_Mypage {
            get {
                return ResourceManager.GetString("Tag_Mypage", resourceCulture);
            }
        }

        public static string Tag_MypageID {
            get {
                return ResourceManager.GetString("Tag_MypageID", resourceCulture);
            }
        }

        public static string Tag_MypagePass {
            get {
                return ResourceManager.GetString("Tag_MypagePass", resourceCulture);
            }
        }

        public static string ToolTip_InvalidMailAddress {
            get {
                return ResourceManager.GetString("ToolTip_InvalidMailAddress", resourceCulture);
            }
        }

        public static string TypeName_StartupProxy {
            get {
                return ResourceManager.GetString("TypeName_StartupProxy", resourceCulture);
            }
        }

        public static string UinfoAccessRightURL {
            get {
                return ResourceManager.GetString("UinfoAccessRightURL", resourceCulture);
            }
        }

        public static string UinfoMyPortalURL {
            get {
                return ResourceManager.GetString("UinfoMyPortalURL", resourceCulture);
            }
        }

        public static string Value_True {
            get {
                return ResourceManager.GetString("Value_True", resourceCulture);
            }
        }

        public static string VouchersBusinessDataGetListURL {
            get {
                return ResourceManager.GetString("VouchersBusinessDataGetListURL", resourceCulture);
            }
        }

        public static string VouchersMNGURL {
            get {
                return ResourceManager.GetString("VouchersMNGURL", resourceCulture);
            }
        }

        public static string VouchersMNGWebPageURL {
            get {
                return ResourceManager.GetString("VouchersMNGWebPageURL", resourceCulture);
            }
        }

        public static string WMIQuery_CCProcess {
            get {
                return ResourceManager.GetString("WMIQuery_CCProcess", resourceCulture);
            }
        }

        public static string WhatsConfOpURL {
            get {
                return ResourceManager.GetString("WhatsConfOpURL", resourceCulture);
            }
        }

        public static string YBankOLURL {
            get {
                return ResourceManager.GetString("YBankOLURL", resourceCulture);
            }
        }

        public static string YCasOLURL {
            get {
                return ResourceManager.GetString("YCasOLURL", resourceCulture);
            }
        }

        public static string Yid2TokenURL {
            get {
                return ResourceManager.GetString("Yid2TokenURL", resourceCulture);
            }
        }

        public static string YmUserRegistProcessName {
            get {
                return ResourceManager.GetString("YmUserRegistProcessName", resourceCulture);
            }
        }

        public static string ZEXTOLURL {
            get {
                return ResourceManager.GetString("ZEXTOLURL", resourceCulture);
            }
        }

        public static string ContractInfoURL {
            get {
                return ResourceManager.GetString("ContractInfoURL", resourceCulture);
            }
        }

        public static string ProductRegisterURL {
            get {
                return ResourceManager.GetString("ProductRegisterURL", resourceCulture);
            }
        }

        public static string Registry_ContractInfoURL {
            get {
                return ResourceManager.GetString("Registry_ContractInfoURL", resourceCulture);
            }
        }

        public static string Registry_ProductRegisterURL {
            get {
                return ResourceManager.GetString("Registry_ProductRegisterURL", resourceCulture);
            }
        }
    }
}
