namespace Obtato.Kaikei.Shotoku.Contract.Properties {
    /// <summary>
    ///   ローカライズされた文字列などを検索するための、厳密に型指定されたリソース クラスです。
    /// </summary>
    // このクラスは StronglyTypedResourceBuilder クラスが ResGen
    // または Visual Studio のようなツールを使用して自動生成されました。
    // メンバーを追加または削除するには、.ResX ファイルを編集して、/str オプションと共に
    // ResGen を実行し直すか、または VS プロジェクトをビルドし直します。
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
        ///   このクラスで使用されているキャッシュされた ResourceManager インスタンスを返します。
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Obtato.Kaikei.Shotoku.Contract.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   このリソース クラスを使用して、すべての検索リソースに対する現在のスレッドの CurrentUICulture
        ///   プロパティをオーバーライドします。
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
        
        public static string MSG_0005 {
            get {
                return ResourceManager.GetString("MSG_0005", resourceCulture);
            }
        }
        
        public static string MSG_0101 {
            get {
                return ResourceManager.GetString("MSG_0101", resourceCulture);
            }
        }
        
        public static string MSG_0102 {
            get {
                return ResourceManager.GetString("MSG_0102", resourceCulture);
            }
        }
        
        public static string MSG_0103 {
            get {
                return ResourceManager.GetString("MSG_0103", resourceCulture);
            }
        }
        
        public static string MSG_0104 {
            get {
                return ResourceManager.GetString("MSG_0104", resourceCulture);
            }
        }
        
        public static string MSG_0105 {
            get {
                return ResourceManager.GetString("MSG_0105", resourceCulture);
            }
        }
        
        public static string MSG_0106 {
            get {
                return ResourceManager.GetString("MSG_0106", resourceCulture);
            }
        }
        
        public static string MSG_0107 {
            get {
                return ResourceManager.GetString("MSG_0107", resourceCulture);
            }
        }
        
        public static string MSG_0108 {
            get {
                return ResourceManager.GetString("MSG_0108", resourceCulture);
            }
        }
        
        public static string MSG_0201 {
            get {
                return ResourceManager.GetString("MSG_0201", resourceCulture);
            }
        }
        
        public static string MSG_0202 {
            get {
                return ResourceManager.GetString("MSG_0202", resourceCulture);
            }
        }
        
        public static string MSG_0301 {
            get {
                return ResourceManager.GetString("MSG_0301", resourceCulture);
            }
        }
        
        public static string MSG_0302 {
            get {
                return ResourceManager.GetString("MSG_0302", resourceCulture);
            }
        }
        
        public static string MSG_0302_01 {
            get {
                return ResourceManager.GetString("MSG_0302_01", resourceCulture);
            }
        }
        
        public static string MSG_0302_02 {
            get {
                return ResourceManager.GetString("MSG_0302_02", resourceCulture);
            }
        }
        
        public static string MSG_0303 {
            get {
                return ResourceManager.GetString("MSG_0303", resourceCulture);
            }
        }
        
        public static string MSG_0304 {
            get {
                return ResourceManager.GetString("MSG_0304", resourceCulture);
            }
        }
        
        public static string MSG_0305 {
            get {
                return ResourceManager.GetString("MSG_0305", resourceCulture);
            }
        }
        
        public static string MSG_0306 {
            get {
                return ResourceManager.GetString("MSG_0306", resourceCulture);
            }
        }
        
        public static string MSG_0307 {
            get {
                return ResourceManager.GetString("MSG_0307", resourceCulture);
            }
        }
        
        public static string MSG_0402 {
            get {
                return ResourceManager.GetString("MSG_0402", resourceCulture);
            }
        }
        
        public static string MSG_0403 {
            get {
                return ResourceManager.GetString("MSG_0403", resourceCulture);
            }
        }
        
        public static string MSG_0404 {
            get {
                return ResourceManager.GetString("MSG_0404", resourceCulture);
            }
        }
        
        public static string MSG_0405 {
            get {
                return ResourceManager.GetString("MSG_0405", resourceCulture);
            }
        }
        
        public static string MSG_0406 {
            get {
                return ResourceManager.GetString("MSG_0406", resourceCulture);
            }
        }
        
        public static string MSG_0407 {
            get {
                return ResourceManager.GetString("MSG_0407", resourceCulture);
            }
        }
        
        public static string MSG_0408 {
            get {
                return ResourceManager.GetString("MSG_0408", resourceCulture);
            }
        }
        
        public static string MSG_0409 {
            get {
                return ResourceManager.GetString("MSG_0409", resourceCulture);
            }
        }
        
        public static string MSG_0410 {
            get {
                return ResourceManager.GetString("MSG_0410", resourceCulture);
            }
        }
        
        public static string MSG_0411 {
            get {
                return ResourceManager.GetString("MSG_0411", resourceCulture);
            }
        }
        
