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
        Reverse
    }
}
