namespace Obtato.VoucherViewer.Common
{
    /// <summary>
    /// ログメッセージID
    /// </summary>
    class LogMsgID
    {
        #region 起動、終了系
        /// <summary>
        /// [A001] 証憑ビューアーを起動します。\r\nバージョン：{0}\r\nパラメーター：{1}
        /// </summary>
        public const string L001_0001 = "[A001]証憑ビューアーを起動します。\r\nバージョン：{0}\r\nパラメーター：{1}";

        /// <summary>
        /// [A001] 画面表示設定が存在しないため、既定値を使用します。 
        /// </summary>
        public const string L001_0003 = "[A001]画面表示設定が存在しないため、既定値を使用します。";

        /// <summary>
        /// [A001] 画面情報を復元します。
        /// </summary>
        public const string L001_0004 = "[A001]画面情報を復元します。";

        /// <summary>
        /// [A001051] 証憑ビューアー設定の読込処理を開始します。
        /// </summary>
        public const string L001_0005 = "[A001]証憑ビューアー設定の読込処理を開始します。";

        /// <summary>
        /// [A001052] 証憑ビューアー設定の読込処理が完了しました。
        /// </summary>
        public const string L001_0006 = "[A001]証憑ビューアー設定の読込処理が完了しました。";

        /// <summary>
        /// [A001E101] 多重起動防止のため終了します。
        /// </summary>
        public const string L001_1001 = "[A001]多重起動防止のため終了します。";

        /// <summary>
        /// [A001E201] 画面表示設定の読み込みに失敗したため、既定値を使用します。
        /// </summary>
        public const string L001_2001 = "[A001]画面表示設定の読み込みに失敗したため、既定値を使用します。";

        /// <summary>
        /// [A001E202]  一時設定の読み込みに失敗しました。
        /// </summary>
        public const string L001_2002 = "[A001]一時設定の読み込みに失敗しました。";

        /// <summary>
        /// [A001]ユーザー設定の読み込みに失敗しました。
        /// </summary>
        public const string L001_2003 = "[A001]ユーザー設定の読み込みに失敗しました。";

        /// <summary>
        /// [A001E203] 証憑ビューアー設定の読み込みに失敗しました。
        /// </summary>
        public const string L001_2004 = "[A001]証憑ビューアー設定の読み込みに失敗しました。";

        /// <summary>
        /// [A001] 回転情報の読み込みに失敗しました。
        /// </summary>
        public const string L001_2005 = "[A001]回転情報の読み込みに失敗しました。";

        /// <summary>
        /// [A002001] 証憑ビューアーを終了します。
        /// </summary>
        public const string L002_0002 = "[A002]証憑ビューアーを終了します。";

        /// <summary>
        /// [A002002] 画面表示位置を保存しました。
        /// </summary>
        public const string L002_0003 = "[A002]画面表示位置を保存しました。";

        /// <summary>
        /// [A002005] 証憑ビューアーの終了を通知します。
        /// </summary>
        public const string L002_0004 = "[A002]証憑ビューアーの終了を通知します。";

        /// <summary>
        /// [A002051] 一時設定を保存しました。
        /// </summary>
        public const string L002_0005 = "[A002]一時設定を保存しました。";

        /// <summary>
        /// [A002052] ユーザー設定を保存しました。
        /// </summary>
        public const string L002_0006 = "[A002]ユーザー設定を保存しました。";

        /// <summary>
        /// [A002501] 回転情報を保存しました。
        /// </summary>
        public const string L002_0007 = "[A002]回転情報を保存しました。";

        /// <summary>
        /// [A002E101] 画面表示位置の保存に失敗しました。
        /// </summary>
        public const string L002_2001 = "[A002]画面表示位置の保存に失敗しました。";

        /// <summary>
        /// [A002E201]  一時設定の保存に失敗しました。
        /// </summary>
        public const string L002_2002 = "[A002]一時設定の保存に失敗しました。";

        /// <summary>
        /// [A002E202]  ユーザー設定の保存に失敗しました。
        /// </summary>
        public const string L002_2003 = "[A002]ユーザー設定の保存に失敗しました。";

        /// <summary>
        /// [A002E301] 回転情報の保存に失敗しました。
        /// </summary>
        public const string L002_2004 = "[A002]回転情報の保存に失敗しました。";

        #endregion 起動、終了系

