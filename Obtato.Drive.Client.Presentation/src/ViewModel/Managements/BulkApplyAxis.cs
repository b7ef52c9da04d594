namespace Obtato.Drive.Client.Presentation.ViewModel.Managements
{
    /// <summary>
    /// 一括設定時の一括設定範囲の軸の選択肢を表わす列挙型
    /// </summary>
    internal enum BulkApplyAxis
    {
        /// <summary>
        /// 縦方向のメンバー部分（加えて、自分のフォルダ部分も加えたくなるかもしれないが、この要件ではなし）
        /// </summary>
        MemberColumn,

        /// <summary>
        /// 横方向のフォルダ部分
        /// </summary>
        FolderRow
    }
}
