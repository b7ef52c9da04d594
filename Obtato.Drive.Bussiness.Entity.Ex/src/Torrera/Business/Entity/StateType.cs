using System;

namespace Torrera.Business.Entity {
    /// <summary>
    /// データの状態を表す定数です
    /// </summary>
    [Serializable]
    public enum StateType {
        /// <summary>
        /// 未変更
        /// </summary>
        Unchanged = 0,
        
        /// <summary>
        /// デフォルト
        /// </summary>
        Default = 1,
        
        /// <summary>
        /// 追加
        /// </summary>
        Added = 2,
        
        /// <summary>
        /// 削除
        /// </summary>
        Deleted = 3,
        
        /// <summary>
        /// 編集
        /// </summary>
        Modified = 4
    }
}