        #region 取引ID受信系
        /// <summary>
        /// [A003002] 呼出元のウィンドウハンドルを取得しました。[hwnd:{0}]
        /// </summary>
        public const string L100_0003 = "[A003]呼出元のウィンドウハンドルを取得しました。[hwnd:{0}]";

        /// <summary>
        /// [A003003] ウィンドウハンドルが異なるためメッセージを破棄します。[handle:{0}][wParam:{1}]
        /// </summary>
        public const string L100_0004 = "[A003]ウィンドウハンドルが異なるためメッセージを破棄します。[handle:{0}][wParam:{1}]";

        /// <summary>
        /// [A003004] 取引IDを受信しました。[取引ID:{0}]
        /// </summary>
        public const string L100_0005 = "[A003]取引IDを受信しました。[取引ID:{0}]";

        /// <summary>
        /// [A003005] 表示中の取引IDのためメッセージを破棄します。
        /// </summary>
        public const string L100_0006 = "[A003]表示中の取引IDのためメッセージを破棄します。";

        /// <summary>
        /// [A003006] サービス契約者IDを受信したためメッセージを破棄します。
        /// </summary>
        public const string L100_0007 = "[A003]サービス契約者IDを受信したためメッセージを破棄します。";

        /// <summary>
        /// [A003E999] 取引IDの受信中にエラーが発生しました。
        /// </summary>
        public const string L100_2999 = "[A003]取引IDの受信中にエラーが発生しました。";

        #endregion

        #region 証憑ロード
        /// <summary>
        /// [A010] 証憑画像の表示処理を開始します。
        /// </summary>
        public const string L200_0001 = "証憑画像の表示処理を開始します。";

        /// <summary>
        /// [A010] 証憑画像の表示処理が完了しました。
        /// </summary>
        public const string L200_0002 = "証憑画像の表示処理が完了しました。";

        /// <summary>
        /// [A010] 空の取引IDの為処理を中断します。
        /// </summary>
        public const string L200_0003 = "空の取引IDの為処理を中断します。";

        /// <summary>
        /// [A010] キャッシュファイルを使用します。
        ///{0}
        /// </summary>
        public const string L200_0004 = "キャッシュファイルを使用します。\r\n{0}";

        /// <summary>
        /// [A010] 証憑画像を表示します。[取引ID:{0}][モード:{1}]
        /// </summary>
        public const string L200_0005 = "証憑画像を表示します。[取引ID:{0}][モード:{1}]";

        /// <summary>
        /// [A010] 証憑画像の表示処理中にエラーが発生しました。
        /// </summary>
        public const string L200_2999 = "証憑画像の表示処理中にエラーが発生しました。";

        #region 証憑ダウンロード
        /// <summary>
        /// [A020] 証憑画像の取得処理を開始します。
        /// </summary>
        public const string L300_0001 = "証憑画像の取得処理を開始します。";

        /// <summary>
        /// [A020] 証憑画像の取得処理が完了しました。
        /// </summary>
        public const string L300_0002 = "証憑画像の取得処理が完了しました。";

        /// <summary>
        /// [A020] 取得済みのユーザー情報を使用します。
        /// </summary>
        public const string L300_0003 = "取得済みのユーザー情報を使用します。";

        /// <summary>
        /// [A020E015] アクセストークンの取得に失敗しました。
        /// </summary>
        public const string L300_2001 = "アクセストークンの取得に失敗しました。";

        /// <summary>
        /// [A020] 証憑画像の取得処理中にエラーが発生しました。
        /// </summary>
        public const string L300_2999 = "証憑画像の取得処理中にエラーが発生しました。";

        #region ユーザー情報取得
        /// <summary>
        /// [A024] ユーザー情報取得処理を開始します。
        /// </summary>
        public const string L320_0001 = "ユーザー情報取得処理を開始します。";

        /// <summary>
        /// [A024] ユーザー情報取得処理が完了しました。
        /// </summary>
        public const string L320_0002 = "ユーザー情報取得処理が完了しました。";

        /// <summary>
        /// [A024]  SMARTから情報を取得しました。[ユーザーID:{0}]
        /// </summary>
        public const string L320_0003 = "SMARTから情報を取得しました。[ユーザーID:{0}]";

        /// <summary>
        /// [A024]  
        ///ユーザー情報取得に失敗しました。
        ///メッセージ:{0}
        ///メッセージ詳細:{1}
        /// </summary>
        public const string L320_2001 = "ユーザー情報取得に失敗しました。\r\nメッセージ:{0}\r\nメッセージ詳細:{1}";

