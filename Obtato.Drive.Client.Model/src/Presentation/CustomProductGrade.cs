namespace Obtato.Drive.Client.Model.Presentation
{
    /// <summary>
    /// カスタマー契約の製品区分を表現します。
    /// </summary>
    public enum CustomProductGrade
    {
        /// <summary>
        /// エラー値
        /// </summary>
        ErrorGrade = -1,

        /// <summary>
        /// ひらがなかな
        /// </summary>
        Hiragana = 0,

        /// <summary>
        /// スタンダード
        /// </summary>
        Std = 1,

        /// <summary>
        /// プロフェッショナル
        /// </summary>
        Pro = 2,

        /// <summary>
        /// プロフェッショナル2U
        /// </summary>
        Pro2U = 3,

        /// <summary>
        /// プロフェッショナル5U
        /// </summary>
        Pro5U = 4,

        /// <summary>
        /// NWとして利用
        /// </summary>
        NW = 5,

        /// <summary>
        /// Advanced Edition
        /// </summary>
        AE = 6
    }
}
