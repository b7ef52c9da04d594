namespace Obtato.Kaikei.Shotoku.UIModules.KakuteiB.View.SlidingBoard.SyakaihokenryoKojoSlidingBoard
{
    /// <summary>
    /// エラー定義
    /// </summary>
    enum SyakaihokenryoKojoError
    {
        /// <summary>明細件数超過</summary>
        明細件数超過 = 0,

        /// <summary>未入力項目あり</summary>
        未入力項目あり = 1,
    }
}