        /// <summary>
        /// [A024]  ユーザー情報取得に失敗しました。[ステータコード:{0}]
        ///エラーメッセージ:{1}
        ///エラーURL:{2}
        /// </summary>
        public const string L320_2002 = "ユーザー情報取得に失敗しました。[ステータコード:{0}]\r\nエラーメッセージ:{1}\r\nエラーURL:{2}";

        /// <summary>
        /// [A024]  ユーザー情報取得処理中にエラーが発生しました。[ステータス:{0}]
        /// </summary>
        public const string L320_2998 = "ユーザー情報取得処理中にエラーが発生しました。[ステータス:{0}]";

        /// <summary>
        /// [A024]  ユーザー情報取得処理中にエラーが発生しました。
        /// </summary>
        public const string L320_2999 = "ユーザー情報取得処理中にエラーが発生しました。";
        #endregion

        #region 認可キー取得処理
        /// <summary>
        /// [A029]  認可キー取得処理を開始します。
        /// </summary>
        public const string L330_0001 = "認可キー取得処理を開始します。";

        /// <summary>
        /// [A029]  認可キー取得処理が完了しました。
        /// </summary>
        public const string L330_0002 = "認可キー取得処理が完了しました。";

        /// <summary>
        /// [A029]  認可キーの取得開始[件数:{0}]
        /// </summary>
        public const string L330_0003 = "認可キーの取得開始[件数:{0}]";

        /// <summary>
        /// [A029]  認可キーの取得完了
        /// </summary>
        public const string L330_0004 = "認可キーの取得完了";

        /// <summary>
        /// [A029]  認可キーは取得済みのため処理を終了します。
        /// </summary>
        public const string L330_0005 = "認可キーは取得済みのため処理を終了します。";

        /// <summary>
        /// [A029]  認可キー取得に失敗しました。[ステータス:{0}]
        /// </summary>
        public const string L330_2001 = "認可キー取得に失敗しました。[ステータス:{0}]";

        /// <summary>
        /// [A029]  認可キー取得に失敗しました。
        ///エラーコード:{0}
        ///エラー詳細:{1}
        /// </summary>
        public const string L330_2002 = "認可キー取得に失敗しました。\r\nエラーコード:{0}\r\nエラー詳細:{1}";

        /// <summary>
        /// [A029]  認可キー取得処理中にエラーが発生しました。[ステータス:{0}]
        /// </summary>
        public const string L330_2998 = "認可キー取得処理中にエラーが発生しました。[ステータス:{0}]";

        /// <summary>
        /// [A029]  認可キー取得処理中にエラーが発生しました。
        /// </summary>
        public const string L330_2999 = "認可キー取得処理中にエラーが発生しました。";
        #endregion

        #region 証憑画像ダウンロード処理
        #region 証憑画像情報取得処理
        /// <summary>
        /// [A025] 画像ファイル取得処理を開始します。
        /// </summary>
        public const string L340_0001 = "画像ファイル取得処理を開始します。";

        /// <summary>
        /// [A025] 画像ファイル取得処理が完了しました。
        /// </summary>
        public const string L340_0002 = "画像ファイル取得処理が完了しました。";

        /// <summary>
        /// [A025] 画像ファイルの取得開始[取引ID：{0}]
        /// </summary>
        public const string L340_0003 = "画像ファイルの取得開始[取引ID：{0}]";

        /// <summary>
        /// [A025] 画像ファイルの取得完了
        /// </summary>
        public const string L340_0004 = "画像ファイルの取得完了";

        /// <summary>
        /// [A025] アクセスキーの再取得を行います。
        /// </summary>
        public const string L340_0005 = "アクセスキーの再取得を行います。";

        /// <summary>
        /// [A025] 証憑画像を保存しました。
        ///{0}
        /// </summary>
        public const string L340_0006 = "証憑画像を保存しました。\r\n{0}";

        /// <summary>
        /// [A025] 画像ファイル取得に失敗しました。[ステータス:{0}]
        /// </summary>
        public const string L340_2001 = "画像ファイル取得に失敗しました。[ステータス:{0}]";

        /// <summary>
        /// [A025] 画像ファイル取得処理中にエラーが発生しました。[ステータス:{0}]
        /// </summary>
        public const string L340_2998 = "画像ファイル取得処理中にエラーが発生しました。[ステータス:{0}]";

        /// <summary>
        /// [A025] 画像ファイル取得処理中にエラーが発生しました。
        /// </summary>
        public const string L340_2999 = "画像ファイル取得処理中にエラーが発生しました。";
        #endregion

