using System;

namespace Obtato.Drive.Bussiness.Entity.Ex.EnumType {
    /// <summary>
    /// 操作権限
    /// </summary>
    [Serializable]
    [Flags]
    public enum AuthorityType : byte {
        /// <summary>
        /// 権限なし
        /// </summary>
        None = 0,
        /// <summary>
        /// 読込
        /// </summary>
        Read = 1,
        /// <summary>
        /// 作成
        /// </summary>
        Create = 2,
        /// <summary>
        /// 書き込み
        /// </summary>
        Update = 4,
        /// <summary>
        /// リネーム
        /// </summary>
        Rename = 8,
        /// <summary>
        /// 移動
        /// </summary>
        Move = 16,
        /// <summary>
        /// 削除
        /// </summary>
        Delete = 32,
        /// <summary>
        /// 全権限(管理者)
        /// </summary>
        Full = Read | Create | Update | Rename | Move | Delete
    }
}
