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
    public class StaticString {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal StaticString() {
        }
        
        /// <summary>
        ///   このクラスで使用されているキャッシュされた ResourceManager インスタンスを返します。
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Obtato.CommonApp.CCProxy.Communication.DTSmart.Resources.StaticString.St" +
                            "aticString", typeof(StaticString).Assembly);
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
        public static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        /// <summary>
        ///   データをコピーしました。のようなローカライズされた文字列を検索します。
        /// </summary>
        public static string CopyToClipboardDone {
            get {
                return ResourceManager.GetString("CopyToClipboardDone", resourceCulture);
            }
        }
        
        /// <summary>
        ///   yyyy/M/dのようなローカライズされた文字列を検索します。
        /// </summary>
        public static string DateFormat {
            get {
                return ResourceManager.GetString("DateFormat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   スマート仕訳取込のようなローカライズされた文字列を検索します。
        /// </summary>
        public static string Dialog_Caption {
            get {
                return ResourceManager.GetString("Dialog_Caption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   取引を取り込み中のようなローカライズされた文字列を検索します。
        /// </summary>
        public static string DownloadDealing {
            get {
                return ResourceManager.GetString("DownloadDealing", resourceCulture);
            }
        }
        
        /// <summary>
        ///   画像ファイルのダウンロード中にエラーが発生しました。通信が正常に行なわれなかった可能性があります。
        ///再試行しますか？
        ///のようなローカライズされた文字列を検索します。
        /// </summary>
        public static string DownloadError {
            get {
                return ResourceManager.GetString("DownloadError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   取込処理中のようなローカライズされた文字列を検索します。
        /// </summary>
        public static string DownloadingDealing {
            get {
                return ResourceManager.GetString("DownloadingDealing", resourceCulture);
            }
        }
        
        /// <summary>
        ///   再試行、または中止を選択してください。
        ///のようなローカライズされた文字列を検索します。
        /// </summary>
        public static string DownloadRetryCancel {
            get {
                return ResourceManager.GetString("DownloadRetryCancel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ID・パスワードの照合に失敗しました。のようなローカライズされた文字列を検索します。
        /// </summary>
        public static string G010ErrDialogMessage {
            get {
                return ResourceManager.GetString("G010ErrDialogMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   すでについている仕訳はダウンロードされませんのようなローカライズされた文字列を検索します。
        /// </summary>
        public static string G010RelationMessage {
            get {
                return ResourceManager.GetString("G010RelationMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ID・パスワードのご入力確認のようなローカライズされた文字列を検索します。
        /// </summary>
        public static string G010TitleMessage {
            get {
                return ResourceManager.GetString("G010TitleMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列を検索します。
        /// </summary>
        public static string HowToUseSmartURL {
            get {
                return ResourceManager.GetString("HowToUseSmartURL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   正しいライセンスコードを入力してください。のようなローカライズされた文字列を検索します。
        /// </summary>
        public static string LicenseAuth {
            get {
                return ResourceManager.GetString("LicenseAuth", resourceCulture);
            }
        }
        
        /// <summary>
        ///   IDまたはパスワード未入力のようなローカライズされた文字列を検索します。
        /// </summary>
        public static string Login {
            get {
                return ResourceManager.GetString("Login", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ご契約の当社製品は、2016年11月末日をもちまして、サポート提供期限を迎え
        ///    
        ///    ます。ダウンロードの抑制のため、2016年9月からダウンロード件数に制限をか
        ///    
        ///    けております。
        ///    
        ///    当社製品の最新情報の取得には、顧問先契約が必要ですので、ご案内いたします
        ///    
        ///    。
        ///    
        ///    製品の最新状態への更新、お問合わせによるサポートのご利用は、顧問先契約に
        ///    
        ///    てご利用ください。
        ///    
        ///    以前のご契約の継続を希望されない場合には、担当パートナーにご相談いただく
        ///    
        ///    か、
        ///    
        ///    お客さまセンターにお申し付けください。
        ///    なお、契約が完了した時点で、最新の情報は取得可能となります
        ///のようなローカライズされた文字列を検索します。
        /// </summary>
        public static string MemberWarningVoucherMessage {
            get {
                return ResourceManager.GetString("MemberWarningVoucherMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   スマート証憑管理からダウンロードした取引データを仕訳処理中です。のようなローカライズされた文字列を検索します。
        /// </summary>
        public static string MSG001 {
            get {
                return ResourceManager.GetString("MSG001", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「取り込んだ取引」は「仮」の状態のためダウンロードされます。のようなローカライズされた文字列を検索します。
        /// </summary>
        public static string MSG999 {
            get {
                return ResourceManager.GetString("MSG999", resourceCulture);
            }
        }
        
        /// <summary>
        ///   未取込の取引がありませんのようなローカライズされた文字列を検索します。
        /// </summary>
        public static string NotCaptureDealingTitle {
            get {
                return ResourceManager.GetString("NotCaptureDealingTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   未取込の画像がありませんのようなローカライズされた文字列を検索します。
        /// </summary>
        public static string NotCaptureImageTitle {
            get {
                return ResourceManager.GetString("NotCaptureImageTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   仕訳日付が過去のものが含まれています。のようなローカライズされた文字列を検索します。
        /// </summary>
        public static string NotConsistencyDateMain {
            get {
                return ResourceManager.GetString("NotConsistencyDateMain", resourceCulture);
            }
        }
        
        /// <summary>
        ///   仕訳日付がおかしいのようなローカライズされた文字列を検索します。
        /// </summary>
        public static string NotConsistencyDateTitle {
            get {
                return ResourceManager.GetString("NotConsistencyDateTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   取引を仕訳処理中のようなローカライズされた文字列を検索します。
        /// </summary>
        public static string NotRelationFinish {
            get {
                return ResourceManager.GetString("NotRelationFinish", resourceCulture);
            }
        }
        
        /// <summary>
        ///   未入力科目があるのようなローカライズされた文字列を検索します。
        /// </summary>
        public static string OutOfRangeAndUnabledConfirmedCheck {
            get {
                return ResourceManager.GetString("OutOfRangeAndUnabledConfirmedCheck", resourceCulture);
            }
        }
        
        /// <summary>
        ///   会計期間外の日付かつ勘定科目が未入力の伝票があります。
        ///     
        ///選択した取引ですか。　
        ///のようなローカライズされた文字列を検索します。
        /// </summary>
        public static string OutOfRangeAndUnabledConfirmedMain {
            get {
                return ResourceManager.GetString("OutOfRangeAndUnabledConfirmedMain", resourceCulture);
            }
        }
        
        /// <summary>
        ///   会計期間外の日付の取引があるのようなローカライズされた文字列を検索します。
        /// </summary>
        public static string OutOfRangeCheck {
            get {
                return ResourceManager.GetString("OutOfRangeCheck", resourceCulture);
            }
        }
        
        /// <summary>
        ///   会計期間外の日付の伝票があります。
        ///     
        ///選択した取引ですか。　 のようなローカライズされた文字列を検索します。
        /// </summary>
        public static string OutOfRangeMain {
            get {
                return ResourceManager.GetString("OutOfRangeMain", resourceCulture);
            }
        }
        
        /// <summary>
        ///   有効期限が切れた場合、現在のライセンスコードはご利用できなくなります。
        ///    
        ///            
        ///    ダウンロードの抑制のため、2016年9月からダウンロード件数に制限をかけてお
        ///    
        ///            
        ///    ります。
        ///    
        ///            
        ///    当社製品の最新情報の取得には、クラウド
        ///    UNLIMITEDの契約が必要です
        ///    
        ///            
        ///    。
        ///    
        ///            
        ///    ご契約いただけない場合は、担当パートナーからクラウド利用名義にしてライセ
        ///    
        ///            
        ///    ンスコードを発行してもらい、顧問先側の起動を行っていただく必要があります
        ///    
        ///            
        ///    。
        ///    
        ///            
        ///    その場合、顧問先が締め時に必要な最終状態への更新にはクラウド利用名義のラ
        ///    
        ///            
        ///    イセンスコードが必要となります。
        ///    
        ///            
        ///    クラウド
        ///    UNLIMITEDへのご契約は、担当パートナーにご相談ください。
        ///    
        ///            
        ///    なお、クラウド
        ///    UNLIMITEDの契約が完了した時点で、最新の情報は取得可能とな
        ///    
        ///            
        ///    ります。
        ///のようなローカライズされた文字列を検索します。
        /// </summary>
        public static string PartnerWarningVoucherMessage {
            get {
                return ResourceManager.GetString("PartnerWarningVoucherMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   スマート仕訳取込は起動中です、終了してから再起動してください。のようなローカライズされた文字列を検索します。
        /// </summary>
        public static string ProcessRemarksMessage {
            get {
                return ResourceManager.GetString("ProcessRemarksMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「ユーザーID」または「パスワード」を間違い続けると、アカウントがロックされます。のようなローカライズされた文字列を検索します。
        /// </summary>
        public static string Reasoning {
            get {
                return ResourceManager.GetString("Reasoning", resourceCulture);
            }
        }
        
        /// <summary>
        ///   仕訳に失敗しましたのようなローカライズされた文字列を検索します。
        /// </summary>
        public static string RelationError {
            get {
                return ResourceManager.GetString("RelationError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   仕訳がつきましたのようなローカライズされた文字列を検索します。
        /// </summary>
        public static string RelationMessage {
            get {
                return ResourceManager.GetString("RelationMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   取引件数を確認しています。のようなローカライズされた文字列を検索します。
        /// </summary>
        public static string RequestingDealingCount {
            get {
                return ResourceManager.GetString("RequestingDealingCount", resourceCulture);
            }
        }
        
        /// <summary>
        ///   データをダウンロードしています。(未取込 {0} 件)のようなローカライズされた文字列を検索します。
        /// </summary>
        public static string RequestingStayData {
            get {
                return ResourceManager.GetString("RequestingStayData", resourceCulture);
            }
        }
        
        /// <summary>
        ///   スマート仕訳取込のようなローカライズされた文字列を検索します。
        /// </summary>
        public static string Startup_Caption {
            get {
                return ResourceManager.GetString("Startup_Caption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ユーザー情報登録のようなローカライズされた文字列を検索します。
        /// </summary>
        public static string UserRegistration {
            get {
                return ResourceManager.GetString("UserRegistration", resourceCulture);
            }
        }
        
        /// <summary>
        ///   画面表示時にエラーが発生しました。のようなローカライズされた文字列を検索します。
        /// </summary>
        public static string WebResError {
            get {
                return ResourceManager.GetString("WebResError", resourceCulture);
            }
        }
    }
}
