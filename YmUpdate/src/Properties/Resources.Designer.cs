namespace Obtato.YmUpdate.Properties {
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
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Obtato.YmUpdate.Properties.Resources", typeof(Resources).Assembly);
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
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }

        #region 追加
        /// <summary>
        ///   ローカライズされた &lt;オンラインアップデート&gt; のような文字列を検索します。
        /// </summary>
        internal static string AppCaption {
            get {
                return ResourceManager.GetString("AppCaption", resourceCulture);
            }
        }
        #endregion

        #region 追加
        /// <summary>
        ///   ローカライズされた &lt;オンラインアップデート(ライセンス管理)&gt; のような文字列を検索します。
        /// </summary>
        internal static string LicenseCheckAppCaption {
            get {
                return ResourceManager.GetString("LicenseCheckAppCaption", resourceCulture);
            }
        }
        #endregion

        #region 追加
        /// <summary>
        ///   ローカライズされた ネットワーク設定ツール(InstNetSetting.exe)の自動実行（HTTPプロキシサーバ経由でのオンラインアップデート情報取得用に必要な設定を行います）を行いますか？\n※YMシリーズの全モジュールがインストールされたシステム面を対象に設定が登録されます。処理中は、YMシリーズのインストールモジュールである、オンラインアップデートを動作させない様ご注意願います。 のような文字列を検索します。
        /// </summary>
        internal static string M311 {
            get {
                return ResourceManager.GetString("M311", resourceCulture);
            }
        }
        #endregion

        #region 追加
        /// <summary>
        ///   ローカライズされた ネットワーク設定ツールの設定に失敗しました。\n下記のファイルを使用してツール（InstNetSetting.exe）の設定を行ってください。\n%System%\update\net_setting.xml のような文字列を検索します。
        /// </summary>
        internal static string M312 {
            get {
                return ResourceManager.GetString("M312", resourceCulture);
            }
        }
        #endregion

        #region 追加
        /// <summary>
        ///   ローカライズされた オンラインアップデートの設定が完了しました。オンラインアップデートを開始してください。 のような文字列を検索します。
        /// </summary>
        internal static string M313 {
            get {
                return ResourceManager.GetString("M313", resourceCulture);
            }
        }
        #endregion
    }
}
