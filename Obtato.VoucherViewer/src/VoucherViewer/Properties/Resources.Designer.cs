namespace Obtato.VoucherViewer.Properties {
    using System;


    /// <summary>
    ///   ローカライズされた文字列などを検索するための、厳密に型指定されたリソース クラスです。
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "17.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resources {

        private static global::System.Resources.ResourceManager resourceMan;

        private static global::System.Globalization.CultureInfo resourceCulture;

        internal Resources() {
        }

        /// <summary>
        ///   このクラスで使用されるキャッシュされた ResourceManager のインスタンスを返します。
        /// </summary>
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Obtato.VoucherViewer.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }

        /// <summary>
        ///   すべての検索リソースに対し、現在のスレッドの CurrentUICulture プロパティをオーバーライドします。
        /// </summary>
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }

        /// <summary>
        ///   認可ヘッダーの方式: Bearer
        /// </summary>
        internal static string AuthorizationType_Bearer {
            get {
                return ResourceManager.GetString("AuthorizationType_Bearer", resourceCulture);
            }
        }

        /// <summary>
        ///   認可キー取得APIのURL: https://www.invalid/get-access-key
        /// </summary>
        internal static string GetAccessKeyURL {
            get {
                return ResourceManager.GetString("GetAccessKeyURL", resourceCulture);
            }
        }

        /// <summary>
        ///   画像ファイル取得APIのURL: https://www.invalid/get-image-file
        /// </summary>
        internal static string GetImageFileURL {
            get {
                return ResourceManager.GetString("GetImageFileURL", resourceCulture);
            }
        }

        /// <summary>
        ///   記帳代行画像情報取得APIのURL: https://www.invalid/get-kicho-image-file
        /// </summary>
        internal static string GetKichoImageFileURL {
            get {
                return ResourceManager.GetString("GetKichoImageFileURL", resourceCulture);
            }
        }

        /// <summary>
        ///   ユーザー情報取得APIのURL: https://www.invalid/get-user-info
        /// </summary>
        internal static string GetUserInfoURL {
            get {
                return ResourceManager.GetString("GetUserInfoURL", resourceCulture);
            }
        }

        /// <summary>
        ///   証憑登録確認APIのURL: https://www.invalid/has-checksum
        /// </summary>
        internal static string HasChecksumURL {
            get {
                return ResourceManager.GetString("HasChecksumURL", resourceCulture);
            }
        }

        /// <summary>
        ///   認可キーを返すレスポンスヘッダー名: AccessKey
        /// </summary>
        internal static string JBossAccessKey {
            get {
                return ResourceManager.GetString("JBossAccessKey", resourceCulture);
            }
        }

        /// <summary>
        ///   アクセストークンを送るリクエストヘッダー名: Authorization
        /// </summary>
        internal static string JBossAuthorization {
            get {
                return ResourceManager.GetString("JBossAuthorization", resourceCulture);
            }
        }

        /// <summary>
        ///   不備報告登録APIのURL: https://www.invalid/reg-incomplete-report
        /// </summary>
        internal static string RegIncompleteReportURL {
            get {
                return ResourceManager.GetString("RegIncompleteReportURL", resourceCulture);
            }
        }

        /// <summary>
        ///   URLを差し替えるレジストリキー (HKLM、値名はURLのリソース名): SOFTWARE\Obtato\CCDebugBuild\ServiceURL
        /// </summary>
        internal static string RegistryKey_DebugServiceURL {
            get {
                return ResourceManager.GetString("RegistryKey_DebugServiceURL", resourceCulture);
            }
        }

        /// <summary>
        ///   証憑ページのURL: https://www.invalid/voucher-page
        /// </summary>
        internal static string VoucherPageURL {
            get {
                return ResourceManager.GetString("VoucherPageURL", resourceCulture);
            }
        }
    }
}
