using System;

namespace Obtato.Drive.Bussiness.Entity.Ex.EnumType {
    /// <summary>
    /// 実行種別
    /// </summary>
    [Serializable]
    public enum ExecModeType {
        /// <summary>
        /// 指定なし
        /// </summary>
        None=0,
        /// <summary>
        /// 編集したものを本体に反映
        /// </summary>
        Release,
        /// <summary>
        /// 編集
        /// </summary>
        Update,
        /// <summary>
        /// 編集と本体への反映
        /// </summary>
        Send,
        /// <summary>
        /// 本体の取得
        /// </summary>
        Recieve,
        /// <summary>
        /// 本体の削除
        /// </summary>
        Delete,
        /// <summary>
        /// 本体の削除
        /// </summary>
        Remove,
        /// <summary>
        /// 本体の追加
        /// </summary>
        Add,
        /// <summary>
        /// 本体の追加
        /// </summary>
        Upload,
        /// <summary>
        /// 本体の強制削除   
        /// </summary>
        Force,
        /// <summary>
        /// 本体の取得
        /// </summary>
        Download,
        /// <summary>
        /// 編集した本体の取得
        /// </summary>
        Readonly,
        /// <summary>
        /// 編集して本体の更新しない状態
        /// </summary>
        Lockonly,
        /// <summary>
        /// 共有ホーム
        /// </summary>
        Common,
        /// <summary>
        /// ユーザホーム
        /// </summary>
        User,
        /// <summary>
        /// 設定領域
        /// </summary>
        Setting,
        /// <summary>
        /// 名前で指定
        /// </summary>           
        Name,
        /// <summary>
        /// 存在の確認と自身もしくは子供の権限確認
        /// </summary>
        Check,
        /// <summary>
        /// 含まれるリスト
        /// </summary>
        List,
        /// <summary>
        /// ファイルをまるごと
        /// </summary>
        File,
        /// <summary>
        /// 階層的に
        /// </summary>
        Hierarchy,
         /// <summary>
        /// 履歴を指定してダウンロード
        /// </summary>
        History,
        /// <summary>
        /// 逆から逆から
        /// </summary>
        Reverse,

        // Modes the drive client sends; the service reads them from FileInfoBase.ExecMode.
        /// <summary>読込(既定)</summary>
        Read,
        /// <summary>管理者として</summary>
        Admin,
        /// <summary>末端(対象)に子を加える更新</summary>
        UpdateTerminal,
        /// <summary>末端の情報を転送する</summary>
        TransferTerminalInfo,
        /// <summary>開く前のファイル情報確認</summary>
        DLFileOpenCheck,
        /// <summary>一覧(ファイル)</summary>
        List_File,
        /// <summary>一覧(全体)</summary>
        List_Overall,
        /// <summary>一覧(通常)</summary>
        List_Normal,
        /// <summary>一覧(お客様)</summary>
        List_Customer,
        /// <summary>共有情報の詳細</summary>
        CommonDetail,
        /// <summary>お客様共有情報の詳細</summary>
        CustomerCommonDetail,
        /// <summary>共有情報の取得</summary>
        GetCommonInfo,
        /// <summary>フォルダを全て洗い替え</summary>
        RefreshAllFile,
        /// <summary>履歴を全て洗い替え</summary>
        RefreshAllHistory,
        /// <summary>ファイルとフォルダを洗い替え</summary>
        UpdateSubVersion,
        /// <summary>ルート情報の再取得</summary>
        RefreshRoot,
        /// <summary>操作権限の設定</summary>
        SetFileOperationPermissions,
        /// <summary>アクセス要素の更新</summary>
        UpdateAccessElement,
        /// <summary>名前変更の事前確認</summary>
        FileRenameCheck,
        /// <summary>移動の事前確認</summary>
        FileMovePreCheck,
        /// <summary>移動の事後確認</summary>
        FileMoveAfterCheck,
        /// <summary>名前から逆引き</summary>
        GetNameReverse,
        /// <summary>エンティティの整合</summary>
        EntityBAL,
        /// <summary>追加操作</summary>
        AddOperation,
        /// <summary>マージ操作</summary>
        MergeOperation,

        // Modes the communication center (CCProxy) sends.
        /// <summary>ファイルロックの取得</summary>
        GET_FILELOCK,
        /// <summary>開く(ロックして取得)</summary>
        OPEN,
        /// <summary>開かずに取得</summary>
        NO_OPEN,
        /// <summary>ロック中でも開かずに取得</summary>
        NO_OPEN_FORCE,
        /// <summary>ロックを確認して取得</summary>
        CHECK_WITH_LOCK,
        /// <summary>新規登録</summary>
        Insert,
        /// <summary>再送信</summary>
        ReSend,
        /// <summary>名前の変更</summary>
        Rename,
        /// <summary>読取り専用で開く</summary>
        OpenReadOnly,
        /// <summary>ロックの強制解除</summary>
        ForceFree
    }
}
