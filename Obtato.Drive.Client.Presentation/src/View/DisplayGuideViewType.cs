namespace Obtato.Drive.Client.Presentation.View
{
    /// <summary>
    /// 表示ガイド画面の表示モードを表す列挙型
    /// </summary>
    public enum DisplayGuideViewType
    {
        /// <summary>
        /// 取扱説明書
        /// </summary>
        UserGuide,
        /// <summary>
        /// 新機能ガイド
        /// </summary>
        NewFeatureGuide
    }
}
