namespace Obtato.Kaikei.Shotoku.ShellProxy {
    /// <summary>
    ///、ローカライズされた文字列などを検索するための、厳密…
    /// </summary>
    // このクラスは StronglyTypedResourceBuilder クラスが ResGen
    // または Visual Studio のようなツールを使用して生成されました。
    // メンバーを追加または削除するには、.ResX ファイルを編集して、/str オプションと共に
    // ResGen を実行し直すか、または VS プロジェクトをビルドし直します。
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resource {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Resource() {
        }
        
        /// <summary>
        ///、このクラスによって使用されるキャッシュされた ResourceManager インスタンスを返します。
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Obtato.Kaikei.Shotoku.ShellProxy.Resource", typeof(Resource).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///、このリソース型を使用して、すべての検索リソースに対し、
        ///現在のスレッドの CurrentUICulture プロパティをオーバーライドします。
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
        
        /// <summary>
        ///、 に似たローカライズされた文字列を検索します 青色申告決算書不動産所得用.pro。
        /// </summary>
        internal static string AoshinFudosan {
            get {
                return ResourceManager.GetString("AoshinFudosan", resourceCulture);
            }
        }
        /// <summary>
        ///、 に似たローカライズされた文字列を検索します 青色申告決算書
        ///一般用.pro。
        /// </summary>
        internal static string AoshinIppan {
            get {
                return ResourceManager.GetString("AoshinIppan", resourceCulture);
            }
        }
        /// <summary>
        ///、 に似たローカライズされた文字列を検索します 青色申告決算書
        ///農業所得用.pro。
        /// </summary>
        internal static string AoshinNogyo {
            get {
                return ResourceManager.GetString("AoshinNogyo", resourceCulture);
            }
        }
        /// <summary>
        ///、 に似たローカライズされた文字列を検索します 所得税確定申告書
        ///Ｂ.pro。
        /// </summary>
        internal static string BHyou {
            get {
                return ResourceManager.GetString("BHyou", resourceCulture);
            }
        }
        /// <summary>
        ///、 に似たローカライズされた文字列を検索します 収支内訳書
        ///不動産所得用.pro。
        /// </summary>
        internal static string UchiwakeFudosan {
            get {
                return ResourceManager.GetString("UchiwakeFudosan", resourceCulture);
            }
        }
        /// <summary>
        ///、 に似たローカライズされた文字列を検索します 収支内訳書
        ///一般用.pro。
        /// </summary>
        internal static string UchiwakeIppan {
            get {
                return ResourceManager.GetString("UchiwakeIppan", resourceCulture);
            }
        }
    }
}