        public static string MSG_0412 {
            get {
                return ResourceManager.GetString("MSG_0412", resourceCulture);
            }
        }
        
        public static string MSG_0413 {
            get {
                return ResourceManager.GetString("MSG_0413", resourceCulture);
            }
        }
        
        public static string MSG_0419 {
            get {
                return ResourceManager.GetString("MSG_0419", resourceCulture);
            }
        }
        
        public static string MSG_0421 {
            get {
                return ResourceManager.GetString("MSG_0421", resourceCulture);
            }
        }
        
        public static string MSG_0422 {
            get {
                return ResourceManager.GetString("MSG_0422", resourceCulture);
            }
        }
        
        public static string MSG_0423 {
            get {
                return ResourceManager.GetString("MSG_0423", resourceCulture);
            }
        }
        
        public static string MSG_0424 {
            get {
                return ResourceManager.GetString("MSG_0424", resourceCulture);
            }
        }
        
        public static string MSG_0425 {
            get {
                return ResourceManager.GetString("MSG_0425", resourceCulture);
            }
        }
        
        public static string MSG_0426 {
            get {
                return ResourceManager.GetString("MSG_0426", resourceCulture);
            }
        }
        
        public static string MSG_0427 {
            get {
                return ResourceManager.GetString("MSG_0427", resourceCulture);
            }
        }
        
        public static string MSG_0428 {
            get {
                return ResourceManager.GetString("MSG_0428", resourceCulture);
            }
        }
        
        public static string MSG_0429 {
            get {
                return ResourceManager.GetString("MSG_0429", resourceCulture);
            }
        }
        
        public static string MSG_0430 {
            get {
                return ResourceManager.GetString("MSG_0430", resourceCulture);
            }
        }
        
        public static string MSG_0431 {
            get {
                return ResourceManager.GetString("MSG_0431", resourceCulture);
            }
        }
        
        public static string MSG_0432 {
            get {
                return ResourceManager.GetString("MSG_0432", resourceCulture);
            }
        }
        
        public static string MSG_0433 {
            get {
                return ResourceManager.GetString("MSG_0433", resourceCulture);
            }
        }
        
        public static string MSG_0434 {
            get {
                return ResourceManager.GetString("MSG_0434", resourceCulture);
            }
        }
        
        public static string MSG_0435 {
            get {
                return ResourceManager.GetString("MSG_0435", resourceCulture);
            }
        }
        
        public static string MSG_0438 {
            get {
                return ResourceManager.GetString("MSG_0438", resourceCulture);
            }
        }
        
        public static string MSG_0439 {
            get {
                return ResourceManager.GetString("MSG_0439", resourceCulture);
            }
        }
        
        public static string MSG_0441 {
            get {
                return ResourceManager.GetString("MSG_0441", resourceCulture);
            }
        }
        
        public static string MSG_0442 {
            get {
                return ResourceManager.GetString("MSG_0442", resourceCulture);
            }
        }
        
        public static string MSG_0443 {
            get {
                return ResourceManager.GetString("MSG_0443", resourceCulture);
            }
        }
        
        public static string MSG_0444 {
            get {
                return ResourceManager.GetString("MSG_0444", resourceCulture);
            }
        }
        
        public static string MSG_0445 {
            get {
                return ResourceManager.GetString("MSG_0445", resourceCulture);
            }
        }
        
        public static string MSG_0446 {
            get {
                return ResourceManager.GetString("MSG_0446", resourceCulture);
            }
        }
        
        public static string MSG_0447 {
            get {
                return ResourceManager.GetString("MSG_0447", resourceCulture);
            }
        }
        
        public static string MSG_0448 {
            get {
                return ResourceManager.GetString("MSG_0448", resourceCulture);
            }
        }
        
        public static string MSG_0449 {
            get {
                return ResourceManager.GetString("MSG_0449", resourceCulture);
            }
        }
        
        public static string MSG_0450 {
            get {
                return ResourceManager.GetString("MSG_0450", resourceCulture);
            }
        }
        
        public static string MSG_0451 {
            get {
                return ResourceManager.GetString("MSG_0451", resourceCulture);
            }
        }
        
        public static string MSG_0501 {
            get {
                return ResourceManager.GetString("MSG_0501", resourceCulture);
            }
        }
        
        public static string MSG_0502 {
            get {
                return ResourceManager.GetString("MSG_0502", resourceCulture);
            }
        }
        
        public static string MSG_0504 {
            get {
                return ResourceManager.GetString("MSG_0504", resourceCulture);
            }
        }
        
        public static string MSG_0601 {
            get {
                return ResourceManager.GetString("MSG_0601", resourceCulture);
            }
        }
        
        public static string MSG_0602 {
            get {
                return ResourceManager.GetString("MSG_0602", resourceCulture);
            }
        }
        
