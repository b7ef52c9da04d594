namespace Obtato.UserRegistration.Properties {
    /// <summary>
    ///   ローカライズされた文字列などを検索するための、厳密に型指定されたリソース クラスです。
    /// </summary>
    // このクラスは StronglyTypedResourceBuilder クラスが ResGen
    // または Visual Studio のようなツールを使用して自動生成されました。
    // メンバーを追加または削除するには、.ResX ファイルを編集して、/str オプションと共に
    // ResGen を実行し直すか、または VS プロジェクトをビルドし直します。
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Resources() {
        }
        
        /// <summary>
        ///   このクラスで使用されているキャッシュされた ResourceManager インスタンスを返します。
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Obtato.UserRegistration.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   すべてについて、現在のスレッドの CurrentUICulture プロパティをオーバーライドします
        ///   現在のスレッドの CurrentUICulture プロパティをオーバーライドします。
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        internal static string AddressSearchURL {
            get {
                return ResourceManager.GetString("AddressSearchURL", resourceCulture);
            }
        }
        
        internal static string ContentType_Form_UrlEncoded {
            get {
                return ResourceManager.GetString("ContentType_Form_UrlEncoded", resourceCulture);
            }
        }
        
        internal static string ContentType_Json {
            get {
                return ResourceManager.GetString("ContentType_Json", resourceCulture);
            }
        }
        
        internal static string GetPublicKeyURL {
            get {
                return ResourceManager.GetString("GetPublicKeyURL", resourceCulture);
            }
        }
        
        internal static string Method_Get {
            get {
                return ResourceManager.GetString("Method_Get", resourceCulture);
            }
        }
        
        internal static string Method_Post {
            get {
                return ResourceManager.GetString("Method_Post", resourceCulture);
            }
        }
        
        internal static string Method_Put {
            get {
                return ResourceManager.GetString("Method_Put", resourceCulture);
            }
        }
        
        internal static string MSG501_502 {
            get {
                return ResourceManager.GetString("MSG501_502", resourceCulture);
            }
        }
        
        internal static string MSG503 {
            get {
                return ResourceManager.GetString("MSG503", resourceCulture);
            }
        }
        
        internal static string MSG504 {
            get {
                return ResourceManager.GetString("MSG504", resourceCulture);
            }
        }
        
        internal static string MSG505 {
            get {
                return ResourceManager.GetString("MSG505", resourceCulture);
            }
        }
        
        internal static string MSG506 {
            get {
                return ResourceManager.GetString("MSG506", resourceCulture);
            }
        }
        
        internal static string MSG507 {
            get {
                return ResourceManager.GetString("MSG507", resourceCulture);
            }
        }
        
        internal static string MSG508 {
            get {
                return ResourceManager.GetString("MSG508", resourceCulture);
            }
        }
        
        internal static string MSG509 {
            get {
                return ResourceManager.GetString("MSG509", resourceCulture);
            }
        }
        
        internal static string MSG510 {
            get {
                return ResourceManager.GetString("MSG510", resourceCulture);
            }
        }
        
        internal static string MSG511 {
            get {
                return ResourceManager.GetString("MSG511", resourceCulture);
            }
        }
        
        internal static string MSG512 {
            get {
                return ResourceManager.GetString("MSG512", resourceCulture);
            }
        }
        
        internal static string MSG513 {
            get {
                return ResourceManager.GetString("MSG513", resourceCulture);
            }
        }
        
        internal static string Registry_AddressSearchURL {
            get {
                return ResourceManager.GetString("Registry_AddressSearchURL", resourceCulture);
            }
        }
        
        internal static string Registry_GetPublicKeyURL {
            get {
                return ResourceManager.GetString("Registry_GetPublicKeyURL", resourceCulture);
            }
        }
        
        internal static string Registry_UserRegistrationURL {
            get {
                return ResourceManager.GetString("Registry_UserRegistrationURL", resourceCulture);
            }
        }
        
        internal static string RegistryKey_DebugServiceURL {
            get {
                return ResourceManager.GetString("RegistryKey_DebugServiceURL", resourceCulture);
            }
        }
        
        internal static string ServiceURLRoot {
            get {
                return ResourceManager.GetString("ServiceURLRoot", resourceCulture);
            }
        }
        
        internal static string ServiceURLRoot_auth {
            get {
                return ResourceManager.GetString("ServiceURLRoot_auth", resourceCulture);
            }
        }
        
        internal static string ServiceURLRoot_izumo {
            get {
                return ResourceManager.GetString("ServiceURLRoot_izumo", resourceCulture);
            }
        }
        
        internal static string SuggestParam {
            get {
                return ResourceManager.GetString("SuggestParam", resourceCulture);
            }
        }
        
        internal static string URL501 {
            get {
                return ResourceManager.GetString("URL501", resourceCulture);
            }
        }
        
        internal static string URL502 {
            get {
                return ResourceManager.GetString("URL502", resourceCulture);
            }
        }
        
        internal static string URL503 {
            get {
                return ResourceManager.GetString("URL503", resourceCulture);
            }
        }
        
        internal static string URL504 {
            get {
                return ResourceManager.GetString("URL504", resourceCulture);
            }
        }
        
        internal static string URL505 {
            get {
                return ResourceManager.GetString("URL505", resourceCulture);
            }
        }
        
        internal static string UserRegistrationURL {
            get {
                return ResourceManager.GetString("UserRegistrationURL", resourceCulture);
            }
        }
    }
}
