using System;

namespace Obtato.Drive.Client.Presentation
{
    /// <summary>
    /// 権限の組み合わせを表す列挙型
    /// </summary>
    [Serializable]
    public enum AuthorityPattern
    {
        /// <summary>
        /// 登録、参照、更新
        /// </summary>
        Update_Add = 15,
        /// <summary>
        /// 全て
        /// </summary>
        All = 63,
    }
}