        #region 記帳代行画像情報取得処理
        /// <summary>
        /// [A025]記帳代行の画像情報取得処理を開始します。
        /// </summary>
        public const string L345_0001 = "記帳代行の画像情報取得処理を開始します。";

        /// <summary>
        /// [A025]記帳代行の画像情報取得処理が完了しました。
        /// </summary>
        public const string L345_0002 = "記帳代行の画像情報取得処理が完了しました。";

        /// <summary>
        /// [A025]記帳代行の画像情報取得開始[取引ID：{0}]
        /// </summary>
        public const string L345_0003 = "記帳代行の画像情報取得開始[取引ID：{0}]";

        /// <summary>
        /// [A025]記帳代行の画像情報取得完了。
        /// </summary>
        public const string L345_0004 = "記帳代行の画像情報取得完了。";

        /// <summary>
        /// [A025]記帳代行の画像情報の再取得を行います。
        /// </summary>
        public const string L345_0005 = "記帳代行の画像情報の再取得を行います。";

        /// <summary>
        /// [A025] 記帳代行の画像情報取得に失敗しました。[ステータス:{0}]
        /// </summary>
        public const string L345_2001 = "記帳代行の画像情報取得に失敗しました。[ステータス:{0}]";

        /// <summary>
        /// [A025]記帳代行の画像情報レスポンスの解析に失敗しました。
        /// </summary>
        public const string L345_2002 = "記帳代行の画像情報レスポンスの解析に失敗しました。";

        /// <summary>
        /// [A025]記帳代行の画像情報取得で業務エラーが発生しました。[コード:{0}]
        /// </summary>
        public const string L345_2003 = "記帳代行の画像情報取得で業務エラーが発生しました。[コード:{0}]";

        /// <summary>
        /// [A025]記帳代行の画像DL用URLが取得できませんでした。
        /// </summary>
        public const string L345_2004 = "記帳代行の画像DL用URLが取得できませんでした。";

        /// <summary>
        /// [A025]記帳代行の画像情報取得処理中にエラーが発生しました。[ステータス:{0}]
        /// </summary>
        public const string L345_2998 = "記帳代行の画像情報取得処理中にエラーが発生しました。[ステータス:{0}]";

        /// <summary>
        /// [A025]記帳代行の画像情報取得処理中にエラーが発生しました。
        /// </summary>
        public const string L345_2999 = "記帳代行の画像情報取得処理中にエラーが発生しました。";
        #endregion

        #region 記帳代行画像ダウンロード処理
        /// <summary>
        /// [A026] 記帳代行の画像ダウンロード処理を開始します。
        /// </summary>
        public const string L346_0001 = "記帳代行の画像ダウンロード処理を開始します。";

        /// <summary>
        /// [A026] 記帳代行の画像ダウンロード処理が完了しました。
        /// </summary>
        public const string L346_0002 = "記帳代行の画像ダウンロード処理が完了しました。";

        /// <summary>
        /// [A026] 記帳代行の画像ダウンロード開始[取引ID：{0}]
        /// </summary>
        public const string L346_0003 = "記帳代行の画像ダウンロード開始[取引ID：{0}]";

        /// <summary>
        /// [A026] 記帳代行の画像ダウンロード完了。
        /// </summary>
        public const string L346_0004 = "記帳代行の画像ダウンロード完了。";

        /// <summary>
        /// [A026] 記帳代行の画像ダウンロードに失敗しました。[ステータス:{0}]
        /// </summary>
        public const string L346_2001 = "記帳代行の画像ダウンロードに失敗しました。[ステータス:{0}]";

        /// <summary>
        /// [A026] 記帳代行の画像ダウンロード処理中にエラーが発生しました。[ステータス:{0}]
        /// </summary>
        public const string L346_2998 = "記帳代行の画像ダウンロード処理中にエラーが発生しました。[ステータス:{0}]";

        /// <summary>
        /// [A026] 記帳代行の画像ダウンロード処理中にエラーが発生しました。
        /// </summary>
        public const string L346_2999 = "記帳代行の画像ダウンロード処理中にエラーが発生しました。";
        #endregion 記帳代行画像ダウンロード処理
        #endregion 証憑画像ダウンロード処理

        #endregion

        #region デバッグ

        /// <summary>
        /// [A030E501]
        ///[EXIF:Orientation]
        ///[{0}]
        /// </summary>
        public const string L409_1001 = "[EXIF:Orientation]の回転情報：[{0}]";

