namespace Obtato.Drive.Client.Presentation
{
    /// <summary>
    /// 一般ユーザー権限変更で自分自身の操作・変更時に、システム管理者整合性チェック結果を表すメッセージの種類を
    /// 表す列挙型
    /// </summary>
    public enum EditOtherAdminMessageKind
    {
        /// <summary>
        /// なし
        /// </summary>
        None,
        /// <summary>
        /// メンバー一覧
        /// </summary>
        MemberList,
        /// <summary>
        /// マイ製品一覧
        /// </summary>
        MyProductList,
        /// <summary>
        /// 権限一覧
        /// </summary>
        PermissionList,
    }
}