        public static string MSG_0603 {
            get {
                return ResourceManager.GetString("MSG_0603", resourceCulture);
            }
        }
        
        public static string MSG_0604 {
            get {
                return ResourceManager.GetString("MSG_0604", resourceCulture);
            }
        }
        
        public static string MSG_0605 {
            get {
                return ResourceManager.GetString("MSG_0605", resourceCulture);
            }
        }
        
        public static string MSG_0606 {
            get {
                return ResourceManager.GetString("MSG_0606", resourceCulture);
            }
        }
        
        public static string MSG_0607 {
            get {
                return ResourceManager.GetString("MSG_0607", resourceCulture);
            }
        }
        
        public static string MSG_0608 {
            get {
                return ResourceManager.GetString("MSG_0608", resourceCulture);
            }
        }
        
        public static string MSG_0703 {
            get {
                return ResourceManager.GetString("MSG_0703", resourceCulture);
            }
        }
        
        public static string MSG_0704 {
            get {
                return ResourceManager.GetString("MSG_0704", resourceCulture);
            }
        }
        
        public static string MSG_0705 {
            get {
                return ResourceManager.GetString("MSG_0705", resourceCulture);
            }
        }
        
        public static string MSG_1001 {
            get {
                return ResourceManager.GetString("MSG_1001", resourceCulture);
            }
        }
        
        public static string MSG_1002 {
            get {
                return ResourceManager.GetString("MSG_1002", resourceCulture);
            }
        }
        
        public static string MSG_1003 {
            get {
                return ResourceManager.GetString("MSG_1003", resourceCulture);
            }
        }
        
        public static string MSG_1004 {
            get {
                return ResourceManager.GetString("MSG_1004", resourceCulture);
            }
        }
        
        public static string MSG_9002 {
            get {
                return ResourceManager.GetString("MSG_9002", resourceCulture);
            }
        }
        
        public static string MSG_9003 {
            get {
                return ResourceManager.GetString("MSG_9003", resourceCulture);
            }
        }
        
        public static string PageString {
            get {
                return ResourceManager.GetString("PageString", resourceCulture);
            }
        }
        
        public static string クラス名称_Win32ダイアログ {
            get {
                return ResourceManager.GetString("クラス名称_Win32ダイアログ", resourceCulture);
            }
        }
        
        public static string ダイアログ名_不動産一覧登録編集 {
            get {
                return ResourceManager.GetString("ダイアログ名_不動産一覧登録編集", resourceCulture);
            }
        }
        
        public static string モジュール名称 {
            get {
                return ResourceManager.GetString("モジュール名称", resourceCulture);
            }
        }
        
        public static string 会計本体リンク_固定資産一覧 {
            get {
                return ResourceManager.GetString("会計本体リンク_固定資産一覧", resourceCulture);
            }
        }
        
        public static string 会計画面識別子_Dummy {
            get {
                return ResourceManager.GetString("会計画面識別子_Dummy", resourceCulture);
            }
        }
        
        public static string 専従給与 {
            get {
                return ResourceManager.GetString("専従給与", resourceCulture);
            }
        }
        
        public static string 専従者 {
            get {
                return ResourceManager.GetString("専従者", resourceCulture);
            }
        }
        
        public static string 帳票名_収支内訳書_一般用 {
            get {
                return ResourceManager.GetString("帳票名_収支内訳書_一般用", resourceCulture);
            }
        }
        
        public static string 帳票名_収支内訳書_不動産所得用 {
            get {
                return ResourceManager.GetString("帳票名_収支内訳書_不動産所得用", resourceCulture);
            }
        }
        
        public static string 帳票名_所得税申告書B {
            get {
                return ResourceManager.GetString("帳票名_所得税申告書B", resourceCulture);
            }
        }
        
        public static string 帳票名_青色決算申告書_一般用 {
            get {
                return ResourceManager.GetString("帳票名_青色決算申告書_一般用", resourceCulture);
            }
        }
        
        public static string 帳票名_青色決算申告書_不動産所得用 {
            get {
                return ResourceManager.GetString("帳票名_青色決算申告書_不動産所得用", resourceCulture);
            }
        }
        
        public static string 帳票名_青色決算申告書_農業所得用 {
            get {
                return ResourceManager.GetString("帳票名_青色決算申告書_農業所得用", resourceCulture);
            }
        }
        
        public static string 繰入額等 {
            get {
                return ResourceManager.GetString("繰入額等", resourceCulture);
            }
        }
        
        public static string 繰戻額等 {
            get {
                return ResourceManager.GetString("繰戻額等", resourceCulture);
            }
        }
        
        public static string 青色申告特別 {
            get {
                return ResourceManager.GetString("青色申告特別", resourceCulture);
            }
        }
    }
}