        #endregion デバッグ

        #region 証憑画像
        /// <summary>
        /// [A030501] 証憑回転処理を開始します。
        /// </summary>
        public const string L410_0001 = "証憑回転処理を開始します。";

        /// <summary>
        /// [A030501] 証憑回転処理が完了しました。
        /// </summary>
        public const string L410_0002 = "証憑回転処理が完了しました。";

        /// <summary>
        /// [A030501] 証憑ファイルの画像回転[{0}° → {1}°]
        /// </summary>
        public const string L410_0003 = "証憑ファイルの画像回転[{0}° → {1}°]";

        /// <summary>
        /// [A030E501] 証憑回転処理中にエラーが発生しました。
        /// </summary>
        public const string L410_2001 = "証憑回転処理中にエラーが発生しました。";
        #region 画像保存
        /// <summary>
        /// [A032501] 証憑画像保存処理を開始します。
        /// </summary>
        public const string L420_0001 = "証憑画像保存処理を開始します。";

        /// <summary>
        /// [A032501] 証憑画像保存処理が完了しました。
        /// </summary>
        public const string L420_0002 = "証憑画像保存処理が完了しました。";

        /// <summary>
        /// [A032501] 証憑画像を保存しました。
        ///ファイル名：{0}
        /// </summary>
        public const string L420_0003 = "証憑画像を保存しました。\rファイル名：{0}";

        /// <summary>
        /// [A032501] 証憑画像保存処理中にエラーが発生しました。
        /// </summary>
        public const string L420_2001 = "証憑画像保存処理中にエラーが発生しました。";
        #endregion

        /// <summary>
        /// [A033501] 既定のブラウザの起動に失敗しました。
        /// </summary>
        public const string L430_0001 = "既定のブラウザの起動に失敗しました。";


        /// <summary>
        /// [A011501] 証憑画像のリロード処理を開始します。
        /// </summary>
        public const string L450_0001 = "[A011]証憑画像のリロード処理を開始します。";

        /// <summary>
        /// [A011501] 証憑画像のリロード処理が完了しました。
        /// </summary>
        public const string L450_0002 = "[A011]証憑画像のリロード処理が完了しました。";

        /// <summary>
        /// [A050010] 証憑画像のリロード処理中にエラーが発生しました。
        /// </summary>
        public const string L450_2999 = "[A011]証憑画像のリロード処理中にエラーが発生しました。";

        #endregion


        #endregion

        #region 事前ダウンロードキュー
        /// <summary>
        /// [A040001] {0}[最優先取引ID：{1}]
        /// </summary>
        public const string L500_0001 = "{0}[最優先取引ID：{1}]";

        /// <summary>
        /// [A040001] {0}[取引ID：{1}]
        /// </summary>
        public const string L500_0002 = "{0}[取引ID：{1}]";

        /// <summary>
        /// [A040002]{0}を中断します。[取引ID：{1}]
        /// </summary>
        public const string L500_0003 = "{0}を中断します。[取引ID：{1}]";

        /// <summary>
        /// [A040998]{0}処理中にエラーが発生しました。
        /// </summary>
        public const string L500_2999 = "{0}処理中にエラーが発生しました。";
        #endregion

        #region 証憑登録確認処理
        #region 証憑登録確認
        /// <summary>
        /// [A041001] 証憑登録確認処理を開始します。
        /// </summary>
        public const string L510_0001 = "証憑登録確認処理を開始します。";

        /// <summary>
        /// [A041501] 証憑登録確認処理が完了しました。
        /// </summary>
        public const string L510_0002 = "証憑登録確認処理が完了しました。";

        /// <summary>
        /// [A041501] 証憑登録確認開始[チェックサム：{0}]
        /// </summary>
        public const string L510_0003 = "証憑登録確認開始[チェックサム：{0}]";

        /// <summary>
        /// [A041501]  証憑登録確認完了
        /// </summary>
        public const string L510_0004 = "証憑登録確認完了";

        /// <summary>
        /// [A041501] 証憑登録確認に失敗しました。[ステータス:{0}]
        /// </summary>
        public const string L510_2001 = "証憑登録確認に失敗しました。[ステータス:{0}]";

        /// <summary>
        /// [A041501]  証憑登録確認処理中にエラーが発生しました。[ステータス:{0}]
        /// </summary>
        public const string L510_2998 = "証憑登録確認処理中にエラーが発生しました。[ステータス:{0}]";

