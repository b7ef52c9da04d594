namespace Obtato.Drive.Client.Presentation
{
    /// <summary>
    /// ConstDefinitions
    /// </summary>
    public class ConstDefinitions
    {
        /// <summary> DUMMY_PASSWORD </summary>
        public static readonly string DUMMY_PASSWORD = "DummyPasswordForYDProxy";
        #region 共通コンストキー
        /// <summary> 排他チェック</summary>
        public const string USED = "使用中";
        /// <summary> ファイルフォルダ種類チェック</summary>
        public const string FILE_FOLDER = "ファイル フォルダー";
        /// <summary> キロバイトフォーマット </summary>
        public const string STRINGFORMAT_KB = "{0:#,0 KB}";
        /// <summary> 最大文字数 </summary>
        public const int MAX_LENGTH = 148;
        /// <summary> ファイル操作最大文字数 </summary>
        public const int MAX_BYTE_LENGTH = 250;
        /// <summary> SelectedDataField コントロール名 </summary>
        public const string SEL_FIELD_CTRL_NAME = "IsSelected";
        /// <summary> SelectedDataField CHK時のコントロール名 </summary>
        public const string SEL_FIELD_CTRL_CHECK = "IsChecked";
        /// <summary> NameDataField コントロール名 </summary>
        public const string NAME_FIELD_CTRL_NAME = "Name";
        /// <summary> NameDataField アイコン名 </summary>
        public const string NAME_FIELD_CTRL_ICON = "Icon";
        /// <summary> NameDataField コメント名 </summary>
        public const string NAME_FIELD_CTRL_COMMENT = "Comment";
        /// <summary> NameDataField ファイル種類名 </summary>
        public const string NAME_FIELD_CTRL_FILEKIND = "FileKind";
        /// <summary> ファイル種類ソート名 </summary>
        public const string NAME_SORTCOMPARER_FILEKIND = "fileKindComparer";
        /// <summary> ファイル種類ソート名(Limited 使用可能) </summary>
        public const string NAME_SORTCOMPARER_FILEKINDLIMITED = "fileKindLimitedComparer";
        /// <summary> ファイルサイズソート名 </summary>
        public const string NAME_SORTCOMPARER_FILESIZE = "fileSizeComparer";
        /// <summary> ヘッダ用全チェック名 </summary>
        public const string CHK_FIELD_NAME = "chkField";
        /// <summary> ヘッダ用全チェックラベル名 </summary>
        public const string CHK_LABEL_NAME = "chkLabel";
        /// <summary> 表示更新用親ID </summary>
        public const long ROOT_PARENT_ID = 0L;
        /// <summary> ファイル文字列 </summary>
        public const string FILE_EXTENSION_STRING = "ファイル";

        /// <summary> 新しいフォルダー名 </summary>
        public const string NEW_FOLDER_NAME = "新しいフォルダー";

        /// <summary> リストコントロール横幅50 </summary>
        public const double DEF_LST_VIEW_MIN_WIDTH = 50;

        /// <summary>
        /// 弥生ドライブClient起動済の場合は
        /// 起動させない仕組み
        /// </summary>
        public const string ObtatoDriveMutexName = "ObtatoDriveClient";
        #endregion

        #region メニューViewModel キー定義
        /// <summary> MenuViewModel </summary>
        public const string MENU_VIEW_MODEL = "MenuViewModel";

        /// <summary> "開く" </summary>
        public const string MENU_HEADER_OPEN = "開く";
        /// <summary> "名前の変更" </summary>
        public const string MENU_HEADER_EDITNAME = "名前の変更";
        /// <summary> "削除" </summary>
        public const string MENU_HEADER_DELETE = "削除";
        /// <summary> "移動" </summary>
        public const string MENU_HEADER_MOVE = "移動";
        /// <summary> "コピー" </summary>
        public const string MENU_HEADER_COPY = "コピー";
        /// <summary> "新しいフォルダー" </summary>
        public const string MENU_HEADER_NEWFOLDER = "新しいフォルダー";
        /// <summary> "コメント" </summary>
        public const string MENU_HEADER_COMMENT = "コメント";
        /// <summary> "履歴" </summary>
        public const string MENU_HEADER_HISTORY = "履歴";
        /// <summary> "ロック" </summary>
        public const string MENU_HEADER_LOCK = "ロック";
        /// <summary> "ロック解除" </summary>
        public const string MENU_HEADER_UNLOCK = "ロック解除";
        /// <summary> "共有" </summary>
        public const string MENU_HEADER_SHARE = "共有";
        /// <summary>"共有元表示" </summary>
        public const string MENU_HEADER_POOLVIEW = "共有元表示";
        /// <summary>"アップロード"</summary>
        public const string MENU_HEADER_UPLOAD = "アップロード";
        /// <summary>"アップロード"</summary>
        public const string MENU_HEADER_UPLOAD_1 = "ファイルを選択する";
        /// <summary>"アップロード"</summary>
        public const string MENU_HEADER_UPLOAD_2 = "最近利用した事業所データを検索する";
        /// <summary>"ダウンロード" </summary>
        public const string MENU_HEADER_DOWNLOAD = "ダウンロード";
        /// <summary>"インポート" </summary>
        public const string MENU_HEADER_IMPORT = "インポート";
        /// <summary>"ヘルプ"</summary>
        public const string MENU_HEADER_HELP = "ヘルプ";
        /// <summary>"ヘルプのヘッダー"</summary>
        public const string MENU_HEADER_HELP_1 = "弥生ドライブのヘルプ";
        /// <summary>"弥生ドライブの設定"</summary>
        public const string MENU_HEADER_HELP_2 = "弥生ドライブの設定";
        /// <summary>"表示の更新" </summary>
        public const string MENU_HEADER_REFRESH = "表示の更新";
        /// <summary>"管理" </summary>
        public const string MENU_HEADER_ADMIN = "管理";
        #endregion

        #region ファイル選択ダイアログ設定
        /// <summary>"Obtato"</summary>
        public const string YD_FOLDERNAME = "Obtato";
        /// <summary>"フォルダ選択ボタン"フィルター</summary>
        public const string FOLDER_SELECT_DLG_FILTER = "すべてのファイル(*.*)|*.*";
        /// <summary>"フォルダ選択ボタン"タイトル</summary>
        public const string FOLDER_SELECT_DLG_TITLE = "アップロードするファイルを選んでください";

        /// <summary>"インポートボタン"フィルター</summary>
        public const string IMPORT_SELECT_DLG_FILTER = "ZIPファイル(*.zip)|*.zip";
        /// <summary>"インポートボタン"タイトル</summary>
        public const string IMPORT_SELECT_DLG_TITLE = "インポートするZIPファイルを選んでください";
        #endregion
        #region 制限
        /// <summary> 新しいフォルダー作成可能最大数 </summary>
        public const int MAX_NEW_FOLDER_CNT = 10000;
        #endregion
        #region イベント用Enumデータ表示名
        #region OperationManager関連
        /// <summary> ファイル</summary>
        public const string FILE = "ファイル";
        /// <summary> ダウンロード</summary>
        public const string DOWNLOAD = "ダウンロード";
        /// <summary> アップロード</summary>
        public const string UPLOAD = "アップロード";
        /// <summary> コピー</summary>
        public const string COPY = "コピー";
        /// <summary> 圧縮</summary>
        public const string COMPRESSION = "圧縮";
        /// <summary> 解凍</summary>
        public const string EXTRACTION = "解凍";
        /// <summary> 送信</summary>
        public const string TRANSMISSION = "送信";
        /// <summary> 受信</summary>
        public const string RECEIVE = "受信";
        #endregion
        #region MassageNotifyProgressBarWindow関連
        /// <summary> ファイルの{0}中</summary>
        public const string OPERATION_INFO = "ファイルの{0}中";
        /// <summary> {0}の準備中</summary>
        public const string PREVIEW_OPERATION_INFO = "{0}の準備中";
        /// <summary> 「{0}」を{1}中です。</summary>
        public const string PROGRESS_INFO = "「{0}」を{1}中です。";
        /// <summary> 終了中</summary>
        public const string FINISHING = "終了中";
        /// <summary> 中止</summary>
        public const string STOP = "中止";
        #endregion
        #endregion
        #region ログ出力メッセージ
        /// <summary>終了監視スレッド実行中でエラーが発生しました。</summary>
        public const string LOG_ERROR_APLICATION_FINISH_OBS_THREAD = "終了監視スレッド実行中でエラーが発生しました。";
        /// <summary>ロック解除中にエラーが発生しました。</summary>
        public const string LOG_ERROR_UNLOCK = "ロック解除中にエラーが発生しました。";
        /// <summary>キャッシュフォルダクリーンアップ処理中にエラーが発生しました。</summary>
        public const string LOG_ERROR_CASH_CLEAN_UP = "キャッシュフォルダクリーンアップ処理中にエラーが発生しました。";
        /// <summary>ログイン時に通信エラーが発生しました。</summary>
        public const string LOG_ERROR_LOGIN_COMMUNICATION = "ログイン時に通信エラーが発生しました。";
        /// <summary>ログイン時に不明なエラーが発生しました。</summary>
        public const string LOG_ERROR_LOGIN_UNKOWN = "ログイン時に不明なエラーが発生しました。";
        /// <summary>ファイルへのアクセス権限がありません。</summary>
        public const string LOG_ERROR_UNAUTHORIZED_ACCESS = "ファイルへのアクセス権限がありません。";
        /// <summary> YDInfo.Datのセーブに失敗しました。</summary>
        public const string LOG_ERROR_YDINFO_SAVE = "YDInfo.Datのセーブに失敗しました。";
        /// <summary> YDInfo.OpenFilesの削除に失敗しました。</summary>
        public const string LOG_ERROR_YDINFO_OPEN_REMOVE = "YDInfo.OpenFilesの削除に失敗しました。";
        /// <summary> YDInfo.CreateFilesの削除に失敗しました。</summary>
        public const string LOG_ERROR_YDINFO_CREATE_REMOVE = "YDInfo.CreateFilesの削除に失敗しました。";
        /// <summary>ロック解除対象のファイルがサーバー上に存在していません。</summary>
        public const string LOG_INFO_RELEASELOCK_FILE_NOTFOUND = "ロック解除対象のファイルがサーバー上に存在していません。";
        #endregion

        /// <summary>
        /// リクエスト系時のリトライ待機時間
        /// </summary>
        /// <remarks>
        /// ネットワークが切断中で、ネットワークリクエストが発生した時に、
        /// コネクションの確立できなかったケースは、どれだけリトライしても無駄であるため、
        /// その時は、即リトライ回数を打ち切り、処理を中止する。
        /// 切断から再度ネットワークに繋がった時に、切断状態からの回復を行うため
        /// 切断状態でリトライが尽きるケースは、リターン値．Resultを確認しなくても基本的に問題ない。
        /// (IDataServiceAgentを経由し、業務処理は行う)
        /// </remarks>
        public const int EXECUTE_RETRY_WAIT_TIME = 1000;

        /// <summary>
        /// リクエスト通信系処理リトライ回数(初期値)
        /// </summary>
        /// <remarks>システムパラメータ上に値が存在しない(エラーが発生した)場合に初期値として利用される値</remarks>
        public const int DEF_EXECUTE_RETRY_COUNT = 10;

        /// <summary> リクエスト通信系処理リトライ回数（システムパラメータキー名） </summary>
        public const string EXECUTE_RETRY_COUNT_KEY_NAME = "ExecuteRetryCount";

        #region クリーンアップ用
        /// <summary>
        /// 利用最大期限
        /// </summary>
        public const double MAX_RETENTETION_PERIOD = 31;

        /// <summary>
        /// キャッシュパス3分割数
        /// </summary>
        public const int CASH_FOLDER_PATH = 3;

        /// <summary>
        /// キャッシュフォルダルートパスインデックス番号
        /// </summary>
        public const int CASH_FOLDER_PATH_ROOT_INDEX = 0;

        /// <summary>
        /// キャッシュフォルダ取得インデックス番号
        /// </summary>
        public const int CASH_FOLDER_PATH_FOLDER_INDEX = 1;

        /// <summary>
        /// キャッシュファイル取得インデックス番号
        /// </summary>
        public const int CASH_FOLDER_PATH_FILE_INDEX = 2;
        #endregion

        #region プロセスリスト取得のWMIクエリ
        /// <summary>
        /// WMIで指定セッション内のプロセスリストのみを取得するクエリ
        /// </summary>
        public const string WMI_GET_PROCESS_LIST_QUERY_WITH_WHERE = "SELECT * FROM WIN32_PROCESS WHERE SESSIONID = {0}";

        /// <summary>
        /// WMIでプロセスリストを取得するクエリ<para>
        /// SessionIDでのよる絞込みを行わない</para>
        /// </summary>
        public const string WMI_GET_PROCESS_LIST_QUERY = "SELECT * FROM WIN32_PROCESS";

        /// <summary> WMIのキーのフルパス名</summary>
        public const string WMI_PROCESS_KEY_PATH_NAME = "EXECUTABLEPATH";

        #endregion

        #region ヘルプリンク
        /// <summary>
        ///弥生ドライブ(ガイドページ)用URL
        ///</summary>
        public const string LINK_HELP_URL = "https://www.vendor.example/ist/ydrive/guide.html";

        /// <summary>
        ///容量オーバー時(ガイドページ)用URL
        ///</summary>
        public const string LINK_OVER_SIZE_HELP_URL = "https://support.vendor.example/ydt/common/myportal/gD5C8XeF";

        /// <summary>
        ///容量半分未満時(ガイドページ)用URL
        ///</summary>
        public const string LINK_UNDER_SIZE_HELP_URL = "https://support.vendor.example/ydt/common/myportal/sX8wGicx";

        /// <summary>
        /// 「弥生ドライブへアクセスできる方を選ぶには 」ヘルプ用URL
        /// </summary>
        public const string LINK_MEMBER_LIST_FAQ_URL = "https://support.vendor.example/ydt/common/myportal/Xv9iQ4EW";

        /// <summary>
        /// 「弥生ドライブにデータを保存しているのに、保存した操作者に弥生ドライブのアクセス権限を設定していないと利用情報の編集ができません。」ヘルプ用URL
        /// </summary>
        public const string LINK_SETTING_ACCESS_AUTH_FAQ_URL = "https://support.vendor.example/ydt/common/myportal/q9CaxFRK";

        /// <summary>
        /// 「事業所の製品を登録解除したいとき弥生ドライブから手続きできます。」ヘルプ用URL
        /// </summary>
        public const string LINK_MY_PRODUCT_RELEASE_FAQ_URL = "https://support.vendor.example/ydt/common/myportal/Tr3YHsWB";
        #endregion
    }
}
