namespace Obtato.CommonApp.CCProxy.Communication.DTSmart.Resources.StaticString {
    /// <summary>
    ///   ローカライズされた文字列などを検索するための、厳密に型指定されたリソース クラスです。
    /// </summary>
    // このクラスは ResGen または Visual Studio のようなツールを使用して StronglyTypedResourceBuilder
    // クラスから自動生成されました。
    // メンバーを追加または削除するには、.ResX ファイルを編集して、/str オプションと共に
    // ResGen を実行し直すか、または VS プロジェクトをビルドし直します。
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "17.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class ViewerStaticString {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal ViewerStaticString() {
        }
        
        /// <summary>
        ///   このクラスで使用されているキャッシュされた ResourceManager インスタンスを返します。
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Obtato.CommonApp.CCProxy.Communication.DTSmart.Resources.StaticString.Vi" +
                            "ewerStaticString", typeof(ViewerStaticString).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   厳密に型指定されたこのリソース クラスを使用して、すべての検索リソースに対し、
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
        
        /// <summary>
        ///   000 のようなローカライズされた文字列を検索します。
        /// </summary>
        internal static string DefaultMasterItemCode {
            get {
                return ResourceManager.GetString("DefaultMasterItemCode", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「新規プロジェクト」のようなローカライズされた文字列を検索します。
        /// </summary>
        internal static string DefaultMasterItemName {
            get {
                return ResourceManager.GetString("DefaultMasterItemName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   権限が不足しています。業務データにアクセスできません。のようなローカライズされた文字列を検索します。
        /// </summary>
        internal static string M301 {
            get {
                return ResourceManager.GetString("M301", resourceCulture);
            }
        }
        
        /// <summary>
        ///   存在しない業務データを指定しています。().のようなローカライズされた文字列を検索します。
        /// </summary>
        internal static string M302 {
            get {
                return ResourceManager.GetString("M302", resourceCulture);
            }
        }
        
        /// <summary>
        ///   次回の起動から利用する画面を選択してください。のようなローカライズされた文字列を検索します。
        /// </summary>
        internal static string M303 {
            get {
                return ResourceManager.GetString("M303", resourceCulture);
            }
        }
        
        /// <summary>
        ///   類似度判定の設定を削除します。よろしいですか？のようなローカライズされた文字列を検索します。
        /// </summary>
        internal static string M304 {
            get {
                return ResourceManager.GetString("M304", resourceCulture);
            }
        }
        
        /// <summary>
        ///   項目名を入力してください。のようなローカライズされた文字列を検索します。
        /// </summary>
        internal static string M305 {
            get {
                return ResourceManager.GetString("M305", resourceCulture);
            }
        }
        
        /// <summary>
        ///   項目名を10文字以内で入力してください。のようなローカライズされた文字列を検索します。
        /// </summary>
        internal static string M306 {
            get {
                return ResourceManager.GetString("M306", resourceCulture);
            }
        }
        
        /// <summary>
        ///   指定した項目コードはすでに入力されています。入力し直してください。のようなローカライズされた文字列を検索します。
        /// </summary>
        internal static string M307 {
            get {
                return ResourceManager.GetString("M307", resourceCulture);
            }
        }
        
        /// <summary>
        ///   未選択にできない情報がある場合があります。システム管理者にお問い合わせください。のようなローカライズされた文字列を検索します。
        /// </summary>
        internal static string M308 {
            get {
                return ResourceManager.GetString("M308", resourceCulture);
            }
        }
        
        /// <summary>
        ///   プロジェクトマスタにこの項目は含まれていません。のようなローカライズされた文字列を検索します。
        /// </summary>
        internal static string M309 {
            get {
                return ResourceManager.GetString("M309", resourceCulture);
            }
        }
        
        /// <summary>
        ///   セグメントマスタに存在しないセグメントが設定されています。
        ///XMLファイルを確認してください。["];
        ///XMLファイルがない場合は
        ///セグメントマスタに対象セグメントが存在しない可能性があります。
        ///セグメント管理よりご確認ください。のようなローカライズされた文字列を検索します。
        /// </summary>
        internal static string M310 {
            get {
                return ResourceManager.GetString("M310", resourceCulture);
            }
        }
        
        /// <summary>
        ///   プロジェクトマスタに存在しないセグメントが設定されています。
        ///XMLファイルを確認してください。["];のようなローカライズされた文字列を検索します。
        /// </summary>
        internal static string M311 {
            get {
                return ResourceManager.GetString("M311", resourceCulture);
            }
        }
        
        /// <summary>
        ///   TXTファイルが存在しません。のようなローカライズされた文字列を検索します。
        /// </summary>
        internal static string M312 {
            get {
                return ResourceManager.GetString("M312", resourceCulture);
            }
        }
        
        /// <summary>
        ///   こちらのヘルプを参照してください。のようなローカライズされた文字列を検索します。
        /// </summary>
        internal static string M312_Link {
            get {
                return ResourceManager.GetString("M312_Link", resourceCulture);
            }
        }
        
        /// <summary>
        ///   /help/DataLink/cyear/main/05_005.htmのようなローカライズされた文字列を検索します。
        /// </summary>
        internal static string M312_Url {
            get {
                return ResourceManager.GetString("M312_Url", resourceCulture);
            }
        }
        
        /// <summary>
        ///   証憑・仕訳を出力できませんでした。のようなローカライズされた文字列を検索します。
        /// </summary>
        internal static string M313 {
            get {
                return ResourceManager.GetString("M313", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ヘルプを確認してください。のようなローカライズされた文字列を検索します。
        /// </summary>
        internal static string M313_Link {
            get {
                return ResourceManager.GetString("M313_Link", resourceCulture);
            }
        }
        
        /// <summary>
        ///   /help/KaikeiMyNumberKakunin.htmのようなローカライズされた文字列を検索します。
        /// </summary>
        internal static string M313_Url {
            get {
                return ResourceManager.GetString("M313_Url", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「源泉所得税の納期の特例」の翌日を迎える前に更新済みです。のようなローカライズされた文字列を検索します。
        /// </summary>
        internal static string M314 {
            get {
                return ResourceManager.GetString("M314", resourceCulture);
            }
        }
        
        /// <summary>
        ///   証憑・仕訳の出力に失敗しました。再度お試しください。
        ///のようなローカライズされた文字列を検索します。
        /// </summary>
        internal static string M315 {
            get {
                return ResourceManager.GetString("M315", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ヘルプを確認してください。のようなローカライズされた文字列を検索します。
        /// </summary>
        internal static string M315_Link {
            get {
                return ResourceManager.GetString("M315_Link", resourceCulture);
            }
        }
        
        /// <summary>
        ///   /help/KaikeiMyNumberKakunin.htmのようなローカライズされた文字列を検索します。
        /// </summary>
        internal static string M315_Url {
            get {
                return ResourceManager.GetString("M315_Url", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「源泉所得税の納期の特例」の特例報告の提出期限の翌日を迎え更新を停止しました。
        ///のようなローカライズされた文字列を検索します。
        /// </summary>
        internal static string M316 {
            get {
                return ResourceManager.GetString("M316", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「マイナンバー利用システム端末」または「マイナンバー受取端末」をご確認ください。
        ///のようなローカライズされた文字列を検索します。
        /// </summary>
        internal static string M317 {
            get {
                return ResourceManager.GetString("M317", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列を検索します。
        /// </summary>
        internal static string M318 {
            get {
                return ResourceManager.GetString("M318", resourceCulture);
            }
        }
        
        /// <summary>
        ///   こちらのヘルプを参照してください。のようなローカライズされた文字列を検索します。
        /// </summary>
        internal static string M318_Link {
            get {
                return ResourceManager.GetString("M318_Link", resourceCulture);
            }
        }
        
        /// <summary>
        ///   /help/cyear/MinaoshiKazei/06_003.htmのようなローカライズされた文字列を検索します。
        /// </summary>
        internal static string M318_Url {
            get {
                return ResourceManager.GetString("M318_Url", resourceCulture);
            }
        }
        
        /// <summary>
        ///   すべてのファイル(*)|*のようなローカライズされた文字列を検索します。
        /// </summary>
        internal static string SelectFileFilter {
            get {
                return ResourceManager.GetString("SelectFileFilter", resourceCulture);
            }
        }
        
        /// <summary>
        ///   命題ファイルを選んでくださいのようなローカライズされた文字列を検索します。
        /// </summary>
        internal static string SelectFileTitle {
            get {
                return ResourceManager.GetString("SelectFileTitle", resourceCulture);
            }
        }
    }
}
