namespace Obtato.Kaikei.Shotoku.Data {
    /// <summary>
    ///   ローカライズされた文字列などを検索するための、型指定されたリソース クラスです。
    /// </summary>
    // このクラスは StronglyTypedResourceBuilder クラスが
    // ResGen または Visual Studio のようなツールを使用して自動生成されました。
    // メンバーを追加または削除するには、.ResX ファイルを編集してから、/str オプションを指定して
    // ResGen を実行し直すか、または VS プロジェクトをビルドし直します。
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "16.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    public class ServiceResources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal ServiceResources() {
        }
        
        /// <summary>
        ///   このクラスで使用されているキャッシュされた ResourceManager インスタンスを返します。
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Obtato.Kaikei.Shotoku.Data.ServiceResources", typeof(ServiceResources).Assembly);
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
        ///   エンドポイントURIの旧フォーマットに類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string エンドポイントURIフォーマット {
            get {
                return ResourceManager.GetString("エンドポイントURIフォーマット", resourceCulture);
            }
        }
        
        /// <summary>
        ///   net.pipe://localhost/{0}{1}{2} に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string エンドポイントURI新フォーマット {
            get {
                return ResourceManager.GetString("エンドポイントURI新フォーマット", resourceCulture);
            }
        }
        
        /// <summary>
        ///   /Ippan に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string サフィックス_勘定科目_一般 {
            get {
                return ResourceManager.GetString("サフィックス_勘定科目_一般", resourceCulture);
            }
        }
        
        /// <summary>
        ///   /Fudosan に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string サフィックス_勘定科目_不動産 {
            get {
                return ResourceManager.GetString("サフィックス_勘定科目_不動産", resourceCulture);
            }
        }
        
        /// <summary>
        ///   /FudosanSub に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string サフィックス_勘定科目_不動産兼業 {
            get {
                return ResourceManager.GetString("サフィックス_勘定科目_不動産兼業", resourceCulture);
            }
        }
        
        /// <summary>
        ///   /Nogyo に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string サフィックス_勘定科目_農業 {
            get {
                return ResourceManager.GetString("サフィックス_勘定科目_農業", resourceCulture);
            }
        }
        
        /// <summary>
        ///   /ShiroIppan に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string サフィックス_決算書_白一 {
            get {
                return ResourceManager.GetString("サフィックス_決算書_白一", resourceCulture);
            }
        }
        
        /// <summary>
        ///   /ShiroFudosan に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string サフィックス_決算書_白不 {
            get {
                return ResourceManager.GetString("サフィックス_決算書_白不", resourceCulture);
            }
        }
        
        /// <summary>
        ///   /ShiroFudosanSub に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string サフィックス_決算書_白不兼業 {
            get {
                return ResourceManager.GetString("サフィックス_決算書_白不兼業", resourceCulture);
            }
        }
        
        /// <summary>
        ///   /AoiroIppan に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string サフィックス_決算書_青一 {
            get {
                return ResourceManager.GetString("サフィックス_決算書_青一", resourceCulture);
            }
        }
        
        /// <summary>
        ///   /AoiroFudosan に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string サフィックス_決算書_青不 {
            get {
                return ResourceManager.GetString("サフィックス_決算書_青不", resourceCulture);
            }
        }
        
        /// <summary>
        ///   /AoiroFudosanSub に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string サフィックス_決算書_青不兼業 {
            get {
                return ResourceManager.GetString("サフィックス_決算書_青不兼業", resourceCulture);
            }
        }
        
        /// <summary>
        ///   /AoiroNogyo に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string サフィックス_決算書_青農 {
            get {
                return ResourceManager.GetString("サフィックス_決算書_青農", resourceCulture);
            }
        }
        
        /// <summary>
        ///   データアクセス中 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string データアクセス中 {
            get {
                return ResourceManager.GetString("データアクセス中", resourceCulture);
            }
        }
        
        /// <summary>
        ///   KanjoKamoku に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string 英字サービス名_勘定科目設定 {
            get {
                return ResourceManager.GetString("英字サービス名_勘定科目設定", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Kessansho に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string 英字サービス名_決算書 {
            get {
                return ResourceManager.GetString("英字サービス名_決算書", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ShinkokushoB に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string 英字サービス名_申告書B {
            get {
                return ResourceManager.GetString("英字サービス名_申告書B", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ShinkokushoB_V10 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string 英字サービス名_申告書B_V10 {
            get {
                return ResourceManager.GetString("英字サービス名_申告書B_V10", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ShinkokushoB_V11 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string 英字サービス名_申告書B_V11 {
            get {
                return ResourceManager.GetString("英字サービス名_申告書B_V11", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ShinkokushoB_V12 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string 英字サービス名_申告書B_V12 {
            get {
                return ResourceManager.GetString("英字サービス名_申告書B_V12", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ShinkokushoB_V13 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string 英字サービス名_申告書B_V13 {
            get {
                return ResourceManager.GetString("英字サービス名_申告書B_V13", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ShinkokushoB_V14 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string 英字サービス名_申告書B_V14 {
            get {
                return ResourceManager.GetString("英字サービス名_申告書B_V14", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ShinkokushoB_V15 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string 英字サービス名_申告書B_V15 {
            get {
                return ResourceManager.GetString("英字サービス名_申告書B_V15", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ShinkokushoB_V2 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string 英字サービス名_申告書B_V2 {
            get {
                return ResourceManager.GetString("英字サービス名_申告書B_V2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ShinkokushoB_V3 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string 英字サービス名_申告書B_V3 {
            get {
                return ResourceManager.GetString("英字サービス名_申告書B_V3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ShinkokushoB_V4 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string 英字サービス名_申告書B_V4 {
            get {
                return ResourceManager.GetString("英字サービス名_申告書B_V4", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ShinkokushoB_V5 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string 英字サービス名_申告書B_V5 {
            get {
                return ResourceManager.GetString("英字サービス名_申告書B_V5", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ShinkokushoB_V6 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string 英字サービス名_申告書B_V6 {
            get {
                return ResourceManager.GetString("英字サービス名_申告書B_V6", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ShinkokushoB_V7 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string 英字サービス名_申告書B_V7 {
            get {
                return ResourceManager.GetString("英字サービス名_申告書B_V7", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ShinkokushoB_V8 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string 英字サービス名_申告書B_V8 {
            get {
                return ResourceManager.GetString("英字サービス名_申告書B_V8", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ShinkokushoB_V9 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string 英字サービス名_申告書B_V9 {
            get {
                return ResourceManager.GetString("英字サービス名_申告書B_V9", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ETaxState に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string 英字サービス名称_eTax状態 {
            get {
                return ResourceManager.GetString("英字サービス名称_eTax状態", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ETaxSetting に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string 英字サービス名称_eTax設定 {
            get {
                return ResourceManager.GetString("英字サービス名称_eTax設定", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Help に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string 英字サービス名称_Help {
            get {
                return ResourceManager.GetString("英字サービス名称_Help", resourceCulture);
            }
        }
        
        /// <summary>
        ///   UserLog に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string 英字サービス名称_UserLog {
            get {
                return ResourceManager.GetString("英字サービス名称_UserLog", resourceCulture);
            }
        }
        
        /// <summary>
        ///   DataCheck に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string 英字サービス名称_データチェック {
            get {
                return ResourceManager.GetString("英字サービス名称_データチェック", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Fudosan に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string 英字サービス名称_不動産所得 {
            get {
                return ResourceManager.GetString("英字サービス名称_不動産所得", resourceCulture);
            }
        }
        
        /// <summary>
        ///   JigyoshoSetting に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string 英字サービス名称_事業所設定 {
            get {
                return ResourceManager.GetString("英字サービス名称_事業所設定", resourceCulture);
            }
        }
        
        /// <summary>
        ///   TsukibetsuKamoku に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string 英字サービス名称_月別勘定科目 {
            get {
                return ResourceManager.GetString("英字サービス名称_月別勘定科目", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ShinkokuSetting に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string 英字サービス名称_申告設定 {
            get {
                return ResourceManager.GetString("英字サービス名称_申告設定", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ShinkokuSetting_V2 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string 英字サービス名称_申告設定_V2 {
            get {
                return ResourceManager.GetString("英字サービス名称_申告設定_V2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ShinkokuSetting_V3 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string 英字サービス名称_申告設定_V3 {
            get {
                return ResourceManager.GetString("英字サービス名称_申告設定_V3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ShinkokuSetting_V4 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string 英字サービス名称_申告設定_V4 {
            get {
                return ResourceManager.GetString("英字サービス名称_申告設定_V4", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ShinkokuSetting_V5 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string 英字サービス名称_申告設定_V5 {
            get {
                return ResourceManager.GetString("英字サービス名称_申告設定_V5", resourceCulture);
            }
        }
        
        /// <summary>
        ///   個人番号データは保存できません。 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string 非個人データ {
            get {
                return ResourceManager.GetString("非個人データ", resourceCulture);
            }
        }
    }
}