        /// <summary>
        /// [A041501] 証憑登録確認処理中にエラーが発生しました。
        /// </summary>
        public const string L510_2999 = "証憑登録確認処理中にエラーが発生しました。";
        #endregion

        #region 事前ダウンロード処理
        /// <summary>
        /// [A042501]事前ダウンロード開始[取引ID：{0}]
        /// </summary>
        public const string L520_0001 = "事前ダウンロード開始[取引ID：{0}]";

        /// <summary>
        /// [A042501]事前ダウンロード完了
        /// </summary>
        public const string L520_0002 = "事前ダウンロード完了";

        /// <summary>
        /// [A042501]アクセスキーの再取得を行います。
        /// </summary>
        public const string L520_0003 = "アクセスキーの再取得を行います。";

        /// <summary>
        /// [A042501]事前ダウンロード再実行開始[取引ID：{0}]
        /// </summary>
        public const string L520_0004 = "事前ダウンロード再実行開始[取引ID：{0}]";

        /// <summary>
        /// [A042001]証憑ロード中のため事前ダウンロードをスキップします。
        /// </summary>
        public const string L520_0005 = "証憑ロード中のため事前ダウンロードをスキップします。";

        /// <summary>
        /// [A042501]事前ダウンロードに失敗しました。[ステータス:{0}]
        /// </summary>
        public const string L520_2001 = "事前ダウンロードに失敗しました。[ステータス:{0}]";

        /// <summary>
        /// [A042498]事前ダウンロードに失敗しました。（記帳代行）
        /// </summary>
        public const string L520_2002 = "事前ダウンロードに失敗しました。（記帳代行）";

        /// <summary>
        /// [A042501]事前ダウンロード処理中にエラーが発生しました。[ステータス:{0}]
        /// </summary>
        public const string L520_2998 = "事前ダウンロード処理中にエラーが発生しました。[ステータス:{0}]";

        /// <summary>
        /// [A042501]事前ダウンロード処理中にエラーが発生しました。
        /// </summary>
        public const string L520_2999 = "事前ダウンロード処理中にエラーが発生しました。";
        #endregion

        #region 事前ダウンロードキュー追加確認処理
        /// <summary>
        /// [A043001]事前ダウンロードキュー追加[取引ID：{0}]
        /// </summary>
        public const string L521_0001 = "事前ダウンロードキュー追加[取引ID：{0}]";

        /// <summary>
        /// [A041501]事前ダウンロードキュー追加中にエラーが発生しました。
        /// </summary>
        public const string L521_2999 = "事前ダウンロードキュー追加中にエラーが発生しました。";
        #endregion
        #endregion

        #region 不備報告機能
        #region 不備報告登録処理
        /// <summary>
        /// [A053001] 不備報告登録処理を開始します。
        /// </summary>
        public const string L700_0001 = "[A021]不備報告登録処理を開始します。";

        /// <summary>
        /// [A053501] 不備報告登録処理を完了しました。
        /// </summary>
        public const string L700_0002 = "[A021]不備報告登録処理を完了しました。";

        /// <summary>
        /// [A053501] 不備報告登録開始[チェックサム：{0}、不備報告内容：{1}]
        /// </summary>
        public const string L700_0003 = "[A021]不備報告登録開始[チェックサム：{0}、不備報告内容：{1}]";

        /// <summary>
        /// [A053501]  不備報告登録完了
        /// </summary>
        public const string L700_0004 = "[A021]不備報告登録完了";

        /// <summary>
        /// [A053501] 不備報告登録に失敗しました。[ステータス:{0}]
        /// </summary>
        public const string L700_2001 = "[A021]不備報告登録に失敗しました。[ステータス:{0}]";

        /// <summary>
        /// [A053501]  不備報告登録処理中にエラーが発生しました。[ステータス:{0}]
        /// </summary>
        public const string L700_2998 = "[A021]不備報告登録処理中にエラーが発生しました。[ステータス:{0}]";

        /// <summary>
        /// [A053501] 不備報告登録処理中にエラーが発生しました。
        /// </summary>
        public const string L700_2999 = "[A021]不備報告登録処理中にエラーが発生しました。";

        #endregion

        #region プロセス起動

        /// <summary>
        /// [A054501]プロセス起動処理中にエラーが発生しました。
        /// パス：{0}
        /// </summary>
        public const string L710_2999 = "プロセス起動処理中にエラーが発生しました。[パス:{0}]";
        #endregion
        #endregion
    }
}
